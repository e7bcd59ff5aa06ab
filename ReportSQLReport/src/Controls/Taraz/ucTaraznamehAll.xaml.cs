/*
 * Builds a two-sided balance sheet from general-ledger totals and shows it in two grids: asset
 * sections (codes starting with 1 and 2) on one side, and liability and equity sections (3, 4, 5)
 * on the other. Search fetches rows from csFillTaraz for the chosen end date, last document number
 * and document type. It then signs each balance by its section and appends section headers,
 * subtotal rows and blank spacer rows, whose codes are chosen so that sorting places them
 * correctly. Print buttons send the same bound lists and total texts to csPrintPrepare.
 * Double-clicking an account row opens its ledger in a new closeable tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using FarsiLibrary.WPF.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;


namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for ucTaraznamehAll.xaml
    /// </summary>
    public partial class ucTaraznamehAll : UserControl
    {
        #region قالب همگانی نرم افزار
        /// <summary>
        /// Translates the title of each ledger tab opened by a double-click.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rebuilt from scratch on every Search. It holds the fetched accounts plus the synthetic
        /// header, subtotal and spacer rows.
        /// </summary>
        private List<ClassTaraz> ReadyTaraz;
        /// <summary>
        /// Kept from the constructor, with null stored as 0, so that later re-searches pass the
        /// same level to Search.
        /// </summary>
        int taraz_level = 0;
        /// <summary>
        /// Passed unchanged to GetTarazKOL on every search.
        /// </summary>
        int trazMode = 1;
        /// <summary>
        /// Passed to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 75;
        /// <summary>
        /// InitializeComponent must run first, because LoadComboBoxes and Search read and fill the
        /// named XAML controls. The first Search runs with no date picked, so it has no upper date
        /// bound.
        /// </summary>
        public ucTaraznamehAll(int? _taraz_level, int _trazMode = 1)
        {
            trazMode = _trazMode;
            taraz_level = _taraz_level ?? 0;
            InitializeComponent();
            LoadComboBoxes();
            Search(_taraz_level);
        }
        /// <summary>
        /// Handed to every UcAllDocumentTaraz tab opened from the grids.
        /// </summary>
        public object frmPass;

        private void LoadComboBoxes()
        {
            // The query is materialized with ToList inside the using block, so it runs before the
            // context is disposed.
            using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                List<ComboBoxItem> lst = (from p in _Context.DocumentTypes
                                          select new ComboBoxItem()
                                          {
                                              Tag = p.DocumentType_ID,
                                              Content = p.DocumentType_Title
                                          }).ToList();
                // The first item has a null Tag, which Search turns into a null document-type
                // filter, meaning no filtering by type.
                lst.Insert(0, new ComboBoxItem() { Tag = null, Content = "همه پروژه ها" });
                cmbDocumentType.ItemsSource = lst;
            }
        }
        /// <summary>
        /// On any exception, the grids keep the lists from the previous successful search, because
        /// they are only reassigned at the very end.
        /// </summary>
        public void Search(int? _taraz_level)
        {
            try
            {
                List<ClassTaraz> lstTblTaraz = new List<ClassTaraz>();
                List<ClassTaraz> lstTmpTaraz = new List<ClassTaraz>();
                DateTime? dt = null;
                // Uses the last second of the picked day, so documents dated on that day are
                // included. With no date picked, DateTime.MaxValue puts no upper bound on the
                // search.
                if (dtpStart.SelectedDateTime != null)
                    dt = new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 23, 59, 59);
                else
                    dt = DateTime.MaxValue;

                // Reads the selected item's Tag as an int document-type ID, or null for the "all"
                // item or when nothing is selected.
                int? selectedValue = (cmbDocumentType.SelectedItem as ComboBoxItem)?.Tag == null ? (int?)null : int.Parse((cmbDocumentType.SelectedItem as ComboBoxItem).Tag.ToString());
                // An empty last-document box sends null. Non-numeric text makes decimal.Parse
                // throw, and the catch below handles it.
                ReadyTaraz = new csFillTaraz().GetTarazKOL(SharedClassStatic.USID, 3, dt, trazMode, txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : (decimal?)null, selectedValue);

                ReadyTaraz = ReadyTaraz.OrderBy(w => w.Coding).ToList();


                // These five header rows have one-digit codes, 1 to 5, so each section prefix
                // always has at least one row. That keeps the Max calls below from running on an
                // empty sequence.
                ReadyTaraz.Add(new ClassTaraz() { Coding = 1, KolTitle = "دارایی های جاری : " });
                ReadyTaraz.Add(new ClassTaraz() { Coding = 2, KolTitle = "دارایی های غیر جاری : " });
                ReadyTaraz.Add(new ClassTaraz() { Coding = 3, KolTitle = "بدهی های جاری : " });
                ReadyTaraz.Add(new ClassTaraz() { Coding = 4, KolTitle = "بدهی های غیر جاری : " });
                ReadyTaraz.Add(new ClassTaraz() { Coding = 5, KolTitle = "حقوق صاحبان سهام : " });

                foreach (ClassTaraz item in ReadyTaraz)
                {
                    // Header rows start with no values, so they end up with tb = 0.
                    if (item.mab == null)
                        item.mab = 0;
                    // Asset sections (first digit 1 or 2) treat a debit surplus as normal (Green).
                    // For example, debit 500 and credit 200 gives tb = 300, shown as "300". A
                    // credit surplus is Red and shown in parentheses. Formatting 0 with "#,##"
                    // gives an empty string.
                    if (item.Coding.ToString().Substring(0, 1).StartsWith("1") || item.Coding.ToString().Substring(0, 1).StartsWith("2"))
                    {
                        var tb = (item.BedehkarRemain ?? 0) - (item.BestankarRmain ?? 0);
                        if (tb >= 0)
                        {
                            item.title = "Green";
                            item.mab = tb;
                            item.mabString = tb.ToString("#,##");
                        }
                        else
                        {
                            item.title = "Red";
                            item.mab = tb * -1;
                            item.mabString = "(" + (tb * -1).ToString("#,##") + ")";
                        }
                    }
                    else
                    {
                        // Other sections reverse the sign. Debit 500 and credit 200 gives tb =
                        // 300, marked Red and shown as "(300)". A credit surplus is Green. A zero
                        // balance is Red with the text "0".
                        var tb = (item.BedehkarRemain ?? 0) - (item.BestankarRmain ?? 0);
                        if (tb >= 0)
                        {
                            item.title = "Red";
                            item.mab = tb;
                            if (tb > 0)
                                item.mabString = "(" + (tb).ToString("#,##") + ")";
                            else
                                item.mabString = "0";
                        }
                        else
                        {
                            item.title = "Green";
                            item.mab = tb * -1;
                            item.mabString = (tb * -1).ToString("#,##");
                        }
                    }

                }

                // These totals run before any subtotal rows are added, so subtotals are never
                // counted twice. sum nets sections 3 and 4. sumDarai nets sections 1 and 2.
                // sumBedehiKol nets every row whose code starts with neither 1 nor 2.
                decimal sum = (ReadyTaraz.Where(w => ((w.Coding.ToString()).StartsWith("3") || (w.Coding.ToString()).StartsWith("4")) && w.title == "Green").Sum(w => w.mab) ?? 0)
                    - (ReadyTaraz.Where(w => ((w.Coding.ToString()).StartsWith("3") || (w.Coding.ToString()).StartsWith("4")) && w.title == "Red").Sum(w => w.mab) ?? 0);

                decimal sumDarai = (ReadyTaraz.Where(w => ((w.Coding.ToString()).StartsWith("1") || (w.Coding.ToString()).StartsWith("2")) && w.title == "Green").Sum(w => w.mab) ?? 0)
                    - (ReadyTaraz.Where(w => ((w.Coding.ToString()).StartsWith("1") || (w.Coding.ToString()).StartsWith("2")) && w.title == "Red").Sum(w => w.mab) ?? 0);

                decimal sumBedehiKol = (ReadyTaraz.Where(w => !(w.Coding.ToString()).StartsWith("1") && !(w.Coding.ToString()).StartsWith("2") && w.title == "Green").Sum(w => w.mab) ?? 0)
                    - (ReadyTaraz.Where(w => !(w.Coding.ToString()).StartsWith("1") && !(w.Coding.ToString()).StartsWith("2") && w.title == "Red").Sum(w => w.mab) ?? 0);

                txbSumBedehi.Text = sumBedehiKol.ToString("#,##");
                txbSumDaraee.Text = sumDarai.ToString("#,##");
                // Each subtotal and spacer gets the section's largest code plus an offset, so
                // ordering by code puts it after the last account. For example, if the largest
                // 1-code is 1105, the subtotal is 1106 and the spacers are 1107 and 1108.
                long l1 = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("1")).Max(w => w.Coding);
                long l2 = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("2")).Max(w => w.Coding);
                long l3 = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("3")).Max(w => w.Coding);
                long l4 = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("4")).Max(w => w.Coding);
                long l5 = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("5")).Max(w => w.Coding);

                #region جمع دارایی های جاری
                // Each section subtotal is the Green amounts minus the Red amounts. A negative
                // result is stored as a positive mab marked Red.
                decimal sumPmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("1") && w.title == "Green").Sum(w => w.mab) ?? 0;
                decimal sumNmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("1") && w.title == "Red").Sum(w => w.mab) ?? 0;
                decimal sum1 = sumPmab - sumNmab;
                if (sum1 >= 0)
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l1 + 1, mab = sum1, sumMabString = (sum1).ToString("#,##"), KolTitle = "جمع دارایی های جاری   ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l1 + 1, mab = (sum1 * -1), sumMabString = "(" + (sum1 * -1).ToString("#,##") + ")", KolTitle = "جمع دارایی های جاری   ", title = "Red", SumCoding = true });

                // These zero-value rows with empty titles act as blank spacers in the grid.
                ReadyTaraz.Add(new ClassTaraz() { Coding = l1 + 2, mab = 0, mabString = "0", KolTitle = "", title = "Green" });
                ReadyTaraz.Add(new ClassTaraz() { Coding = l1 + 3, mab = 0, mabString = "0", KolTitle = "", title = "Green" });
                #endregion

                #region جمع دارایی های غیر جاری
                // Section 1's subtotal and spacers were just added, but their codes begin with 1,
                // so this prefix-2 filter does not pick them up.
                decimal sum2Mmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("2") && w.title == "Green").Sum(w => w.mab) ?? 0;
                decimal sum2Nmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("2") && w.title == "Red").Sum(w => w.mab) ?? 0;
                decimal sum3 = sum2Mmab - sum2Nmab;
                if (sum3 >= 0)
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l2 + 1, mab = sum3, sumMabString = sum3.ToString("#,##"), KolTitle = "جمع دارایی های غیر جاری  ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l2 + 1, mab = sum3 * -1, sumMabString = (sum3 * -1).ToString("#,##"), KolTitle = "جمع دارایی های غیر جاری  ", title = "Red", SumCoding = true });

                // Marked SumCoding, so double-clicking this spacer opens nothing.
                ReadyTaraz.Add(new ClassTaraz() { Coding = l2 + 2, mab = 0, mabString = "0", KolTitle = "", title = "Green", SumCoding = true });

                #endregion

                #region جمع بدهی های جاری
                decimal sum3Mmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("3") && w.title == "Green").Sum(w => w.mab) ?? 0;
                decimal sum3Nmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("3") && w.title == "Red").Sum(w => w.mab) ?? 0;
                decimal sum4 = sum3Mmab - sum3Nmab;
                if (sum4 >= 0)
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l3 + 1, mab = sum4, sumMabString = sum4.ToString("#,##"), KolTitle = "جمع بدهی های جاری  ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l3 + 1, mab = (sum4 * -1), sumMabString = "(" + (sum4 * -1).ToString("#,##") + ")", KolTitle = "جمع بدهی های جاری  ", title = "Red", SumCoding = true });

                // Spacer placed after the current-liabilities subtotal.
                ReadyTaraz.Add(new ClassTaraz() { Coding = l3 + 2, mab = 0, mabString = "0", KolTitle = "", title = "Green", SumCoding = true });
                #endregion

                #region جمع بدهی های غیر  جاری
                // The section-3 rows added just above do not start with 4, so they are not counted
                // here.
                decimal sum4Mmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("4") && w.title == "Green").Sum(w => w.mab) ?? 0;
                decimal sum4Nmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("4") && w.title == "Red").Sum(w => w.mab) ?? 0;
                decimal sum5 = sum4Mmab - sum4Nmab;
                if (sum5 >= 0)
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 1, mab = sum5, sumMabString = sum5.ToString("#,##"), KolTitle = "جمع بدهی های غیر جاری   ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 1, mab = (sum5 * -1), sumMabString = "(" + (sum5 * -1).ToString("#,##") + ")", KolTitle = "جمع بدهی های غیر جاری   ", title = "Red", SumCoding = true });

                // This spacer at l4+2 separates the non-current-liabilities subtotal from the
                // combined liabilities row at l4+3.
                ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 2, mab = 0, sumMabString = "0", KolTitle = "", title = "Green", SumCoding = true });
                #endregion


                // The combined liabilities row uses sum, taken before any subtotals existed. It
                // sits at l4+3, after the non-current-liabilities block.
                if (sum >= 0)

                    ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 3, mab = sum, sumMabString = sum.ToString("#,##"), KolTitle = "جمع بدهی های   ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 3, mab = (sum * -1), sumMabString = "(" + (sum * -1).ToString("#,##") + ")", KolTitle = "جمع بدهی های   ", title = "Red", SumCoding = true });


                #region جمع حقوق صاحبان سهام
                // The spacer at l4+4 starts with 4, so it stays out of the prefix-5 sums computed
                // next.
                ReadyTaraz.Add(new ClassTaraz() { Coding = l4 + 4, mab = 0, mabString = "0", KolTitle = "", title = "Green", SumCoding = true });
                decimal sum5Mmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("5") && w.title == "Green").Sum(w => w.mab) ?? 0;
                decimal sum5Nmab = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("5") && w.title == "Red").Sum(w => w.mab) ?? 0;
                decimal sum7 = sum5Mmab - sum5Nmab;
                if (sum7 >= 0)
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l5 + 1, mab = sum7, sumMabString = sum7.ToString("#,##"), KolTitle = "جمع حقوق صاحبان سهام ", title = "Green", SumCoding = true });
                else
                    ReadyTaraz.Add(new ClassTaraz() { Coding = l5 + 1, mab = sum7 * -1, sumMabString = "(" + (sum7 * -1).ToString("#,##") + ")", KolTitle = "جمع حقوق صاحبان سهام ", title = "Red", SumCoding = true });

                #endregion

                // Setting the source to null first makes each grid drop its old rows before the
                // new list is bound.
                grdBalanceBes.ItemsSource = null;
                // Ordering by first digit before code keeps the sections grouped. Plain numeric
                // order would give 1, 2, 201, 1101. This order gives 1, 1101, 2, 201.
                grdBalanceBes.ItemsSource = ReadyTaraz.Where(w => w.Coding.ToString().StartsWith("1") || w.Coding.ToString().StartsWith("2")).OrderBy(w => w.Coding.ToString().Substring(0, 1)).ThenBy(w => w.Coding).ToList();
                grdBalanceBed.ItemsSource = null;
                grdBalanceBed.ItemsSource = ReadyTaraz.Where(w => !w.Coding.ToString().StartsWith("1") && !w.Coding.ToString().StartsWith("2")).OrderBy(w => w.Coding.ToString().Substring(0, 1)).ThenBy(w => w.Coding).ToList();
            }
            catch (Exception ex)
            {
                // Parse failures, data errors and other exceptions from the search all end here.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Closing the date picker re-runs the search with the newly chosen date.
        /// </summary>
        private void dtpStart_DropDownClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(taraz_level);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdBalanceBes_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The panel is cleared first, so running Loaded again does not add duplicate buttons. Each
        /// child is cast to Button and wired to PrintTaraz.
        /// </summary>
        private void Splbtnprint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> x = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (csReportFilePrint item in x)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    ((Button)item).Click += new RoutedEventHandler(PrintTaraz);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void PrintTaraz(object sender, RoutedEventArgs e)
        {
            try
            {

                long FirstNumber = 0;
                // The clicked button's Tag carries the report ID to print.
                string Report_ID = ((Button)sender).Tag.ToString();
                csSearchHeader SearchHeader = new csSearchHeader();
                SearchHeader.EndDate = dtpStart.SelectedDateTime;
                // If the text does not parse, TryParse leaves FirstNumber at 0, so the header gets
                // 0 instead of an exception.
                long.TryParse(txtlastDocNumber.Text, out FirstNumber);
                SearchHeader.EndFactorNumber = FirstNumber;
                // Prints exactly what the grids and total text blocks show from the last Search,
                // not fresh data.
                new csPrintPrepare().PrintTarazKol(Report_ID, "تراز کل", SharedDLL.SharedClassStatic.USID, dtpStart.SelectedDateTime, grdBalanceBes.ItemsSource as List<ClassTaraz>, grdBalanceBed.ItemsSource as List<ClassTaraz>,
                    txbSumDaraee.Text, txbSumBedehi.Text, SearchHeader);
                new csSaveLog().SaveLog(824, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Splbtnprint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A direct click on the split button prints with the first button in its
                // drop-down. Nothing happens when the drop-down is empty.
                if ((splbtnprint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnprint.DropDownContent as StackPanel).Children[0] as Button;
                    // The button is passed as sender, so PrintTaraz can read its Tag. The null
                    // event args are never read there.
                    PrintTaraz(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtlastDocNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk must parse as a decimal on its own. For example, "5" is
                // accepted, while "a" throws and is blocked by setting Handled.
                decimal x = decimal.Parse(e.Text);
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void txtlastDocNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Enter in the document-number box runs the search.
                if (e.Key == Key.Return)
                {
                    Search(taraz_level);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void grdBalanceBes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no row selected, SelectedItem is null, and the resulting exception goes to
                // the catch below.
                long NewTab = (grdBalanceBes.SelectedItem as ClassTaraz).Coding;
                bool? IsSum = (grdBalanceBes.SelectedItem as ClassTaraz).SumCoding;
                decimal? LastDoc = null;
                DateTime? newdate = null;
                // The picked date is cut to midnight, the start of that day, before it is passed
                // to the ledger tab.
                if (dtpStart.SelectedDateTime != null)
                    newdate = new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 0, 0, 0);

                // A code of 20 or less covers the five header rows (codes 1 to 5). Rows flagged
                // SumCoding are also skipped, so only other rows open a ledger.
                if (NewTab > 20 && (!IsSum.HasValue || IsSum == false))
                {
                    UcAllDocumentTaraz NewControl = new UcAllDocumentTaraz(NewTab, newdate, txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : LastDoc, tbcMain, frmPass);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = NewControl;
                    TI.Tag = NewTab;
                    // The "#.##" format prints the integer code digits with no decimal part.
                    TI.Title = Lang.ChangLanguage("General.TAraz", "دفتر کل کدینگ") + " " + NewTab.ToString("#.##");
                    tbcMain.Items.Add(TI);

                    // Focus is queued on the dispatcher, so it runs after the new tab has been
                    // added and laid out.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        TI.Focus();
                    }));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdBalanceBed_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                try
                {
                    // Works like the asset grid's handler, except that the picked date is passed
                    // on without its time being reset.
                    long NewTab = (grdBalanceBed.SelectedItem as ClassTaraz).Coding;
                    bool? IsSum = (grdBalanceBed.SelectedItem as ClassTaraz).SumCoding;
                    decimal? LastDoc = null;

                    // Same guard as the asset grid: header rows and SumCoding rows do not open a
                    // tab.
                    if (NewTab > 20 && (!IsSum.HasValue || IsSum == false))
                    {

                        UcAllDocumentTaraz NewControl = new UcAllDocumentTaraz(NewTab, dtpStart.SelectedDateTime, txtlastDocNumber.Text != "" ? decimal.Parse(txtlastDocNumber.Text) : LastDoc, tbcMain, frmPass);
                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = NewControl;
                        TI.Tag = NewTab;
                        TI.Title = Lang.ChangLanguage("General.TAraz", "دفتر کل کدینگ") + " " + NewTab.ToString("#.##");
                        tbcMain.Items.Add(TI);

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TI.Focus();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-runs the search with the current filters and the stored level.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(taraz_level);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
