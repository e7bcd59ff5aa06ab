/*
 * Builds a profit and loss statement on screen. SearchTraz reads the date range and the document
 * type filter, constructs csProfitLossTaraz, and lays out its income and cost lines as TextBlocks
 * in grdmain, then fills the fixed summary blocks from its taraz values. Every generated block
 * carries the Tag "calculated", so the next search can strip the previous results before adding
 * new ones. Cost lines after the first eleven go into a separate grid, which opens in a modal
 * window when its summary row is clicked. The print handler and the detail pop-ups read the
 * profitLoss field produced by a search, so a search must run first, and the constructor runs one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using Report.fld_Report;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for ucTarazProfitLoss.xaml
    /// </summary>
    public partial class ucTarazProfitLoss : UserControl
    {



        #region Fields

        /// <summary>
        /// Result of the latest search. The print handler and the detail pop-ups read its taraz
        /// values, lists and controls, so SearchTraz must set it before they run.
        /// </summary>
        csProfitLossTaraz profitLoss;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds the cost lines after the first eleven. Each search creates a new one, and
        /// TxbOtherCost_MouseLeftButtonUp moves it into a new window.
        /// </summary>
        Grid grdOtherCost;
        #endregion

        #region Ctor
        int typeOfFrm = 2;
        /// <summary>
        /// Key passed to csReportFilePrint.GetPrintFile when the print menu loads.
        /// </summary>
        int atf = 104;

        public ucTarazProfitLoss(int _typeOfFrm)
        {
            typeOfFrm = _typeOfFrm;
            InitializeComponent();
            // SearchTraz runs before LoadCombo, so the first search finds no selected document
            // type and uses null, which has the same effect as choosing the first combo entry.
            SearchTraz();
            LoadCombo();
        }

        #endregion
        void LoadCombo()
        {
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {


                // ToList materializes the items before the using block disposes the context.
                var q = dbCon.DocumentTypes.Select(p => new ComboBoxItem()
                {
                    Tag = p.DocumentType_ID,
                    Content = p.DocumentType_Title
                }).ToList();

                // This first entry has a null Tag, which SearchTraz turns into a null document
                // type filter.
                q.Insert(0, new ComboBoxItem() { Tag = null, Content = "همه پروژه ها" });

                cmbDocumentType.ItemsSource = q;

            }
        }
        void SearchTraz()
        {

            try
            {
                // ToList takes a snapshot first, because removing children while the lazy tree
                // walk is still running would change the tree being walked.
                var lstTextbBlock = FindVisualChildren<TextBlock>(grdmain).ToList();
                foreach (var item in lstTextbBlock)
                {
                    if (item.Tag != null && item.Tag.ToString() == "calculated")
                        grdmain.Children.Remove(item);
                }
                DateTime? StartDate = null;
                DateTime? EndDate = null;
                // The start is moved to 00:00:00 and the end to 23:59:59 of the picked day, so
                // both boundary days are covered in full; an end picked at 14:30 becomes 23:59:59
                // of that day.
                if (dtpStartDate.SelectedDateTime.HasValue) StartDate = new DateTime(dtpStartDate.SelectedDateTime.Value.Year, dtpStartDate.SelectedDateTime.Value.Month, dtpStartDate.SelectedDateTime.Value.Day, 0, 0, 0);
                if (dtpEndDate.SelectedDateTime.HasValue) EndDate = new DateTime(dtpEndDate.SelectedDateTime.Value.Year, dtpEndDate.SelectedDateTime.Value.Month, dtpEndDate.SelectedDateTime.Value.Day, 23, 59, 59);

                int? DocumentTypeID = null;
                if ((cmbDocumentType.SelectedItem as ComboBoxItem)?.Tag != null) DocumentTypeID = int.Parse((cmbDocumentType.SelectedItem as ComboBoxItem).Tag.ToString());

                profitLoss = new csProfitLossTaraz(StartDate, EndDate,DocumentTypeID);


                // Income lines start at row 11, one grid row each, with the title in column 0 and
                // the amount in column 4.
                int row = 11;
                foreach (SharedDLL.fld_ControlClass.csCoding item in profitLoss.list_daramd_grouped)
                {
                    TextBlock txtNameDiscription1 = new TextBlock();
                    txtNameDiscription1.Text = item.Title;
                    txtNameDiscription1.Margin = new Thickness(10);
                    txtNameDiscription1.TextAlignment = TextAlignment.Left;
                    txtNameDiscription1.Tag = "calculated";
                    // Negative amounts show in parentheses and keep their sign: -1500 gives "(
                    // -1,500 )" and 1500 gives "1,500". The "#,##" format prints nothing for zero,
                    // so a zero or null amount leaves the cell blank.
                    TextBlock txtNameValue1 = new TextBlock()
                    {
                        Text = (item.Remained < 0) ? ("( " + item.Remained?.ToString("#,##") + " )") : Math.Abs(item.Remained ?? 0).ToString("#,##"),
                        Margin = new Thickness(10),
                        TextAlignment = TextAlignment.Center
                    };

                    Grid.SetRow(txtNameDiscription1, row);
                    Grid.SetColumn(txtNameDiscription1, 0);
                    grdmain.Children.Add(txtNameDiscription1);
                    Grid.SetRow(txtNameValue1, row);
                    Grid.SetColumn(txtNameValue1, 4);
                    txtNameValue1.Tag = "calculated";
                    grdmain.Children.Add(txtNameValue1);
                    row++;
                }




                //----------------------Tars---------------


                txtsale.Text = profitLoss.taraz.NetSale_string;
                txtproductvalue.Text = profitLoss.taraz.BahayeTamamShode_string;
                txtbenefit.Text = profitLoss.taraz.benefit_string;
                txtbenefitAfterTax.Text = profitLoss.taraz.BenefitAfterTax_string;
                txtKhadamatsale.Text = profitLoss.taraz.KhadamatSale_string;
                txtnetProfit.Text = profitLoss.taraz.netProfit_string;


                //--------------------------سایر هزینه ها

                int rowCost = 24;
                // The first eleven costs (counter 0 to 10) go into grdmain rows 24 to 34. Later
                // costs go into grdOtherCost starting at row 0 and are summed into otherCost.
                int counter = 0;


                grdOtherCost = new Grid();
                grdOtherCost.ColumnDefinitions.Add(new ColumnDefinition());
                grdOtherCost.ColumnDefinitions.Add(new ColumnDefinition());
                decimal otherCost = 0;
                foreach (SharedDLL.fld_ControlClass.csCoding item in profitLoss.lstCost)
                {
                    // With 14 costs, indices 11, 12 and 13 land in grdOtherCost rows 0, 1 and 2.
                    if (counter > 10)
                    {
                        AddCost_to_Grid(grdOtherCost, counter - 11, item);
                        // A null Remained counts as zero in the total, as it does in
                        // AddCost_to_Grid.
                        otherCost += (item.Remained == null) ? 0 : (decimal)item.Remained;

                    }
                    else
                    {
                        AddCost_to_Grid(grdmain, rowCost, item);
                    }


                    rowCost++;
                    counter++;
                }
                if (counter > 10)
                {
                    // Adds counter - 10 rows of 43 pixels each; with 14 costs that is 4 rows for
                    // the 3 moved lines.
                    for (int i = 0; i < (counter - 10); i++)
                        grdOtherCost.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(43) });
                    // The summary row goes in grdmain row 35, just below the last inline cost row,
                    // and carries the sum of the moved amounts. Its title is styled as a link that
                    // opens grdOtherCost.
                    var txt = AddCost_to_Grid(grdmain, 35, new SharedDLL.fld_ControlClass.csCoding() { Title = "سایر هزینه ها ", Remained = otherCost });
                    txt.Foreground = Brushes.Blue;
                    txt.TextDecorations = TextDecorations.Underline;
                    txt.MouseLeftButtonUp += TxbOtherCost_MouseLeftButtonUp;
                }

            }
            catch (Exception exc)
            {


                // Any failure during the build goes to SharedDLL.ClassExceptions.exeption and is
                // not rethrown, so rows added before the failure stay on screen.
                SharedDLL.ClassExceptions.exeption(exc, "");
            }



        }

        private void TxbOtherCost_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Window win = new Window();
            ScrollViewer scroll = new ScrollViewer();
            // A grid shown on an earlier click is still the content of that window's ScrollViewer.
            // A WPF element can have only one logical parent, so the grid is detached before it is
            // placed in the new viewer.
            var oldScroll = grdOtherCost.Parent as ScrollViewer;
            if (oldScroll != null) oldScroll.Content = null;
            scroll.Content = grdOtherCost;
            grdOtherCost.Margin = new Thickness(5);
            scroll.BorderBrush = Brushes.Blue;
            scroll.BorderThickness = new Thickness(5);
            win.Content = scroll;

            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;
            win.ShowInTaskbar = true;
            win.Width = 400;
            win.Height = 500;
            win.FlowDirection = FlowDirection.RightToLeft;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }

        /// <summary>
        /// Adds a title block and an amount block to grd at the given row, in columns 0 and 4, both
        /// tagged for removal on the next search. Positive amounts appear in parentheses and
        /// negative ones as their absolute value: 2000 gives "( 2,000 )", -2000 gives "2,000", and
        /// zero or null gives an empty cell. Returns the title block so the caller can style it.
        /// </summary>
        TextBlock AddCost_to_Grid(Grid grd, int row, SharedDLL.fld_ControlClass.csCoding item)
        {
            TextBlock cost_title = new TextBlock();
            cost_title.Text = item.Title;
            cost_title.Margin = new Thickness(10);
            cost_title.TextAlignment = TextAlignment.Left;
            cost_title.Tag = "calculated";
            TextBlock cost_value = new TextBlock();
            cost_value.Tag = "calculated";
            cost_value.Text = (item.Remained > 0) ? ("( " + item.Remained.Value.ToString("#,##") + " )") : Math.Abs(item.Remained ?? 0).ToString("#,##");
            cost_value.Margin = new Thickness(10);
            cost_value.TextAlignment = TextAlignment.Center;
            Grid.SetRow(cost_title, row);
            Grid.SetColumn(cost_title, 0);
            grd.Children.Add(cost_title);
            Grid.SetRow(cost_value, row);
            Grid.SetColumn(cost_value, 4);
            grd.Children.Add(cost_value);
            return cost_title;

        }

        #region Print Method
        /// <summary>
        /// A lazy depth-first walk of the visual tree: each child is yielded if it is a T, then all
        /// of its descendants, before the next sibling. A null root yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {


                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    
                    }
                }
            }
        }
        #region Print

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the button part of the split button runs the first menu entry; with no
                // entries it does nothing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintBenefit(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }




        void PrintBenefit(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                // The clicked button's Tag holds the report name. A sender that is not a Button,
                // or has no Tag, throws here and lands in the catch below.
                string RPT_Name = (sender as Button).Tag.ToString();
                csSearchHeader sh = new csSearchHeader();
                sh.EndDate = dtpEndDate.SelectedDateTime;
                sh.StartDate = dtpStartDate.SelectedDateTime;
                // The dates come from the pickers as they stand now, while the figures come from
                // profitLoss as built by the last search.
                new csPrintPrepare().TarazProfitLossPrint(RPT_Name, "تراز سود و زیان", dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, profitLoss.taraz, profitLoss.benefit, profitLoss.lstCost, profitLoss.tax, profitLoss.list_daramd_grouped, sh);

                // Logged only after the print call returns without throwing.
                new csSaveLog().SaveLog(825, 0);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so a repeated Loaded event does not stack duplicate buttons.
                stpPrint.Children.Clear();
                var lstPrint = new csReportFilePrint().GetPrintFile(atf, "");

                foreach (csReportFilePrint item in lstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every menu button sends its Click to PrintBenefit, which reads the report name
                // from that button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += PrintBenefit;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }


        #endregion



        #endregion

        #region Events

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilds the whole statement from the current filters, replacing the blocks from
                // the last search.
                SearchTraz();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }



        private void txbBahaeTamamShode_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {


                Window win = new Window();
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;

                win.Content = profitLoss.ucBahayeTamamShode;
                win.Width = 800;
                win.Height = 700;
                win.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
                // Clearing Content after the modal window closes detaches the shared control, so
                // it can be hosted in a window again on the next click.
                win.Content = null;
            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {


                Window win = new Window();
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                // Shows profitLoss.ucNetSale. Content is cleared after the window closes, for the
                // same single-parent reason as above.
                win.Content = profitLoss.ucNetSale;
                win.Width = 600;
                win.Height = 600;
                win.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
                win.Content = null;
            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        #endregion



    }
}
