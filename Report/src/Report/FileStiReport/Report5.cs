/*
 * Builds the in-code layout of a one-page report. It first sets the cells of the TableMAndZ grid,
 * then a rounded frame drawn on the page, the page margins, a watermark and printer settings.
 * Every component is then linked in two directions: its Page and Parent are assigned first, and
 * each container's Components collection is afterwards cleared and refilled, so both sides
 * describe the same tree. Last, a business object with a fixed, typed column list is added to the
 * report dictionary so expressions in the layout can bind to those fields.
 */
namespace Report.FileStiReport {
    
    
    public partial class Report5 : Stimulsoft.Report.StiReport {
        
        /// <summary>
        /// Precondition: the fields this method writes through must already hold objects.
        /// TableMAndZ_Cell1, TableMAndZ, DataBandPrimitive, PagePrimitive, Item2, PersonalTableNew
        /// and the header, text, image and table components are dereferenced here but never
        /// constructed here. If any of them is null when this runs, the first access to it throws a
        /// NullReferenceException. The method replaces the contents of component, page and
        /// globalization collections, but appends to the business object's columns and to the
        /// dictionary's business objects.
        /// </summary>
        public void InitializeComponent2() {
            // Each TableMAndZ cell set up in this method gets its own new Arial 9-point Font
            // object, so changing the size of one cell does not affect the others. A uniform size
            // change has to be repeated on all twenty cells.
            this.TableMAndZ_Cell1.Font = new System.Drawing.Font("Arial", 9F);
            // Cells keep a null Guid because nothing in this method refers to a cell by Guid. The
            // rounded rectangle further down is the opposite case: its two point primitives find
            // it through its Guid, so it needs one.
            this.TableMAndZ_Cell1.Guid = null;
            // A null Indicator and a null Interaction leave the cell with no indicator and no
            // interaction settings. Every TableMAndZ cell in this method receives the same pair of
            // nulls, so none of them behaves differently from its neighbours.
            this.TableMAndZ_Cell1.Indicator = null;
            this.TableMAndZ_Cell1.Interaction = null;
            // Zero inner margins on all four sides let the text use the whole cell rectangle,
            // which is 0.8 units high in every row. All cells of this table use the same zero
            // margins. If a margin is added to only some cells, their text will no longer line up
            // with the cells beside them.
            this.TableMAndZ_Cell1.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            // Text is painted with a solid black brush, independent of the cell fill. This keeps
            // it readable on both the tinted cells of row 0 and the transparent cells of the later
            // rows.
            this.TableMAndZ_Cell1.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            // The text options pass three false flags, a rotation angle of 0, no hotkey prefix and
            // no string trimming. Text is therefore drawn unrotated, and '&' characters print
            // literally rather than marking an underlined hotkey. Every TableMAndZ cell here uses
            // the identical option set.
            this.TableMAndZ_Cell1.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Cells 2 to 20 are each built with the same sequence of steps: construct, place, ID,
            // join list, name, designer restrictions, border, fill, font, null references, margins
            // and text options. Only the position, the ID and the row-0 fill colour differ from
            // cell to cell.
            this.TableMAndZ_Cell2 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 0, column 1. Its x of 3.6 is where column 0 ends (0 + 3.6). Column 1 is 3.4
            // wide, while columns 0, 2 and 3 are 3.6 wide, so the x positions run 0, 3.6, 7.0,
            // 10.6 and each row spans 10.6 + 3.6 = 14.2 units. Widening this column means shifting
            // every later x in every row by the same amount.
            this.TableMAndZ_Cell2.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3.6D, 0D, 3.4D, 0.8D);
            // Cell IDs in this method follow row × 5 + column. Row 0, column 1 gives 0 × 5 + 1 =
            // 1. As a result, the values 4, 9, 14 and 19 fall between rows and are given to none
            // of the cells numbered here.
            this.TableMAndZ_Cell2.ID = 1;
            // An empty JoinCells array means this cell is merged with no neighbour. Every cell in
            // this method keeps an empty array, so the four-column, five-row grid stays a plain,
            // unmerged layout.
            this.TableMAndZ_Cell2.JoinCells = new int[0];
            // The Name string repeats the field name exactly. This keeps the designer, the saved
            // report and this field in agreement when a component is looked up by name.
            this.TableMAndZ_Cell2.Name = "TableMAndZ_Cell2";
            // The flags combine only move, select and change. A flag left out of this combination
            // is not granted, for example resizing or deleting the cell in the designer. The same
            // combination is applied to every cell of this table.
            this.TableMAndZ_Cell2.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            // Every side of the cell gets a 1-unit, solid, opaque gray line, with alpha 255 and
            // red, green and blue each 105. The same gray is passed again as the border's brush
            // argument. Because adjacent cells share edges, changing the colour on one cell leaves
            // a mixed line where it meets its neighbours.
            this.TableMAndZ_Cell2.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            // Row 0 cells are filled Aquamarine, which sets the first row apart visually. From
            // Cell5 onward the fill is Transparent, so whatever lies behind the table shows
            // through the later rows.
            this.TableMAndZ_Cell2.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Aquamarine);
            this.TableMAndZ_Cell2.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell2.Guid = null;
            this.TableMAndZ_Cell2.Indicator = null;
            this.TableMAndZ_Cell2.Interaction = null;
            this.TableMAndZ_Cell2.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell2.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell2.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Row 0, column 2: x = 3.6 + 3.4 = 7.0, the end of the narrower column 1, and y stays
            // 0.
            this.TableMAndZ_Cell3 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableMAndZ_Cell3.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7D, 0D, 3.6D, 0.8D);
            // ID = 0 × 5 + 2 = 2.
            this.TableMAndZ_Cell3.ID = 2;
            this.TableMAndZ_Cell3.JoinCells = new int[0];
            this.TableMAndZ_Cell3.Name = "TableMAndZ_Cell3";
            this.TableMAndZ_Cell3.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell3.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            // Third Aquamarine cell in row 0. The tint runs across columns 1 to 3 of the first
            // row, as set for Cell2, Cell3 and Cell4 in this method.
            this.TableMAndZ_Cell3.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Aquamarine);
            this.TableMAndZ_Cell3.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell3.Guid = null;
            this.TableMAndZ_Cell3.Indicator = null;
            this.TableMAndZ_Cell3.Interaction = null;
            this.TableMAndZ_Cell3.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell3.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell3.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Last cell of row 0. After it, the IDs jump from 3 to 5, because the next cell begins
            // row 1 and the ID formula multiplies the row by 5.
            this.TableMAndZ_Cell4 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 0, column 3: x = 7.0 + 3.6 = 10.6. Its right edge, 10.6 + 3.6 = 14.2, is the
            // right edge of the whole grid.
            this.TableMAndZ_Cell4.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.6D, 0D, 3.6D, 0.8D);
            // ID = 0 × 5 + 3 = 3.
            this.TableMAndZ_Cell4.ID = 3;
            this.TableMAndZ_Cell4.JoinCells = new int[0];
            this.TableMAndZ_Cell4.Name = "TableMAndZ_Cell4";
            this.TableMAndZ_Cell4.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell4.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell4.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Aquamarine);
            this.TableMAndZ_Cell4.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell4.Guid = null;
            this.TableMAndZ_Cell4.Indicator = null;
            this.TableMAndZ_Cell4.Interaction = null;
            this.TableMAndZ_Cell4.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell4.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell4.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // First cell of row 1. x returns to 0 and y moves down one row height.
            this.TableMAndZ_Cell5 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 1 sits at y = 1 × 0.8 = 0.8. In general, row n sits at n × 0.8, so changing the
            // row height means recomputing the y of every later row.
            this.TableMAndZ_Cell5.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0D, 0.8D, 3.6D, 0.8D);
            // ID = 1 × 5 + 0 = 5. The value 4 is skipped.
            this.TableMAndZ_Cell5.ID = 5;
            this.TableMAndZ_Cell5.JoinCells = new int[0];
            this.TableMAndZ_Cell5.Name = "TableMAndZ_Cell5";
            this.TableMAndZ_Cell5.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell5.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            // First Transparent cell. Every cell from here to Cell20 uses Transparent, so only row
            // 0 carries a coloured fill.
            this.TableMAndZ_Cell5.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell5.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell5.Guid = null;
            this.TableMAndZ_Cell5.Indicator = null;
            this.TableMAndZ_Cell5.Interaction = null;
            this.TableMAndZ_Cell5.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell5.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell5.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Row 1, column 1. It keeps the 3.4 width of Cell2 directly above, so the column edges
            // stay aligned down the grid.
            this.TableMAndZ_Cell6 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Same x as Cell2 (3.6) with y = 0.8.
            this.TableMAndZ_Cell6.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3.6D, 0.8D, 3.4D, 0.8D);
            // ID = 1 × 5 + 1 = 6.
            this.TableMAndZ_Cell6.ID = 6;
            this.TableMAndZ_Cell6.JoinCells = new int[0];
            this.TableMAndZ_Cell6.Name = "TableMAndZ_Cell6";
            this.TableMAndZ_Cell6.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell6.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell6.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell6.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell6.Guid = null;
            this.TableMAndZ_Cell6.Indicator = null;
            this.TableMAndZ_Cell6.Interaction = null;
            this.TableMAndZ_Cell6.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell6.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell6.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell7 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 1, column 2: x = 7.0 and y = 0.8, directly below Cell3.
            this.TableMAndZ_Cell7.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7D, 0.8D, 3.6D, 0.8D);
            // ID = 1 × 5 + 2 = 7.
            this.TableMAndZ_Cell7.ID = 7;
            this.TableMAndZ_Cell7.JoinCells = new int[0];
            this.TableMAndZ_Cell7.Name = "TableMAndZ_Cell7";
            this.TableMAndZ_Cell7.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell7.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell7.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell7.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell7.Guid = null;
            this.TableMAndZ_Cell7.Indicator = null;
            this.TableMAndZ_Cell7.Interaction = null;
            this.TableMAndZ_Cell7.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell7.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell7.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Closes row 1 at the right edge, 10.6 + 3.6 = 14.2.
            this.TableMAndZ_Cell8 = new Stimulsoft.Report.Components.Table.StiTableCell();
            this.TableMAndZ_Cell8.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.6D, 0.8D, 3.6D, 0.8D);
            // ID = 1 × 5 + 3 = 8. The next cell starts row 2 at 10, so 9 is skipped.
            this.TableMAndZ_Cell8.ID = 8;
            this.TableMAndZ_Cell8.JoinCells = new int[0];
            this.TableMAndZ_Cell8.Name = "TableMAndZ_Cell8";
            this.TableMAndZ_Cell8.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell8.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell8.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell8.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell8.Guid = null;
            this.TableMAndZ_Cell8.Indicator = null;
            this.TableMAndZ_Cell8.Interaction = null;
            this.TableMAndZ_Cell8.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell8.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell8.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // First cell of row 2.
            this.TableMAndZ_Cell9 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // y = 2 × 0.8 = 1.6 and x = 0.
            this.TableMAndZ_Cell9.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0D, 1.6D, 3.6D, 0.8D);
            // ID = 2 × 5 + 0 = 10.
            this.TableMAndZ_Cell9.ID = 10;
            this.TableMAndZ_Cell9.JoinCells = new int[0];
            this.TableMAndZ_Cell9.Name = "TableMAndZ_Cell9";
            this.TableMAndZ_Cell9.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell9.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell9.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell9.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell9.Guid = null;
            this.TableMAndZ_Cell9.Indicator = null;
            this.TableMAndZ_Cell9.Interaction = null;
            this.TableMAndZ_Cell9.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell9.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell9.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell10 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 2, column 1: x = 3.6, width 3.4, y = 1.6.
            this.TableMAndZ_Cell10.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3.6D, 1.6D, 3.4D, 0.8D);
            // ID = 2 × 5 + 1 = 11.
            this.TableMAndZ_Cell10.ID = 11;
            this.TableMAndZ_Cell10.JoinCells = new int[0];
            this.TableMAndZ_Cell10.Name = "TableMAndZ_Cell10";
            this.TableMAndZ_Cell10.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell10.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell10.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell10.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell10.Guid = null;
            this.TableMAndZ_Cell10.Indicator = null;
            this.TableMAndZ_Cell10.Interaction = null;
            this.TableMAndZ_Cell10.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell10.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell10.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell11 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 2, column 2: x = 7.0, y = 1.6.
            this.TableMAndZ_Cell11.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7D, 1.6D, 3.6D, 0.8D);
            // ID = 2 × 5 + 2 = 12.
            this.TableMAndZ_Cell11.ID = 12;
            this.TableMAndZ_Cell11.JoinCells = new int[0];
            this.TableMAndZ_Cell11.Name = "TableMAndZ_Cell11";
            this.TableMAndZ_Cell11.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell11.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell11.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell11.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell11.Guid = null;
            this.TableMAndZ_Cell11.Indicator = null;
            this.TableMAndZ_Cell11.Interaction = null;
            this.TableMAndZ_Cell11.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell11.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell11.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell12 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 2, column 3: x = 10.6, right edge 14.2.
            this.TableMAndZ_Cell12.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.6D, 1.6D, 3.6D, 0.8D);
            // ID = 2 × 5 + 3 = 13. Row 3 then starts at 15, so 14 is skipped.
            this.TableMAndZ_Cell12.ID = 13;
            this.TableMAndZ_Cell12.JoinCells = new int[0];
            this.TableMAndZ_Cell12.Name = "TableMAndZ_Cell12";
            this.TableMAndZ_Cell12.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell12.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell12.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell12.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell12.Guid = null;
            this.TableMAndZ_Cell12.Indicator = null;
            this.TableMAndZ_Cell12.Interaction = null;
            this.TableMAndZ_Cell12.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell12.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell12.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // First cell of row 3.
            this.TableMAndZ_Cell13 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // y = 3 × 0.8 = 2.4 and x = 0.
            this.TableMAndZ_Cell13.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0D, 2.4D, 3.6D, 0.8D);
            // ID = 3 × 5 + 0 = 15.
            this.TableMAndZ_Cell13.ID = 15;
            this.TableMAndZ_Cell13.JoinCells = new int[0];
            this.TableMAndZ_Cell13.Name = "TableMAndZ_Cell13";
            this.TableMAndZ_Cell13.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell13.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell13.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell13.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell13.Guid = null;
            this.TableMAndZ_Cell13.Indicator = null;
            this.TableMAndZ_Cell13.Interaction = null;
            this.TableMAndZ_Cell13.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell13.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell13.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell14 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 3, column 1: x = 3.6, width 3.4, y = 2.4.
            this.TableMAndZ_Cell14.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3.6D, 2.4D, 3.4D, 0.8D);
            // ID = 3 × 5 + 1 = 16.
            this.TableMAndZ_Cell14.ID = 16;
            this.TableMAndZ_Cell14.JoinCells = new int[0];
            this.TableMAndZ_Cell14.Name = "TableMAndZ_Cell14";
            this.TableMAndZ_Cell14.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell14.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell14.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell14.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell14.Guid = null;
            this.TableMAndZ_Cell14.Indicator = null;
            this.TableMAndZ_Cell14.Interaction = null;
            this.TableMAndZ_Cell14.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell14.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell14.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell15 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 3, column 2: x = 7.0, y = 2.4.
            this.TableMAndZ_Cell15.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7D, 2.4D, 3.6D, 0.8D);
            // ID = 3 × 5 + 2 = 17.
            this.TableMAndZ_Cell15.ID = 17;
            this.TableMAndZ_Cell15.JoinCells = new int[0];
            this.TableMAndZ_Cell15.Name = "TableMAndZ_Cell15";
            this.TableMAndZ_Cell15.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell15.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell15.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell15.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell15.Guid = null;
            this.TableMAndZ_Cell15.Indicator = null;
            this.TableMAndZ_Cell15.Interaction = null;
            this.TableMAndZ_Cell15.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell15.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell15.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell16 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 3, column 3: x = 10.6, y = 2.4.
            this.TableMAndZ_Cell16.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.6D, 2.4D, 3.6D, 0.8D);
            // ID = 3 × 5 + 3 = 18. Row 4 starts at 20, so 19 is skipped.
            this.TableMAndZ_Cell16.ID = 18;
            this.TableMAndZ_Cell16.JoinCells = new int[0];
            this.TableMAndZ_Cell16.Name = "TableMAndZ_Cell16";
            this.TableMAndZ_Cell16.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell16.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell16.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell16.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell16.Guid = null;
            this.TableMAndZ_Cell16.Indicator = null;
            this.TableMAndZ_Cell16.Interaction = null;
            this.TableMAndZ_Cell16.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell16.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell16.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // First cell of the last row.
            this.TableMAndZ_Cell17 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // y = 4 × 0.8 = 3.2. The grid's bottom edge is therefore 3.2 + 0.8 = 4.0, so the four
            // columns and five rows cover 14.2 by 4.0 units relative to the table.
            this.TableMAndZ_Cell17.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0D, 3.2D, 3.6D, 0.8D);
            // ID = 4 × 5 + 0 = 20.
            this.TableMAndZ_Cell17.ID = 20;
            this.TableMAndZ_Cell17.JoinCells = new int[0];
            this.TableMAndZ_Cell17.Name = "TableMAndZ_Cell17";
            this.TableMAndZ_Cell17.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell17.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell17.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell17.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell17.Guid = null;
            this.TableMAndZ_Cell17.Indicator = null;
            this.TableMAndZ_Cell17.Interaction = null;
            this.TableMAndZ_Cell17.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell17.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell17.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell18 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 4, column 1: x = 3.6, width 3.4, y = 3.2.
            this.TableMAndZ_Cell18.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(3.6D, 3.2D, 3.4D, 0.8D);
            // ID = 4 × 5 + 1 = 21.
            this.TableMAndZ_Cell18.ID = 21;
            this.TableMAndZ_Cell18.JoinCells = new int[0];
            this.TableMAndZ_Cell18.Name = "TableMAndZ_Cell18";
            this.TableMAndZ_Cell18.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell18.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell18.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell18.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell18.Guid = null;
            this.TableMAndZ_Cell18.Indicator = null;
            this.TableMAndZ_Cell18.Interaction = null;
            this.TableMAndZ_Cell18.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell18.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell18.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            this.TableMAndZ_Cell19 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Row 4, column 2: x = 7.0, y = 3.2.
            this.TableMAndZ_Cell19.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(7D, 3.2D, 3.6D, 0.8D);
            // ID = 4 × 5 + 2 = 22.
            this.TableMAndZ_Cell19.ID = 22;
            this.TableMAndZ_Cell19.JoinCells = new int[0];
            this.TableMAndZ_Cell19.Name = "TableMAndZ_Cell19";
            this.TableMAndZ_Cell19.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell19.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell19.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell19.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell19.Guid = null;
            this.TableMAndZ_Cell19.Indicator = null;
            this.TableMAndZ_Cell19.Interaction = null;
            this.TableMAndZ_Cell19.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell19.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell19.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // Bottom-right cell of the grid.
            this.TableMAndZ_Cell20 = new Stimulsoft.Report.Components.Table.StiTableCell();
            // Its far corner is (10.6 + 3.6, 3.2 + 0.8) = (14.2, 4.0), the extent of the whole
            // grid.
            this.TableMAndZ_Cell20.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(10.6D, 3.2D, 3.6D, 0.8D);
            // ID = 4 × 5 + 3 = 23, the highest cell ID set in this method.
            this.TableMAndZ_Cell20.ID = 23;
            this.TableMAndZ_Cell20.JoinCells = new int[0];
            this.TableMAndZ_Cell20.Name = "TableMAndZ_Cell20";
            this.TableMAndZ_Cell20.Restrictions = Stimulsoft.Report.Components.StiRestrictions.AllowMove | Stimulsoft.Report.Components.StiRestrictions.AllowSelect | Stimulsoft.Report.Components.StiRestrictions.AllowChange;
            this.TableMAndZ_Cell20.Border = new Stimulsoft.Base.Drawing.StiBorder(Stimulsoft.Base.Drawing.StiBorderSides.All, System.Drawing.Color.FromArgb(255, 105, 105, 105), 1D, Stimulsoft.Base.Drawing.StiPenStyle.Solid, false, 4, new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(255, 105, 105, 105)), false);
            this.TableMAndZ_Cell20.Brush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Transparent);
            this.TableMAndZ_Cell20.Font = new System.Drawing.Font("Arial", 9F);
            this.TableMAndZ_Cell20.Guid = null;
            this.TableMAndZ_Cell20.Indicator = null;
            this.TableMAndZ_Cell20.Interaction = null;
            this.TableMAndZ_Cell20.Margins = new Stimulsoft.Report.Components.StiMargins(0, 0, 0, 0);
            this.TableMAndZ_Cell20.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.Black);
            this.TableMAndZ_Cell20.TextOptions = new Stimulsoft.Base.Drawing.StiTextOptions(false, false, false, 0F, System.Drawing.Text.HotkeyPrefix.None, System.Drawing.StringTrimming.None);
            // A null DataRelationName and a null MasterComponent mean the table follows no
            // parent-child relation and no master band.
            this.TableMAndZ.DataRelationName = null;
            this.TableMAndZ.Guid = null;
            this.TableMAndZ.Interaction = null;
            this.TableMAndZ.MasterComponent = null;
            // DataBandPrimitive likewise gets no relation and no master, so it is not driven by
            // another band's rows.
            this.DataBandPrimitive.DataRelationName = null;
            this.DataBandPrimitive.Guid = null;
            this.DataBandPrimitive.Interaction = null;
            this.DataBandPrimitive.MasterComponent = null;
            // A rounded rectangle placed directly on the page frames the content. Its two corners
            // are repeated by StartPointPrimitive1 and EndPointPrimitive1 below, and those three
            // objects have to stay consistent with each other.
            this.RoundedRectanglePrimitivePage = new Stimulsoft.Report.Components.StiRoundedRectanglePrimitive();
            // Left 0.2, top -0.31, width 19.16, height 25.71. The right edge is 0.2 + 19.16 =
            // 19.36 and the bottom is -0.31 + 25.71 = 25.4, exactly the end point's coordinates.
            // The negative top starts the frame 0.31 units above the page's content origin.
            this.RoundedRectanglePrimitivePage.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2D, -0.31D, 19.16D, 25.71D);
            // Thistle is used as the frame's line colour.
            this.RoundedRectanglePrimitivePage.Color = System.Drawing.Color.Thistle;
            // This Guid is what ties the frame to its two point primitives: both of them set
            // ReferenceToGuid to this same string. Changing it here without changing them, or the
            // other way round, breaks the link between the rectangle and its points.
            this.RoundedRectanglePrimitivePage.Guid = "3aa5f6c1992b4a409f4908d2bebceb85";
            this.RoundedRectanglePrimitivePage.Name = "RoundedRectanglePrimitivePage";
            // Round sets how strongly the corners are rounded, here 0.2.
            this.RoundedRectanglePrimitivePage.Round = 0.2F;
            // Size 3 sets the thickness of the frame's line.
            this.RoundedRectanglePrimitivePage.Size = 3F;
            this.RoundedRectanglePrimitivePage.Interaction = null;
            // The end point is a zero-size marker for the rectangle's bottom-right corner.
            this.EndPointPrimitive1 = new Stimulsoft.Report.Components.StiEndPointPrimitive();
            // (19.36, 25.4) is derived from the rectangle above as (left + width, top + height) =
            // (0.2 + 19.16, -0.31 + 25.71). These numbers are stored literally, so resizing the
            // rectangle means updating them by hand.
            this.EndPointPrimitive1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(19.36D, 25.4D, 0D, 0D);
            this.EndPointPrimitive1.Name = "EndPointPrimitive1";
            // Points at the frame's Guid, not at its Name, so renaming the rectangle is harmless
            // but changing its Guid is not.
            this.EndPointPrimitive1.ReferenceToGuid = "3aa5f6c1992b4a409f4908d2bebceb85";
            this.EndPointPrimitive1.Guid = null;
            this.EndPointPrimitive1.Interaction = null;
            // The start point is a zero-size marker for the rectangle's top-left corner.
            this.StartPointPrimitive1 = new Stimulsoft.Report.Components.StiStartPointPrimitive();
            // (0.2, -0.31) repeats the rectangle's Left and Top. Moving the frame requires moving
            // both points as well, because their positions are stored separately rather than
            // computed from it.
            this.StartPointPrimitive1.ClientRectangle = new Stimulsoft.Base.Drawing.RectangleD(0.2D, -0.31D, 0D, 0D);
            this.StartPointPrimitive1.Name = "StartPointPrimitive1";
            // Same Guid as the end point, so both points resolve to the one rectangle.
            this.StartPointPrimitive1.ReferenceToGuid = "3aa5f6c1992b4a409f4908d2bebceb85";
            this.StartPointPrimitive1.Guid = null;
            this.StartPointPrimitive1.Interaction = null;
            // A null ExcelSheetValue gives no sheet value for this page.
            this.PagePrimitive.ExcelSheetValue = null;
            this.PagePrimitive.Interaction = null;
            // A 1-unit margin on each side of the page. Component coordinates are measured from
            // inside these margins, which is why the frame's negative top still falls on the
            // sheet.
            this.PagePrimitive.Margins = new Stimulsoft.Report.Components.StiMargins(1, 1, 1, 1);
            // The watermark object is fully configured first and only attached to the page further
            // down.
            this.PagePrimitive_Watermark = new Stimulsoft.Report.Components.StiWatermark();
            // With Enabled false, the font, direction and brush below are kept on the object but
            // have no visible effect until the watermark is switched on.
            this.PagePrimitive_Watermark.Enabled = false;
            // Right-to-left text direction for the watermark text.
            this.PagePrimitive_Watermark.RightToLeft = true;
            // A 100-point Arial font for the watermark text.
            this.PagePrimitive_Watermark.Font = new System.Drawing.Font("Arial", 100F);
            this.PagePrimitive_Watermark.Image = null;
            // Alpha 50 out of 255 gives black at about 20 percent opacity (50 / 255 ≈ 0.196),
            // faint enough to sit behind the page content.
            this.PagePrimitive_Watermark.TextBrush = new Stimulsoft.Base.Drawing.StiSolidBrush(System.Drawing.Color.FromArgb(50, 0, 0, 0));
            // A new printer settings object with its default values is stored in
            // Report_PrinterSettings and then assigned to the report's PrinterSettings.
            this.Report_PrinterSettings = new Stimulsoft.Report.Print.StiPrinterSettings();
            this.PrinterSettings = this.Report_PrinterSettings;
            // Links the page back to this report before any component is attached to it.
            this.PagePrimitive.Report = this;
            // Attaches the watermark prepared above to the page.
            this.PagePrimitive.Watermark = this.PagePrimitive_Watermark;
            // From here, each component gets the page it prints on and its direct container. Page
            // is always PagePrimitive. Parent is the page for top-level items and bands, a band
            // for the items inside that band, and a table for that table's cells.
            this.ImageAsan.Page = this.PagePrimitive;
            this.ImageAsan.Parent = this.PagePrimitive;
            this.TextAsan.Page = this.PagePrimitive;
            this.TextAsan.Parent = this.PagePrimitive;
            // DataBandHeader is a direct child of the page and becomes the container of the ten
            // header text components that follow.
            this.DataBandHeader.Page = this.PagePrimitive;
            this.DataBandHeader.Parent = this.PagePrimitive;
            // Each Parent set here must match the collection the item is added to further down.
            // TextGod is parented to DataBandHeader here and listed in DataBandHeader.Components
            // at the end, so changing only one side leaves the tree inconsistent.
            this.TextGod.Page = this.PagePrimitive;
            this.TextGod.Parent = this.DataBandHeader;
            this.TextTitleCompany.Page = this.PagePrimitive;
            this.TextTitleCompany.Parent = this.DataBandHeader;
            this.TextValueCompany.Page = this.PagePrimitive;
            this.TextValueCompany.Parent = this.DataBandHeader;
            this.TextTitileDate.Page = this.PagePrimitive;
            this.TextTitileDate.Parent = this.DataBandHeader;
            this.TextValueDate.Page = this.PagePrimitive;
            this.TextValueDate.Parent = this.DataBandHeader;
            this.TextTypeReport.Page = this.PagePrimitive;
            this.TextTypeReport.Parent = this.DataBandHeader;
            this.TextTitleDateFrom.Page = this.PagePrimitive;
            this.TextTitleDateFrom.Parent = this.DataBandHeader;
            this.TextValueDateFrom.Page = this.PagePrimitive;
            this.TextValueDateFrom.Parent = this.DataBandHeader;
            this.TextTitleDateTo.Page = this.PagePrimitive;
            this.TextTitleDateTo.Parent = this.DataBandHeader;
            this.TextValueDateTo.Page = this.PagePrimitive;
            this.TextValueDateTo.Parent = this.DataBandHeader;
            // DataBandSpace1 is parented to the page, and this method adds no components to it.
            this.DataBandSpace1.Page = this.PagePrimitive;
            this.DataBandSpace1.Parent = this.PagePrimitive;
            // DataBandPrimitive sits on the page and holds the image, four text components and
            // three tables.
            this.DataBandPrimitive.Page = this.PagePrimitive;
            this.DataBandPrimitive.Parent = this.PagePrimitive;
            // ImagePrimitive belongs to DataBandPrimitive, not to the page, unlike ImageAsan
            // above.
            this.ImagePrimitive.Page = this.PagePrimitive;
            this.ImagePrimitive.Parent = this.DataBandPrimitive;
            this.TextPrimitive.Page = this.PagePrimitive;
            this.TextPrimitive.Parent = this.DataBandPrimitive;
            this.TextDependence.Page = this.PagePrimitive;
            this.TextDependence.Parent = this.DataBandPrimitive;
            this.TextMAndZ.Page = this.PagePrimitive;
            this.TextMAndZ.Parent = this.DataBandPrimitive;
            this.TextPersonal.Page = this.PagePrimitive;
            this.TextPersonal.Parent = this.DataBandPrimitive;
            // TablePrimitive holds ten cells, attached in the pairs that follow.
            this.TablePrimitive.Page = this.PagePrimitive;
            this.TablePrimitive.Parent = this.DataBandPrimitive;
            // The cell names alternate by index: odd-numbered cells carry Value and even-numbered
            // cells carry Titile, five of each.
            this.TablePrimitiveValue_Cell1.Page = this.PagePrimitive;
            this.TablePrimitiveValue_Cell1.Parent = this.TablePrimitive;
            this.TablePrimitiveTitile_Cell2.Page = this.PagePrimitive;
            this.TablePrimitiveTitile_Cell2.Parent = this.TablePrimitive;
            this.TablePrimitiveValue_Cell3.Page = this.PagePrimitive;
            this.TablePrimitiveValue_Cell3.Parent = this.TablePrimitive;
            this.TablePrimitiveTitile_Cell4.Page = this.PagePrimitive;
            this.TablePrimitiveTitile_Cell4.Parent = this.TablePrimitive;
            this.TablePrimitiveValue_Cell5.Page = this.PagePrimitive;
            this.TablePrimitiveValue_Cell5.Parent = this.TablePrimitive;
            this.TablePrimitiveTitile_Cell6.Page = this.PagePrimitive;
            this.TablePrimitiveTitile_Cell6.Parent = this.TablePrimitive;
            this.TablePrimitiveValue_Cell7.Page = this.PagePrimitive;
            this.TablePrimitiveValue_Cell7.Parent = this.TablePrimitive;
            this.TablePrimitiveTitile_Cell8.Page = this.PagePrimitive;
            this.TablePrimitiveTitile_Cell8.Parent = this.TablePrimitive;
            this.TablePrimitiveValue_Cell9.Page = this.PagePrimitive;
            this.TablePrimitiveValue_Cell9.Parent = this.TablePrimitive;
            this.TablePrimitiveTitile_Cell10.Page = this.PagePrimitive;
            this.TablePrimitiveTitile_Cell10.Parent = this.TablePrimitive;
            // TableDependence holds twenty cells, numbered 1 to 20.
            this.TableDependence.Page = this.PagePrimitive;
            this.TableDependence.Parent = this.DataBandPrimitive;
            this.TableDependence_Cell1.Page = this.PagePrimitive;
            this.TableDependence_Cell1.Parent = this.TableDependence;
            this.TableDependence_Cell2.Page = this.PagePrimitive;
            this.TableDependence_Cell2.Parent = this.TableDependence;
            this.TableDependence_Cell3.Page = this.PagePrimitive;
            this.TableDependence_Cell3.Parent = this.TableDependence;
            this.TableDependence_Cell4.Page = this.PagePrimitive;
            this.TableDependence_Cell4.Parent = this.TableDependence;
            this.TableDependence_Cell5.Page = this.PagePrimitive;
            this.TableDependence_Cell5.Parent = this.TableDependence;
            this.TableDependence_Cell6.Page = this.PagePrimitive;
            this.TableDependence_Cell6.Parent = this.TableDependence;
            this.TableDependence_Cell7.Page = this.PagePrimitive;
            this.TableDependence_Cell7.Parent = this.TableDependence;
            this.TableDependence_Cell8.Page = this.PagePrimitive;
            this.TableDependence_Cell8.Parent = this.TableDependence;
            this.TableDependence_Cell9.Page = this.PagePrimitive;
            this.TableDependence_Cell9.Parent = this.TableDependence;
            this.TableDependence_Cell10.Page = this.PagePrimitive;
            this.TableDependence_Cell10.Parent = this.TableDependence;
            this.TableDependence_Cell11.Page = this.PagePrimitive;
            this.TableDependence_Cell11.Parent = this.TableDependence;
            this.TableDependence_Cell12.Page = this.PagePrimitive;
            this.TableDependence_Cell12.Parent = this.TableDependence;
            this.TableDependence_Cell13.Page = this.PagePrimitive;
            this.TableDependence_Cell13.Parent = this.TableDependence;
            this.TableDependence_Cell14.Page = this.PagePrimitive;
            this.TableDependence_Cell14.Parent = this.TableDependence;
            this.TableDependence_Cell15.Page = this.PagePrimitive;
            this.TableDependence_Cell15.Parent = this.TableDependence;
            this.TableDependence_Cell16.Page = this.PagePrimitive;
            this.TableDependence_Cell16.Parent = this.TableDependence;
            this.TableDependence_Cell17.Page = this.PagePrimitive;
            this.TableDependence_Cell17.Parent = this.TableDependence;
            this.TableDependence_Cell18.Page = this.PagePrimitive;
            this.TableDependence_Cell18.Parent = this.TableDependence;
            this.TableDependence_Cell19.Page = this.PagePrimitive;
            this.TableDependence_Cell19.Parent = this.TableDependence;
            this.TableDependence_Cell20.Page = this.PagePrimitive;
            this.TableDependence_Cell20.Parent = this.TableDependence;
            // TableMAndZ is parented to DataBandPrimitive. The cells positioned at the top of this
            // method are placed relative to this table.
            this.TableMAndZ.Page = this.PagePrimitive;
            this.TableMAndZ.Parent = this.DataBandPrimitive;
            // The twenty TableMAndZ cells are attached in the same order as their IDs, row by row
            // from the top left.
            this.TableMAndZ_Cell1.Page = this.PagePrimitive;
            this.TableMAndZ_Cell1.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell2.Page = this.PagePrimitive;
            this.TableMAndZ_Cell2.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell3.Page = this.PagePrimitive;
            this.TableMAndZ_Cell3.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell4.Page = this.PagePrimitive;
            this.TableMAndZ_Cell4.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell5.Page = this.PagePrimitive;
            this.TableMAndZ_Cell5.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell6.Page = this.PagePrimitive;
            this.TableMAndZ_Cell6.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell7.Page = this.PagePrimitive;
            this.TableMAndZ_Cell7.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell8.Page = this.PagePrimitive;
            this.TableMAndZ_Cell8.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell9.Page = this.PagePrimitive;
            this.TableMAndZ_Cell9.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell10.Page = this.PagePrimitive;
            this.TableMAndZ_Cell10.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell11.Page = this.PagePrimitive;
            this.TableMAndZ_Cell11.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell12.Page = this.PagePrimitive;
            this.TableMAndZ_Cell12.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell13.Page = this.PagePrimitive;
            this.TableMAndZ_Cell13.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell14.Page = this.PagePrimitive;
            this.TableMAndZ_Cell14.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell15.Page = this.PagePrimitive;
            this.TableMAndZ_Cell15.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell16.Page = this.PagePrimitive;
            this.TableMAndZ_Cell16.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell17.Page = this.PagePrimitive;
            this.TableMAndZ_Cell17.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell18.Page = this.PagePrimitive;
            this.TableMAndZ_Cell18.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell19.Page = this.PagePrimitive;
            this.TableMAndZ_Cell19.Parent = this.TableMAndZ;
            this.TableMAndZ_Cell20.Page = this.PagePrimitive;
            this.TableMAndZ_Cell20.Parent = this.TableMAndZ;
            // The frame and its two points are parented to the page itself rather than to a band.
            this.RoundedRectanglePrimitivePage.Page = this.PagePrimitive;
            this.RoundedRectanglePrimitivePage.Parent = this.PagePrimitive;
            this.EndPointPrimitive1.Page = this.PagePrimitive;
            this.EndPointPrimitive1.Parent = this.PagePrimitive;
            this.StartPointPrimitive1.Page = this.PagePrimitive;
            this.StartPointPrimitive1.Parent = this.PagePrimitive;
            // Cleared before adding, so the report ends up with exactly one globalization
            // container, Item2, however many times this method runs.
            this.GlobalizationStrings.Clear();
            this.GlobalizationStrings.AddRange(new Stimulsoft.Report.StiGlobalizationContainer[] {
                        this.Item2});
            // Each container below is cleared before AddRange. Running this method again therefore
            // replaces the children instead of adding a second copy of each.
            this.DataBandHeader.Components.Clear();
            // The array order becomes the collection order. Later entries are drawn over earlier
            // ones where they overlap. Positions themselves come from each component's
            // ClientRectangle, not from this order.
            this.DataBandHeader.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.TextGod,
                        this.TextTitleCompany,
                        this.TextValueCompany,
                        this.TextTitileDate,
                        this.TextValueDate,
                        this.TextTypeReport,
                        this.TextTitleDateFrom,
                        this.TextValueDateFrom,
                        this.TextTitleDateTo,
                        this.TextValueDateTo});
            // TablePrimitive's collection is rebuilt the same way.
            this.TablePrimitive.Components.Clear();
            // Ten cells, alternating Value and Titile, in the same order as their Parent
            // assignments above.
            this.TablePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.TablePrimitiveValue_Cell1,
                        this.TablePrimitiveTitile_Cell2,
                        this.TablePrimitiveValue_Cell3,
                        this.TablePrimitiveTitile_Cell4,
                        this.TablePrimitiveValue_Cell5,
                        this.TablePrimitiveTitile_Cell6,
                        this.TablePrimitiveValue_Cell7,
                        this.TablePrimitiveTitile_Cell8,
                        this.TablePrimitiveValue_Cell9,
                        this.TablePrimitiveTitile_Cell10});
            // TableDependence's collection is rebuilt the same way.
            this.TableDependence.Components.Clear();
            // Twenty cells in numeric order.
            this.TableDependence.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.TableDependence_Cell1,
                        this.TableDependence_Cell2,
                        this.TableDependence_Cell3,
                        this.TableDependence_Cell4,
                        this.TableDependence_Cell5,
                        this.TableDependence_Cell6,
                        this.TableDependence_Cell7,
                        this.TableDependence_Cell8,
                        this.TableDependence_Cell9,
                        this.TableDependence_Cell10,
                        this.TableDependence_Cell11,
                        this.TableDependence_Cell12,
                        this.TableDependence_Cell13,
                        this.TableDependence_Cell14,
                        this.TableDependence_Cell15,
                        this.TableDependence_Cell16,
                        this.TableDependence_Cell17,
                        this.TableDependence_Cell18,
                        this.TableDependence_Cell19,
                        this.TableDependence_Cell20});
            // TableMAndZ's collection is rebuilt the same way.
            this.TableMAndZ.Components.Clear();
            // Twenty cells in row-major order: Cell1 to Cell4 form row 0, Cell5 to Cell8 row 1,
            // and so on, matching their ascending IDs.
            this.TableMAndZ.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.TableMAndZ_Cell1,
                        this.TableMAndZ_Cell2,
                        this.TableMAndZ_Cell3,
                        this.TableMAndZ_Cell4,
                        this.TableMAndZ_Cell5,
                        this.TableMAndZ_Cell6,
                        this.TableMAndZ_Cell7,
                        this.TableMAndZ_Cell8,
                        this.TableMAndZ_Cell9,
                        this.TableMAndZ_Cell10,
                        this.TableMAndZ_Cell11,
                        this.TableMAndZ_Cell12,
                        this.TableMAndZ_Cell13,
                        this.TableMAndZ_Cell14,
                        this.TableMAndZ_Cell15,
                        this.TableMAndZ_Cell16,
                        this.TableMAndZ_Cell17,
                        this.TableMAndZ_Cell18,
                        this.TableMAndZ_Cell19,
                        this.TableMAndZ_Cell20});
            // DataBandPrimitive's collection is rebuilt the same way.
            this.DataBandPrimitive.Components.Clear();
            // Eight children: the image first, then four text components, then the three tables,
            // so the tables are drawn last and lie over earlier items where they overlap.
            this.DataBandPrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.ImagePrimitive,
                        this.TextPrimitive,
                        this.TextDependence,
                        this.TextMAndZ,
                        this.TextPersonal,
                        this.TablePrimitive,
                        this.TableDependence,
                        this.TableMAndZ});
            // The page's collection is rebuilt the same way.
            this.PagePrimitive.Components.Clear();
            // The bands appear in the order DataBandHeader, DataBandSpace1, DataBandPrimitive. The
            // two top-level images and texts come before them, and the frame and its points come
            // last, so the frame is drawn over the bands.
            this.PagePrimitive.Components.AddRange(new Stimulsoft.Report.Components.StiComponent[] {
                        this.ImageAsan,
                        this.TextAsan,
                        this.DataBandHeader,
                        this.DataBandSpace1,
                        this.DataBandPrimitive,
                        this.RoundedRectanglePrimitivePage,
                        this.EndPointPrimitive1,
                        this.StartPointPrimitive1});
            // Cleared before adding, so the report ends up with PagePrimitive as its only page.
            this.Pages.Clear();
            this.Pages.AddRange(new Stimulsoft.Report.Components.StiPage[] {
                        this.PagePrimitive});
            // Columns are appended without clearing first, so running this method twice would list
            // each column twice. For each column the three name arguments are identical. Most
            // value columns are nullable: DateTime, TimeSpan, double, int, bool or byte.
            // PERSONALID is the only plain int column. Columns typed object, such as those
            // prefixed DEPENDENCE_, MOBILE_, REAGENTANDTHESPONSOR_ and TELL_, carry no declared
            // type, so expressions must convert them where they are used. PICTURE_PICTURE uses
            // System.Data.Linq.Binary.
            this.PersonalTableNew.Columns.AddRange(new Stimulsoft.Report.Dictionary.StiDataColumn[] {
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_DATE", "ABSENT_DATE", "ABSENT_DATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_DATESET", "ABSENT_DATESET", "ABSENT_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_EDATE", "ABSENT_EDATE", "ABSENT_EDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_ETIME", "ABSENT_ETIME", "ABSENT_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_SDATE", "ABSENT_SDATE", "ABSENT_SDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_STIME", "ABSENT_STIME", "ABSENT_STIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_TYPE", "ABSENT_TYPE", "ABSENT_TYPE", typeof(System.Nullable<bool>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ABSENT_VALUETIME", "ABSENT_VALUETIME", "ABSENT_VALUETIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_AAD", "BILL_AAD", "BILL_AAD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ABSENCE", "BILL_ABSENCE", "BILL_ABSENCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ADVANCE", "BILL_ADVANCE", "BILL_ADVANCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_BEN", "BILL_BEN", "BILL_BEN", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DATESET", "BILL_DATESET", "BILL_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DEBT", "BILL_DEBT", "BILL_DEBT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DEDUCTIONS", "BILL_DEDUCTIONS", "BILL_DEDUCTIONS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DESCENDANTS", "BILL_DESCENDANTS", "BILL_DESCENDANTS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_DLAW", "BILL_DLAW", "BILL_DLAW", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_EFFICIENCY", "BILL_EFFICIENCY", "BILL_EFFICIENCY", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_ENTITLEMENT", "BILL_ENTITLEMENT", "BILL_ENTITLEMENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FEE", "BILL_FEE", "BILL_FEE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FESTIVE", "BILL_FESTIVE", "BILL_FESTIVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_FINE", "BILL_FINE", "BILL_FINE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_GROCERY", "BILL_GROCERY", "BILL_GROCERY", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_INSLOANS", "BILL_INSLOANS", "BILL_INSLOANS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_LUNCH", "BILL_LUNCH", "BILL_LUNCH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_MISSION", "BILL_MISSION", "BILL_MISSION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_MONTH", "BILL_MONTH", "BILL_MONTH", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOMOUNTH", "BILL_NOMOUNTH", "BILL_NOMOUNTH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOPAYMENT", "BILL_NOPAYMENT", "BILL_NOPAYMENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NOVERTIME", "BILL_NOVERTIME", "BILL_NOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_NPAYMENT", "BILL_NPAYMENT", "BILL_NPAYMENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_OFRIDAY", "BILL_OFRIDAY", "BILL_OFRIDAY", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_OVERTIME", "BILL_OVERTIME", "BILL_OVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_RBPAYMENT", "BILL_RBPAYMENT", "BILL_RBPAYMENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_REGDATE", "BILL_REGDATE", "BILL_REGDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_REWARD", "BILL_REWARD", "BILL_REWARD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SHIFTS", "BILL_SHIFTS", "BILL_SHIFTS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SICK", "BILL_SICK", "BILL_SICK", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SLEAVE", "BILL_SLEAVE", "BILL_SLEAVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_SPINSURNCE", "BILL_SPINSURNCE", "BILL_SPINSURNCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_STATE", "BILL_STATE", "BILL_STATE", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TADOO", "BILL_TADOO", "BILL_TADOO", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TRANSPORTATION", "BILL_TRANSPORTATION", "BILL_TRANSPORTATION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TTABSENCE", "BILL_TTABSENCE", "BILL_TTABSENCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_TTOVERTIME", "BILL_TTOVERTIME", "BILL_TTOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_WANIGHT", "BILL_WANIGHT", "BILL_WANIGHT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("BILL_YEARS", "BILL_YEARS", "BILL_YEARS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_BDATE", "DEPENDENCE_BDATE", "DEPENDENCE_BDATE", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_BPLACE", "DEPENDENCE_BPLACE", "DEPENDENCE_BPLACE", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_DATESET", "DEPENDENCE_DATESET", "DEPENDENCE_DATESET", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_DEPEND", "DEPENDENCE_DEPEND", "DEPENDENCE_DEPEND", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_FAMILY", "DEPENDENCE_FAMILY", "DEPENDENCE_FAMILY", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_FNAME", "DEPENDENCE_FNAME", "DEPENDENCE_FNAME", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_GENDER", "DEPENDENCE_GENDER", "DEPENDENCE_GENDER", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_IDNUM", "DEPENDENCE_IDNUM", "DEPENDENCE_IDNUM", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_NAME", "DEPENDENCE_NAME", "DEPENDENCE_NAME", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("DEPENDENCE_NCODE", "DEPENDENCE_NCODE", "DEPENDENCE_NCODE", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_ASAID", "EMPLOYMENT_ASAID", "EMPLOYMENT_ASAID", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_DATESET", "EMPLOYMENT_DATESET", "EMPLOYMENT_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_DOINTERVIEW", "EMPLOYMENT_DOINTERVIEW", "EMPLOYMENT_DOINTERVIEW", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_ERECORDS", "EMPLOYMENT_ERECORDS", "EMPLOYMENT_ERECORDS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_HINTRODUCTION", "EMPLOYMENT_HINTRODUCTION", "EMPLOYMENT_HINTRODUCTION", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_RSALARY", "EMPLOYMENT_RSALARY", "EMPLOYMENT_RSALARY", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_STAPPEAL", "EMPLOYMENT_STAPPEAL", "EMPLOYMENT_STAPPEAL", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_TRECORDS", "EMPLOYMENT_TRECORDS", "EMPLOYMENT_TRECORDS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("EMPLOYMENT_WOWTIME", "EMPLOYMENT_WOWTIME", "EMPLOYMENT_WOWTIME", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_AMOUNT", "ENCOURAGEANDREBUKE_AMOUNT", "ENCOURAGEANDREBUKE_AMOUNT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_DATE", "ENCOURAGEANDREBUKE_DATE", "ENCOURAGEANDREBUKE_DATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_DATESET", "ENCOURAGEANDREBUKE_DATESET", "ENCOURAGEANDREBUKE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("ENCOURAGEANDREBUKE_TYPE", "ENCOURAGEANDREBUKE_TYPE", "ENCOURAGEANDREBUKE_TYPE", typeof(System.Nullable<bool>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_DATESET", "FEE_DATESET", "FEE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_FAMOUNT", "FEE_FAMOUNT", "FEE_FAMOUNT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("FEE_FDATE", "FEE_FDATE", "FEE_FDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATEEND", "LEAVE_DATEEND", "LEAVE_DATEEND", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATESET", "LEAVE_DATESET", "LEAVE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_DATESTART", "LEAVE_DATESTART", "LEAVE_DATESTART", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_ETIME", "LEAVE_ETIME", "LEAVE_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_FULLTIME", "LEAVE_FULLTIME", "LEAVE_FULLTIME", typeof(System.Nullable<bool>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_STIME", "LEAVE_STIME", "LEAVE_STIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEAVE_TYPELEAVE", "LEAVE_TYPELEAVE", "LEAVE_TYPELEAVE", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ABSENTPERCENT", "LEGALSTATUSPRIVATE_ABSENTPERCENT", "LEGALSTATUSPRIVATE_ABSENTPERCENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ADRINSURANCE", "LEGALSTATUSPRIVATE_ADRINSURANCE", "LEGALSTATUSPRIVATE_ADRINSURANCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AFOOD", "LEGALSTATUSPRIVATE_AFOOD", "LEGALSTATUSPRIVATE_AFOOD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AGIFT", "LEGALSTATUSPRIVATE_AGIFT", "LEGALSTATUSPRIVATE_AGIFT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AHOUSING", "LEGALSTATUSPRIVATE_AHOUSING", "LEGALSTATUSPRIVATE_AHOUSING", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AHPMOUNTH", "LEGALSTATUSPRIVATE_AHPMOUNTH", "LEGALSTATUSPRIVATE_AHPMOUNTH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ALUNCH", "LEGALSTATUSPRIVATE_ALUNCH", "LEGALSTATUSPRIVATE_ALUNCH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_AMISSION", "LEGALSTATUSPRIVATE_AMISSION", "LEGALSTATUSPRIVATE_AMISSION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ANWORK", "LEGALSTATUSPRIVATE_ANWORK", "LEGALSTATUSPRIVATE_ANWORK", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_APLEAVE", "LEGALSTATUSPRIVATE_APLEAVE", "LEGALSTATUSPRIVATE_APLEAVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ASHIFT", "LEGALSTATUSPRIVATE_ASHIFT", "LEGALSTATUSPRIVATE_ASHIFT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ATDEDUCTED", "LEGALSTATUSPRIVATE_ATDEDUCTED", "LEGALSTATUSPRIVATE_ATDEDUCTED", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_BON", "LEGALSTATUSPRIVATE_BON", "LEGALSTATUSPRIVATE_BON", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_BRWORKRS", "LEGALSTATUSPRIVATE_BRWORKRS", "LEGALSTATUSPRIVATE_BRWORKRS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_CRAMOUNT", "LEGALSTATUSPRIVATE_CRAMOUNT", "LEGALSTATUSPRIVATE_CRAMOUNT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_DATESET", "LEGALSTATUSPRIVATE_DATESET", "LEGALSTATUSPRIVATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_EFFICIENCY", "LEGALSTATUSPRIVATE_EFFICIENCY", "LEGALSTATUSPRIVATE_EFFICIENCY", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_ETNSHIFT", "LEGALSTATUSPRIVATE_ETNSHIFT", "LEGALSTATUSPRIVATE_ETNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_FAOVERTIME", "LEGALSTATUSPRIVATE_FAOVERTIME", "LEGALSTATUSPRIVATE_FAOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MADVANCE", "LEGALSTATUSPRIVATE_MADVANCE", "LEGALSTATUSPRIVATE_MADVANCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MEABSENTEEISM", "LEGALSTATUSPRIVATE_MEABSENTEEISM", "LEGALSTATUSPRIVATE_MEABSENTEEISM", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MEXTRA", "LEGALSTATUSPRIVATE_MEXTRA", "LEGALSTATUSPRIVATE_MEXTRA", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MFEE", "LEGALSTATUSPRIVATE_MFEE", "LEGALSTATUSPRIVATE_MFEE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MLOAN", "LEGALSTATUSPRIVATE_MLOAN", "LEGALSTATUSPRIVATE_MLOAN", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_MREWARD", "LEGALSTATUSPRIVATE_MREWARD", "LEGALSTATUSPRIVATE_MREWARD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NAOVERTIME", "LEGALSTATUSPRIVATE_NAOVERTIME", "LEGALSTATUSPRIVATE_NAOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NEWHOURS", "LEGALSTATUSPRIVATE_NEWHOURS", "LEGALSTATUSPRIVATE_NEWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_NSWHOURS", "LEGALSTATUSPRIVATE_NSWHOURS", "LEGALSTATUSPRIVATE_NSWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_PERSUASIVE", "LEGALSTATUSPRIVATE_PERSUASIVE", "LEGALSTATUSPRIVATE_PERSUASIVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_STNSHIFT", "LEGALSTATUSPRIVATE_STNSHIFT", "LEGALSTATUSPRIVATE_STNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TBTHURSDAY", "LEGALSTATUSPRIVATE_TBTHURSDAY", "LEGALSTATUSPRIVATE_TBTHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TETHURSDAY", "LEGALSTATUSPRIVATE_TETHURSDAY", "LEGALSTATUSPRIVATE_TETHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_TRANSPORTATION", "LEGALSTATUSPRIVATE_TRANSPORTATION", "LEGALSTATUSPRIVATE_TRANSPORTATION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPRIVATE_YEARS", "LEGALSTATUSPRIVATE_YEARS", "LEGALSTATUSPRIVATE_YEARS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ABSENTPERCENT", "LEGALSTATUSPUBLIC_ABSENTPERCENT", "LEGALSTATUSPUBLIC_ABSENTPERCENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ADRINSURANCE", "LEGALSTATUSPUBLIC_ADRINSURANCE", "LEGALSTATUSPUBLIC_ADRINSURANCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AFOOD", "LEGALSTATUSPUBLIC_AFOOD", "LEGALSTATUSPUBLIC_AFOOD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AGIFT", "LEGALSTATUSPUBLIC_AGIFT", "LEGALSTATUSPUBLIC_AGIFT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AHOUSING", "LEGALSTATUSPUBLIC_AHOUSING", "LEGALSTATUSPUBLIC_AHOUSING", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AHPMOUNTH", "LEGALSTATUSPUBLIC_AHPMOUNTH", "LEGALSTATUSPUBLIC_AHPMOUNTH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ALUNCH", "LEGALSTATUSPUBLIC_ALUNCH", "LEGALSTATUSPUBLIC_ALUNCH", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_AMISSION", "LEGALSTATUSPUBLIC_AMISSION", "LEGALSTATUSPUBLIC_AMISSION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ANWORK", "LEGALSTATUSPUBLIC_ANWORK", "LEGALSTATUSPUBLIC_ANWORK", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_APLEAVE", "LEGALSTATUSPUBLIC_APLEAVE", "LEGALSTATUSPUBLIC_APLEAVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ASHIFT", "LEGALSTATUSPUBLIC_ASHIFT", "LEGALSTATUSPUBLIC_ASHIFT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ATDEDUCTED", "LEGALSTATUSPUBLIC_ATDEDUCTED", "LEGALSTATUSPUBLIC_ATDEDUCTED", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_BON", "LEGALSTATUSPUBLIC_BON", "LEGALSTATUSPUBLIC_BON", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_BRWORKRS", "LEGALSTATUSPUBLIC_BRWORKRS", "LEGALSTATUSPUBLIC_BRWORKRS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_CRAMOUNT", "LEGALSTATUSPUBLIC_CRAMOUNT", "LEGALSTATUSPUBLIC_CRAMOUNT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_DATESET", "LEGALSTATUSPUBLIC_DATESET", "LEGALSTATUSPUBLIC_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_EFFICIENCY", "LEGALSTATUSPUBLIC_EFFICIENCY", "LEGALSTATUSPUBLIC_EFFICIENCY", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_ETNSHIFT", "LEGALSTATUSPUBLIC_ETNSHIFT", "LEGALSTATUSPUBLIC_ETNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_FAOVERTIME", "LEGALSTATUSPUBLIC_FAOVERTIME", "LEGALSTATUSPUBLIC_FAOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MADVANCE", "LEGALSTATUSPUBLIC_MADVANCE", "LEGALSTATUSPUBLIC_MADVANCE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MEABSENTEEISM", "LEGALSTATUSPUBLIC_MEABSENTEEISM", "LEGALSTATUSPUBLIC_MEABSENTEEISM", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MEXTRA", "LEGALSTATUSPUBLIC_MEXTRA", "LEGALSTATUSPUBLIC_MEXTRA", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MFEE", "LEGALSTATUSPUBLIC_MFEE", "LEGALSTATUSPUBLIC_MFEE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MLOAN", "LEGALSTATUSPUBLIC_MLOAN", "LEGALSTATUSPUBLIC_MLOAN", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_MREWARD", "LEGALSTATUSPUBLIC_MREWARD", "LEGALSTATUSPUBLIC_MREWARD", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NAOVERTIME", "LEGALSTATUSPUBLIC_NAOVERTIME", "LEGALSTATUSPUBLIC_NAOVERTIME", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NEWHOURS", "LEGALSTATUSPUBLIC_NEWHOURS", "LEGALSTATUSPUBLIC_NEWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_NSWHOURS", "LEGALSTATUSPUBLIC_NSWHOURS", "LEGALSTATUSPUBLIC_NSWHOURS", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_PERSUASIVE", "LEGALSTATUSPUBLIC_PERSUASIVE", "LEGALSTATUSPUBLIC_PERSUASIVE", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_STNSHIFT", "LEGALSTATUSPUBLIC_STNSHIFT", "LEGALSTATUSPUBLIC_STNSHIFT", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TBTHURSDAY", "LEGALSTATUSPUBLIC_TBTHURSDAY", "LEGALSTATUSPUBLIC_TBTHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TETHURSDAY", "LEGALSTATUSPUBLIC_TETHURSDAY", "LEGALSTATUSPUBLIC_TETHURSDAY", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_TRANSPORTATION", "LEGALSTATUSPUBLIC_TRANSPORTATION", "LEGALSTATUSPUBLIC_TRANSPORTATION", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LEGALSTATUSPUBLIC_YEARS", "LEGALSTATUSPUBLIC_YEARS", "LEGALSTATUSPUBLIC_YEARS", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_DATESET", "LOAN_DATESET", "LOAN_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSAMOUNT", "LOAN_INSAMOUNT", "LOAN_INSAMOUNT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSARECEIVED", "LOAN_INSARECEIVED", "LOAN_INSARECEIVED", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_INSBDATE", "LOAN_INSBDATE", "LOAN_INSBDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_LAMOUNT", "LOAN_LAMOUNT", "LOAN_LAMOUNT", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("LOAN_LRDATE", "LOAN_LRDATE", "LOAN_LRDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_DATESET", "MISSION_DATESET", "MISSION_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_EDATE", "MISSION_EDATE", "MISSION_EDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_SDATE", "MISSION_SDATE", "MISSION_SDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_TENTRY", "MISSION_TENTRY", "MISSION_TENTRY", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MISSION_TEXIT", "MISSION_TEXIT", "MISSION_TEXIT", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MOBILE_DATESET", "MOBILE_DATESET", "MOBILE_DATESET", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("MOBILE_MOBILE", "MOBILE_MOBILE", "MOBILE_MOBILE", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_DATE", "OVERTIME_DATE", "OVERTIME_DATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_DATESET", "OVERTIME_DATESET", "OVERTIME_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_ETIME", "OVERTIME_ETIME", "OVERTIME_ETIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_STIME", "OVERTIME_STIME", "OVERTIME_STIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("OVERTIME_VALUETIME", "OVERTIME_VALUETIME", "OVERTIME_VALUETIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_ADDRESS", "PERSON_ADDRESS", "PERSON_ADDRESS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_ARANK", "PERSON_ARANK", "PERSON_ARANK", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_BDATE", "PERSON_BDATE", "PERSON_BDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_DATESET", "PERSON_DATESET", "PERSON_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EDU", "PERSON_EDU", "PERSON_EDU", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EDUAS", "PERSON_EDUAS", "PERSON_EDUAS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_EMAIL", "PERSON_EMAIL", "PERSON_EMAIL", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_FNAME", "PERSON_FNAME", "PERSON_FNAME", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_GENDER", "PERSON_GENDER", "PERSON_GENDER", typeof(System.Nullable<bool>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_GILDER", "PERSON_GILDER", "PERSON_GILDER", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_HSTATUS", "PERSON_HSTATUS", "PERSON_HSTATUS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_IDNUM", "PERSON_IDNUM", "PERSON_IDNUM", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_MARITAL", "PERSON_MARITAL", "PERSON_MARITAL", typeof(System.Nullable<bool>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_MSTATUS", "PERSON_MSTATUS", "PERSON_MSTATUS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NATIONALITY", "PERSON_NATIONALITY", "PERSON_NATIONALITY", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NCHILDEREN", "PERSON_NCHILDEREN", "PERSON_NCHILDEREN", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_NCODE", "PERSON_NCODE", "PERSON_NCODE", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PCODE", "PERSON_PCODE", "PERSON_PCODE", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PGRADUATION", "PERSON_PGRADUATION", "PERSON_PGRADUATION", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PLACEB", "PERSON_PLACEB", "PERSON_PLACEB", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_PLACEBD", "PERSON_PLACEBD", "PERSON_PLACEBD", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSON_RELIGION", "PERSON_RELIGION", "PERSON_RELIGION", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_A1NUMBER", "PERSONAL_A1NUMBER", "PERSONAL_A1NUMBER", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_A2NUMBER", "PERSONAL_A2NUMBER", "PERSONAL_A2NUMBER", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_AMOUNTWHPM", "PERSONAL_AMOUNTWHPM", "PERSONAL_AMOUNTWHPM", typeof(System.Nullable<byte>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_BPAYMENT", "PERSONAL_BPAYMENT", "PERSONAL_BPAYMENT", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_DATESET", "PERSONAL_DATESET", "PERSONAL_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_ENTERPRISE", "PERSONAL_ENTERPRISE", "PERSONAL_ENTERPRISE", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_FAMILY", "PERSONAL_FAMILY", "PERSONAL_FAMILY", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_GNAME", "PERSONAL_GNAME", "PERSONAL_GNAME", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_INSNUMBER", "PERSONAL_INSNUMBER", "PERSONAL_INSNUMBER", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_JOB", "PERSONAL_JOB", "PERSONAL_JOB", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_NAME", "PERSONAL_NAME", "PERSONAL_NAME", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_NPERSSONAL", "PERSONAL_NPERSSONAL", "PERSONAL_NPERSSONAL", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_PPAYMENT", "PERSONAL_PPAYMENT", "PERSONAL_PPAYMENT", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TCOOPERATION", "PERSONAL_TCOOPERATION", "PERSONAL_TCOOPERATION", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TINSURANCE", "PERSONAL_TINSURANCE", "PERSONAL_TINSURANCE", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_TTAX", "PERSONAL_TTAX", "PERSONAL_TTAX", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_WBDATE", "PERSONAL_WBDATE", "PERSONAL_WBDATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONAL_WORKHOUSE", "PERSONAL_WORKHOUSE", "PERSONAL_WORKHOUSE", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PERSONALID", "PERSONALID", "PERSONALID", typeof(int)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PICTURE_DATESET", "PICTURE_DATESET", "PICTURE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("PICTURE_PICTURE", "PICTURE_PICTURE", "PICTURE_PICTURE", typeof(System.Data.Linq.Binary)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_DATESET", "REAGENTANDTHESPONSOR_DATESET", "REAGENTANDTHESPONSOR_DATESET", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_FAMILY", "REAGENTANDTHESPONSOR_FAMILY", "REAGENTANDTHESPONSOR_FAMILY", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_NAME", "REAGENTANDTHESPONSOR_NAME", "REAGENTANDTHESPONSOR_NAME", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_TELL", "REAGENTANDTHESPONSOR_TELL", "REAGENTANDTHESPONSOR_TELL", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("REAGENTANDTHESPONSOR_TITLE", "REAGENTANDTHESPONSOR_TITLE", "REAGENTANDTHESPONSOR_TITLE", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_DATESET", "SETSHIFTPRIVATE_DATESET", "SETSHIFTPRIVATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INFRI1", "SETSHIFTPRIVATE_INFRI1", "SETSHIFTPRIVATE_INFRI1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INFRI2", "SETSHIFTPRIVATE_INFRI2", "SETSHIFTPRIVATE_INFRI2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INMON1", "SETSHIFTPRIVATE_INMON1", "SETSHIFTPRIVATE_INMON1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INMON2", "SETSHIFTPRIVATE_INMON2", "SETSHIFTPRIVATE_INMON2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSAT1", "SETSHIFTPRIVATE_INSAT1", "SETSHIFTPRIVATE_INSAT1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSAT2", "SETSHIFTPRIVATE_INSAT2", "SETSHIFTPRIVATE_INSAT2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSUN1", "SETSHIFTPRIVATE_INSUN1", "SETSHIFTPRIVATE_INSUN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INSUN2", "SETSHIFTPRIVATE_INSUN2", "SETSHIFTPRIVATE_INSUN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTHUR1", "SETSHIFTPRIVATE_INTHUR1", "SETSHIFTPRIVATE_INTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTHUR2", "SETSHIFTPRIVATE_INTHUR2", "SETSHIFTPRIVATE_INTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTUE1", "SETSHIFTPRIVATE_INTUE1", "SETSHIFTPRIVATE_INTUE1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INTUE2", "SETSHIFTPRIVATE_INTUE2", "SETSHIFTPRIVATE_INTUE2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INWEN1", "SETSHIFTPRIVATE_INWEN1", "SETSHIFTPRIVATE_INWEN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_INWEN2", "SETSHIFTPRIVATE_INWEN2", "SETSHIFTPRIVATE_INWEN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTFRI1", "SETSHIFTPRIVATE_OUTFRI1", "SETSHIFTPRIVATE_OUTFRI1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTFRI2", "SETSHIFTPRIVATE_OUTFRI2", "SETSHIFTPRIVATE_OUTFRI2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTMON1", "SETSHIFTPRIVATE_OUTMON1", "SETSHIFTPRIVATE_OUTMON1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTMON2", "SETSHIFTPRIVATE_OUTMON2", "SETSHIFTPRIVATE_OUTMON2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSAT1", "SETSHIFTPRIVATE_OUTSAT1", "SETSHIFTPRIVATE_OUTSAT1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSAT2", "SETSHIFTPRIVATE_OUTSAT2", "SETSHIFTPRIVATE_OUTSAT2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSUN1", "SETSHIFTPRIVATE_OUTSUN1", "SETSHIFTPRIVATE_OUTSUN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTSUN2", "SETSHIFTPRIVATE_OUTSUN2", "SETSHIFTPRIVATE_OUTSUN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTHUR1", "SETSHIFTPRIVATE_OUTTHUR1", "SETSHIFTPRIVATE_OUTTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTHUR2", "SETSHIFTPRIVATE_OUTTHUR2", "SETSHIFTPRIVATE_OUTTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTUE1", "SETSHIFTPRIVATE_OUTTUE1", "SETSHIFTPRIVATE_OUTTUE1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTTUE2", "SETSHIFTPRIVATE_OUTTUE2", "SETSHIFTPRIVATE_OUTTUE2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTWEN1", "SETSHIFTPRIVATE_OUTWEN1", "SETSHIFTPRIVATE_OUTWEN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPRIVATE_OUTWEN2", "SETSHIFTPRIVATE_OUTWEN2", "SETSHIFTPRIVATE_OUTWEN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_DATESET", "SETSHIFTPUBLIC_DATESET", "SETSHIFTPUBLIC_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INFRI1", "SETSHIFTPUBLIC_INFRI1", "SETSHIFTPUBLIC_INFRI1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INFRI2", "SETSHIFTPUBLIC_INFRI2", "SETSHIFTPUBLIC_INFRI2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INMON1", "SETSHIFTPUBLIC_INMON1", "SETSHIFTPUBLIC_INMON1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INMON2", "SETSHIFTPUBLIC_INMON2", "SETSHIFTPUBLIC_INMON2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSAT1", "SETSHIFTPUBLIC_INSAT1", "SETSHIFTPUBLIC_INSAT1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSAT2", "SETSHIFTPUBLIC_INSAT2", "SETSHIFTPUBLIC_INSAT2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSUN1", "SETSHIFTPUBLIC_INSUN1", "SETSHIFTPUBLIC_INSUN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INSUN2", "SETSHIFTPUBLIC_INSUN2", "SETSHIFTPUBLIC_INSUN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTHUR1", "SETSHIFTPUBLIC_INTHUR1", "SETSHIFTPUBLIC_INTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTHUR2", "SETSHIFTPUBLIC_INTHUR2", "SETSHIFTPUBLIC_INTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTUE1", "SETSHIFTPUBLIC_INTUE1", "SETSHIFTPUBLIC_INTUE1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INTUE2", "SETSHIFTPUBLIC_INTUE2", "SETSHIFTPUBLIC_INTUE2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INWEN1", "SETSHIFTPUBLIC_INWEN1", "SETSHIFTPUBLIC_INWEN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_INWEN2", "SETSHIFTPUBLIC_INWEN2", "SETSHIFTPUBLIC_INWEN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTFRI1", "SETSHIFTPUBLIC_OUTFRI1", "SETSHIFTPUBLIC_OUTFRI1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTFRI2", "SETSHIFTPUBLIC_OUTFRI2", "SETSHIFTPUBLIC_OUTFRI2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTMON1", "SETSHIFTPUBLIC_OUTMON1", "SETSHIFTPUBLIC_OUTMON1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTMON2", "SETSHIFTPUBLIC_OUTMON2", "SETSHIFTPUBLIC_OUTMON2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSAT1", "SETSHIFTPUBLIC_OUTSAT1", "SETSHIFTPUBLIC_OUTSAT1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSAT2", "SETSHIFTPUBLIC_OUTSAT2", "SETSHIFTPUBLIC_OUTSAT2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSUN1", "SETSHIFTPUBLIC_OUTSUN1", "SETSHIFTPUBLIC_OUTSUN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTSUN2", "SETSHIFTPUBLIC_OUTSUN2", "SETSHIFTPUBLIC_OUTSUN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTHUR1", "SETSHIFTPUBLIC_OUTTHUR1", "SETSHIFTPUBLIC_OUTTHUR1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTHUR2", "SETSHIFTPUBLIC_OUTTHUR2", "SETSHIFTPUBLIC_OUTTHUR2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTUE1", "SETSHIFTPUBLIC_OUTTUE1", "SETSHIFTPUBLIC_OUTTUE1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTTUE2", "SETSHIFTPUBLIC_OUTTUE2", "SETSHIFTPUBLIC_OUTTUE2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTWEN1", "SETSHIFTPUBLIC_OUTWEN1", "SETSHIFTPUBLIC_OUTWEN1", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("SETSHIFTPUBLIC_OUTWEN2", "SETSHIFTPUBLIC_OUTWEN2", "SETSHIFTPUBLIC_OUTWEN2", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_AMOUNTALL", "STATE_AMOUNTALL", "STATE_AMOUNTALL", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_DATESET", "STATE_DATESET", "STATE_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_MONTH", "STATE_MONTH", "STATE_MONTH", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("STATE_PAYMENT", "STATE_PAYMENT", "STATE_PAYMENT", typeof(System.Nullable<double>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TELL_DATESET", "TELL_DATESET", "TELL_DATESET", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TELL_TELL", "TELL_TELL", "TELL_TELL", typeof(object)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_DATE", "TIMEENTRYANDEXIT_DATE", "TIMEENTRYANDEXIT_DATE", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_DATESET", "TIMEENTRYANDEXIT_DATESET", "TIMEENTRYANDEXIT_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_ENTRYTIME", "TIMEENTRYANDEXIT_ENTRYTIME", "TIMEENTRYANDEXIT_ENTRYTIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("TIMEENTRYANDEXIT_EXTIME", "TIMEENTRYANDEXIT_EXTIME", "TIMEENTRYANDEXIT_EXTIME", typeof(System.Nullable<System.TimeSpan>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_DateM", "Tools_BackUp_DateM", "Tools_BackUp_DateM", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_DateS", "Tools_BackUp_DateS", "Tools_BackUp_DateS", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_Day", "Tools_BackUp_Day", "Tools_BackUp_Day", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_PerDay", "Tools_BackUp_PerDay", "Tools_BackUp_PerDay", typeof(System.Nullable<int>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_TimeBackUp", "Tools_BackUp_TimeBackUp", "Tools_BackUp_TimeBackUp", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_BackUp_TimeSet", "Tools_BackUp_TimeSet", "Tools_BackUp_TimeSet", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorAbsent", "Tools_ColorAbsent", "Tools_ColorAbsent", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorLeave", "Tools_ColorLeave", "Tools_ColorLeave", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorMission", "Tools_ColorMission", "Tools_ColorMission", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_ColorPersent", "Tools_ColorPersent", "Tools_ColorPersent", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_DATESET", "Tools_DATESET", "Tools_DATESET", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Dictionary", "Tools_Dictionary", "Tools_Dictionary", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Picture", "Tools_Picture", "Tools_Picture", typeof(string)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Recovery_TimeRec", "Tools_Recovery_TimeRec", "Tools_Recovery_TimeRec", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("Tools_Recovery_TimeSet", "Tools_Recovery_TimeSet", "Tools_Recovery_TimeSet", typeof(System.Nullable<System.DateTime>)),
                        new Stimulsoft.Report.Dictionary.StiDataColumn("USID", "USID", "USID", typeof(string))});
            // Adds the column definition to the dictionary's business objects, which makes the
            // columns above available to report expressions. Like the columns, this is an add
            // without a prior clear.
            this.Dictionary.BusinessObjects.Add(this.PersonalTableNew);
        }
    }
}
