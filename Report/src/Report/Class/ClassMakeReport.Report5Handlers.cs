/*
 * Supplies Stimulsoft render-time values for report 5 from the current row of
 * stiReport5.PersonalTableNew. The image handler is the only member shown that advances that
 * table, so it decides which row the text handlers read after it runs. Each text handler uses the
 * sender's string as a column name. Most columns are copied as text, but a few are joined, grouped
 * or converted to dates.
 */
using DataBase;
using Report.FileStiReport;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using System.Windows;
using Stimulsoft.Report.Print;
using SharedDLL;
using System.IO;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.Linq;
using Stimulsoft.Report.Events;
using System.Drawing;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        /// <summary>
        /// Handles the image request for one row and moves PersonalTableNew to the next row,
        /// whether or not a photo exists.
        /// </summary>
        public void ImagePrimitive5_GetImageData(object sender, StiGetImageDataEventArgs e)
        {
            if (stiReport5.PersonalTableNew.PICTURE_PICTURE != null)
            {
                BitmapImage myBitmapImage = new BitmapImage();
                myBitmapImage.BeginInit();
                myBitmapImage.CreateOptions = BitmapCreateOptions.None;
                myBitmapImage.CacheOption = BitmapCacheOption.Default;
                // The photo bytes are copied into a fresh MemoryStream that serves as the
                // BitmapImage source.
                myBitmapImage.StreamSource = new MemoryStream(stiReport5.PersonalTableNew.PICTURE_PICTURE.ToArray());
                myBitmapImage.EndInit();
                // The stream is rewound so Image.FromStream reads from the first byte after the
                // BitmapImage has read it.
                myBitmapImage.StreamSource.Position = 0;
                e.Value = System.Drawing.Image.FromStream(myBitmapImage.StreamSource);
            }
            // This runs whether or not a photo exists, so each image request moves the table one
            // row forward.
            stiReport5.PersonalTableNew.Next();
        }
        public void TableTitile5(object sender, StiGetValueEventArgs e)
        {
            // The sender's string, which is the column name, becomes the title text.
            e.Value = sender.ToString();
        }
        public void TableValue5(object sender, StiGetValueEventArgs e)
        {
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                // If the collection is empty or its first entry is null, e.Value is left as it
                // was.
                var firstWord = (stiReport5.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                if (firstWord != null)
                {
                    ICollection<string> coll =
                        (stiReport5.PersonalTableNew[sender.ToString()] as ICollection<string>);
                    foreach (string s in coll)
                    {
                        // If e.Value starts null, {"a","b"} gives "a" and then "a - b".
                        if (e.Value != null)
                            e.Value = e.Value + " - " + s.ToString();
                        else
                            e.Value += s.ToString();
                    }
                }
            }
            else if (sender.ToString() == "EMPLOYMENT_RSALARY")
            {
                if (stiReport5.PersonalTableNew[sender.ToString()] != null)
                {
                    // The value must be a whole number within int range, or int.Parse throws. "N0"
                    // adds group separators with no decimals, so 2500000 becomes "2,500,000" under
                    // a comma-grouping culture.
                    e.Value = int.Parse((stiReport5.PersonalTableNew[sender.ToString()]).ToString()).ToString("N0");
                }
            }
            else if (sender.ToString() == "PERSON_GENDER")
            {
                // The first label is chosen when the flag's text is "True" and the second
                // otherwise. The marital line below works the same way.
                e.Value = stiReport5.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True" ? "مرد" : "زن";
            }
            else if (sender.ToString() == "PERSON_MARITAL")
            {
                e.Value = stiReport5.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True" ? "متاهل" : "مجرد";
            }
            else if (sender.ToString() == "PERSON_BDATE" || sender.ToString() == "EMPLOYMENT_DOINTERVIEW" || sender.ToString() == "PERSONAL_WBDATE")
            {
                if (stiReport5.PersonalTableNew[sender.ToString()] != null)
                {
                    DateTime pourchasedDate =
                               DateTime.Parse((stiReport5.PersonalTableNew[sender.ToString()]).ToString());

                    ConvertorDateAndTime farsi =
                        new ConvertorDateAndTime();
                    // The date is parsed from its text, passed through the converter, and then
                    // formatted as year/month/day.
                    pourchasedDate = farsi.ConvertDateTimeEnglishToPersian(pourchasedDate);
                    e.Value = pourchasedDate.ToString("yyyy/MM/dd");
                }

            }
            else
            {
                // Any other column is copied as text. A null value leaves e.Value unset.
                if (stiReport5.PersonalTableNew[sender.ToString()] != null)
                    e.Value = (stiReport5.PersonalTableNew[sender.ToString()]).ToString();
            }
        }
    }
}
