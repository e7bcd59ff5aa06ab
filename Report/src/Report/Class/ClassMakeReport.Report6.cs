/*
 * Builds and shows a personnel report from a fresh Stimulsoft template, adding one data band in
 * code for each employee in PersonalTableNewReport. Each band holds a name text, a two-column
 * table with one row per HeaderAndPath entry (two headers are skipped), a table of rows read from
 * PayRollReagentAndTheSponsors for that employee, two rotated captions and a photo. The band's
 * height is then recalculated from the two tables' row counts. The class fields CoordinatesX and
 * CoordinatesY hold the running cell position and are reset before each table. The field name is
 * counted up per field row and set back to 0 once the viewer is open. Texts and cells get their
 * string in Name, then TableTitile6, TableValue6 or ImagePrimitive6_GetImageData is attached as
 * the render-time handler.
 */
using DataBase;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Drawing;
using Stimulsoft.Base.Drawing;

namespace Report.Class
{
    public partial class ClassMakeReport
    {
        /// <summary>
        /// Queries the database, builds every component, renders and opens the WPF viewer in one
        /// synchronous call, replacing the stiReport6 field with a new template each time.
        /// </summary>
        public void Report_6()
        {
            // Used only to turn the current date into the Persian date string shown in
            // TextValueDate.
            ConvertorDateAndTime classConvertor = new ConvertorDateAndTime();

            // A new template instance per call, so bands added by an earlier run are not left on
            // PagePrimitive.
            this.stiReport6 = new FileStiReport.Report5();

            // حذف و ایجاد پرینت
            this.stiReport6.PagePrimitive.Components.Remove(this.stiReport6.DataBandPrimitive);

            // اتصال به منبع داده
            this.stiReport6.RegBusinessObject("Table", "PersonalTableNew", "PersonalTableNew", PersonalTableNewReport);
            // The date-range header texts get an empty Name but the same shared handler as every
            // other header text.
            this.stiReport6.TextTitleDateFrom.Name = "";
            this.stiReport6.TextTitleDateFrom.GetValue += this.TableTitile6;
            this.stiReport6.TextTitleDateTo.Name = "";
            this.stiReport6.TextTitleDateTo.GetValue += this.TableTitile6;
            this.stiReport6.TextValueDateFrom.Name = "";
            this.stiReport6.TextValueDateFrom.GetValue += this.TableTitile6;
            this.stiReport6.TextValueDateTo.Name = "";
            this.stiReport6.TextValueDateTo.GetValue += this.TableTitile6;
            // Takes the company name from the first PayRollCompanies row; the null-conditional and
            // ?? yield "" when the table is empty or the name is null.
            this.stiReport6.TextValueCompany.Name = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollCompanies.FirstOrDefault()?.COMPANY_CNAMEPERSIAN ?? "";
            this.stiReport6.TextValueCompany.GetValue += this.TableTitile6;
            // The date is taken once at build time, so it shows when the report was built, not
            // when it is printed.
            this.stiReport6.TextValueDate.Name = classConvertor.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
            this.stiReport6.TextValueDate.GetValue += this.TableTitile6;

            // Report title text, handled like the other header texts.
            this.stiReport6.TextTypeReport.Name = "مشخصات پرسنلی";
            this.stiReport6.TextTypeReport.GetValue += this.TableTitile6;

            // Rectangles stored as [row, x|y|width|height] in report units. Row 0 is the data band
            // and is reused for every employee; only its height (column 3) is rewritten before
            // each band is resized.
            double[,] ClientRectangle = new double[4, 4];
            // کد تکمیل کننده گزارش
            // FileStiReport.Report5.DataBandPrimitive
            ClientRectangle[0, 0] = 0;
            // The band starts 4.64 from the page top, below the template header, and is 19.59
            // wide; the starting height of 12 is replaced per employee.
            ClientRectangle[0, 1] = 4.64;// Y
            ClientRectangle[0, 2] = 19.59;// Width
            ClientRectangle[0, 3] = 12;// Height

            // FileStiReport.Report5.DataBandPrimitive DataBandPrimitive1
            ClientRectangle[1, 0] = 16;
            ClientRectangle[1, 1] = 0.46;
            ClientRectangle[1, 2] = 2.6;
            ClientRectangle[1, 3] = 2.6;
            // FileStiReport.Report5.DataBandPrimitive TextPrimitiveFullName
            ClientRectangle[2, 0] = 16;
            ClientRectangle[2, 1] = 3.46;
            ClientRectangle[2, 2] = 2.6;
            ClientRectangle[2, 3] = 1;
            // FileStiReport.Report5.DataBandPrimitive TablePrimitive1
            ClientRectangle[3, 0] = 1;
            ClientRectangle[3, 1] = 0.4;
            ClientRectangle[2, 2] = 0;
            ClientRectangle[2, 3] = 0;

            // One band per employee; an empty list adds no bands, so only the template header is
            // rendered.
            foreach (var element in PersonalTableNewReport)
            {
                // The template's data band was removed, so each band is built here at the same Y
                // with no relation and no master component.
                Stimulsoft.Report.Components.StiDataBand dataBandPrimitive1 = new Stimulsoft.Report.Components.StiDataBand();
                dataBandPrimitive1.ClientRectangle = new RectangleD(ClientRectangle[0, 0], ClientRectangle[0, 1], ClientRectangle[0, 2], ClientRectangle[0, 3]);
                dataBandPrimitive1.RightToLeft = true;
                dataBandPrimitive1.Sort = new string[0];
                // Two sides are transparent lines of width 1 and two are white lines of width 20,
                // giving the lavender band a wide white edge on those sides.
                dataBandPrimitive1.Border = new StiAdvancedBorder(Color.Transparent, 1D, StiPenStyle.Solid, Color.Transparent, 1D, StiPenStyle.Solid, Color.White, 20D, StiPenStyle.Solid, Color.White, 20D, StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                dataBandPrimitive1.Brush = new StiSolidBrush(Color.Lavender );
                dataBandPrimitive1.DataRelationName = null;
                dataBandPrimitive1.Guid = null;
                dataBandPrimitive1.Interaction = null;
                dataBandPrimitive1.MasterComponent = null;
                // The band is linked to the page through Page and Parent and is also added to the
                // page's Components collection.
                dataBandPrimitive1.Page = this.stiReport6.PagePrimitive;
                dataBandPrimitive1.Parent = this.stiReport6.PagePrimitive;
                this.stiReport6.PagePrimitive.Components.Add(dataBandPrimitive1);
                // The PERSONAL_NPERSSONAL suffix keeps band names apart when those numbers differ;
                // equal numbers give equal component names.
                dataBandPrimitive1.Name = "DataBandPrimitive6" + element.PERSONAL_NPERSSONAL;

                Stimulsoft.Report.Components.StiText textPrimitiveFullName = new Stimulsoft.Report.Components.StiText();
                // Same values as ClientRectangle row 2: X 16, Y 3.46, just under the photo, which
                // ends at 0.46 + 2.6 = 3.06.
                textPrimitiveFullName.ClientRectangle = new RectangleD(16, 3.46, 2.6, 1);
                textPrimitiveFullName.Type = Stimulsoft.Report.Components.StiSystemTextType.DataColumn;
                textPrimitiveFullName.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                textPrimitiveFullName.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                textPrimitiveFullName.Font = new System.Drawing.Font("Arial", 9);
                textPrimitiveFullName.Guid = null;
                textPrimitiveFullName.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                textPrimitiveFullName.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                textPrimitiveFullName.Indicator = null;
                textPrimitiveFullName.Interaction = null;
                // Shares TableTitile6 with the header texts; the family value is put in Name
                // below.
                textPrimitiveFullName.GetValue += this.TableTitile6;
                textPrimitiveFullName.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                textPrimitiveFullName.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                textPrimitiveFullName.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                textPrimitiveFullName.Page = this.stiReport6.PagePrimitive;
                textPrimitiveFullName.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(textPrimitiveFullName);
                textPrimitiveFullName.Name = element.PERSONAL_FAMILY;

                // Per-employee field table. Each kept HeaderAndPath entry becomes a 10-wide cell
                // named by Binding and a 3-wide cell named by Header.
                Stimulsoft.Report.Components.Table.StiTable tablePrimitive1 = new Stimulsoft.Report.Components.Table.StiTable();
                // Two fewer rows than HeaderAndPath entries, the same count as the two headers
                // skipped in the loop when each occurs once; e.g. 22 entries give 20 rows.
                tablePrimitive1.RowCount = HeaderAndPath.Count - 2;
                tablePrimitive1.ColumnCount = 2;
                // Only the position (1, 0.4) is set and the size stays empty; later layout uses
                // RowCount * 0.5 as the table's height instead.
                tablePrimitive1.ClientRectangle = new RectangleD(new PointD(1, 0.4), new SizeD());
                tablePrimitive1.DockableTable = false;
                tablePrimitive1.RightToLeft = true;
                tablePrimitive1.Sort = new string[0];
                tablePrimitive1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                tablePrimitive1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                tablePrimitive1.Page = this.stiReport6.PagePrimitive;
                tablePrimitive1.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(tablePrimitive1);
                // Cleared right after being added so its only children are the cells created
                // below.
                tablePrimitive1.Components.Clear();
                tablePrimitive1.Name = "TablePrimitive6" + element.PERSONAL_NPERSSONAL;

                // Y starts again at 0 for each employee, because the cells are placed relative to
                // their table.
                CoordinatesY = 0;
                foreach (var item in HeaderAndPath)
                {
                    // These two headers get no row here; the second literal is also the title of
                    // the separate table built below.
                    if (item.Header != "تحت تکفل" && item.Header != "معرف/ضامن")
                    {
                        CoordinatesX = 0;
                        var tableCell5 = new StiTableCell();
                        // Rows are 0.5 high, and this wide cell covers X 0 to 10.
                        tableCell5.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 10, 0.5);
                        tableCell5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        tableCell5.JoinCells = new int[0];
                        tableCell5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
                        // Field cells use TableValue6, while the header cells next to them use
                        // TableTitile6.
                        tableCell5.GetValue += this.TableValue6;
                        tableCell5.VertAlignment = StiVertAlignment.Center;
                        tableCell5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.FromArgb(255, 105, 105, 105)), false);
                        tableCell5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.White);
                        tableCell5.Font = new System.Drawing.Font("Arial", 9);
                        tableCell5.Guid = null;
                        tableCell5.Indicator = null;
                        tableCell5.Interaction = null;
                        tableCell5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        tableCell5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        tableCell5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        tableCell5.Page = this.stiReport6.PagePrimitive;
                        tableCell5.Parent = tablePrimitive1;
                        tablePrimitive1.Components.Add(tableCell5);
                        tableCell5.Name = item.Binding;

                        // The header cell starts where the field cell ends and covers X 10 to 13,
                        // so every row is 13 wide.
                        CoordinatesX += 10;
                        var tableCellValue5 = new StiTableCell();
                        tableCellValue5.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3, 0.5);
                        tableCellValue5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        tableCellValue5.JoinCells = new int[0];
                        tableCellValue5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
                        tableCellValue5.GetValue += this.TableTitile6;
                        tableCellValue5.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                        tableCellValue5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
                        tableCellValue5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Lavender );
                        tableCellValue5.Font = new System.Drawing.Font("Arial", 9);
                        tableCellValue5.Guid = null;
                        tableCellValue5.Indicator = null;
                        tableCellValue5.Interaction = null;
                        tableCellValue5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        tableCellValue5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        tableCellValue5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        tableCellValue5.Page = this.stiReport6.PagePrimitive;
                        tableCellValue5.Parent = tablePrimitive1;
                        tablePrimitive1.Components.Add(tableCellValue5);
                        tableCellValue5.Name = item.Header ;

                        // name counts field rows across all employees and is reset only after the
                        // viewer is shown.
                        name++;
                        // Moves to the next row; with 20 kept fields the last row sits at Y 9.5.
                        CoordinatesY += 0.5;
                    }
                }

                // Vertical caption for the field table at X 14.4, past the table's right edge at 1
                // + 13 = 14.
                Stimulsoft.Report.Components.StiText shakhsiText1 = new Stimulsoft.Report.Components.StiText();
                // The height follows RowCount, e.g. 20 rows give 10, and the caption starts at the
                // table's Y of 0.4.
                shakhsiText1.ClientRectangle = new RectangleD(14.4, tablePrimitive1.ClientRectangle.Y, 0.4, tablePrimitive1.RowCount * 0.5);
                shakhsiText1.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                shakhsiText1.Name = "شخصی";
                shakhsiText1.GetValue += this.TableTitile6;
                shakhsiText1.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                shakhsiText1.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                shakhsiText1.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                shakhsiText1.Font = new System.Drawing.Font("Arial", 8);
                shakhsiText1.Guid = null;
                shakhsiText1.Indicator = null;
                shakhsiText1.Interaction = null;
                shakhsiText1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                shakhsiText1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                // The 90-degree angle turns the text to run along the narrow 0.4-wide strip.
                shakhsiText1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 90.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                shakhsiText1.Page = this.stiReport6.PagePrimitive;
                shakhsiText1.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(shakhsiText1);

                // One query per employee. ToList fixes the rows, so RowCount and the row loop
                // below work on the same list.
                var DataValue = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollReagentAndTheSponsors.Where(d => d.PERSONALID == element.PERSONALID).ToList();

                Stimulsoft.Report.Components.Table.StiTable tableMorfAndZamen = new Stimulsoft.Report.Components.Table.StiTable();

                // One caption row plus one row per record; with no records the table holds only
                // its captions.
                tableMorfAndZamen.RowCount = (DataValue.Count + 1);
                tableMorfAndZamen.ColumnCount = 4;
                // Placed 0.5 below the field table; with 20 rows, Y = 0.4 + 10 + 0.5 = 10.9.
                tableMorfAndZamen.ClientRectangle = new RectangleD(new PointD(1, tablePrimitive1.ClientRectangle.Y + (tablePrimitive1.RowCount * 0.5) + 0.5), new SizeD());
                tableMorfAndZamen.DockableTable = false;
                tableMorfAndZamen.RightToLeft = true;
                tableMorfAndZamen.Sort = new string[0];
                tableMorfAndZamen.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                tableMorfAndZamen.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
                tableMorfAndZamen.Page = this.stiReport6.PagePrimitive;
                tableMorfAndZamen.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(tableMorfAndZamen);
                tableMorfAndZamen.Components.Clear();
                tableMorfAndZamen.Name = "TablePrimitive6MAndZ" + element.PERSONAL_NPERSSONAL;

                // Captions in logical order; the loop below lays them out from right to left.
                var listThead = new string[]
                {
                   "نام", "نام خانوادگی", "معرف/ضامن", "شماره تلفن"
                };

                CoordinatesX = 0;
                // Counting down puts listThead[3] at X 0 and listThead[0] at X 9.81 (3 * 3.27), so
                // the first caption lands at the right edge, in line with the right-to-left table.
                for (int i = 3; i >= 0; i--)
                {
                    var tableCell5 = new StiTableCell();
                    // Captions take the table's first row at Y 0, so data rows start at 0.5.
                    tableCell5.ClientRectangle = new RectangleD(CoordinatesX, 0, 3.27, 0.5);
                    tableCell5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                    tableCell5.JoinCells = new int[0];
                    tableCell5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
                    tableCell5.GetValue += this.TableTitile6;
                    tableCell5.VertAlignment = StiVertAlignment.Center;
                    tableCell5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.FromArgb(255, 105, 105, 105)), false);
                    tableCell5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.Lavender );
                    tableCell5.Font = new System.Drawing.Font("Arial", 9);
                    tableCell5.Guid = null;
                    tableCell5.Indicator = null;
                    tableCell5.Interaction = null;
                    tableCell5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                    tableCell5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                    tableCell5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                    tableCell5.Page = this.stiReport6.PagePrimitive;
                    tableCell5.Parent = tableMorfAndZamen;
                    tableMorfAndZamen.Components.Add(tableCell5);
                    tableCell5.Name = listThead[i];

                    CoordinatesX += 3.27;
                }

                var MorfAndZamen = new string[] {"REAGENTANDTHESPONSOR_NAME","REAGENTANDTHESPONSOR_FAMILY","REAGENTANDTHESPONSOR_TITLE","REAGENTANDTHESPONSOR_TELL" };
                var numberMorfAndZamen = 4;
                var valueMorfAndZamen = "";
                CoordinatesX = 0;
                CoordinatesY = 0;
                // Each record becomes one row of four cells. Y is raised before the row is built,
                // so the first record sits at 0.5, under the captions.
                foreach (var me in DataValue)
                {
                    CoordinatesX = 0;
                    // CoordinatesY grows by 0.5 for every row and starts at 0 for each employee.
                    CoordinatesY += 0.5;
                    // Counting numberMorfAndZamen from 3 down to 0 while X grows puts TELL at X 0,
                    // TITLE at 3.27, FAMILY at 6.54 and NAME at 9.81, each under its own caption.
                    numberMorfAndZamen = 3;
                    for (var i = 0; i < 4; i++)
                    {
                        // A TITLE of "1" becomes the first literal; any other value becomes the
                        // second.
                        if (numberMorfAndZamen == 0) valueMorfAndZamen = me.REAGENTANDTHESPONSOR_NAME.ToString();
                        else if (numberMorfAndZamen == 1) valueMorfAndZamen = me.REAGENTANDTHESPONSOR_FAMILY.ToString();
                        else if (numberMorfAndZamen == 2)  valueMorfAndZamen = me.REAGENTANDTHESPONSOR_TITLE.ToString() == "1" ? "ضامن" : "معرف";
                        else valueMorfAndZamen = me.REAGENTANDTHESPONSOR_TELL.ToString();
                        var tableCell5 = new StiTableCell();
                        // Each cell is 3.27 wide and 0.5 high, at the row's Y within the table.
                        tableCell5.ClientRectangle = new RectangleD(CoordinatesX, CoordinatesY, 3.27, 0.5);
                        tableCell5.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                        tableCell5.JoinCells = new int[0];
                        tableCell5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
                        tableCell5.GetValue += this.TableTitile6;
                        tableCell5.VertAlignment = StiVertAlignment.Center;
                        tableCell5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(Color.FromArgb(255, 105, 105, 105)), false);
                        tableCell5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(Color.White);
                        tableCell5.Font = new System.Drawing.Font("Arial", 9);
                        tableCell5.Guid = null;
                        tableCell5.Indicator = null;
                        tableCell5.Interaction = null;
                        tableCell5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                        tableCell5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                        tableCell5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                        tableCell5.Page = this.stiReport6.PagePrimitive;
                        tableCell5.Parent = tableMorfAndZamen;
                        tableCell5.Name = valueMorfAndZamen;
                        // An empty value is replaced by "." so the cell never has an empty Name.
                        if(valueMorfAndZamen=="") tableCell5.Name= ".";

                        tableMorfAndZamen.Components.Add(tableCell5);

                        // Four columns of 3.27 span 13.08, the same width as the caption row.
                        CoordinatesX += 3.27;
                        numberMorfAndZamen--;
                    }
                }

                Stimulsoft.Report.Components.StiText shakhsiText2 = new Stimulsoft.Report.Components.StiText();
                // Same X, width and rotation as the first caption. The height comes from this
                // table's RowCount, so two records give 3 rows and a height of 1.5.
                shakhsiText2.ClientRectangle = new RectangleD(14.4, tableMorfAndZamen.ClientRectangle.Y, 0.4, tableMorfAndZamen.RowCount * 0.5);
                shakhsiText2.HorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Center;
                shakhsiText2.Name = "معرف/ضامن";
                shakhsiText2.GetValue += this.TableTitile6;
                shakhsiText2.VertAlignment = Stimulsoft.Base.Drawing.StiVertAlignment.Center;
                shakhsiText2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.None, System.Drawing.Color.Black, 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                shakhsiText2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.White);
                shakhsiText2.Font = new System.Drawing.Font("Arial", 8);
                shakhsiText2.Guid = null;
                shakhsiText2.Indicator = null;
                shakhsiText2.Interaction = null;
                shakhsiText2.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
                shakhsiText2.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
                shakhsiText2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 90.0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
                shakhsiText2.Page = this.stiReport6.PagePrimitive;
                shakhsiText2.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(shakhsiText2);

                // Band height is both tables plus 1.5 for the top offset and the gap. For example,
                // 20 field rows and 3 record rows give 10 + 1.5 + 1.5 = 13. The band is then given
                // its new height.
                ClientRectangle[0, 3] = tablePrimitive1.RowCount * 0.5 + tableMorfAndZamen.RowCount * 0.5 + 1.5;
                dataBandPrimitive1.ClientRectangle = new RectangleD(ClientRectangle[0, 0], ClientRectangle[0, 1], ClientRectangle[0, 2], ClientRectangle[0, 3]);

                Stimulsoft.Report.Components.StiImage imagePrimitive1 = new Stimulsoft.Report.Components.StiImage();
                // The assignments inside the arguments also write the photo rectangle into
                // ClientRectangle row 1. The image is 2.6 square at X 16, Y 0.46, above the name
                // text.
                imagePrimitive1.ClientRectangle = new RectangleD(ClientRectangle[1, 0] = 16, ClientRectangle[1, 1] = 0.46, ClientRectangle[1, 2] = 2.6, ClientRectangle[1, 3] = 2.6);
                imagePrimitive1.Border = new StiBorder(StiBorderSides.None, Color.Black, 1D, StiPenStyle.Solid, false, 4D, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black), false);
                imagePrimitive1.Brush = new StiSolidBrush(Color.Gainsboro );
                imagePrimitive1.Guid = null;
                // The image bytes are supplied by this handler when the report renders, not at
                // build time.
                imagePrimitive1.GetImageData += this.ImagePrimitive6_GetImageData;
                imagePrimitive1.Interaction = null;
                imagePrimitive1.Page = this.stiReport6.PagePrimitive;
                imagePrimitive1.Parent = dataBandPrimitive1;
                dataBandPrimitive1.Components.Add(imagePrimitive1);
                // Named with the same personnel-number suffix as the band and its field table.
                imagePrimitive1.Name = "ImagePrimitive6" + element.PERSONAL_NPERSSONAL;
            }

            // Rendering happens only after every employee's band has been built; the WPF viewer is
            // opened afterwards.
            this.stiReport6.RenderWithWpf(false);
            this.stiReport6.ShowWithWpf();

            // Set back to zero so the next run counts from the start.
            name = 0;
        }
    }
}
