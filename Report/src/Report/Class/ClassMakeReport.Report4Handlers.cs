/*
 * Supplies cell values for a Stimulsoft report from the current row of
 * stiReport4.PersonalTableNew. The image handler turns the row's picture bytes into an image and
 * then calls Next(), so the row moves on once per image request. The title and value handlers use
 * sender.ToString() as the column name. The value handler reads that column from whatever row the
 * image handler left current, so the report must raise these events in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;
using Report.FileStiReport;
using Stimulsoft.Report.Events;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        public void ImagePrimitive4_GetImageData(object sender, Stimulsoft.Report.Events.StiGetImageDataEventArgs e)
        {
            // Next() below still runs when there is no picture, so a row without one is skipped
            // past too.
            if (stiReport4.PersonalTableNew.PICTURE_PICTURE != null)
            {
            System.Windows.Media.Imaging.BitmapImage bi3 = new System.Windows.Media.Imaging.BitmapImage();
            bi3.BeginInit();
            bi3.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.None;
            bi3.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            bi3.StreamSource = new System.IO.MemoryStream(stiReport4.PersonalTableNew.PICTURE_PICTURE.ToArray());
            bi3.EndInit();
            // Decoding may leave the stream at its end, so it is rewound before Image.FromStream
            // reads it.
            bi3.StreamSource.Position = 0;
            e.Value = System.Drawing.Image.FromStream(bi3.StreamSource);
            }
            stiReport4.PersonalTableNew.Next();
        }

        /// <summary>
        /// The header text is just the column name passed as sender.
        /// </summary>
        public void TableTitile4(object sender, StiGetValueEventArgs e)
        {
            e.Value = sender.ToString();
        }

        public void TableValue4(object sender, StiGetValueEventArgs e)
        {
            // Phone columns hold string collections, joined in order; {"a","b"} becomes "a - b".
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                var firstValue = (stiReport4.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                if (firstValue != null)
                {
                    ICollection<string> values = stiReport4.PersonalTableNew[sender.ToString()] as ICollection<string>;
                    foreach (var s in values)
                    {
                        if (e.Value != null)
                            e.Value = e.Value + " - " + s.ToString();
                        else
                            e.Value += s.ToString();
                    }
                }
            }
            else if (sender.ToString() == "EMPLOYMENT_RSALARY")
            {
                if (stiReport4.PersonalTableNew[sender.ToString()] != null)
                {
                    // The salary is parsed as an int and grouped, e.g. 1500000 becomes "1,500,000"
                    // in a comma-grouping culture.
                    e.Value = int.Parse(stiReport4.PersonalTableNew[sender.ToString()].ToString()).ToString("N0");
                }
            }
            else if (sender.ToString() == "PERSON_GENDER")
            {
                // "True" picks the first label and any other value picks the second; this also
                // applies to the marital field below.
                e.Value = (stiReport4.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True") ? "مرد" : "زن";
            }
            else if (sender.ToString() == "PERSON_MARITAL")
            {
                e.Value = (stiReport4.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True") ? "متاهل" : "مجرد";
            }
            else if (sender.ToString() == "PERSON_BDATE" || sender.ToString() == "EMPLOYMENT_DOINTERVIEW" || sender.ToString() == "PERSONAL_WBDATE")
            {
                if (stiReport4.PersonalTableNew[sender.ToString()] != null)
                {

                    // The stored date is converted with ConvertorDateAndTime and printed as
                    // yyyy/MM/dd.
                    DateTime x = DateTime.Parse(stiReport4.PersonalTableNew[sender.ToString()].ToString());

                    ConvertorDateAndTime ConvertPersianDate = new ConvertorDateAndTime();
                    x = ConvertPersianDate.ConvertDateTimeEnglishToPersian(x);
                    e.Value = x.ToString("yyyy/MM/dd");
                }
            }
            else
            {
                // Any other field is shown as its plain text; a null value leaves the cell empty.
                e.Value = stiReport4.PersonalTableNew[sender.ToString()]?.ToString();
            }
        }
    }
}
