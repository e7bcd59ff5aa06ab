/*
 * Supplies Stimulsoft event handlers that fill the personal-form report stiReport6 from its
 * PersonalTableNew data source. The image handler decodes the current row's picture bytes and then
 * calls Next, so it moves the row cursor that the value handler reads from. The title handler
 * prints the name carried by sender as the caption. The value handler switches on that same name:
 * it joins phone lists, groups salary digits, turns two stored flags into labels and converts
 * dates before printing. Any other column falls back to its raw text.
 */
using DataBase;
using Report.FileStiReport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Report.Class
{
    /// <summary>
    /// ایجاد فرم فردی پرسنل
    /// </summary>
    public partial class ClassMakeReport
    {
       
        public int name = 0;
        public List<PersonalTableNew> PersonalTableNewReport = new List<PersonalTableNew>();
        public List<HeaderAndPathClass> HeaderAndPath = new List<HeaderAndPathClass>();
      
        int FlagForChangeData = 0;
        #region اکشن عکس در گزارش ها
        /// <summary>
        /// اکشن عکس در گزارش ها برای پرسنل جدید
        /// </summary>
        public void ImagePrimitive6_GetImageData(object sender, Stimulsoft.Report.Events.StiGetImageDataEventArgs e)
        {
          

            // With no picture bytes, e.Value is left unset and the cell gets no image, but the
            // cursor still advances below.
            if (stiReport6.PersonalTableNew.PICTURE_PICTURE != null)
            {
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.CreateOptions = BitmapCreateOptions.None;
            bi.CacheOption = BitmapCacheOption.Default;
            // Each call wraps the current row's picture bytes in a new stream; a row whose picture
            // is null gets no image.
            bi.StreamSource = new MemoryStream(stiReport6.PersonalTableNew.PICTURE_PICTURE.ToArray());
            bi.EndInit();
            // Rewinds the stream before System.Drawing reads it, so Image.FromStream decodes from
            // the first byte however far the BitmapImage initialisation read.
            bi.StreamSource.Position = 0;
            e.Value = Image.FromStream(bi.StreamSource);
            }

            // Next runs whether or not a picture was present, so each image request moves the data
            // source one row forward.
            stiReport6.PersonalTableNew.Next();

        }
        #endregion

        #region اکشن تیتر در گزارش ها
        /// <summary>
        /// اکشن تیتر در گزارش ها برای پرسنل جدید
        /// </summary>
        public void TableTitile6(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {

            // The caption is just the text form of sender, unchanged.
            e.Value = sender.ToString();

        }
        #endregion

        #region اکشن مقدار در گزارش ها
        /// <summary>
        /// اکشن مقدار در گزارش ها برای پرسنل جدید
        /// </summary>
        public void TableValue6(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Mobile and phone columns hold a collection of strings. When e.Value starts null they
            // are joined in stored order with " - "; for example, {"0912", "0935"} gives "0912 -
            // 0935".
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                string FirsttelNumber = (stiReport6.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                // FirstOrDefault returns null both for an empty collection and for a null first
                // entry, so either case skips the join and leaves e.Value as it was.
                if (FirsttelNumber is null == false)
                {

                    var TellsNumber = stiReport6.PersonalTableNew[sender.ToString()] as ICollection<string>;

                    foreach (var item in TellsNumber)
                    {
                        if (e.Value is null == false)
                            e.Value = e.Value + " - " + item.ToString();
                        else
                            e.Value += item.ToString();
                    }
                }
            }
            else if (sender.ToString() is "EMPLOYMENT_RSALARY")
            {
                if (stiReport6.PersonalTableNew[sender.ToString()] != null)
                {
                    // The salary text is parsed as an int and printed with group separators, e.g.
                    // 12500000 becomes 12,500,000 under a comma-grouping culture. Text with
                    // decimals or outside int range makes int.Parse throw, and a null value leaves
                    // the cell empty.
                    e.Value = int.Parse(stiReport6.PersonalTableNew[sender.ToString()].ToString()).ToString("N0");
                }
            }
            else if (sender.ToString() is "PERSON_GENDER")
            {
                // Compares the stored value's text with "True": that text picks the first label,
                // and any other text picks the second.
                e.Value = stiReport6.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True" ? "مرد" : "زن";
            }
            else if (sender.ToString() is "PERSON_MARITAL")
            {
                e.Value = stiReport6.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True" ? "متاهل" : "مجرد";
            }
            else if (sender.ToString() is "PERSON_BDATE" || sender.ToString() is "EMPLOYMENT_DOINTERVIEW"
                || sender.ToString() == "PERSONAL_WBDATE")
            {
                if (stiReport6.PersonalTableNew[sender.ToString()] != null)
                {
                    // The column text is parsed with the current culture, passed through
                    // ConvertDateTimeEnglishToPersian and printed as yyyy/MM/dd. A null value
                    // leaves the cell empty.
                    DateTime gdate = DateTime.Parse(stiReport6.PersonalTableNew[sender.ToString()].ToString());
                    ConvertorDateAndTime pClass = new ConvertorDateAndTime();

                    gdate = pClass.ConvertDateTimeEnglishToPersian(gdate);
                    e.Value = gdate.ToString("yyyy/MM/dd");
                }
            }
            else
            {
                // Every other column prints its raw text; a null value here leaves the cell empty.
                e.Value = stiReport6.PersonalTableNew[sender.ToString()]?.ToString();
            }


        }
        #endregion
    }
}
