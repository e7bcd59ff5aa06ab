/*
 * Builds and shows a Stimulsoft personnel-details report with one generated data band for each
 * record in PersonalTableNewReport. Report_4 loads the FileStiReport.Report4 template and removes
 * its template band. It then registers the records as a business object and hooks the header text
 * components to TableTitile4. For each employee it lays out a photo, the family name, a two-column
 * table of fields driven by HeaderAndPath, a seven-column table of that employee's dependents read
 * from PayRollDependences, and two rotated side labels, then resizes the band to fit them.
 * Positions are tracked in the class fields CoordinatesX and CoordinatesY, and the counter name is
 * reset to zero once the report has been rendered and shown.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using Stimulsoft.Report.Components;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components.Table;
using Stimulsoft.Report.Events;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
     /// <summary>
     /// Creates a new stiReport4 on every call, so bands generated by an earlier call do not carry
     /// over. Every component must be attached before RenderWithWpf runs at the end of the method.
     /// </summary>
     public void Report_4()
        {
            // One converter instance serves both the report date in the header and the dependents'
            // birth dates inside the loop.
            ConvertorDateAndTime ConvertDateTime = new ConvertorDateAndTime();
            // Table is the same collection as PersonalTableNewReport. Each element yields exactly
            // one data band.
            var Table = PersonalTableNewReport;
            stiReport4 = new FileStiReport.Report4();

            //To remove Primitive data band
            (stiReport4.PagePrimitive).Components.Remove(stiReport4.DataBandPrimitive);

            //Register source to report
            stiReport4.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);

            //Titles
            stiReport4.TextTitleDateFrom.Name = "";
            // Each header component follows the same pattern: its Name holds the string meant for
            // it, and TableTitile4 is attached to GetValue. The four date-range components get an
            // empty Name.
            stiReport4.TextTitleDateFrom.GetValue += TableTitile4;

            stiReport4.TextTitleDateTo.Name = "";
            stiReport4.TextTitleDateTo.GetValue += TableTitile4;

            stiReport4.TextValueDateFrom.Name = "";
            stiReport4.TextValueDateFrom.GetValue += TableTitile4;

            stiReport4.TextValueDateTo.Name = "";
            stiReport4.TextValueDateTo.GetValue += TableTitile4;

            // Uses the Persian company name of the first PayRollCompanies row. It falls back to an
            // empty string when the table has no rows or that name is null.
            stiReport4.TextValueCompany.Name = (ClassDataBaseAsan7.asan_dbAsan7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN) ?? "";
            stiReport4.TextValueCompany.GetValue += TableTitile4;

            // Today's date, formatted through ConvertorDateAndTime, becomes the Name of the
            // report-date component.
            stiReport4.TextValueDate.Name = ConvertDateTime.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
            stiReport4.TextValueDate.GetValue += TableTitile4;

            stiReport4.TextTypeReport.Name = "مشخصات پرسنلی";
            stiReport4.TextTypeReport.GetValue += TableTitile4;

            // Only row 0, the band rectangle as x, y, width, height, is read back here. Its height
            // of 12 is just a starting value and is replaced for each employee before the band's
            // final rectangle is set.
            double[,] Coordinates = new double[4, 4] { { 0, 4.54, 19.59, 12 }, { 16, 0.46, 2.6, 2.6 }, { 16, 3.46, 0, 0 }, { 1, 0.4, 0, 0 } };
            foreach (var item in Table)
            {

                // A separate band is built per employee. It is sized provisionally now and resized
                // after its tables are known.
                StiDataBand DataBandPrimitive4 = new StiDataBand();
                DataBandPrimitive4.ClientRectangle = new RectangleD(Coordinates[0, 0], Coordinates[0, 1], Coordinates[0, 2], Coordinates[0, 3]);
                DataBandPrimitive4.RightToLeft = true;
                DataBandPrimitive4.Sort = new string[0];
                // Lavender band with transparent and white edges, so consecutive employee bands
                // are visually separated.
                DataBandPrimitive4.Border = new StiAdvancedBorder(System.Drawing.Color.Transparent, 1, StiPenStyle.Solid, System.Drawing.Color.Transparent, 1, StiPenStyle.Solid, System.Drawing.Color.White, 20, StiPenStyle.Solid, System.Drawing.Color.White, 20, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                DataBandPrimitive4.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                DataBandPrimitive4.DataRelationName = null;
                DataBandPrimitive4.Guid = null;
                DataBandPrimitive4.Interaction = null;
                DataBandPrimitive4.MasterComponent = null;
                DataBandPrimitive4.Page = stiReport4.PagePrimitive;
                DataBandPrimitive4.Parent = stiReport4.PagePrimitive;
                (stiReport4.PagePrimitive).Components.Add(DataBandPrimitive4);
                // Appending PERSONAL_NPERSSONAL gives each employee's band its own name. The same
                // suffix is used for the tables and the image.
                DataBandPrimitive4.Name = "DataBandPrimitive4" + item.PERSONAL_NPERSSONAL;

                StiText TextPrimitive4 = new StiText();
                // Placed in the same column as the photo (x 16, width 2.6). The photo spans y 0.46
                // to 3.06, so this text sits just below it at 3.46.
                TextPrimitive4.ClientRectangle = new RectangleD(16, 3.46, 2.6, 1);
                TextPrimitive4.Type = StiSystemTextType.SystemVariables;
                TextPrimitive4.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                TextPrimitive4.Brush = new StiSolidBrush(System.Drawing.Color.White);
                TextPrimitive4.Font = new Font("Arial", 9);
                TextPrimitive4.Guid = null;
                TextPrimitive4.HorAlignment = StiTextHorAlignment.Center;
                TextPrimitive4.VertAlignment = StiVertAlignment.Center;
                TextPrimitive4.Indicator = null;
                TextPrimitive4.Interaction = null;
                TextPrimitive4.GetValue += TableTitile4;
                TextPrimitive4.Margins = new StiMargins(0, 0, 0, 0);
                TextPrimitive4.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                TextPrimitive4.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                TextPrimitive4.Page = stiReport4.PagePrimitive;
                TextPrimitive4.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(TextPrimitive4);
                // The employee's family name is carried in Name for the TableTitile4 handler.
                TextPrimitive4.Name = item.PERSONAL_FAMILY;

                StiTable TablePrimitive4 = new StiTable();
                // Subtracts two to match the two headers the inner loop skips. The row count and
                // the label height derived from it are correct only when each of those two headers
                // occurs exactly once in HeaderAndPath.
                TablePrimitive4.RowCount = (HeaderAndPath.Count() - 2);
                TablePrimitive4.ColumnCount = 2;
                // Only the top-left corner (1, 0.4) is given. The cell rectangles added below lay
                // out the content inside the table.
                TablePrimitive4.ClientRectangle = new RectangleD(new PointD(1, 0.4), new SizeD());
                TablePrimitive4.DockableTable = false;
                TablePrimitive4.RightToLeft = true;
                TablePrimitive4.Sort = new string[0];
                TablePrimitive4.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                TablePrimitive4.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                TablePrimitive4.Page = stiReport4.PagePrimitive;
                TablePrimitive4.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(TablePrimitive4);
                // Clears any cells the table holds once RowCount and ColumnCount are set, so only
                // the cells added below remain.
                TablePrimitive4.Components.Clear();
                TablePrimitive4.Name = "TablePrimitive4" + item.PERSONAL_NPERSSONAL;

                // CoordinatesY is a shared field. It is reset for every employee so each personal
                // table starts at its own top row.
                CoordinatesY = 0;
                foreach(var InHeaderAndPath in HeaderAndPath)
                {
                    // The dependents header is skipped because dependents get their own table
                    // further down. The guarantor header is skipped and does not appear in this
                    // report.
                    if(InHeaderAndPath.Header != "تحت تکفل" && InHeaderAndPath.Header != "معرف/ضامن")
                    {
                        //Values
                        CoordinatesX = 0.0;
                        // Each kept header produces one 0.5-high row: a value cell 10 wide at x 0
                        // and a title cell 3 wide at x 10. For example, the third kept header
                        // lands at y 1.0.
                        StiTableCell TableValue = new StiTableCell();
                        TableValue.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 10, 0.5);
                        TableValue.HorAlignment = StiTextHorAlignment.Center;
                        TableValue.JoinCells = new int[0];
                        TableValue.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                        // Value cells use TableValue4 instead of TableTitile4. Their Name carries
                        // the binding path rather than display text.
                        TableValue.GetValue += TableValue4;
                        TableValue.VertAlignment = StiVertAlignment.Center;
                        TableValue.Border = new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
                        TableValue.Brush = new StiSolidBrush(System.Drawing.Color.White);
                        TableValue.Font = new Font("Arial", 9);
                        TableValue.Guid = null;
                        TableValue.Indicator = null;
                        TableValue.Interaction = null;
                        TableValue.Margins = new StiMargins(0, 0, 0, 0);
                        TableValue.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        TableValue.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        TableValue.Page = stiReport4.PagePrimitive;
                        TableValue.Parent = TablePrimitive4;
                        TablePrimitive4.Components.Add(TableValue);
                        // Binding, not Header, is what identifies the field this cell shows.
                        TableValue.Name = InHeaderAndPath.Binding;

                        CoordinatesX += 10;

                        StiTableCell TableTitile = new StiTableCell();
                        TableTitile.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3, 0.5);
                        TableTitile.HorAlignment = StiTextHorAlignment.Center;
                        TableTitile.JoinCells = new int[0];
                        TableTitile.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                        TableTitile.GetValue += TableTitile4;
                        TableTitile.VertAlignment = StiVertAlignment.Center;
                        TableTitile.Border = new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
                        TableTitile.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                        TableTitile.Font = new Font("Arial", 9);
                        TableTitile.Guid = null;
                        TableTitile.Indicator = null;
                        TableTitile.Interaction = null;
                        TableTitile.Margins = new StiMargins(0, 0, 0, 0);
                        TableTitile.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        TableTitile.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        TableTitile.Page = stiReport4.PagePrimitive;
                        TableTitile.Parent = TablePrimitive4;
                        TablePrimitive4.Components.Add(TableTitile);
                        // The header text itself goes into Name for TableTitile4.
                        TableTitile.Name = InHeaderAndPath.Header;
                        // Counts header rows across all employees in this call. The counter
                        // returns to zero only after the report is shown.
                        name++;
                        CoordinatesY += 0.5;
                    }
                }


                StiText TextPrimitive5 = new StiText();
                // A side label at x 14.4, just right of the table's 13-wide cells. It spans the
                // personal table's full height: with 10 rows it starts at y 0.4 and is 5 high.
                TextPrimitive5.ClientRectangle = new RectangleD(14.4, TablePrimitive4.ClientRectangle.Y, 0.4, TablePrimitive4.RowCount * 0.5);
                TextPrimitive5.HorAlignment = StiTextHorAlignment.Center;
                TextPrimitive5.Name = "شخصی";
                TextPrimitive5.GetValue += TableTitile4;
                TextPrimitive5.VertAlignment = StiVertAlignment.Center;
                TextPrimitive5.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                TextPrimitive5.Brush = new StiSolidBrush(System.Drawing.Color.White);
                TextPrimitive5.Font = new Font("Arial", 8);
                TextPrimitive5.Guid = null;
                TextPrimitive5.Indicator = null;
                TextPrimitive5.Interaction = null;
                TextPrimitive5.Margins = new StiMargins(0, 0, 0, 0);
                TextPrimitive5.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                // The 90 in StiTextOptions is the text angle, so the label reads vertically along
                // the narrow 0.4-wide strip.
                TextPrimitive5.TextOptions = new StiTextOptions(false, false, false, 90, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                TextPrimitive5.Page = stiReport4.PagePrimitive;
                TextPrimitive5.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(TextPrimitive5);

                // Dependents are queried separately for each employee inside the loop, matched by
                // PERSONALID.
                List<PayRollDependence> PayRollPersonalDependence = ClassDataBaseAsan7.asan_dbAsan7.PayRollDependences.Where(d => d.PERSONALID == item.PERSONALID).ToList();
                StiTable TablePrimitive4Dependence = new StiTable();
                // One extra row holds the column titles. An employee without dependents still gets
                // that header row, 0.5 high.
                TablePrimitive4Dependence.RowCount = PayRollPersonalDependence.Count + 1;
                TablePrimitive4Dependence.ColumnCount = 7;
                // Starts 0.5 below the personal table. With 10 rows: 0.4 + 10 × 0.5 + 0.5 = 5.9.
                TablePrimitive4Dependence.ClientRectangle = new RectangleD(new PointD(1, TablePrimitive4.ClientRectangle.Y + (TablePrimitive4.RowCount * 0.5) + 0.5), new SizeD());
                TablePrimitive4Dependence.DockableTable = false;
                TablePrimitive4Dependence.RightToLeft = true;
                TablePrimitive4Dependence.Sort = new string[0];
                TablePrimitive4Dependence.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                TablePrimitive4Dependence.Brush = new StiSolidBrush(System.Drawing.Color.Transparent);
                TablePrimitive4Dependence.Page = stiReport4.PagePrimitive;
                TablePrimitive4Dependence.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(TablePrimitive4Dependence);
                TablePrimitive4Dependence.Components.Clear();
                TablePrimitive4Dependence.Name = "TablePrimitive4Dependence" + item.PERSONAL_NPERSSONAL;

                // Title order matches the field order chosen by ind2 in the value loop below,
                // index for index.
                string[] TitleDependence = { "نام", "نام خانوادگی", "نام پدر", "تاریخ تولد", "جنسیت", "محل تولد", "وابستگی" };

                //Dependence Title
                CoordinatesX = 0.0;
                // Runs backwards so x 0 gets index 6 and the last column, at x 11.22, gets index
                // 0. With the layout right-to-left, the first title ends up rightmost; the seven
                // 1.87-wide columns total 13.09.
                for (int i = 6; i >= 0; i--)
                {
                    StiTableCell TableTitile = new StiTableCell();
                    TableTitile.ClientRectangle = new RectangleD(CoordinatesX, 0, 1.87, 0.5);
                    TableTitile.HorAlignment = StiTextHorAlignment.Center;
                    TableTitile.JoinCells = new int[0];
                    TableTitile.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                    TableTitile.GetValue += TableTitile4;
                    TableTitile.VertAlignment = StiVertAlignment.Center;
                    TableTitile.Border = new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
                    TableTitile.Brush = new StiSolidBrush(System.Drawing.Color.Lavender);
                    TableTitile.Font = new Font("Arial", 9);
                    TableTitile.Guid = null;
                    TableTitile.Indicator = null;
                    TableTitile.Interaction = null;
                    TableTitile.Margins = new StiMargins(0, 0, 0, 0);
                    TableTitile.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                    TableTitile.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    TableTitile.Page = stiReport4.PagePrimitive;
                    TableTitile.Parent = TablePrimitive4Dependence;
                    TablePrimitive4Dependence.Components.Add(TableTitile);
                    TableTitile.Name = TitleDependence[i];
                    CoordinatesX += 1.87;
                }

                //Dependence Value
                string[] ValueDependence = { "DEPENDENCE_NAME", "DEPENDENCE_FAMILY", "DEPENDENCE_FNAME", "DEPENDENCE_BDATE", "DEPENDENCE_BPLACE", "DEPENDENCE_GENDER", "DEPENDENCE_DEPEND" };

                // ind2 always equals 6 − i, mirroring the title loop so each value falls under its
                // own column title.
                int ind2;
                string NameField;
                CoordinatesX = 0;
                CoordinatesY = 0;
                foreach (var InPayRollDependence in PayRollPersonalDependence)
                {
                    CoordinatesX = 0;
                    // Y is advanced before the row is built, so the first dependent sits at 0.5,
                    // under the title row at 0.
                    CoordinatesY += 0.5;
                    ind2 = 6;
                    for (int i = 0; i < 7; i++)
                    {
                        // ind2 0–2 give name, family name and father's name. 3 gives the birth
                        // date converted through ConvertorDateAndTime, or an empty string when it
                        // has no value. 4 maps gender text "True" to the first label and any other
                        // text to the second. 5 gives birth place, and 6 gives the relationship.
                        if (ind2 == 0)
                            NameField = InPayRollDependence.DEPENDENCE_NAME.ToString();
                        else if (ind2 == 1)
                            NameField = InPayRollDependence.DEPENDENCE_FAMILY.ToString();
                        else if (ind2 == 2)
                            NameField = InPayRollDependence.DEPENDENCE_FNAME.ToString();
                        else if (ind2 == 3)
                            NameField = InPayRollDependence.DEPENDENCE_BDATE.HasValue ? ConvertDateTime.ConvertDateTimeEnglishToStringPersian(InPayRollDependence.DEPENDENCE_BDATE.Value) : "";
                        else if (ind2 == 4)
                            NameField = InPayRollDependence.DEPENDENCE_GENDER.ToString() == "True" ? "مرد" : "زن";
                        else if (ind2 == 5)
                            NameField = InPayRollDependence.DEPENDENCE_BPLACE.ToString();
                        else
                            NameField = InPayRollDependence.DEPENDENCE_DEPEND.ToString();

                        // Dependent value cells reuse TableTitile4, with the computed text carried
                        // in Name, rather than using a binding like the personal table.
                        StiTableCell TableValueDependence = new StiTableCell();
                        TableValueDependence.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 1.87, 0.5);
                        TableValueDependence.HorAlignment = StiTextHorAlignment.Center;
                        TableValueDependence.JoinCells = new int[0];
                        TableValueDependence.Restrictions = StiRestrictions.AllowMove | StiRestrictions.AllowSelect | StiRestrictions.AllowChange;
                        TableValueDependence.GetValue += TableTitile4;
                        TableValueDependence.VertAlignment = StiVertAlignment.Center;
                        TableValueDependence.Border = new StiBorder(StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
                        TableValueDependence.Brush = new StiSolidBrush(System.Drawing.Color.White);
                        TableValueDependence.Font = new Font("Arial", 9);
                        TableValueDependence.Guid = null;
                        TableValueDependence.Indicator = null;
                        TableValueDependence.Interaction = null;
                        TableValueDependence.Margins = new StiMargins(0, 0, 0, 0);
                        TableValueDependence.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                        TableValueDependence.TextOptions = new StiTextOptions(false, false, false, 0, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        TableValueDependence.Page = stiReport4.PagePrimitive;
                        TableValueDependence.Parent = TablePrimitive4Dependence;
                        TableValueDependence.Name = NameField;
                        // An empty result, such as a missing birth date, is stored as "." instead
                        // of an empty Name.
                        if (NameField == "")
                            TableValueDependence.Name = ".";
                        TablePrimitive4Dependence.Components.Add(TableValueDependence);

                        // Each of the seven cells is 1.87 wide, so a row ends at 13.09, matching
                        // the title row.
                        CoordinatesX += 1.87;
                        ind2--;
                    }
                }

                StiText TextPrimitive6 = new StiText();
                // The dependents' side label matches its table's height. With two dependents and
                // the table at y 5.9, it is (2 + 1) × 0.5 = 1.5 high.
                TextPrimitive6.ClientRectangle = new RectangleD(14.4, TablePrimitive4Dependence.ClientRectangle.Y, 0.4, TablePrimitive4Dependence.RowCount * 0.5);
                TextPrimitive6.HorAlignment = StiTextHorAlignment.Center;
                TextPrimitive6.Name = "تحت تکفل";
                TextPrimitive6.GetValue += TableTitile4;
                TextPrimitive6.VertAlignment = StiVertAlignment.Center;
                TextPrimitive6.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                TextPrimitive6.Brush = new StiSolidBrush(System.Drawing.Color.White);
                TextPrimitive6.Font = new Font("Arial", 8);
                TextPrimitive6.Guid = null;
                TextPrimitive6.Indicator = null;
                TextPrimitive6.Interaction = null;
                TextPrimitive6.Margins = new StiMargins(0, 0, 0, 0);
                TextPrimitive6.TextBrush = new StiSolidBrush(System.Drawing.Color.Black);
                TextPrimitive6.TextOptions = new StiTextOptions(false, false, false, 90, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                TextPrimitive6.Page = stiReport4.PagePrimitive;
                TextPrimitive6.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(TextPrimitive6);

                //set all clientRectangle in master band
                double newHight = 1;
                // Band height is 1 plus 0.5 per row of both tables. For example, 10 personal rows
                // and two dependents give 1 + 5 + 1.5 = 7.5.
                newHight += TablePrimitive4.RowCount * 0.5;
                newHight += TablePrimitive4Dependence.RowCount * 0.5;
                // Writing the height back into Coordinates means the next employee's provisional
                // band starts with this height until its own is computed.
                Coordinates[0, 3] = newHight;
                // Reassigned after the tables exist, because their row counts determine the band
                // height.
                DataBandPrimitive4.ClientRectangle = new RectangleD(Coordinates[0, 0], Coordinates[0, 1], Coordinates[0, 2], Coordinates[0, 3]);

                StiImage ImagePrimitive4 = new StiImage();
                // The assignments inside the call write the same values back into row 1 of
                // Coordinates and pass them on as the rectangle.
                ImagePrimitive4.ClientRectangle = new RectangleD(Coordinates[1, 0] = 16, Coordinates[1, 1] = 0.46, Coordinates[1, 2] = 2.6, Coordinates[1, 3] = 2.6);
                ImagePrimitive4.Border = new StiBorder(StiBorderSides.None, System.Drawing.Color.Black, 1, StiPenStyle.Solid, false, 4, new StiSolidBrush(System.Drawing.Color.Black), false);
                ImagePrimitive4.Brush = new StiSolidBrush(System.Drawing.Color.Gainsboro);
                ImagePrimitive4.Guid = null;
                // Image content is not set here; it is supplied at render time through the
                // GetImageData handler.
                ImagePrimitive4.GetImageData += ImagePrimitive4_GetImageData;
                ImagePrimitive4.Interaction = null;
                ImagePrimitive4.Page = stiReport4.PagePrimitive;
                ImagePrimitive4.Parent = DataBandPrimitive4;
                DataBandPrimitive4.Components.Add(ImagePrimitive4);
                // Suffixed like the band and tables so each employee's image has its own name.
                ImagePrimitive4.Name = "ImagePrimitive4" + item.PERSONAL_NPERSSONAL;

            }
            //Run report
            stiReport4.RenderWithWpf(false);
            // The report is rendered first and then displayed, so all generated bands must already
            // be on PagePrimitive.
            stiReport4.ShowWithWpf();
            // Resetting name after display means the next call to Report_4 counts header rows from
            // zero again.
            name = 0;
        }
    }
}
