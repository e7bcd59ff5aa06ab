/*
 * Builds and fills Stimulsoft personnel reports as part of ClassMakeReport. Report_3 creates a
 * fresh Report3 and binds PersonalTableNewReport to it. For each employee in that list it adds a
 * data band holding a name label, a two-column table with one row per HeaderAndPath entry, and a
 * photo. Components keep their display text or their field key in Name, and the GetValue handlers
 * read it back through sender.ToString(), either showing it as a title or using it to look up and
 * format a field of the current PersonalTableNew record. For stiReport2 the record moves forward
 * after every HeaderAndPath.Count value requests in TableValue2, and for stiReport3 once per photo
 * request in ImagePrimitive3_GetImageData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Stimulsoft.Report;
using System.Drawing;
using System.Drawing.Imaging;
using Report.FileStiReport;
using Stimulsoft.Report.Components.Table;
using System.Windows.Media.Imaging;
using Stimulsoft.Report.Components;
using DataBase;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        /// <summary>
        /// Adds column blank cells, each 1.37 wide and 0.3 high, to stiReport2's
        /// TableTitileAndValue36 at the current CoordinatesY, placed leftward from X = 8.5. For
        /// column = 3 the cells start at 8.5, 7.13 and 5.76. With column = 0 nothing is added. With
        /// column = 1 the single cell gets only the right border, because the first-cell branch is
        /// tested first.
        /// </summary>
        private void AddRowSpace2(int column)
        {
            double X = 8.5;

            for (int i = 0; i < column; i++)
            {
                var tableCell = new StiTableCell();
                tableCell.ClientRectangle = new RectangleD(X, CoordinatesY, 1.37, 0.3);
                tableCell.HorAlignment = StiTextHorAlignment.Center;
                tableCell.JoinCells = new int[0];
                tableCell.Restrictions = (StiRestrictions.AllowMove | StiRestrictions.AllowSelect |
                                       StiRestrictions.AllowChange);
                tableCell.VertAlignment = StiVertAlignment.Center;
                // Only the outer edges of the run get a border: the first (rightmost) cell a right
                // border, the last (leftmost) a left border, and middle cells none, so the row
                // reads as one framed blank strip.
                if (i == 0)
                    tableCell.Border = new StiBorder(StiBorderSides.Right, Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.FromArgb(255, 105, 105, 105)));
                else if (i == column - 1)
                    tableCell.Border = new StiBorder(StiBorderSides.Left, Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.FromArgb(255, 105, 105, 105)));
                else
                    tableCell.Border = new StiBorder(StiBorderSides.None, Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.FromArgb(255, 105, 105, 105)));

                tableCell.Brush = new StiSolidBrush(Color.White);
                tableCell.Font = new Font("Arial", 9);
                tableCell.Guid = null;
                tableCell.Indicator = null;
                tableCell.Interaction = null;
                tableCell.Margins = new StiMargins(0, 0, 0, 0);
                tableCell.TextBrush = new StiSolidBrush(Color.Black);
                tableCell.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

                tableCell.Page = stiReport2.PagePrimitive;
                tableCell.Parent = stiReport2.TableTitileAndValue36;

                stiReport2.TableTitileAndValue36.Components.Add(tableCell);

                // The name comes from the cell's X, so the cells of one call get distinct names,
                // but a second call at another CoordinatesY produces the same names again.
                tableCell.Name = "Space" + X.ToString();

                // Moves one cell width to the left for the next cell; the name above was built
                // before this step.
                X = X - 1.37;
            }
        }

        /// <summary>
        /// Shows the sender's ToString() result as the value. The builders store a label's text in
        /// the component's Name before hooking up a title handler such as TableTitile3 in Report_3.
        /// </summary>
        public void TableTitile2(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = sender.ToString();
        }

        /// <summary>
        /// Treats the sender's string as a PersonalTableNew field key and formats that field of the
        /// current record. Keys without a special case fall through to a plain ToString(), and null
        /// fields leave e.Value unset. Every call counts toward FlagForChangeData, so the record
        /// only advances correctly when each record gets exactly HeaderAndPath.Count value
        /// requests.
        /// </summary>
        public void TableValue2(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                // Phone fields hold a string collection. FirstOrDefault returns null both for an
                // empty list and for one whose first entry is null, and either case leaves the
                // cell empty.
                var data_TELLMOBILETypedNavert = (stiReport2.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                if (data_TELLMOBILETypedNavert != null)
                {
                    ICollection<string> data_TELLMOBILETypedGenericTest = stiReport2.PersonalTableNew[sender.ToString()] as ICollection<string>;
                    foreach (string str in data_TELLMOBILETypedGenericTest)
                    {
                        // e.Value starts null, so the first number is appended alone and each
                        // later one gets a " - " separator: {"111", "222"} gives "111 - 222".
                        if (e.Value != null)
                            e.Value = e.Value + " - " + str.ToString();
                        else
                            e.Value += str.ToString();
                    }
                }

            }
            else if (sender.ToString() == "EMPLOYMENT_RSALARY")
            {
                // The salary is parsed as an int and shown with group separators, e.g. 1500000
                // becomes 1,500,000 under an English culture. A non-integer value, or one outside
                // int range, makes int.Parse throw.
                if (stiReport2.PersonalTableNew[sender.ToString()] != null)
                    e.Value = (int.Parse(stiReport2.PersonalTableNew[sender.ToString()]
    .ToString())).ToString("N0");
            }
            else if (sender.ToString() == "PERSON_GENDER")
            {
                // Reads the flag's Value directly: "True" shows مرد (man), anything else shows زن
                // (woman).
                e.Value = stiReport2.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True" ? "مرد" : "زن";
            }
            else if (sender.ToString() == "PERSON_MARITAL")
            {
                // "True" shows متاهل (married), anything else shows مجرد (single).
                e.Value = stiReport2.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True" ? "متاهل" : "مجرد";
            }
            else if ((sender.ToString() == "PERSON_BDATE") || (sender.ToString() == "EMPLOYMENT_DOINTERVIEW") || (sender.ToString() == "PERSONAL_WBDATE"))
            {
                if (stiReport2.PersonalTableNew[sender.ToString()] != null)
                {
                    // The stored Gregorian date is parsed from its string form with the current
                    // culture, converted by ConvertorDateAndTime, and printed as yyyy/MM/dd.
                    DateTime date = DateTime.Parse(stiReport2.PersonalTableNew[sender.ToString()].ToString());
                    ConvertorDateAndTime convertorDateAndTime = new ConvertorDateAndTime();
                    date = convertorDateAndTime.ConvertDateTimeEnglishToPersian(date);
                    e.Value = date.ToString("yyyy/MM/dd");
                }
            }
            else
            {
                // Default case: any non-null field is shown through its own ToString().
                if (stiReport2.PersonalTableNew[sender.ToString()] != null)
                    e.Value = stiReport2.PersonalTableNew[sender.ToString()].ToString();
            }
            // Advances after a full set of fields. With 12 HeaderAndPath entries, the 12th call
            // moves PersonalTableNew to the next employee and resets the counter to 0. One extra
            // or missing call shifts the values of every later record.
            FlagForChangeData++;
            if (FlagForChangeData == HeaderAndPath.Count)
            {
                stiReport2.PersonalTableNew.Next();
                FlagForChangeData = 0;
            }
        }

        /// <summary>
        /// Builds report 3 from scratch on every call: it binds the data, fills the header texts,
        /// adds one band per employee and then renders and shows the report in the WPF viewer.
        /// HeaderAndPath and PersonalTableNewReport must be filled before this runs.
        /// </summary>
        public void Report_3()
        {
            ConvertorDateAndTime convertorDateAndTime = new ConvertorDateAndTime();

            stiReport3 = new Report3();
            stiReport3.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);
            // Removes the template's own data band; one band per employee is added in the loop
            // below instead.
            stiReport3.PagePrimitive.Components.Remove(stiReport3.DataBandPrimitive);
            // Each header text keeps its display text in Name and gets it back through
            // TableTitile3. The date-range fields are set to empty text.
            stiReport3.TextTitleDateFrom.Name = "";
            stiReport3.TextTitleDateFrom.GetValue += TableTitile3;
            stiReport3.TextTitleDateTo.Name = "";
            stiReport3.TextTitleDateTo.GetValue += TableTitile3;
            stiReport3.TextValueDateFrom.Name = "";
            stiReport3.TextValueDateFrom.GetValue += TableTitile3;
            stiReport3.TextValueDateTo.Name = "";
            stiReport3.TextValueDateTo.GetValue += TableTitile3;
            // The first company's Persian name becomes the header. With no companies, or a null
            // name, the header is empty.
            stiReport3.TextValueCompany.Name = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN ?? "";
            stiReport3.TextValueCompany.GetValue += TableTitile3;
            // Today's date in Persian form, written as the text of the date field.
            stiReport3.TextValueDate.Name = convertorDateAndTime.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
            stiReport3.TextValueDate.GetValue += TableTitile3;
            // The report title, "personnel details".
            stiReport3.TextTypeReport.Name = "مشخصات پرسنلی";
            stiReport3.TextTypeReport.GetValue += TableTitile3;

            double[,] TableSiel;
            // Layout matrix in report units, one row per element. Row 0 is the band, row 1 the
            // photo, row 2 the name label under the photo, and row 3 the table origin. The table's
            // size here is zero because its cells carry their own rectangles.
            TableSiel = new double[4, 4] {
                                                           //Left,     //Top,        //Width   //Height
                                                           /*DataBand*/ { 0, 4.54, 19.59, 16 },
                                                           /*Image*/ { 16, 0.46,  2.6, 2.7 },
                                                           /*Table_Image*/{ 16, 3.46, 2.6, 1 },
                                                           /*Table*/ { 1, 0.4, 0, 0}
                                                         };

            // One band per employee in PersonalTableNewReport. An empty list adds no bands,
            // leaving only the page's header components.
            foreach (var item1 in PersonalTableNewReport)
            {
                var dataBandPrimitive = new StiDataBand();
                dataBandPrimitive.ClientRectangle = new RectangleD(TableSiel[0, 0], TableSiel[0, 1], TableSiel[0, 2], TableSiel[0, 3]);
                dataBandPrimitive.RightToLeft = true;
                dataBandPrimitive.Sort = new string[0];
                dataBandPrimitive.Border = new StiAdvancedBorder(System.Drawing.Color.Transparent, 1, StiPenStyle.Solid, System.Drawing.Color.Transparent, 1, StiPenStyle.Solid, System.Drawing.Color.White, 20, StiPenStyle.Solid, System.Drawing.Color.White, 20, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                dataBandPrimitive.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                dataBandPrimitive.DataRelationName = null;
                dataBandPrimitive.Guid = null;
                dataBandPrimitive.Interaction = null;
                dataBandPrimitive.MasterComponent = null;
                dataBandPrimitive.Page = stiReport3.PagePrimitive;
                dataBandPrimitive.Parent = stiReport3.PagePrimitive;
                stiReport3.PagePrimitive.Components.Add(dataBandPrimitive);
                // Suffixing the personnel number keeps component names apart per employee; two
                // employees with the same number would get the same names.
                dataBandPrimitive.Name = "DataBandPrimitive3" + item1.PERSONAL_NPERSSONAL;

                //محل تعریف نام فرد 
                var textPrimitive = new StiText();
                textPrimitive.ClientRectangle = new RectangleD(TableSiel[2, 0], TableSiel[2, 1], TableSiel[2, 2], TableSiel[2, 3]);
                textPrimitive.Type = StiSystemTextType.Expression;
                textPrimitive.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                textPrimitive.Brush = new StiSolidBrush(System.Drawing.Color.White);
                textPrimitive.Font = new Font("Arial", 9);
                textPrimitive.Guid = null;
                textPrimitive.HorAlignment = StiTextHorAlignment.Center;
                textPrimitive.VertAlignment = StiVertAlignment.Center;
                textPrimitive.GetValue += this.TableTitile3;
                textPrimitive.Indicator = null;
                textPrimitive.Interaction = null;
                textPrimitive.Margins = new StiMargins(0, 0, 0, 0);
                textPrimitive.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                textPrimitive.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);
                textPrimitive.Page = stiReport3.PagePrimitive;
                textPrimitive.Parent = dataBandPrimitive;
                dataBandPrimitive.Components.Add(textPrimitive);
                // The name label shows the employee's PERSONAL_FAMILY value through TableTitile3.
                textPrimitive.Name = item1.PERSONAL_FAMILY;
                //پایان محل تعریف نام فرد


                var tablePrimitive = new StiTable();
                // One row per HeaderAndPath entry. Each row is a value cell 10 wide at X 0 and a
                // header cell 3 wide at X 10, both 0.47 high.
                tablePrimitive.RowCount = HeaderAndPath.Count;
                tablePrimitive.ColumnCount = 2;
                tablePrimitive.ClientRectangle = new RectangleD(TableSiel[3, 0], TableSiel[3, 1], TableSiel[3, 2], TableSiel[3, 3]);
                tablePrimitive.DockableTable = false;
                tablePrimitive.RightToLeft = true;
                tablePrimitive.Sort = new string[0];
                tablePrimitive.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                tablePrimitive.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                tablePrimitive.Page = stiReport3.PagePrimitive;
                tablePrimitive.Parent = dataBandPrimitive;
                dataBandPrimitive.Components.Add(tablePrimitive);
                // Clears any cells the table holds so that only the cells built in the loop below
                // remain.
                tablePrimitive.Components.Clear();
                tablePrimitive.Name = "TablePrimitive3" + item1.PERSONAL_NPERSSONAL;
                // Row positions are relative to the table, so Y restarts at 0 for each employee.
                // The shared CoordinatesY is left at the last table's height afterwards.
                CoordinatesY = 0;
                foreach (HeaderAndPathClass data in HeaderAndPath)
                {
                    CoordinatesX = 0;
                    var tableCell = new StiTableCell();
                    tableCell.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 10, 0.47);
                    tableCell.HorAlignment = StiTextHorAlignment.Center;
                    tableCell.JoinCells = new int[0];
                    tableCell.Restrictions = (StiRestrictions.AllowMove | StiRestrictions.AllowSelect |
                                           StiRestrictions.AllowChange);
                    // Value cell: its Name holds the field key data.Binding, which TableValue3
                    // looks up in the current record.
                    tableCell.GetValue += this.TableValue3;
                    tableCell.VertAlignment = StiVertAlignment.Center;
                    tableCell.Border = new StiBorder(StiBorderSides.All, Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.FromArgb(255, 105, 105, 105)));
                    tableCell.Brush = new StiSolidBrush(Color.White);
                    tableCell.Font = new Font("Arial", 9);
                    tableCell.Guid = null;
                    tableCell.Indicator = null;
                    tableCell.Interaction = null;
                    tableCell.Margins = new StiMargins(0, 0, 0, 0);
                    tableCell.TextBrush = new StiSolidBrush(Color.Black);
                    tableCell.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

                    tableCell.Page = stiReport3.PagePrimitive;
                    tableCell.Parent = tablePrimitive;

                    tablePrimitive.Components.Add(tableCell);

                    tableCell.Name = data.Binding;
                    // Counts the cells created; it goes up twice per row and is reset after the
                    // report is shown.
                    name++;

                    CoordinatesX = CoordinatesX + 10;

                    var tableCell1 = new StiTableCell();
                    tableCell1.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3, 0.47);
                    tableCell1.HorAlignment = StiTextHorAlignment.Center;
                    tableCell1.JoinCells = new int[0];
                    tableCell1.Restrictions = (StiRestrictions.AllowMove | StiRestrictions.AllowSelect |
                                           StiRestrictions.AllowChange);
                    // Header cell: its Name holds data.Header, which TableTitile3 returns as the
                    // text.
                    tableCell1.GetValue += this.TableTitile3;
                    tableCell1.VertAlignment = StiVertAlignment.Center;
                    tableCell1.Border = new StiBorder(StiBorderSides.All, Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(Color.FromArgb(255, 105, 105, 105)));
                    tableCell1.Brush = new StiSolidBrush(Color.Lavender);
                    tableCell1.Font = new Font("Arial", 9);
                    tableCell1.Guid = null;
                    tableCell1.Indicator = null;
                    tableCell1.Interaction = null;
                    tableCell1.Margins = new StiMargins(0, 0, 0, 0);
                    tableCell1.TextBrush = new StiSolidBrush(Color.Black);
                    tableCell1.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, StringTrimming.None);

                    tableCell1.Page = stiReport3.PagePrimitive;
                    tableCell1.Parent = tablePrimitive;

                    tablePrimitive.Components.Add(tableCell1);

                    tableCell1.Name = data.Header;
                    name++;
                    CoordinatesY += 0.47;


                }

                //تعیین ارتفاع دیتا بند
                var H = (tablePrimitive.RowCount * (0.47)) + 0.5;
                // Sizes the band to fit the table plus a margin. With 10 rows: 10 × 0.47 + 0.5 =
                // 5.2, which replaces the height of 16 from TableSiel.
                dataBandPrimitive.ClientRectangle = new RectangleD(TableSiel[0, 0], TableSiel[0, 1], TableSiel[0, 2], H);
                //پایان محل تعیین



                //محل تعیین تصویر تعیین شناسایی
                var imagePrimitive = new StiImage();
                imagePrimitive.ClientRectangle = new RectangleD(TableSiel[1, 0], TableSiel[1, 1], TableSiel[1, 2], TableSiel[1, 3]);
                imagePrimitive.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black));
                imagePrimitive.Brush = new StiSolidBrush(System.Drawing.Color.Gainsboro);
                imagePrimitive.Guid = null;
                // This handler is the only code here that advances stiReport3.PersonalTableNew.
                // The image is added after the name label and the table in each band.
                imagePrimitive.GetImageData += this.ImagePrimitive3_GetImageData;
                imagePrimitive.Interaction = null;
                imagePrimitive.Page = stiReport3.PagePrimitive;
                imagePrimitive.Parent = dataBandPrimitive;
                dataBandPrimitive.Components.Add(imagePrimitive);
                imagePrimitive.Name = "ImagePrimitive3" + item1.PERSONAL_NPERSSONAL;
                //پایان محل تعیین تصویر
            }

            // Rendering runs the GetValue and GetImageData handlers. The report is then shown in
            // the WPF viewer and the cell counter is reset.
            stiReport3.RenderWithWpf(false);
            stiReport3.ShowWithWpf();
            name = 0;
        }

        /// <summary>
        /// Turns the current employee's picture bytes into a System.Drawing image for the photo
        /// box. With no picture, e.Value stays unset and the box shows only its Gainsboro fill.
        /// </summary>
        public void ImagePrimitive3_GetImageData(object sender, Stimulsoft.Report.Events.StiGetImageDataEventArgs e)
        {
            // The cursor moves forward once per employee, whether or not a photo exists.
            if (stiReport3.PersonalTableNew.PICTURE_PICTURE != null)
            {
                System.Windows.Media.Imaging.BitmapImage img = new System.Windows.Media.Imaging.BitmapImage();
                img.BeginInit();
                img.CreateOptions = BitmapCreateOptions.None;
                img.CacheOption = BitmapCacheOption.Default;
                // Copies the stored bytes into a new MemoryStream, which serves as the source for
                // both the BitmapImage and the final image.
                img.StreamSource = new MemoryStream(stiReport3.PersonalTableNew.PICTURE_PICTURE.ToArray());
                img.EndInit();

                // Rewinds the stream after BitmapImage has read it, so Image.FromStream starts
                // from the first byte.
                img.StreamSource.Position = 0;
                e.Value = System.Drawing.Image.FromStream(img.StreamSource);
            }
            stiReport3.PersonalTableNew.Next();

        }

        /// <summary>
        /// Same as TableTitile2: returns the sender's string form, which Report_3 sets through each
        /// component's Name.
        /// </summary>
        public void TableTitile3(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            e.Value = sender.ToString();
        }

        /// <summary>
        /// Formats fields the same way as TableValue2, but for stiReport3's current record and
        /// without the counter, since ImagePrimitive3_GetImageData advances the record.
        /// </summary>
        public void TableValue3(object sender, Stimulsoft.Report.Events.StiGetValueEventArgs e)
        {
            if (sender.ToString() == "MOBILE_MOBILE" || sender.ToString() == "TELL_TELL")
            {
                // Empty phone lists, or lists whose first entry is null, leave the cell empty.
                var data_TELLMOBILETypedNavert = (stiReport3.PersonalTableNew[sender.ToString()] as ICollection<string>).FirstOrDefault();
                if (data_TELLMOBILETypedNavert != null)
                {
                    ICollection<string> data_TELLMOBILETypedGenericTest = stiReport3.PersonalTableNew[sender.ToString()] as ICollection<string>;
                    foreach (string str in data_TELLMOBILETypedGenericTest)
                    {
                        // Joins the numbers with " - ", starting from a null e.Value, so the first
                        // number has no separator before it.
                        if (e.Value != null)
                            e.Value = e.Value + " - " + str.ToString();
                        else
                            e.Value += str.ToString();
                    }
                }

            }
            else if (sender.ToString() == "EMPLOYMENT_RSALARY")
            {
                if (stiReport3.PersonalTableNew[sender.ToString()] != null)
                {
                    // Group-separated integer salary; int.Parse throws on a non-integer value or
                    // one outside int range.
                    e.Value = (int.Parse(stiReport3.PersonalTableNew[sender.ToString()]
    .ToString())).ToString("N0");
                }
            }
            else if (sender.ToString() == "PERSON_GENDER")
            {
                e.Value = stiReport3.PersonalTableNew.PERSON_GENDER.Value.ToString() == "True" ? "مرد" : "زن";
            }
            else if (sender.ToString() == "PERSON_MARITAL")
            {
                e.Value = stiReport3.PersonalTableNew.PERSON_MARITAL.Value.ToString() == "True" ? "متاهل" : "مجرد";
            }
            else if ((sender.ToString() == "PERSON_BDATE") || (sender.ToString() == "EMPLOYMENT_DOINTERVIEW") || (sender.ToString() == "PERSONAL_WBDATE"))
            {
                if (stiReport3.PersonalTableNew[sender.ToString()] != null)
                {
                    // Gregorian value parsed with the current culture, converted to the Persian
                    // calendar and printed as yyyy/MM/dd.
                    DateTime date = DateTime.Parse(stiReport3.PersonalTableNew[sender.ToString()].ToString());
                    ConvertorDateAndTime convertorDateAndTime = new ConvertorDateAndTime();
                    date = convertorDateAndTime.ConvertDateTimeEnglishToPersian(date);
                    e.Value = date.ToString("yyyy/MM/dd");
                }
            }
            else
            {
                // Default case: non-null fields are shown as their ToString(), and null fields
                // leave the cell empty.
                if (stiReport3.PersonalTableNew[sender.ToString()] != null)
                    e.Value = stiReport3.PersonalTableNew[sender.ToString()].ToString();
            }

        }
    }
}
