/*
 * Lets the user pick a visitor and, optionally, a parent product, then lists the matching products
 * in a DevExpress grid, each with its visitor percent, and stores the percents the user edits.
 * Search fills the grid and remembers which visitor it searched for. Editing a cell flags the
 * selected row, and Save writes one new record per flagged row under that remembered visitor.
 * Printing goes either through the print files listed in a split button or straight from the grid
 * view, and both paths check the user's access and write a log entry. The grid's column layout is
 * loaded at construction and saved when the expander collapses, under the same settings id.
 */
using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using AccountingDataContext;
using Microsoft.Win32;
using System.Windows.Documents;
using System.Windows.Markup;
using SharedDLL;
using AsanControls;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using MessageBox = System.Windows.MessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucVisitorPercentPerProduct.xaml
    /// </summary>
    public partial class ucVisitorPercentPerProduct : UserControl
    {
        /// <summary>
        /// Used only for the access-denied message and caption in the two print paths.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Print-file group passed to GetPrintFile when the split button loads.
        /// </summary>
        int atf = 157;
        /// <summary>
        /// Visitor id of the last search that got through its query; it stays 0 until one has.
        /// </summary>
        int searchedVisitorId = 0;

        public ucVisitorPercentPerProduct()
        {
            InitializeComponent();
            // The combo is filled before any search can run, and the column layout is restored
            // under the same settings id that Expander_Collapsed_1 saves under.
            LoadCmbVisitors();
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdProduct.Columns.ToList(), 181);
        }

        private void LoadCmbVisitors()
        {
            try
            {
                int pos = 0;
                List<Visitor> listVisitor = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetVisitor();
                List<ComboBoxItem> ls = new List<ComboBoxItem>();
                foreach (var item in listVisitor)
                {
                    // Each item shows the name and family joined by a space and carries the
                    // visitor id in Tag, which Search parses back; inserting at pos is the same as
                    // appending.
                    ls.Insert(pos, new ComboBoxItem() { Content = item.Visitor_Name + " " + item.Visitor_Family, Tag = item.Visitor_Id });
                    pos++;
                }

                // Clearing first drops any earlier item list before the sorted one is bound;
                // sorting by Tag orders the visitors by id, since Tag holds the boxed int.
                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = ls.OrderBy(a => a.Tag);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Search()
        {
            try
            {
                int VisitorId = 0;
                // No selection, or a Tag that does not parse, leaves VisitorId at 0, which is
                // treated as nothing chosen, so the warning shows and no query runs.
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out VisitorId);
                if (VisitorId == 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show("ویزیتور موردنظر را انتخاب کنید.", "",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // With no parent product picked, a null code is passed along with the visitor.
                List<csProduct> list = new Report.SQLReport.Classess.ClassFillMyForm().getAllProductWithParentProduct(ucProduct.SelectedProduct?.Product_Code, VisitorId);

                // Source and selection are cleared before the new list is bound, and
                // searchedVisitorId changes only after the query has returned, so a failing query
                // keeps the previous visitor.
                grdProduct.ItemsSource = null;
                grdProduct.SelectedItem = null;
                searchedVisitorId = VisitorId;
                grdProduct.ItemsSource = list;
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #region button

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        #endregion

        #region ComboBox

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is kept if it is selected; any other outcome, including the empty
                // selection left by DropDownOpened, is forced to index 1.
                if (cmbParentProduct.SelectedIndex == 0)
                {
                    cmbParentProduct.SelectedIndex = 0;
                }
                else
                {
                    cmbParentProduct.SelectedIndex = 1;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // As soon as the list opens, the selection is cleared and focus goes to
                // ucProduct's search box.
                cmbParentProduct.SelectedItem = null;
                ucProduct.txtSearchAll.Focus();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #endregion

        #region grid

        private void grdProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next cell; the key is not marked handled, so the grid still
            // receives it.
            if (e.Key == Key.Return)
            {
                viewdev.MoveNextCell();
            }
        }

        #endregion

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void Save()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Uses the visitor the grid rows were last searched for, not the current
                    // combo selection.
                    int VisitorId = searchedVisitorId;
                    // The source is the List<csProduct> bound by Search, and only rows flagged by
                    // viewdev_CellValueChanged are kept.
                    List<csProduct> list = (grdProduct.ItemsSource as List<csProduct>).Where(a => a.modify == true).ToList();
                    foreach (var item in list)
                    {
                        // Each flagged row becomes a newly inserted record stamped with the
                        // current user id and time; a null percent is stored as 0.
                        VisitorProductPercent obj = new VisitorProductPercent();
                        obj.VisitorProductPercent_ProductID = item.Product_ID;
                        obj.VisitorProductPercent_VisitorID = VisitorId;
                        obj.VisitorProductPercent_Percent = item.Product_VisitorPercent ?? 0;
                        obj.VisitorProductPercent_USID = SharedClassStatic.USID;
                        obj.VisitorProductPercent_DateSet = DateTime.Now;
                        db.VisitorProductPercents.InsertOnSubmit(obj);
                    }

                    // All inserts go through one SubmitChanges, and the success message follows
                    // it; if an exception is thrown, the catch reports it and the message never
                    // appears.
                    db.SubmitChanges();
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ذخیره با موفقیت انجام شد.", "",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #region MyRegion

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is cleared first so that a repeated Loaded event does not add the
                // print buttons twice, and then every child is wired to the shared click handler.
                stpPrint.Children.Clear();
                var lstprint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (var item in lstprint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(splbtnPrint_Click_1);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A print file's button prints with itself; the split button with the first one.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button buttons = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Printing(buttons, null);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void Printing(Button btn, object p)
        {
            try
            {
                // A null source, meaning no search has run yet, falls to the else branch and shows
                // a warning instead of printing.
                if (grdProduct.ItemsSource is List<csProduct>)
                {
                    // The Tag of the clicked print-file button selects which print file is used.
                    string tag = btn.Tag.ToString();

                    string gridName = "";
                    if (this.ToolTip != null)
                        gridName = this.ToolTip?.ToString();

                    // Report header values are the visitor text shown in the combo and the chosen
                    // parent product's name; either one is null when nothing is selected.
                    Report.fld_Report.csSearchHeader search = new Report.fld_Report.csSearchHeader();
                    search.VisitorName = (cmbVisitor.SelectedItem as ComboBoxItem)?.Content.ToString();
                    search.ProductParenet = ucProduct.SelectedProduct?.Product_Name;

                    // A denied user gets a message, and nothing is printed or logged.
                    if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser((int)EnumPrintsId.VisitorPercentPerProduct))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                          Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                          MessageBoxImage.Asterisk);
                        return;
                    }

                    // Rows are read from the grid through GridManager and handed to the report
                    // together with the tag, the user id, the control's tooltip and the header;
                    // the log entry is written after that call returns.
                    var sortData = SharedDLL.fld_ControlClass.classes.GridManager<csProduct>.GetFilteredSortData(grdProduct);
                    new Report.fld_Report.csPrintPrepare().SetVisitorPercetPerProduct(tag, SharedDLL.SharedClassStatic.USID, this.ToolTip?.ToString(), sortData, search);
                    new csSaveLog().SaveLog(SharedDLL.EnumClasses.EnumLogProccess.VisitorPercentPerProduct);
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("جدول داده نمی تواند خالی باشد.", "",
                                        MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same access check as in Printing, but this path prints the grid view itself
                // instead of a report file.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser((int)EnumPrintsId.VisitorPercentPerProduct))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                      Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                      MessageBoxImage.Asterisk);
                    return;
                }

                new csGeneralSettingControlOperation().PrintDev(grdProduct, viewdev, (int)EnumPrintsId.VisitorPercentPerProduct);
                new csSaveLog().SaveLog(SharedDLL.EnumClasses.EnumLogProccess.VisitorPercentPerProduct);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Marks the grid's selected row as modified, which is the flag Save filters on.
        /// </summary>
        private void viewdev_CellValueChanged(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            (grdProduct.SelectedItem as csProduct).modify = true;
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under the same id the constructor loads it from.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdProduct.Columns.ToList(), 181);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
