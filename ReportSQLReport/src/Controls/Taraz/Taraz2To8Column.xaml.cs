/*
 * A WPF user control that loads balance rows (ClassTaraz) up to an end date and an optional last
 * document number, binds them to a grid, and shows debit and credit totals. Constructor arguments
 * choose the data path: the trail path uses a start date, and otherwise trazMode chooses between
 * the FIFO and average loaders. When the debit and credit remainders differ, Search appends one
 * balancing row. The level combo and the start date picker rerun Search with the stored level.
 * Print buttons are built from a report file lookup, and each one, like the table print and Excel
 * export, works on the list the grid currently shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_TarazClass;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class Taraz2To8Column : UserControl
    {
        /// <summary>
        /// Rows from the last Search, including any appended balancing row; the same list becomes
        /// the grid's ItemsSource, so printing reads exactly what is displayed.
        /// </summary>
        private List<ClassTaraz> ReadyTaraz;
        private DateTime? ToDate;
        /// <summary>
        /// Stored level that the event handlers pass to Search; the level combo overwrites it, and
        /// it also picks the operation id for logging, printing and export.
        /// </summary>
        int taraz_level = 1;
        /// <summary>
        /// Used only when isTraile is false: 1 selects the FIFO loader, and any other value selects
        /// the average loader.
        /// </summary>
        int trazMode = 2;
        /// <summary>
        /// True selects the trail loader, which is the only one given StartDate; the parameterized
        /// constructor also uses it to reveal the level combo and the start picker.
        /// </summary>
        bool isTraile = false;
        /// <summary>
        /// Key passed to GetPrintFile to fetch the print buttons offered for this report.
        /// </summary>
        int atf = 78;//چاپ تراز 2 تا 8 ستونی
        /// <summary>
        /// Runs in trail mode and searches at the field's default level of 1.
        /// </summary>
        public Taraz2To8Column()
        {
            InitializeComponent();
            isTraile = true;

            Search(Tarazlevel);
        }

        public int Tarazlevel
        {
            get { return taraz_level; }
            set { taraz_level = value; }
        }

        /// <summary>
        /// A null level becomes 0 in the field but reaches Search as null; a later combo choice or
        /// the operation id check (0 gives 832) then uses the field.
        /// </summary>
        public Taraz2To8Column(int? _taraz_level, int _trazMode = 1, bool _isTraile = false)
        {
            isTraile = _isTraile;

            trazMode = _trazMode;
            taraz_level = _taraz_level ?? 0;
            InitializeComponent();
            LoadCombos();
            if (_isTraile)
            {
                cmbLevel.Visibility = Visibility.Visible;
                dtpStart.Visibility = Visibility.Visible;
            }

            Search(_taraz_level);
        }

        /// <summary>
        /// Each document type becomes an item with its id in Tag and its title in Content; a
        /// catch-all item with a null Tag is then inserted at index 0, so it lists first.
        /// </summary>
        private void LoadCombos()
        {
            using (var DB = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
            {
                var DocumentType = DB.DocumentTypes.Select(p => new ComboBoxItem()
                {

                    Tag = p.DocumentType_ID,
                    Content = p.DocumentType_Title,
                }).ToList();
                DocumentType.Insert(0, new ComboBoxItem() { Tag = null, Content = "همه پروژه ها" });
                cmbDocumentType.ItemsSource = DocumentType;
            }

        }

        #region mthods

        public void Search(int? _taraz_level)
        {
            try
            {
                DateTime? StartDate = null;
                DateTime? EndDate = null;

                // The start date is truncated to 00:00:00 and the end date extended to 23:59:59,
                // so both days are fully included; for example, an end date picked on day 10 keeps
                // all documents timestamped that day.
                if (dtpStart.SelectedDateTime != null)
                    StartDate = new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month,
                        dtpStart.SelectedDateTime.Value.Day, 0, 0, 0);
                if (this.dtpEnd.SelectedDateTime != null)

                    EndDate = new DateTime(dtpEnd.SelectedDateTime.Value.Year,
                        dtpEnd.SelectedDateTime.Value.Month,
                        dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59);
                // Stays null, so an empty last-document box means no limit; a non-empty box is
                // parsed with decimal.Parse, and a failure is caught below.
                decimal? docuemtnNum = null;

                #region comp Taraz
                if (isTraile == false)
                {
                    if (trazMode == 1)
                        ReadyTaraz = new csFillTaraz().GetTarazFIFO(SharedClassStatic.USID, _taraz_level, EndDate,
                            (txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : docuemtnNum));
                    else
                    {
                        ReadyTaraz = new csFillTaraz().GetTarazAVG(SharedClassStatic.USID, _taraz_level, EndDate, (txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : docuemtnNum));
                    }
                }
                else
                {
                    ReadyTaraz =
                        new csFillTaraz().GetTrailTarazAVG(SharedClassStatic.USID, _taraz_level, StartDate, EndDate,
                            null, (txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : docuemtnNum));
                }
                #endregion

                // Null remainders count as zero in both sums.
                var sumBed = ReadyTaraz.Sum(w => w.BedehkarRemain ?? Decimal.Zero);
                var sumBes = ReadyTaraz.Sum(w => w.BestankarRmain ?? Decimal.Zero);

                var diff = sumBed - sumBes;
                // Example: debit 1,000 and credit 700 give diff 300, so 300 is added on the credit
                // side and both totals become 1,000; a diff of -200 adds 200 on the debit side,
                // shown in parentheses. With "#,##", a zero side formats as empty text.
                if (diff != 0)
                {
                    ClassTaraz diffTaraz = new ClassTaraz()
                    {
                        KolTitle = diff > 0 ? "سود ویژه" : "زیان",
                        BestankarRmain = diff > 0 ? diff : 0,
                        BestankarRmainString = (diff > 0 ? diff : 0).ToString("#,##"),
                        BedehkarRemain = diff < 0 ? diff * -1 : 0,
                        BedehkarRemainString = "(" + (diff < 0 ? diff * -1 : 0).ToString("#,##") + ")",
                    };
                    this.ReadyTaraz.Add(diffTaraz);
                }

                // Clearing the source first makes the grid rebind even when the same list
                // reference is assigned.
                grdBalance.ItemsSource = null;
                grdBalance.ItemsSource = ReadyTaraz;

                // Remainder totals are taken after the balancing row is added, so they match
                // whenever it was added; the cycle totals ignore that row because it has no cycle
                // values.
                txbBed.Text = ReadyTaraz.Sum(w => w.BedehkarRemain ?? Decimal.Zero).ToString("#,##");
                txbBes.Text = ReadyTaraz.Sum(w => w.BestankarRmain ?? Decimal.Zero).ToString("#,##");
                txbGBed.Text = ReadyTaraz.Sum(w => w.BedehkarCycle ?? Decimal.Zero).ToString("#,##");
                txbGBes.Text = ReadyTaraz.Sum(w => w.Bestankarcycle ?? Decimal.Zero).ToString("#,##");




            }
            catch (Exception exception1)
            {
                // Parse or load errors end here, and the grid keeps its previous rows.
                ClassExceptions.exeption(exception1, "");
            }
        }
        #endregion
        #region Events

        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(taraz_level);
            }
            catch (Exception exception1)
            {
                ClassExceptions.exeption(exception1, "");
            }
        }
        /// <summary>
        /// The panel is cleared before it is refilled, so repeated Loaded events do not stack
        /// duplicate buttons; every button is wired to the same print handler.
        /// </summary>
        private void Splbtnprint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var res = new csReportFilePrint().GetPrintFile(atf);
                foreach (var item in res)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var control in stpPrint.Children)
                {
                    (control as Button).Click += PrintTarazFourColumn;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first button in the list, if
        /// there is one.
        /// </summary>
        private void Splbtnprint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnprint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var btn = (splbtnprint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintTarazFourColumn(btn, null);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void PrintTarazFourColumn(object sender, RoutedEventArgs e)
        {
            try
            {

                // The button's Tag carries the print file identifier from GetPrintFile.
                var lst = ((sender as Button).Tag.ToString());
                var searchHeader = new csSearchHeader();
                searchHeader.EndDate = dtpEnd.SelectedDateTime;
                searchHeader.StartDate = dtpStart.SelectedDateTime;

                new csPrintPrepare().PrintTarazFourColumn(lst, ToolTip?.ToString(), SharedClassStatic.USID,
                    grdBalance.ItemsSource as List<ClassTaraz>,
                    searchHeader);
                // 823 only for level 1 outside trail mode, otherwise 832.
                int opID = taraz_level == 1 && !isTraile ? 823 : 832;
                new csSaveLog().SaveLog(opID);


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }


        }



        /// <summary>
        /// Each typed chunk must parse as a decimal or it is rejected: "5" passes, while "a", "-"
        /// or "." on its own set Handled.
        /// </summary>
        private void txtlastDocNumber_PreviewTextInput
            (object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                decimal number = decimal.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Indexes 0 to 5 map to levels 1, 3, 5, 10, 14 and 18; any other index, such as -1 when
        /// nothing is selected, keeps the previous level before searching again.
        /// </summary>
        private void cmbLevel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbLevel.SelectedIndex == 0)
                {
                    taraz_level = 1;
                }
                else if (cmbLevel.SelectedIndex == 1)
                {
                    taraz_level = 3;
                }
                else if (cmbLevel.SelectedIndex == 2)
                {
                    taraz_level = 5;
                }
                else if (cmbLevel.SelectedIndex == 3)
                {
                    taraz_level = 10;
                }
                else if (cmbLevel.SelectedIndex == 4)
                {
                    taraz_level = 14;
                }
                else if (cmbLevel.SelectedIndex == 5)
                {
                    taraz_level = 18;
                }
                Search(taraz_level);
            }
            catch (Exception exception1)
            {
                ClassExceptions.exeption(exception1, "");
            }
        }

        /// <summary>
        /// Prints the grid through the viewdev element, using the same operation id rule as the
        /// print handler.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int opID = taraz_level == 1 && !isTraile ? 823 : 832;
                new csGeneralSettingControlOperation().PrintDev(grdBalance, viewdev, opID);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Exports the grid to Excel under a fixed title, using the same operation id rule.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int opID = taraz_level == 1 && !isTraile ? 823 : 832;
                new csGeneralSettingControlOperation().ExcelExport(grdBalance, "تراز ", opID);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
