/*
 * Builds and shows a personnel-details report with Stimulsoft. For every record in
 * PersonalTableNewReport it adds a data band holding a logo image, the family name, a two-column
 * table of personal fields driven by HeaderAndPath, a seven-column table of that person's
 * dependents and a four-column table of referrers and guarantors, each table with a rotated side
 * label. Captions and cell texts are placed in component Name properties and served through the
 * GetValue handlers TableTitile5 and TableValue5, while the image comes from
 * ImagePrimitive5_GetImageData. The three tables are stacked by computing each one's Y from the
 * previous table's Y and row count at 0.5 per row, and the band's height is then derived from the
 * same totals. The fields stiReport5, CoordinatesX, CoordinatesY and name are shared with the rest
 * of the class: the coordinates are reset before each use, and name is reset to 0 once the report
 * has been shown.
 */
using System;
using System.Linq;
using Report.FileStiReport;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Print;
using DataBase;
using Stimulsoft.Report.Components.Table;
using MoreLinq;
using System.Drawing;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        /// <summary>
        /// Rebuilds stiReport5 from a new Report5 on each call, so bands added by an earlier call
        /// are not on the page. Every band, table and cell below is created in code, and all of
        /// them exist before the single render at the end. PersonalTableNewReport and HeaderAndPath
        /// are read here and must be filled before the call. Two database queries run per employee,
        /// inside the loop.
        /// </summary>
        public void Report_5()
        {
            // ConvertDate turns DateTime values into Persian date strings. It is used for today's
            // date in the header and for each dependent's birth date.
            ConvertorDateAndTime ConvertDate = new ConvertorDateAndTime();
            stiReport5 = new Report5();
            // The designed DataBandPrimitive is taken off the page, so the only data bands left
            // are the per-employee bands built in the loop below.
            stiReport5.PagePrimitive.Components.Remove(stiReport5.DataBandPrimitive);

            // Registers PersonalTableNewReport with the report under the category Table and the
            // name PersonalTableNew. The same list is also walked directly by the loop below to
            // build one band per record.
            stiReport5.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);
            {
                // The four date captions get an empty Name and the shared TableTitile5 handler.
                // The captions after them get their display text placed in Name before the same
                // handler is attached.
                stiReport5.TextTitleDateFrom.Name = "";
                stiReport5.TextTitleDateFrom.GetValue += TableTitile5;
                stiReport5.TextTitleDateTo.Name = "";
                stiReport5.TextTitleDateTo.GetValue += TableTitile5;
                stiReport5.TextValueDateFrom.Name = "";
                stiReport5.TextValueDateFrom.GetValue += TableTitile5;
                stiReport5.TextValueDateTo.Name = "";
                stiReport5.TextValueDateTo.GetValue += TableTitile5;
                // When the companies table has no rows, or the Persian name is null, the caption
                // is empty.
                stiReport5.TextValueCompany.Name = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN ?? "";
                stiReport5.TextValueCompany.GetValue += TableTitile5;
                // The report date is the moment the report is built, converted from DateTime.Now
                // into a Persian date string. It is not a date taken from the data.
                stiReport5.TextValueDate.Name = ConvertDate.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                stiReport5.TextValueDate.GetValue += TableTitile5;
                // The report-type caption is fixed text, placed in Name like the other captions.
                stiReport5.TextTypeReport.Name = "مشخصات پرسنلی";
                stiReport5.TextTypeReport.GetValue += TableTitile5;
            }

            // Layout boxes in report units, given as X, Y, width, height. Row 0 is the employee
            // band and row 1 is the logo image. Row 0's height of 12 is only a starting value: it
            // is overwritten at the end of each employee's section with the height that employee's
            // three tables need.
            double[,] CoordinatesFirstColumn = new double[4, 4]
            {
                { 0, 4.54, 19.59, 12 }, // 0->X C1
                { 16, 0.46, 2.6, 2.6 },// 1->Logo
                { 16, 3.46, 2.6, 1 },
                { 1, .4, 0, 0 },
            };

            // One band is built per employee, in list order. An empty list leaves the page with no
            // data bands at all, and the report is still rendered and shown.
            foreach (PersonalTableNew Pl in PersonalTableNewReport)
            {
                StiDataBand DataBandPrimitive5 = new StiDataBand();
                {
                    // Reads row 0 of CoordinatesFirstColumn. X 0, Y 4.54 and width 19.59 never
                    // change, but the height cell is changed at the end of each iteration. Every
                    // band after the first therefore starts with the previous employee's height
                    // until it is resized.
                    DataBandPrimitive5.ClientRectangle = new RectangleD(CoordinatesFirstColumn[0, 0], CoordinatesFirstColumn[0, 1], CoordinatesFirstColumn[0, 2], CoordinatesFirstColumn[0, 3]);
                    // RightToLeft is set on the band here and on each of the three tables below.
                    DataBandPrimitive5.RightToLeft = true;
                    DataBandPrimitive5.Sort = new string[0];
                    // Per-side border: two sides transparent at width 1 and two sides white at
                    // width 20, all solid, with the drop-shadow flag off.
                    DataBandPrimitive5.Border = new Stimulsoft.Base.Drawing.StiAdvancedBorder(System.Drawing.Color.Transparent, 1D, StiPenStyle.Solid, System.Drawing.Color.Transparent, 1D, StiPenStyle.Solid, System.Drawing.Color.White, 20D, StiPenStyle.Solid, System.Drawing.Color.White, 20D, StiPenStyle.Solid, false, 4D, new StiSolidBrush(System.Drawing.Color.Black), false);
                    DataBandPrimitive5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Lavender);
                    // DataRelationName and MasterComponent are null, so the band is not linked to
                    // a master band or a data relation.
                    DataBandPrimitive5.DataRelationName = null;
                    DataBandPrimitive5.Guid = null;
                    DataBandPrimitive5.Interaction = null;
                    DataBandPrimitive5.MasterComponent = null;
                    // Page and Parent are set before the band joins the page's Components. Every
                    // child below follows the same order: page, parent, then add to the container.
                    DataBandPrimitive5.Page = stiReport5.PagePrimitive;
                    DataBandPrimitive5.Parent = stiReport5.PagePrimitive;
                    stiReport5.PagePrimitive.Components.Add(DataBandPrimitive5);
                    // The band name ends with PERSONAL_NPERSSONAL, so bands of employees with
                    // different numbers get different names. Two employees with the same number
                    // would produce the same name.
                    DataBandPrimitive5.Name = "DataBandPrimitive5" + Pl.PERSONAL_NPERSSONAL;
                }
                // Personals
                {
                    // The family-name text sits in the same 2.6-wide column at X 16 as the logo.
                    // The logo covers Y 0.46 to 3.06, and this text starts below it at Y 3.46 with
                    // a height of 1.
                    StiText TextPersonalPrimitive5 = new StiText();
                    {
                        TextPersonalPrimitive5.ClientRectangle = new RectangleD(16, 3.46, 2.6, 1);
                        TextPersonalPrimitive5.Type = StiSystemTextType.Expression;
                        TextPersonalPrimitive5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                        TextPersonalPrimitive5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                        TextPersonalPrimitive5.Font = new System.Drawing.Font("Arial", 9F);
                        TextPersonalPrimitive5.Guid = null;
                        TextPersonalPrimitive5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        TextPersonalPrimitive5.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        TextPersonalPrimitive5.Indicator = null;
                        TextPersonalPrimitive5.Interaction = null;
                        // No Text value is assigned. The displayed value goes through the GetValue
                        // event to TableTitile5, the handler shared by most texts and cells in
                        // this report.
                        TextPersonalPrimitive5.GetValue += TableTitile5;
                        TextPersonalPrimitive5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        TextPersonalPrimitive5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        // An angle of 0 keeps this text horizontal. The three side labels below
                        // use 90 instead.
                        TextPersonalPrimitive5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        TextPersonalPrimitive5.Page = stiReport5.PagePrimitive;
                        TextPersonalPrimitive5.Parent = DataBandPrimitive5;
                        DataBandPrimitive5.Components.Add(TextPersonalPrimitive5);
                        // The family name is stored in Name, as display strings are for the
                        // captions and cells built in this method.
                        TextPersonalPrimitive5.Name = Pl.PERSONAL_FAMILY;
                    }
                    // #1
                        StiTable TablePrimitive5 = new StiTable();
                        {
                            // One row per HeaderAndPath entry, minus two, because the loop below
                            // skips the two headers that get their own tables. The row count
                            // matches the cells built only when each of those headers appears
                            // exactly once. For example, 12 entries give 10 rows, and a side label
                            // 10 × 0.5 = 5 high.
                            TablePrimitive5.RowCount = HeaderAndPath.Count - 2;
                            TablePrimitive5.ColumnCount = 2;
                            // Only the location is set: the table sits at X 1, Y 0.4 inside the
                            // band with an empty SizeD. Each cell below carries its own rectangle.
                            TablePrimitive5.ClientRectangle = new RectangleD(new PointD(1, 0.4), new SizeD());
                            TablePrimitive5.DockableTable = false;
                            TablePrimitive5.RightToLeft = true;
                            TablePrimitive5.Sort = new string[0];
                            TablePrimitive5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                            TablePrimitive5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            TablePrimitive5.Page = stiReport5.PagePrimitive;
                            TablePrimitive5.Parent = DataBandPrimitive5;
                            DataBandPrimitive5.Components.Add(TablePrimitive5);
                            // Clears the table's children after it joins the band, so the cells
                            // built in the loop are its only components.
                            TablePrimitive5.Components.Clear();
                            TablePrimitive5.Name = "TablePrimitive5" + Pl.PERSONAL_NPERSSONAL;

                            // CoordinatesX and CoordinatesY are class fields shared by all three
                            // tables. Each table resets them before placing its cells, so values
                            // left by another table do not leak in.
                            CoordinatesY = 0;
                            // Each kept header produces one row of two cells: a 10-wide value cell
                            // at X 0 and a 3-wide Lavender caption cell at X 10. The table is
                            // therefore 13 wide and ends at X 14 in band coordinates.
                            foreach (HeaderAndPathClass Hp in HeaderAndPath)
                            {
                                // These two headers are rendered by the dependents table and the
                                // referrer/guarantor table rather than as rows here.
                                if (Hp.Header == "تحت تکفل" || Hp.Header == "معرف/ضامن") continue;

                                CoordinatesX = 0;
                                StiTableCell TablePrimitiveCell5 = new StiTableCell();
                                {
                                    // The value cell is the only one in the report whose GetValue
                                    // goes to TableValue5. Its Name holds Hp.Binding rather than
                                    // display text.
                                    TablePrimitiveCell5.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 10D, 0.5);
                                    TablePrimitiveCell5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    TablePrimitiveCell5.JoinCells = new int[0];
                                    // Cells get only the move, select and change restrictions
                                    // named here; any flag not listed stays off.
                                    TablePrimitiveCell5.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                    TablePrimitiveCell5.GetValue += TableValue5;
                                    TablePrimitiveCell5.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                    // The same grey solid border on all sides is used for every
                                    // table cell in the report.
                                    TablePrimitiveCell5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                    TablePrimitiveCell5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                                    TablePrimitiveCell5.Font = new System.Drawing.Font("Arial", 9F);
                                    TablePrimitiveCell5.Guid = null;
                                    TablePrimitiveCell5.Indicator = null;
                                    TablePrimitiveCell5.Interaction = null;
                                    TablePrimitiveCell5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    TablePrimitiveCell5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    TablePrimitiveCell5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    TablePrimitiveCell5.Page = stiReport5.PagePrimitive;
                                    TablePrimitiveCell5.Parent = TablePrimitive5;
                                    TablePrimitive5.Components.Add(TablePrimitiveCell5);
                                    TablePrimitiveCell5.Name = Hp.Binding;
                                }
                                // Moves right past the 10-wide value cell, so the caption cell
                                // starts at X 10 on the same row.
                                CoordinatesX += 10;
                                StiTableCell TablePrimitiveCell5_1 = new StiTableCell();
                                {
                                    TablePrimitiveCell5_1.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3, 0.5);
                                    TablePrimitiveCell5_1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    TablePrimitiveCell5_1.JoinCells = new int[0];
                                    TablePrimitiveCell5_1.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                    TablePrimitiveCell5_1.GetValue += TableTitile5;
                                    TablePrimitiveCell5_1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                    TablePrimitiveCell5_1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                    TablePrimitiveCell5_1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Lavender);
                                    TablePrimitiveCell5_1.Font = new System.Drawing.Font("Arial", 9F);
                                    TablePrimitiveCell5_1.Guid = null;
                                    TablePrimitiveCell5_1.Indicator = null;
                                    TablePrimitiveCell5_1.Interaction = null;
                                    TablePrimitiveCell5_1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    TablePrimitiveCell5_1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    TablePrimitiveCell5_1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    TablePrimitiveCell5_1.Page = stiReport5.PagePrimitive;
                                    TablePrimitiveCell5_1.Parent = TablePrimitive5;
                                    TablePrimitive5.Components.Add(TablePrimitiveCell5_1);
                                    // The caption cell's Name is the header text itself, served
                                    // through TableTitile5.
                                    TablePrimitiveCell5_1.Name = Hp.Header;
                                }
                                // name counts the rows added here across every employee in this
                                // call. It is not reset between employees, only after the report
                                // has been shown.
                                name++;
                                // Each row is 0.5 high, so the k-th kept header, counting from 0,
                                // starts at Y k × 0.5.
                                CoordinatesY += 0.5;
                            }
                        }

                        StiText TextPrimitive5 = new StiText();
                        {
                            // Side label for the personal table. X 14.4 leaves a 0.4 gap after the
                            // table's right edge at X 14. The label's height equals the table's,
                            // RowCount × 0.5; with 10 rows it is 5 high, starting at the table's Y
                            // of 0.4.
                            TextPrimitive5.ClientRectangle = new RectangleD(14.4, TablePrimitive5.ClientRectangle.Y, 0.4, TablePrimitive5.RowCount * 0.5);
                            TextPrimitive5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                            TextPrimitive5.Name = "شخصی";
                            TextPrimitive5.GetValue += TableTitile5;
                            TextPrimitive5.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                            TextPrimitive5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                            TextPrimitive5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                            TextPrimitive5.Font = new System.Drawing.Font("Arial", 8F);
                            TextPrimitive5.Guid = null;
                            TextPrimitive5.Indicator = null;
                            TextPrimitive5.Interaction = null;
                            TextPrimitive5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                            TextPrimitive5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                            // The 90-degree angle in TextOptions turns the label text on its side
                            // inside the 0.4-wide box.
                            TextPrimitive5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 90F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                            TextPrimitive5.Page = stiReport5.PagePrimitive;
                            TextPrimitive5.Parent = DataBandPrimitive5;
                            DataBandPrimitive5.Components.Add(TextPrimitive5);
                        }
                    // #2 ♦♦♦
                        var DependencessReportPersonals = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollDependences.Where(d => d.PERSONALID == Pl.PERSONALID).ToList();

                        StiTable TablePrimitive5Dependence = new StiTable();
                        {
                            // One header row plus one row per dependent. The list was built with
                            // ToList, so this Count equals the rows the loop below creates. An
                            // employee with no dependents still gets the header row, 0.5 high.
                            TablePrimitive5Dependence.RowCount = DependencessReportPersonals.Count + 1;
                            TablePrimitive5Dependence.ColumnCount = 7;
                            // Stacks 0.5 below the personal table. For a 10-row personal table the
                            // Y is 0.4 + 10 × 0.5 + 0.5 = 5.9.
                            TablePrimitive5Dependence.ClientRectangle = new RectangleD(new PointD(1, TablePrimitive5.ClientRectangle.Y + TablePrimitive5.RowCount * 0.5 + 0.5), new SizeD());
                            TablePrimitive5Dependence.DockableTable = false;
                            TablePrimitive5Dependence.RightToLeft = true;
                            TablePrimitive5Dependence.Sort = new string[0];
                            TablePrimitive5Dependence.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                            TablePrimitive5Dependence.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            TablePrimitive5Dependence.Page = stiReport5.PagePrimitive;
                            TablePrimitive5Dependence.Parent = DataBandPrimitive5;
                            DataBandPrimitive5.Components.Add(TablePrimitive5Dependence);
                            // As with the personal table, clearing after adding leaves only the
                            // cells built below.
                            TablePrimitive5Dependence.Components.Clear();
                            TablePrimitive5Dependence.Name = "TablePrimitive5Dependence" + Pl.PERSONAL_NPERSSONAL;
                        }
                        {
                            // Header captions in reading order, from the name column to the
                            // relationship column.
                            string[] ColumnsName = { "نام", "نام خانوادگی", "نام پدر", "تاریخ تولد", "جنسیت", "محل تولد", "وابستگی" };
                            CoordinatesX = 0;
                            // Walks the captions backwards, so the last caption lands at X 0 and
                            // the first at X 6 × 1.87 = 11.22. Seven 1.87-wide columns make the
                            // table 13.09 wide. The data rows below follow the same reversed order
                            // through Count.
                            for (var i = 6; i >= 0; i--)
                            {
                                StiTableCell TablePrimitive5DependenceCell = new StiTableCell();
                                {
                                    // Header cells sit on row 0 of the table, at Y 0.
                                    TablePrimitive5DependenceCell.ClientRectangle = new RectangleD(CoordinatesX, 0, 1.87, 0.5);
                                    TablePrimitive5DependenceCell.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    TablePrimitive5DependenceCell.JoinCells = new int[0];
                                    TablePrimitive5DependenceCell.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                    TablePrimitive5DependenceCell.GetValue += TableTitile5;
                                    TablePrimitive5DependenceCell.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                    TablePrimitive5DependenceCell.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                    TablePrimitive5DependenceCell.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Lavender);
                                    TablePrimitive5DependenceCell.Font = new System.Drawing.Font("Arial", 9F);
                                    TablePrimitive5DependenceCell.Guid = null;
                                    TablePrimitive5DependenceCell.Indicator = null;
                                    TablePrimitive5DependenceCell.Interaction = null;
                                    TablePrimitive5DependenceCell.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    TablePrimitive5DependenceCell.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    TablePrimitive5DependenceCell.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    TablePrimitive5DependenceCell.Page = stiReport5.PagePrimitive;
                                    TablePrimitive5DependenceCell.Parent = TablePrimitive5Dependence;
                                    TablePrimitive5Dependence.Components.Add(TablePrimitive5DependenceCell);
                                    TablePrimitive5DependenceCell.Name = ColumnsName[i];
                                }
                                CoordinatesX += 1.87;
                            }
                        }
                        {
                            string[] Name = { "DEPENDENCE_NAME", "DEPENDENCE_FAMILY", "DEPENDENCE_FNAME", "DEPENDENCE_BDATE", "DEPENDENCE_BPLACE", "DEPENDENCE_GENDER", "DEPENDENCE_DEPEND" };
                            var Count = 6;
                            string Text;
                            CoordinatesX = 0;
                            CoordinatesY = 0.5;
                            // Each dependent becomes one row of seven cells. Count runs from 6
                            // down to 0 while X grows, so relationship (Count 6) is at X 0 and
                            // name (Count 0) at X 11.22. Birth place (Count 5) and gender (Count
                            // 4) land at X 1.87 and 3.74, under their captions.
                            foreach (var PayRollDependence in DependencessReportPersonals)
                            {
                                CoordinatesX = 0;
                                // Count and X are reset for every row, so each row starts at the
                                // left edge with the last column.
                                Count = 6;
                                for (var i = 0; i < 7; i++)
                                {
                                    // Chooses the field for the current column from Count and
                                    // converts it to display text. A missing birth date becomes an
                                    // empty string. Gender shows the male label only when its text
                                    // is exactly True, and the female label for any other value.
                                    if (Count == 0) Text = PayRollDependence.DEPENDENCE_NAME.ToString();
                                    else if (Count == 1) Text = PayRollDependence.DEPENDENCE_FAMILY.ToString();
                                    else if (Count == 2) Text = PayRollDependence.DEPENDENCE_FNAME.ToString();
                                    else if (Count == 3) Text = PayRollDependence.DEPENDENCE_BDATE.HasValue ? ConvertDate.ConvertDateTimeEnglishToStringPersian(PayRollDependence.DEPENDENCE_BDATE.Value) : "";
                                    else if (Count == 4) Text = PayRollDependence.DEPENDENCE_GENDER.ToString() == "True" ? "مرد" : "زن";
                                    else if (Count == 5) Text = PayRollDependence.DEPENDENCE_BPLACE.ToString();
                                    else Text = PayRollDependence.DEPENDENCE_DEPEND.ToString();

                                    // Data cells use a White fill, unlike the Lavender header row.
                                    StiTableCell TablePrimitive5DependenceCell = new StiTableCell();
                                    {
                                        // Data rows start at Y 0.5, below the header row, and Y
                                        // grows by 0.5 per row.
                                        TablePrimitive5DependenceCell.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 1.87, 0.5);
                                        TablePrimitive5DependenceCell.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        TablePrimitive5DependenceCell.JoinCells = new int[0];
                                        TablePrimitive5DependenceCell.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                        TablePrimitive5DependenceCell.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                        TablePrimitive5DependenceCell.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                        TablePrimitive5DependenceCell.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                                        TablePrimitive5DependenceCell.Font = new System.Drawing.Font("Arial", 9F);
                                        TablePrimitive5DependenceCell.Guid = null;
                                        TablePrimitive5DependenceCell.Indicator = null;
                                        TablePrimitive5DependenceCell.Interaction = null;
                                        TablePrimitive5DependenceCell.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        TablePrimitive5DependenceCell.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        TablePrimitive5DependenceCell.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        TablePrimitive5DependenceCell.Page = stiReport5.PagePrimitive;
                                        TablePrimitive5DependenceCell.Parent = TablePrimitive5Dependence;
                                        // Data cells also go through TableTitile5 and carry their
                                        // text in Name, like the captions.
                                        TablePrimitive5DependenceCell.GetValue += TableTitile5;
                                        TablePrimitive5DependenceCell.Name = Text;
                                        // An empty text, such as a missing birth date, is stored
                                        // as a single dot, so the cell's Name is never empty.
                                        if (Text == "") TablePrimitive5DependenceCell.Name = ".";
                                        TablePrimitive5Dependence.Components.Add(TablePrimitive5DependenceCell);
                                        CoordinatesX += 1.87;
                                        Count--;
                                    }
                                }
                                // Moves down one row. After n dependents the last row ends at 0.5
                                // + n × 0.5, which is RowCount × 0.5.
                                CoordinatesY += 0.5;
                            }
                        }
                        {
                            StiText TextPrimitive5Dependence = new StiText();
                            {
                                // Side label for the dependents table, placed at the table's Y
                                // with height RowCount × 0.5, so it spans the header and data
                                // rows. With 2 dependents it is 3 × 0.5 = 1.5 high.
                                TextPrimitive5Dependence.ClientRectangle = new RectangleD(14.4, TablePrimitive5Dependence.ClientRectangle.Y, 0.4, TablePrimitive5Dependence.RowCount * 0.5);
                                TextPrimitive5Dependence.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                TextPrimitive5Dependence.Name = "تحت تکفل";
                                TextPrimitive5Dependence.GetValue += TableTitile5;
                                TextPrimitive5Dependence.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                TextPrimitive5Dependence.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                                TextPrimitive5Dependence.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                                TextPrimitive5Dependence.Font = new System.Drawing.Font("Arial", 8F);
                                TextPrimitive5Dependence.Guid = null;
                                TextPrimitive5Dependence.Indicator = null;
                                TextPrimitive5Dependence.Interaction = null;
                                TextPrimitive5Dependence.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                TextPrimitive5Dependence.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                TextPrimitive5Dependence.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 90F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                TextPrimitive5Dependence.Page = stiReport5.PagePrimitive;
                                TextPrimitive5Dependence.Parent = DataBandPrimitive5;
                                DataBandPrimitive5.Components.Add(TextPrimitive5Dependence);
                            }
                        }
                    // #3♦♦♦
                    {
                        // Referrers and guarantors for this employee, fetched by PERSONALID once
                        // per employee and materialised, so their Count is fixed for the sizing
                        // below.
                        var TablePrimitive5MAndZReport = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollReagentAndTheSponsors.Where(d => d.PERSONALID == Pl.PERSONALID).ToList();

                        StiTable TablePrimitive5MAndZ = new StiTable();
                        {
                            // Header row plus one row per referrer or guarantor. Four 3.27-wide
                            // columns give a 13.08-wide table.
                            TablePrimitive5MAndZ.RowCount = TablePrimitive5MAndZReport.Count + 1;
                            TablePrimitive5MAndZ.ColumnCount = 4;
                            // Stacks 0.5 below the dependents table. If that table is at Y 5.9
                            // with 3 rows, this one starts at 5.9 + 1.5 + 0.5 = 7.9.
                            TablePrimitive5MAndZ.ClientRectangle = new RectangleD(new PointD(1, TablePrimitive5Dependence.ClientRectangle.Y + TablePrimitive5Dependence.RowCount * 0.5 + 0.5), new SizeD());
                            TablePrimitive5MAndZ.DockableTable = false;
                            TablePrimitive5MAndZ.RightToLeft = true;
                            TablePrimitive5MAndZ.Sort = new string[0];
                            TablePrimitive5MAndZ.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                            TablePrimitive5MAndZ.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                            TablePrimitive5MAndZ.Page = stiReport5.PagePrimitive;
                            TablePrimitive5MAndZ.Parent = DataBandPrimitive5;
                            DataBandPrimitive5.Components.Add(TablePrimitive5MAndZ);
                            TablePrimitive5MAndZ.Components.Clear();
                            TablePrimitive5MAndZ.Name = "TablePrimitive5MAndZ" + Pl.PERSONAL_NPERSSONAL;
                        }
                        {
                            string[] ColumnsName = { "نام", "نام خانوادگی", "معرف/ضامن", "شماره تلفن" };
                            CoordinatesX = 0;
                            // Captions are placed backwards, so the phone caption sits at X 0 and
                            // the name caption at X 3 × 3.27 = 9.81.
                            for (var i = 3; i >= 0; i--)
                            {
                                StiTableCell TablePrimitive5MAndZCell = new StiTableCell();
                                {
                                    TablePrimitive5MAndZCell.ClientRectangle = new RectangleD(CoordinatesX, 0, 3.27, 0.5);
                                    TablePrimitive5MAndZCell.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                    TablePrimitive5MAndZCell.JoinCells = new int[0];
                                    TablePrimitive5MAndZCell.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                    TablePrimitive5MAndZCell.GetValue += TableTitile5;
                                    TablePrimitive5MAndZCell.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                    TablePrimitive5MAndZCell.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                    TablePrimitive5MAndZCell.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Lavender);
                                    TablePrimitive5MAndZCell.Font = new System.Drawing.Font("Arial", 9F);
                                    TablePrimitive5MAndZCell.Guid = null;
                                    TablePrimitive5MAndZCell.Indicator = null;
                                    TablePrimitive5MAndZCell.Interaction = null;
                                    TablePrimitive5MAndZCell.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                    TablePrimitive5MAndZCell.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                    TablePrimitive5MAndZCell.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                    TablePrimitive5MAndZCell.Page = stiReport5.PagePrimitive;
                                    TablePrimitive5MAndZCell.Parent = TablePrimitive5MAndZ;
                                    TablePrimitive5MAndZ.Components.Add(TablePrimitive5MAndZCell);
                                    TablePrimitive5MAndZCell.Name = ColumnsName[i];
                                }
                                CoordinatesX += 3.27;
                            }
                        }
                        {
                            string[] Name = { "REAGENTANDTHESPONSOR_NAME", "REAGENTANDTHESPONSOR_FAMILY", "REAGENTANDTHESPONSOR_TITLE", "REAGENTANDTHESPONSOR_TELL" };
                            var Count = 3;
                            string Text = "";
                            CoordinatesX = 0;
                            CoordinatesY = 0.5;
                            // Each entry becomes one row. Count runs from 3 down to 0 alongside X,
                            // so the phone number is at X 0 and the name at X 9.81, under their
                            // captions.
                            foreach (var PayRollDependence in TablePrimitive5MAndZReport)
                            {
                                CoordinatesX = 0;
                                Count = 3;
                                for (var i = 0; i < 4; i++)
                                {
                                    // Chooses the column's text from Count. The title column shows
                                    // the guarantor label when the stored title's text is 1, and
                                    // the referrer label for any other value.
                                    if (Count == 0) Text = PayRollDependence.REAGENTANDTHESPONSOR_NAME.ToString();
                                    else if (Count == 1) Text = PayRollDependence.REAGENTANDTHESPONSOR_FAMILY.ToString();
                                    else if (Count == 2) Text = PayRollDependence.REAGENTANDTHESPONSOR_TITLE.ToString() == "1" ? "ضامن" : "معرف";
                                    else Text = PayRollDependence.REAGENTANDTHESPONSOR_TELL.ToString();

                                    StiTableCell TablePrimitive5MAndZCell = new StiTableCell();
                                    {
                                        // Y comes from CoordinatesY, which starts at 0.5 below the
                                        // header row and grows by 0.5 per row.
                                        TablePrimitive5MAndZCell.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3.27, 0.5);
                                        TablePrimitive5MAndZCell.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                        TablePrimitive5MAndZCell.JoinCells = new int[0];
                                        TablePrimitive5MAndZCell.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                                        TablePrimitive5MAndZCell.GetValue += TableTitile5;
                                        TablePrimitive5MAndZCell.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                        TablePrimitive5MAndZCell.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105))), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                                        TablePrimitive5MAndZCell.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                                        TablePrimitive5MAndZCell.Font = new System.Drawing.Font("Arial", 9F);
                                        TablePrimitive5MAndZCell.Guid = null;
                                        TablePrimitive5MAndZCell.Indicator = null;
                                        TablePrimitive5MAndZCell.Interaction = null;
                                        TablePrimitive5MAndZCell.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                        TablePrimitive5MAndZCell.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                        TablePrimitive5MAndZCell.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                        TablePrimitive5MAndZCell.Page = stiReport5.PagePrimitive;
                                        TablePrimitive5MAndZCell.Parent = TablePrimitive5MAndZ;
                                        TablePrimitive5MAndZCell.Name = Text;
                                        // An empty value is stored as a single dot, so the cell's
                                        // Name is never empty.
                                        if (Text == "") TablePrimitive5MAndZCell.Name = ".";
                                        TablePrimitive5MAndZ.Components.Add(TablePrimitive5MAndZCell);
                                        CoordinatesX += 3.27;
                                        Count--;
                                    }
                                }
                                // Moves down one 0.5-high row per entry. The table's last row then
                                // ends at RowCount × 0.5.
                                CoordinatesY += 0.5;
                            }
                        }
                        {
                            StiText TextPrimitive5MAndZ = new StiText();
                            {
                                // Side label spanning the whole referrer/guarantor table, header
                                // row included. Its height is RowCount × 0.5, like the other two
                                // labels.
                                TextPrimitive5MAndZ.ClientRectangle = new RectangleD(14.4, TablePrimitive5MAndZ.ClientRectangle.Y, 0.4, TablePrimitive5MAndZ.RowCount * 0.5);
                                TextPrimitive5MAndZ.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                                TextPrimitive5MAndZ.Name = "معرف/ضامن";
                                TextPrimitive5MAndZ.GetValue += TableTitile5;
                                TextPrimitive5MAndZ.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                                TextPrimitive5MAndZ.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                                TextPrimitive5MAndZ.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                                TextPrimitive5MAndZ.Font = new System.Drawing.Font("Arial", 8F);
                                TextPrimitive5MAndZ.Guid = null;
                                TextPrimitive5MAndZ.Indicator = null;
                                TextPrimitive5MAndZ.Interaction = null;
                                TextPrimitive5MAndZ.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                                TextPrimitive5MAndZ.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                                TextPrimitive5MAndZ.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 90F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                                TextPrimitive5MAndZ.Page = stiReport5.PagePrimitive;
                                TextPrimitive5MAndZ.Parent = DataBandPrimitive5;
                                DataBandPrimitive5.Components.Add(TextPrimitive5MAndZ);
                            }
                        }
                        // The band height is the three tables' rows at 0.5 each plus 1.5, which
                        // covers the 0.4 top offset, the two 0.5 gaps and 0.1 below. Example: 10
                        // personal rows, 3 dependent rows and 2 referrer rows give 5 + 1.5 + 1 +
                        // 1.5 = 9, while the last table ends at 7.9 + 1 = 8.9. The value is
                        // written back into CoordinatesFirstColumn, so it also becomes the next
                        // band's starting height.
                        CoordinatesFirstColumn[0, 3] = (TablePrimitive5.RowCount * 0.5) + (TablePrimitive5Dependence.RowCount * 0.5) + (TablePrimitive5MAndZ.RowCount * 0.5) + 0.5 + 1;
                        // The band is resized only after all three tables exist, because its
                        // height depends on their row counts.
                        DataBandPrimitive5.ClientRectangle = new RectangleD(CoordinatesFirstColumn[0, 0], CoordinatesFirstColumn[0, 1], CoordinatesFirstColumn[0, 2], CoordinatesFirstColumn[0, 3]);
                    }
                    // #4-Image-Logo
                    {
                        // Logo placeholder taken from row 1 of CoordinatesFirstColumn: X 16, Y
                        // 0.46, 2.6 by 2.6, with a Gainsboro fill. The picture is supplied through
                        // the GetImageData event handled by ImagePrimitive5_GetImageData.
                        StiImage ImagePrimitive5 = new StiImage();
                        {
                            ImagePrimitive5.ClientRectangle = new RectangleD(CoordinatesFirstColumn[1, 0], CoordinatesFirstColumn[1, 1], CoordinatesFirstColumn[1, 2], CoordinatesFirstColumn[1, 3]);
                            ImagePrimitive5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                            ImagePrimitive5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Gainsboro);
                            ImagePrimitive5.Guid = null;
                            ImagePrimitive5.GetImageData += ImagePrimitive5_GetImageData;
                            ImagePrimitive5.Interaction = null;
                            ImagePrimitive5.Page = stiReport5.PagePrimitive;
                            ImagePrimitive5.Parent = DataBandPrimitive5;
                            DataBandPrimitive5.Components.Add(ImagePrimitive5);
                            // Named with the employee number, like the band and the tables.
                            ImagePrimitive5.Name = "ImagePrimitive5" + Pl.PERSONAL_NPERSSONAL;
                        }
                    }
                }
            }
            // Rendering happens once, after every employee's band has been built, and the result
            // is then shown in the WPF viewer.
            stiReport5.RenderWithWpf(false);
            stiReport5.ShowWithWpf();
            // Resets the shared row counter after the viewer call, so the next call of this method
            // counts from 0 again.
            name = 0;
        }
    }
}
