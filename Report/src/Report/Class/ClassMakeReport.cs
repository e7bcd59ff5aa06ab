/*
 * Builds and shows a Stimulsoft report of personnel records whose layout is made at run time.
 * Report_1 registers PersonalTableNewReport as the data source and fills the header texts. It then
 * adds one caption cell per HeaderAndPath entry and, for every record, one value cell or photo
 * image per entry, placed from right to left. The cells hold no expressions: their content comes
 * from GetValue and GetImageData handlers that look at each cell's name. TableValue1 and
 * ImagePrimitive1_GetImageData share FlagForChangeData and count cells, so the data source moves
 * to the next record after HeaderAndPath.Count cells; this relies on each record's cells being
 * asked for before the next record's.
 */
using DataBase;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Report.Class 
{
    public partial class ClassMakeReport 
    {
        #region Properties

        /// <summary>
        /// Horizontal layout cursor in report units. Report_1 starts each row at 9.1 and moves one
        /// unit left per column, so three columns sit at 9.1, 8.1 and 7.1.
        /// </summary>
        public double CoordinatesX = 0;
        /// <summary>
        /// Vertical layout cursor. Report_1 adds the row step to it after each record and does not
        /// set it back to zero, so a later call starts from where the last one ended.
        /// </summary>
        public double CoordinatesY = 0;
        /// <summary>
        /// Read by Report_1 as the caption of the report-type text, so it must be set before
        /// Report_1 is called.
        /// </summary>
        public String TypeReportString;
        /// <summary>
        /// The report that Report_1 builds. The handlers below read the current record through it,
        /// so they only work while that report is rendering.
        /// </summary>
        Report.FileStiReport.Report1 stiReport1;
        Report.FileStiReport.Report2 stiReport2;
        Report.FileStiReport.Report3 stiReport3;
        Report.FileStiReport.Report4 stiReport4;
        Report.FileStiReport.Report5 stiReport5;
        Report.FileStiReport.Report5 stiReport6;
        #endregion

        #region Report_1

        public void Report_1()
        {
            double hightPicture = 0;
            double hightpersonPicture = 0;
            // Exactly one photo header switches to tall rows: 1-unit cells with a 1.2-unit step
            // per record, instead of 0.3 and 0.4. Two photo headers count as none.
            if (HeaderAndPath.Where(h => h.Header == "عکس").Count() == 1) 
            {
                hightPicture = 1;
                hightpersonPicture = 1.2;
            }
            else 
            {
                hightpersonPicture = 0.4;
                hightPicture = .3;
            }

            stiReport1 = new FileStiReport.Report1();
            // Registers the records under the name PersonalTableNew. The handlers read the current
            // record through stiReport1.PersonalTableNew.
            stiReport1.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);

            // Removes the designer's caption cells so that only the generated ones remain.
            stiReport1.DataBandTitle18.Components.Clear();
            ConvertorDateAndTime Convertor = new ConvertorDateAndTime();

            // Each header text gets its wanted text in Name, and TableTitile1 shows
            // sender.ToString() as the value; an empty Name leaves the date-range texts blank.
            stiReport1.TextTitleDateFrom.Name = "";
            stiReport1.TextTitleDateFrom.GetValue += TableTitile1;

            stiReport1.TextTitleDateTo.Name = "";
            stiReport1.TextTitleDateTo.GetValue += TableTitile1;

            stiReport1.TextValueDateFrom.Name = "";
            stiReport1.TextValueDateFrom.GetValue += TableTitile1;

            stiReport1.TextValueDateTo.Name = "";
            stiReport1.TextValueDateTo.GetValue += TableTitile1;

            // Uses the first company's Persian name, or an empty string when there is no company
            // row.
            stiReport1.TextValueCompany.Name = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN ?? "";
            stiReport1.TextValueCompany.GetValue += TableTitile1;

            // Today's date, converted with ConvertorDateAndTime.
            stiReport1.TextValueDate.Name = Convertor.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
            stiReport1.TextValueDate.GetValue += TableTitile1;

            stiReport1.TextTypeReport.Name = TypeReportString;
            stiReport1.TextTypeReport.GetValue += TableTitile1;

            CoordinatesX = 9.1;
            // Adds one caption cell per column, named after its header so that TableTitile1 shows
            // the header text.
            foreach (var item in HeaderAndPath) 
            {
                Stimulsoft.Report.Components.StiText TableTitile = new Stimulsoft.Report.Components.StiText();
                TableTitile = new Stimulsoft.Report.Components.StiText();
                TableTitile.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 1, 0.3);
                TableTitile.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                TableTitile.GetValue += TableTitile1;
                TableTitile.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                TableTitile.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                TableTitile.Border = new StiBorder(StiBorderSides.None, Color.Transparent, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black), false);
                TableTitile.Brush = new StiSolidBrush(Color.PaleTurquoise);
                TableTitile.Font = new Font("Arial", 9F);
                TableTitile.Guid = null;
                TableTitile.Indicator = null;
                TableTitile.Interaction = null;
                TableTitile.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                TableTitile.TextBrush = new StiSolidBrush(Color.Black);
                TableTitile.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(true, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);


                stiReport1.TextTitleTest.Page = stiReport1.PagePrimitive;
                stiReport1.TextTitleTest.Parent = stiReport1.DataBandTitle18;
                stiReport1.DataBandTitle18.Components.Add(TableTitile); 
                TableTitile.Name = item.Header;
                CoordinatesX--;
            } 

            // Clears the designer's value cells, then adds a full set of cells for each record,
            // each set one row step below the one before.
            stiReport1.DataBandValue18.Components.Clear();
            foreach (var item2 in PersonalTableNewReport) 
            {
                CoordinatesX = 9.1;
                foreach (var item in HeaderAndPath)
                {
                    // Photo cells go straight onto the page, 1.5 units below the current row
                    // position, not into the value band. They get their picture from
                    // ImagePrimitive1_GetImageData.
                    if (item.Header == "عکس")
                    {
                        Stimulsoft.Report.Components.StiImage Image = new Stimulsoft.Report.Components.StiImage();
                        Image.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(CoordinatesX, CoordinatesY + 1.5, 1, hightPicture);
                        Image.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black), false);
                        Image.Brush = new StiSolidBrush(Color.Gainsboro);
                        Image.Guid = null;
                        Image.GetImageData += ImagePrimitive1_GetImageData;
                        Image.Interaction = null; ;
                        Image.Page = stiReport1.PagePrimitive;
                        stiReport1.PagePrimitive.Components.Add(Image);
                        Image.Name = "ImagePrimitive1" + item.Binding;
                    }
                    else 
                    {
                        Stimulsoft.Report.Components.StiText StiText45 = new Stimulsoft.Report.Components.StiText();
                        StiText45 = new Stimulsoft.Report.Components.StiText();
                        StiText45.AutoWidth = true;
                        StiText45.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(CoordinatesX, CoordinatesY, 1, hightPicture);
                        StiText45.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        StiText45.GetValue += TableValue1;
                        StiText45.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                        StiText45.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        StiText45.Border = new StiBorder(StiBorderSides.None, Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.Black), false);
                        StiText45.Brush = new StiSolidBrush(Color.GhostWhite);
                        StiText45.Font = new Font("Arial", 9F);
                        StiText45.Guid = null;
                        StiText45.Indicator = null;
                        StiText45.Interaction = null;
                        StiText45.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        StiText45.TextBrush = new StiSolidBrush(Color.Black);
                        StiText45.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(true, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        stiReport1.TextValueTest.Page = stiReport1.PagePrimitive;
                        stiReport1.TextValueTest.Parent = stiReport1.DataBandValue18;
                        stiReport1.DataBandValue18.Components.Add(StiText45);
                        // The name is the column's binding, which TableValue1 uses to choose the
                        // field and how to format it.
                        StiText45.Name = item.Binding;
                    }
                    // Moves one column left for both text and photo cells, so the values line up
                    // under the captions.
                    CoordinatesX--;
                }
                CoordinatesY = CoordinatesY + hightpersonPicture;
            }
            // Rendering runs the GetValue and GetImageData handlers, which step through the
            // records; the WPF viewer then shows the result.
            stiReport1.RenderWithWpf(false);
            stiReport1.ShowWithWpf(); 
        }

        public void TableTitile1(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Shows the sender's ToString() text; Report_1 puts the wanted caption in each cell's
            // Name.
            e.Value = sender.ToString();
        }

        /// <summary>
        /// Fills a value cell from the current record, choosing the format by the cell's binding
        /// name, then counts the cell toward moving to the next record.
        /// </summary>
        public void TableValue1(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            // Phone columns hold a collection of strings joined with " - ", so 0912 and 0935 give
            // "0912 - 0935". If the first entry is null, the cell stays empty.
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                string mobile = (stiReport1.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                if (mobile != null)
                {
                    ICollection<string> mobiles = stiReport1.PersonalTableNew[sender.ToString()] as ICollection<string>;
                    foreach (var item in mobiles)
                    {
                        if (e.Value != null)
                            e.Value += " - " + item.ToString();
                        else
                            e.Value += item.ToString();
                    }
                }
            }
            else if (sender.ToString() == "PERSONAL_BPAYMENT" || sender.ToString() == "EMPLOYMENT_RSALARY" || sender.ToString() == "ENCOURAGEANDREBUKE_AMOUNT")
            {
                if (stiReport1.PersonalTableNew[sender.ToString()] != null)
                {
                    // The stored text must be a whole number within int range. It is shown with
                    // group separators and no decimals, so 2500000 becomes 2,500,000 under a
                    // comma-grouping culture.
                    e.Value = int.Parse(stiReport1.PersonalTableNew[sender.ToString()].ToString()).ToString("N0");
                }
            }
            else if (sender.ToString() == "PERSON_GENDER")
            {
                // Boolean fields map "True" to the first word and any other value to the second.
                // The two fields below work the same way.
                e.Value = stiReport1.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True" ? "مرد" : "زن";
            }
            else if (sender.ToString() == "PERSON_MARITAL")
            {
                e.Value = stiReport1.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True" ? "متاهل" : "مجرد";
            }
            else if (sender.ToString() == "LEAVE_FULLTIME")
            {
                e.Value = stiReport1.PersonalTableNew.LEAVE_FULLTIME.Value.ToString() == "True" ? "ساعتی" : "روزانه";
            }
            else if (sender.ToString() == "LEAVE_TYPELEAVE")
            {
                // Leave-type codes 0 to 3 each get a name; any other code leaves the cell value
                // unchanged.
                int leave = stiReport1.PersonalTableNew.LEAVE_TYPELEAVE.Value;
                if (leave == 0)
                    e.Value = "تشویقی";
                else if (leave == 1)
                    e.Value = "استحقاقی";
                else if (leave == 2)
                    e.Value = "استعلاجی";
                else if (leave == 3)
                    e.Value = "بدون حقوق";
            }
            else if (sender.ToString() == "PERSON_BDATE" || sender.ToString() == "EMPLOYMENT_DOINTERVIEW" || sender.ToString() == "PERSONAL_WBDATE" || sender.ToString() == "LEAVE_DATESTART" || sender.ToString() == "MISSION_SDATE" || sender.ToString() == "MISSION_EDATE" || sender.ToString() == "LEAVE_DATEEND" || sender.ToString() == "ENCOURAGEANDREBUKE_DATE")
            {
                if (stiReport1.PersonalTableNew[sender.ToString()] != null)
                {
                    ConvertorDateAndTime Convertor = new ConvertorDateAndTime();
                    // The stored text is parsed with the current culture, and only the date part
                    // is passed to the converter.
                    DateTime abc = DateTime.Parse(stiReport1.PersonalTableNew[sender.ToString()].ToString());
                    e.Value = Convertor.ConvertDateTimeEnglishToStringPersian(abc.Date);
                }
            }
            else if (sender.ToString() == "LEAVE_STIME" || sender.ToString() == "LEAVE_ETIME" || sender.ToString() == "MISSION_TENTRY" || sender.ToString() == "MISSION_TEXIT")
            {
                if (stiReport1.PersonalTableNew[sender.ToString()] != null)
                {
                    ConvertorDateAndTime Convertor = new ConvertorDateAndTime();
                    DateTime abc = DateTime.Parse(stiReport1.PersonalTableNew[sender.ToString()].ToString());
                    // The time is shown on a 24-hour clock, so 14:30 shows as 14:30.
                    e.Value = abc.ToString("HH\\:mm");
                }
            }
            else
            {
                // Any other binding is shown as plain text, but only when the upper-cased key
                // holds a value.
                if (stiReport1.PersonalTableNew[sender.ToString().ToUpper()] != null)
                    e.Value = stiReport1.PersonalTableNew[sender.ToString()].ToString();
            }
            // Every cell counts, filled or not. After HeaderAndPath.Count cells the record cursor
            // moves on and the count restarts; with 5 columns, the 5th call moves to the next
            // record.
            FlagForChangeData++;
            if (FlagForChangeData == HeaderAndPath.Count)
            {
                stiReport1.PersonalTableNew.Next();
                FlagForChangeData = 0;
            }
        }
        #endregion

        #region Image 

        /// <summary>
        /// Supplies the photo for the current record by passing its bytes through a BitmapImage
        /// into a System.Drawing image.
        /// </summary>
        public void ImagePrimitive1_GetImageData(object sender, Stimulsoft.Report.Events.StiGetImageDataEventArgs e)
        {
            System.Windows.Media.Imaging.BitmapImage CurrentPicture = new System.Windows.Media.Imaging.BitmapImage();
            CurrentPicture.BeginInit();
            CurrentPicture.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.None;
            CurrentPicture.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
            // With no picture bytes the image is left unset, but the cell still counts toward
            // moving to the next record.
            if (stiReport1.PersonalTableNew.PICTURE_PICTURE != null)
            {
            CurrentPicture.StreamSource = new System.IO.MemoryStream(stiReport1.PersonalTableNew.PICTURE_PICTURE.ToArray());
            CurrentPicture.EndInit();
            // EndInit runs with the stream attached, so the position is reset to 0 so that
            // FromStream reads the bytes from the start.
            CurrentPicture.StreamSource.Position = 0;
            e.Value =  System.Drawing.Image.FromStream(CurrentPicture.StreamSource);
            }
            // The photo cell counts toward the same per-row counter as TableValue1, so the
            // record cursor moves once per row.
            FlagForChangeData++;
            if (FlagForChangeData == HeaderAndPath.Count)
            {
                stiReport1.PersonalTableNew.Next();
                FlagForChangeData = 0;
            }
        }
        #endregion
    }
}
