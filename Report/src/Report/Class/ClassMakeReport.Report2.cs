/*
 * Builds the personnel report at run time on a fresh Report2 instance and shows the rendered
 * result in the WPF viewer. The entries of PersonalTableNewReport are registered as a business
 * object, and the title texts are hooked to the shared TableTitile2 handler. TableTitileAndValue36
 * is then filled cell by cell. First comes a header block holding one cell per entry of
 * HeaderAndPath, or two cells for the address header, wrapping every seven cells. After it comes
 * one block of the same shape per person, whose cells use TableValue2. The cursor fields
 * CoordinatesX and CoordinatesY walk each row from right to left and step down 0.5 per row, and
 * AddRowSpace2 adds a spacer row after the header and between persons.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Report.Events;
using Report.FileStiReport;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        /// <summary>
        /// Reads HeaderAndPath and PersonalTableNewReport through Count, so both must be set before
        /// the call. Each call replaces stiReport2 and rebuilds the whole table.
        /// </summary>
        public void Report_2()
        {
            int sum = PersonalTableNewReport.Count * HeaderAndPath.Count;//تعداد کل
            var dateandtime = new ConvertorDateAndTime();
            // A new Report2 instance is made on each call, so the event subscriptions below are
            // made on this instance's components.
            stiReport2 = new Report2();
            // Registers the list under category Table, with name and alias PersonalTableNew.
            stiReport2.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);

            stiReport2.TableTitileAndValue36.Components.Clear();//clear whole table before next report

            //***********************TITLE REPORT*****************************************
            stiReport2.TextTitleDateFrom.Name = "";
            // The four date labels all get an empty Name, while the company, date and report-type
            // texts below get their content as Name. All seven share TableTitile2, so Name is the
            // value set per component here.
            stiReport2.TextTitleDateFrom.GetValue += TableTitile2;

            stiReport2.TextTitleDateTo.Name = "";
            stiReport2.TextTitleDateTo.GetValue += TableTitile2;

            stiReport2.TextValueDateFrom.Name = "";
            stiReport2.TextValueDateFrom.GetValue += TableTitile2;

            stiReport2.TextValueDateTo.Name = "";
            stiReport2.TextValueDateTo.GetValue += TableTitile2;

            // The company name comes from the first PayRollCompanies row. If there is no row, or
            // its name is null, the null-conditional and ?? fall back to an empty string.
            stiReport2.TextValueCompany.Name = ((DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN) ?? "");
            stiReport2.TextValueCompany.GetValue += TableTitile2;

            // Name holds the current date as converted by ConvertDateTimeEnglishToStringPersian,
            // taken when the report is built.
            stiReport2.TextValueDate.Name = dateandtime.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
            stiReport2.TextValueDate.GetValue += TableTitile2;

            // A fixed Persian label used as the report type.
            stiReport2.TextTypeReport.Name = "مشخصات پرسنلی";
            stiReport2.TextTypeReport.GetValue += TableTitile2;

            //******************TableTitile****************************

            int ColumnHeader = HeaderAndPath.Count;
            // The address header needs two cells, so one is added to the count, but only when
            // exactly one header matches. ColumnHeader is therefore a count of cells, not of
            // fields.
            if (HeaderAndPath.Where(h => h.Header == "آدرس").Count() == 1) ColumnHeader++;
            // Rows per block is ColumnHeader divided by 7, rounded up. For example, 11 cells give
            // 11 / 7 = 1 with remainder 4, so RowHeader becomes 2.
            int RowHeader = ColumnHeader / 7;
            if ((ColumnHeader % 7) != 0) RowHeader++;
            stiReport2.TableTitileAndValue36.RowCount = RowHeader;
            // Fewer than seven cells make a single row exactly that wide; seven or more fix the
            // width at seven.
            stiReport2.TableTitileAndValue36.ColumnCount = ColumnHeader >= 7 ? 7 : ColumnHeader;
            // The number of placeholder cells needed to fill the last row of a block. With 11
            // cells, 2 rows times 7 columns is 14, minus 11 gives 3. It is 0 when ColumnHeader is
            // below 7 or a multiple of 7. It must be computed before RowCount is overwritten on
            // the next line.
            int result = (stiReport2.TableTitileAndValue36.RowCount * (stiReport2.TableTitileAndValue36.ColumnCount)) - ColumnHeader; //add space for next row
            // The final row count is the header block, plus one block per person, plus one spacer
            // row per person. AddRowSpace2 runs once after the header and once between each pair
            // of persons, which makes N spacer rows for N persons. With RowHeader 2 and 3 persons:
            // 2 + 6 + 3 = 11.
            stiReport2.TableTitileAndValue36.RowCount = RowHeader + (RowHeader * PersonalTableNewReport.Count) + PersonalTableNewReport.Count;

            int countMax = 0;
            // The cursor lives in class fields, so it is reset here rather than keeping values
            // from an earlier run. Cells run right to left from X 8.5 in steps of 1.37, so the
            // seventh cell of a row starts at 8.5 - 6 × 1.37 = 0.28.
            CoordinatesY = 0;
            CoordinatesX = 8.5;

            #region Header
            // Builds the header block with one cell per header, two for the address, and the
            // header text as each cell's Name.
            foreach (var row in HeaderAndPath)
            {
                if (row.Header == "آدرس")//آدرس
                {
                    StiTableCell StiTableCell1 = new StiTableCell();
                    // Left half of the address header; it carries the header text, left alignment
                    // and the TableTitile2 handler.
                    StiTableCell1.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                    StiTableCell1.HorAlignment = StiTextHorAlignment.Left;
                    StiTableCell1.JoinCells = new int[] { };
                    StiTableCell1.Restrictions =
                        ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                            | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                    StiTableCell1.GetValue += TableTitile2;
                    StiTableCell1.VertAlignment = StiVertAlignment.Center;
                    // One side of this border is unstroked, and the right half below leaves out a
                    // different side, so the pair reads as one wider cell.
                    StiTableCell1.Border =
                        new StiAdvancedBorder(
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            System.Drawing.Color.Gray, 1, StiPenStyle.None,
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            false, 4, new StiSolidBrush(System.Drawing.Color.DimGray), false);
                    StiTableCell1.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                    StiTableCell1.Font = new System.Drawing.Font("Arial", 9);
                    StiTableCell1.Guid = null;
                    StiTableCell1.Indicator = null;
                    StiTableCell1.Interaction = null;
                    StiTableCell1.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                    StiTableCell1.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    StiTableCell1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                    StiTableCell1.Page = stiReport2.PagePrimitive;
                    StiTableCell1.Parent = stiReport2.TableTitileAndValue36;

                    stiReport2.TableTitileAndValue36.Components.Add(StiTableCell1);

                    StiTableCell1.Name = row.Header.ToString();

                    CoordinatesX -= 1.37;
                    countMax++;
                    // Every seventh cell wraps: the counter resets, Y moves down 0.5 and X returns
                    // to 8.5. If the address starts in the seventh column, this wrap puts its
                    // second half at the start of the next row.
                    if (countMax == 7)
                    {
                        countMax = 0;
                        CoordinatesY += 0.5;
                        CoordinatesX = 8.5;
                    }


                    // Right half of the address header. It has no GetValue handler and gets a
                    // fixed Name instead of the header text.
                    StiTableCell StiTableCell2 = new StiTableCell();
                    StiTableCell2.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                    StiTableCell2.HorAlignment = StiTextHorAlignment.Center;
                    StiTableCell2.JoinCells = new int[] { };
                    StiTableCell2.Restrictions =
                        ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                            | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                    StiTableCell2.VertAlignment = StiVertAlignment.Center;
                    StiTableCell2.Border =
                        new StiAdvancedBorder(
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                            System.Drawing.Color.Gray, 1, StiPenStyle.None,
                            false, 4, new StiSolidBrush(System.Drawing.Color.DimGray), false);
                    StiTableCell2.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                    StiTableCell2.Font = new System.Drawing.Font("Arial", 9);
                    StiTableCell2.Guid = null;
                    StiTableCell2.Indicator = null;
                    StiTableCell2.Interaction = null;
                    StiTableCell2.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                    StiTableCell2.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    StiTableCell2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                    StiTableCell2.Page = stiReport2.PagePrimitive;
                    StiTableCell2.Parent = stiReport2.TableTitileAndValue36;
                    stiReport2.TableTitileAndValue36.Components.Add(StiTableCell2);
                    StiTableCell2.Name = "TableTitileAndValue36_CellTitileTwo";

                    CoordinatesX -= 1.37;
                    // countMax goes up once more for the second half of the address, so the
                    // address counts as two cells toward the seven per row.
                    countMax++;
                    if (countMax == 7)
                    {
                        countMax = 0;
                        CoordinatesY += 0.5;
                        CoordinatesX = 8.5;
                    }
                }
                else
                {
                    // Any other header takes one cell with all four sides stroked, its header text
                    // as Name and the TableTitile2 handler.
                    StiTableCell StiTableCell2 = new StiTableCell();
                    StiTableCell2.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                    StiTableCell2.HorAlignment = StiTextHorAlignment.Center;
                    StiTableCell2.JoinCells = new int[] { };
                    StiTableCell2.Restrictions =
                        ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                    StiTableCell2.GetValue += TableTitile2;
                    StiTableCell2.VertAlignment = StiVertAlignment.Center;
                    StiTableCell2.Border =
                        new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105))), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                    StiTableCell2.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                    StiTableCell2.Font = new System.Drawing.Font("Arial", 9F);
                    StiTableCell2.Guid = null;
                    StiTableCell2.Indicator = null;
                    StiTableCell2.Interaction = null;
                    StiTableCell2.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                    StiTableCell2.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    StiTableCell2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                    StiTableCell2.Page = stiReport2.PagePrimitive;
                    StiTableCell2.Parent = stiReport2.TableTitileAndValue36;
                    stiReport2.TableTitileAndValue36.Components.Add(StiTableCell2);
                    StiTableCell2.Name = row.Header.ToString();

                    CoordinatesX -= 1.37;
                    countMax++;
                    if (countMax == 7)
                    {
                        countMax = 0;
                        CoordinatesY += 0.5;
                        CoordinatesX = 8.5;
                    }
                }

            }
            #endregion

            #region add space after rows
            // Fills the rest of the last header row with placeholder cells named ".". They
            // continue leftward from where the last header cell stopped, with no wrap check,
            // because result equals the number of columns left in that row.
            for (int i = 0; i < result; i++)
            {
                StiTableCell StiTableCell8 = new StiTableCell();
                StiTableCell8.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                StiTableCell8.HorAlignment = StiTextHorAlignment.Center;
                StiTableCell8.JoinCells = new int[] { };
                StiTableCell8.Restrictions =
                    ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                StiTableCell8.GetValue += TableTitile2;
                StiTableCell8.VertAlignment = StiVertAlignment.Center;
                StiTableCell8.Border =
                    new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105))), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                StiTableCell8.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                StiTableCell8.Font = new System.Drawing.Font("Arial", 9F);
                StiTableCell8.Guid = null;
                StiTableCell8.Indicator = null;
                StiTableCell8.Interaction = null;
                StiTableCell8.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                StiTableCell8.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                StiTableCell8.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                StiTableCell8.Page = stiReport2.PagePrimitive;
                StiTableCell8.Parent = stiReport2.TableTitileAndValue36;
                stiReport2.TableTitileAndValue36.Components.Add(StiTableCell8);
                StiTableCell8.Name = ".";

                CoordinatesX -= 1.37;
            }
            #endregion

            // Moves the cursor below the header block before the spacer row is added.
            CoordinatesY += 0.5;


            // The first of the spacer rows reserved in RowCount; it is passed the table's column
            // count.
            AddRowSpace2(stiReport2.TableTitileAndValue36.ColumnCount);

            #region Value
            // One value block is built per person. The cells made here are identical from person
            // to person except for position; the person variable is used only to detect the last
            // entry.
            foreach (var person in PersonalTableNewReport)
            {
                // X and the column counter restart at the right edge for each person, while Y
                // keeps growing, so the blocks stack downward.
                CoordinatesX = 8.5;
                countMax = 0;
                foreach (var row in HeaderAndPath)
                {
                    if (row.Header == "آدرس")
                    {
                        StiTableCell StiTableCell1 = new StiTableCell();
                        // The address value is one cell spanning two columns: it starts 1.36 left
                        // of the current column and is 2.73 wide. At X 8.5 it covers 7.14 to 9.87,
                        // nearly the span 7.13 to 9.87 of the two address header cells above it.
                        StiTableCell1.ClientRectangle = new RectangleD((CoordinatesX - 1.36), CoordinatesY, 2.73, 0.3);
                        StiTableCell1.HorAlignment = StiTextHorAlignment.Center;
                        StiTableCell1.JoinCells = new int[] { };
                        StiTableCell1.Restrictions =
                            ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                            | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                        // Value cells use TableValue2, and their Name is the field's Binding
                        // rather than its header text.
                        StiTableCell1.GetValue += TableValue2;

                        StiTableCell1.VertAlignment = StiVertAlignment.Center;
                        StiTableCell1.Border =
                            new StiAdvancedBorder(
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                System.Drawing.Color.Gray, 1, StiPenStyle.None,
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                false, 4, new StiSolidBrush(System.Drawing.Color.DimGray), false);
                        StiTableCell1.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                        StiTableCell1.Font = new System.Drawing.Font("Arial", 9);
                        StiTableCell1.Guid = null;
                        StiTableCell1.Indicator = null;
                        StiTableCell1.Interaction = null;
                        StiTableCell1.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                        StiTableCell1.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        StiTableCell1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        StiTableCell1.Page = stiReport2.PagePrimitive;
                        StiTableCell1.Parent = stiReport2.TableTitileAndValue36;
                        stiReport2.TableTitileAndValue36.Components.Add(StiTableCell1);

                        StiTableCell1.Name = row.Binding.ToString();
                        // With more than one row per block, X moves 2.73, past both columns; with
                        // a single row it moves only 1.37.
                        if (RowHeader != 1)
                            CoordinatesX -= 2.73;
                        else
                            CoordinatesX -= 1.37;

                        StiTableCell StiTableCell2 = new StiTableCell();

                        // A narrow 0.1-wide cell with no handler and no Name is placed at the new
                        // X.
                        StiTableCell2.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 0.1, 0.3);
                        StiTableCell2.HorAlignment = StiTextHorAlignment.Center;
                        StiTableCell2.JoinCells = new int[] { };
                        StiTableCell2.Restrictions =
                            ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                        StiTableCell2.VertAlignment = StiVertAlignment.Center;
                        StiTableCell2.Border =
                            new StiAdvancedBorder(
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                System.Drawing.Color.Gray, 1, StiPenStyle.Solid,
                                System.Drawing.Color.Gray, 1, StiPenStyle.None,
                                false, 4, new StiSolidBrush(System.Drawing.Color.DimGray), false);
                        StiTableCell2.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                        StiTableCell2.Font = new System.Drawing.Font("Arial", 9);
                        StiTableCell2.Guid = null;
                        StiTableCell2.Indicator = null;
                        StiTableCell2.Interaction = null;
                        StiTableCell2.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                        StiTableCell2.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        StiTableCell2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);

                        StiTableCell2.Page = stiReport2.PagePrimitive;
                        StiTableCell2.Parent = stiReport2.TableTitileAndValue36;
                        stiReport2.TableTitileAndValue36.Components.Add(StiTableCell2);

                        // The extra 0.01 brings the step to 2.73 + 0.01 = 2.74, which is two
                        // columns of 1.37. So with RowHeader above 1, a field after an address in
                        // the first column starts at 8.5 - 2.74 = 5.76, the third column.
                        CoordinatesX -= 0.01;

                        // As in the header, the address counts as two fields toward the seven
                        // per row.
                        countMax++;
                        if (countMax == 7)
                        {
                            countMax = 0;
                            CoordinatesY += 0.5;
                            CoordinatesX = 8.5;
                        }
                        countMax++;
                        if (countMax == 7)
                        {
                            countMax = 0;
                            CoordinatesY += 0.5;
                            CoordinatesX = 8.5;
                        }
                    }
                    else
                    {
                        // Other fields take one fully bordered cell 1.37 wide, at the same column
                        // position as their header cell.
                        StiTableCell StiTableCell2 = new StiTableCell();
                        StiTableCell2.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                        StiTableCell2.HorAlignment = StiTextHorAlignment.Center;
                        StiTableCell2.JoinCells = new int[] { };
                        StiTableCell2.Restrictions =
                            ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                        | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                        StiTableCell2.GetValue += TableValue2;
                        StiTableCell2.VertAlignment = StiVertAlignment.Center;
                        StiTableCell2.Border =
                            new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105))), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                        StiTableCell2.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                        StiTableCell2.Font = new System.Drawing.Font("Arial", 9F);
                        StiTableCell2.Guid = null;
                        StiTableCell2.Indicator = null;
                        StiTableCell2.Interaction = null;
                        StiTableCell2.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                        StiTableCell2.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        StiTableCell2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        StiTableCell2.Page = stiReport2.PagePrimitive;
                        StiTableCell2.Parent = stiReport2.TableTitileAndValue36;
                        stiReport2.TableTitileAndValue36.Components.Add(StiTableCell2);
                        StiTableCell2.Name = row.Binding.ToString();
                        CoordinatesX -= 1.37;

                        countMax++;
                        if (countMax == 7)
                        {
                            countMax = 0;
                            CoordinatesY += 0.5;
                            CoordinatesX = 8.5;
                        }
                    }

                }

                #region space row value
                // Pads each person's last row with the same number of placeholder cells as the
                // header, so every block has the same shape. These placeholders use TableTitile2,
                // as the header padding does, not TableValue2.
                for (int i = 0; i < result; i++)
                {
                    StiTableCell StiTableCell8 = new StiTableCell();
                    StiTableCell8.ClientRectangle = new RectangleD((CoordinatesX), CoordinatesY, 1.37, 0.3);
                    StiTableCell8.HorAlignment = StiTextHorAlignment.Center;
                    StiTableCell8.JoinCells = new int[] { };
                    StiTableCell8.Restrictions =
                        ((Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect)
                                            | Stimulsoft.Report.Components.StiRestrictions.AllowChange);
                    StiTableCell8.GetValue += TableTitile2;
                    StiTableCell8.VertAlignment = StiVertAlignment.Center;
                    StiTableCell8.Border =
                        new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105))), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(((byte)(105)), ((byte)(105)), ((byte)(105)))), false);
                    StiTableCell8.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                    StiTableCell8.Font = new System.Drawing.Font("Arial", 9F);
                    StiTableCell8.Guid = null;
                    StiTableCell8.Indicator = null;
                    StiTableCell8.Interaction = null;
                    StiTableCell8.Margins = new Stimulsoft.Report.Components.StiMargins(0.0, 0.0, 0.0, 0.0);
                    StiTableCell8.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    StiTableCell8.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    StiTableCell8.Page = stiReport2.PagePrimitive;
                    StiTableCell8.Parent = stiReport2.TableTitileAndValue36;
                    stiReport2.TableTitileAndValue36.Components.Add(StiTableCell8);
                    StiTableCell8.Name = ".";

                    CoordinatesX -= 1.37;
                }
                #endregion

                // A spacer row follows every person but the last; with the one after the header,
                // this gives the N spacer rows counted in RowCount. The test uses != against the
                // last element, so an earlier entry equal to it under that operator also skips its
                // spacer.
                if (person != PersonalTableNewReport[PersonalTableNewReport.Count - 1])
                {
                    CoordinatesY += 0.5;
                    AddRowSpace2(stiReport2.TableTitileAndValue36.ColumnCount);
                }
            }
            #endregion

            // The report is rendered first, and only then shown in the WPF viewer.
            stiReport2.RenderWithWpf(false);
            stiReport2.ShowWithWpf();
            // Resets the shared name field to 0 after the report has been shown.
            name = 0;
        }

    }
}
