/*
 * Searches product serial records one page at a time and lets the user open the documents behind a
 * selected row. The filter boxes and the product picker feed Search, which asks the data layer for
 * one page of csSerialInfoNew rows, binds them to Lsv1 and returns the total match count to the
 * pager ucPaging. The pager signals page changes through a routed command, and this control binds
 * that command back to Search. The search button, Enter and F2 restart the search at the first
 * page. Row actions look up a method by name on the object in frmPass through reflection, invoke
 * it and place the returned content in a new closeable tab of tbcMain, while the print and export
 * actions work on the rows currently shown in Lsv1.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;

namespace Report.SQLReport.Controls.fld_Serial {
    public partial class ucSearchSerialsNew : System.Windows.Controls.UserControl {
        
        #region Fields
        
        /// <summary>
        /// Supplies the tab titles through ChangLanguage, which takes a resource key and a fallback
        /// text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Routed command given to the pager; it is created once in the constructor, so the pager
        /// and the command binding share the same instance.
        /// </summary>
        private readonly System.Windows.Input.RoutedUICommand changedIndex;
        /// <summary>
        /// Object whose public methods the row actions look up by name and call; while it is null,
        /// or lacks the named method, those actions do nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Passed to GetPrintFile to choose which print templates fill the print drop-down.
        /// </summary>
        private int atf = 51;
        #endregion
        
        public ucSearchSerialsNew() {
            // The named controls used below exist only after InitializeComponent, and changedIndex
            // must be set before PagingInitial gives it to the pager, so this order matters.
            this.InitializeComponent();
            this.changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchSerialsNew));
            this.PagingInitial();
        }
        
        /// <summary>
        /// Runs when the pager raises changedIndex; Search reads ucPaging.PageIndex and PageSize
        /// itself, so this handler only stores the returned total back on the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {

            var x = ucPaging.PageIndex;
            var y = ucPaging.PageSize;
            ucPaging.TotalCount =Search();
        }
        private void PagingInitial()
        {
            try
            {
               
                    // The pager raises this command and the binding below routes its execution to
                    // OnChangeIndexCommandHandler; without the binding in this control's
                    // CommandBindings, a page change would load nothing.
                    ucPaging.ChangedIndexCommand = changedIndex;
                    System.Windows.Input.CommandBinding commandBinding = new System.Windows.Input.CommandBinding { Command = changedIndex };
                    commandBinding.Executed += OnChangeIndexCommandHandler;
                    this.CommandBindings.Add(commandBinding);

               
                // The first page is loaded while the control is still being constructed, so the
                // list is already filled when it is first shown.
                ucPaging.TotalCount = Search();
            }
            catch (System.Exception ex)
            {

                // Errors during wiring or the first search go to the shared reporter, so
                // construction still completes.
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        /// <summary>
        /// Does no work; the first search has already run in the constructor.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            try
            {
            }
            catch(System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void Grd1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
           

        }
        private void btn1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                // Filters may have changed, so the page index goes back to the start before
                // searching; otherwise a smaller new result set could be asked for a page past its
                // end.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = this.Search();
            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

             }
        }

        /// <summary>
        /// Loads one page of serial rows matching the filter boxes into Lsv1 and returns the total
        /// match count that the data layer writes to count. Any exception is reported and the count
        /// so far is returned, which is 0 when the failure happens before the fetch.
        /// </summary>
        private int Search()
        {
            int count = 0;
            try
            {
                int? product_ID = null;
                decimal? totalitem = null;
                // Empty text boxes become null, which leaves that filter out. A product is passed
                // only when the combo's index is above 0, otherwise null. For example, with index
                // 0, an empty serial box and "15" in the factor box, the call gets null, null, 15m
                // and nulls for the other two numbers. Non-numeric text makes decimal.Parse throw
                // before the call, so the grid keeps its old rows and 0 is returned.
                List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew> lst = new Classess.ClassFillMyForm().GetSerialProductSelect(SharedDLL.SharedClassStatic.USID
                    , (ucProduct.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_ID : product_ID
                    , txtSearchSerial.Text == "" ? null : txtSearchSerial.Text, (txtSearchFactNo.Text != "" ? decimal.Parse(txtSearchFactNo.Text): totalitem)
                    , (txtSearchHavaleNo.Text != "" ? decimal.Parse(txtSearchHavaleNo.Text) : totalitem), (txtSearchProduceNo.Text != "" ? decimal.Parse(txtSearchProduceNo.Text) : totalitem)
                    , ucPaging.PageIndex, ucPaging.PageSize, out count);
                // Clearing the source before assigning the new list makes the view rebind to the
                // new page.
                Lsv1.ItemsSource = null;

                Lsv1.ItemsSource = lst;

            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return count;
        }

        /// <summary>
        /// Maps a numeric reference code to a fixed display label; the ten listed codes each have
        /// their own label, and any other code, such as 48 or 38, falls to the default label.
        /// </summary>
        private string ReferFinder(int referid)
        {
            string refer = "";
            switch (referid)
            {
                case 1:
                    refer = "خرید";
                    break;
                case 2:
                    refer = "فروش";
                    break;
                case 31:
                    refer = "برگشت از خرید";
                    break;
                case 32:
                    refer = "برگشت از فروش";
                    break;
                case 33:
                    refer = "پیش فاکتور";
                    break;
                case 34:
                    refer = "ورود";
                    break;
                case 35:
                    refer = "خروج";
                    break;
                case 36:
                    refer = "برگشت از ورود";
                    break;
                case 37:
                    refer = "برگشت از خروج";
                    break;
                case 46:
                    refer = "سفارش";
                    break;
                default:
                    refer = "اشتباه";
                    break;
            }
            return refer;

        }
       

        private void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter runs the same path as the search button, page reset included; the event args
            // passed are null, which btn1_Click does not read.
            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Return)
            {
                btn1_Click(btn1, null);

            }
        }

        /// <summary>
        /// Opens the customer card of the selected row in a new tab: the method named
        /// loadCustomerCardex on frmPass is called with the row's CustomerID, and its return value
        /// becomes the tab's content.
        /// </summary>
        private void MenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                System.Windows.Window window = this.frmPass as System.Windows.Window;
                if (Lsv1.SelectedItem != null)
                {
                    if (frmPass != null)
                    {
                        // GetMethod with a name alone throws AmbiguousMatchException if the type
                        // has several public overloads with that name; the catch below reports it.
                        System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadCustomerCardex");
                        if (method != null)
                        {
                            object fm = method.Invoke(this.frmPass, new object[] {  (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).CustomerID });
                            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                            TI.Content = fm;
                            // The tab's Tag holds the row's FactorID, not the CustomerID passed to
                            // the method.
                            TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;

                            TI.Title = Lang.ChangLanguage("General.Customer", "مشتری ") + " " + (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).CustomerName;
                            tbcMain.Items.Add(TI);
                            // BeginInvoke queues the focus call on the UI dispatcher instead of
                            // running it at once, so it runs after this handler has finished
                            // adding the tab.
                            this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                            {
                                TI.Focus();
                            })), new object[0]);
                        }
                    }
                }


            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Opens the selected row's document through loadFactorConfirm, passing FactorID followed
        /// by the fixed values 2, true, true and false, and titles the tab with the translated
        /// label plus the FactorID.
        /// </summary>
        private void MenuItem_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Windows.Window window = this.frmPass as System.Windows.Window;
                if (Lsv1.SelectedItem != null)
                {
                    if (frmPass != null)
                    {
                        System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadFactorConfirm");
                        if (method != null)
                        {
                            var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                            object fm = method.Invoke(this.frmPass, new object[] { i.FactorID, 2, true, true, false });
                            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                            TI.Content = fm;
                            TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;

                            TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + i.FactorID;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                            {
                                TI.Focus();
                            })), new object[0]);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }

        }

        /// <summary>
        /// Rebuilds the print drop-down each time the split button loads. Clearing first keeps
        /// buttons from piling up when Loaded fires again, and each template button is wired to
        /// ucAmareProduct_Click, which reads the template name from the button's Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {

                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lstReportPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in lstReportPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each child is cast to Button; a child of another type makes the cast null and
                // the handler assignment throws, which is reported below.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += this.ucAmareProduct_Click;
                }
            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first template in the
        /// drop-down; when no templates are loaded, nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
            {
                var x = ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children[0] as System.Windows.Controls.Button);
                // Passes the button as sender because ucAmareProduct_Click takes the template file
                // name from the sender's Tag and does not use the event args.
                this.ucAmareProduct_Click(x, null);
            }
        }

        /// <summary>
        /// Prints the serials the grid shows, filtered and in the grid's order, with the template
        /// of the clicked button (its Tag holds the template file name).
        /// </summary>
        private void ucAmareProduct_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as System.Windows.Controls.Button).Tag.ToString();
                // Lsv1 holds only the current page loaded by Search, so the print covers the rows
                // of that page as filtered and sorted in the grid.
                List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew> lst = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew>.GetFilteredSortData(Lsv1);
                new Report.fld_Report.csPrintPrepare().SerialFaniPrint(fileName, SharedDLL.SharedClassStatic.USID, "جستجوی سریال فنی", lst);
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the document behind the selected row, choosing the frmPass method by the row's
        /// ReferID. Code 48 uses loadProduceConfirm, 34 and 35 use loadHavaleConfirm, 1 and 2 use
        /// loadFactorConfirm, and 38 uses one of two relocation methods picked by fromHesabdari.
        /// Any other ReferID matches no case and opens nothing.
        /// </summary>
        private void btnShow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {



                System.Windows.Window window = this.frmPass as System.Windows.Window;
                int? RID = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).ReferID;
                var serial = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                if (Lsv1.SelectedItem != null)
                {
                    if (frmPass != null)
                    {
                        // RID is int?, so a null ReferID matches none of the cases.
                        switch (RID)
                        {
                            case 48:
                                {
                                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadProduceConfirm");
                                    if (method != null)
                                    {
                                        var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                                        // loadProduceConfirm gets ReferID, FactorID, true and two
                                        // zeros; the tab is titled with the translated produce
                                        // label plus the FactorID.
                                        object fm = method.Invoke(this.frmPass, new object[] { i.ReferID, i.FactorID, true, 0,0 });
                                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                                        TI.Content = fm;
                                        TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;

                                        TI.Title = Lang.ChangLanguage("General.Produce", "تولید") + " " + i.FactorID;
                                        tbcMain.Items.Add(TI);
                                        this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                                        {
                                            TI.Focus();
                                        })), new object[0]);
                                    }
                                    break;
                                }
                            case 34:
                            case 35:
                                {
                                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadHavaleConfirm");
                                    if (method != null)
                                    {
                                        var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                                        object fm = method.Invoke(this.frmPass, new object[] { i.ReferID, i.FactorID });
                                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                                        TI.Content = fm;
                                        TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;

                                        // ReferID 34 gives the first fixed title and 35 the
                                        // second; both call loadHavaleConfirm with ReferID and
                                        // FactorID.
                                        if (RID == 34)
                                            TI.Title = "حواله ورود";
                                        else
                                            TI.Title = "حواله خروج";
                                        tbcMain.Items.Add(TI);
                                        this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                                        {
                                            TI.Focus();
                                        })), new object[0]);
                                    }
                                    break;
                                }
                            case 1:
                            case 2:
                                {
                                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadFactorConfirm");
                                    if (method != null)
                                    {
                                        var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                                        // Passes RID first, then FactorID, true, true, false and
                                        // false; the title label is chosen by whether RID is 1 or
                                        // 2.
                                        object fm = method.Invoke(this.frmPass, new object[] { RID, i.FactorID, true, true, false,false });
                                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                                        TI.Content = fm;
                                        TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;
                                        string Txt = ((RID == 1) ? "خرید" : "فروش");
                                        TI.Title = Lang.ChangLanguage("General.Factor", "فاکتور") + " " + Txt;
                                        tbcMain.Items.Add(TI);
                                        this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                                        {
                                            TI.Focus();
                                        })), new object[0]);
                                    }
                                    break;
                                }
                            case 38:
                                // Rows with fromHesabdari false open through
                                // loadRelocationHavaleConfirm with FactorID and RID. Rows with it
                                // true open through loadStorageRelocationConfirm with FactorID,
                                // null and true. Both get the same fixed title.
                                if (!serial.fromHesabdari)
                                {
                                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadRelocationHavaleConfirm");
                                    if (method != null)
                                    {
                                        var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                                        object fm = method.Invoke(this.frmPass, new object[] { i.FactorID,RID});
                                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                                        TI.Content = fm;
                                        TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;
                                        TI.Title = "برگه جابجایی" ;
                                        tbcMain.Items.Add(TI);
                                        this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                                        {
                                            TI.Focus();
                                        })), new object[0]);
                                    }
                                }
                                else
                                {
                                    System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadStorageRelocationConfirm");
                                    if (method != null)
                                    {
                                        var i = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew);
                                        object fm = method.Invoke(this.frmPass, new object[] { i.FactorID, null,true });
                                        SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                                        TI.Content = fm;
                                        TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;
                                        TI.Title = "برگه جابجایی";
                                        tbcMain.Items.Add(TI);
                                        this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                                        {
                                            TI.Focus();
                                        })), new object[0]);
                                    }
                                }
                                break;
                           

                        }

                    }
                }

            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }




        }

        /// <summary>
        /// Does the same as MenuItem_Click: it calls loadCustomerCardex on frmPass with the
        /// selected row's CustomerID and shows the result in a new tab tagged with the FactorID.
        /// </summary>
        private void btnShowCardex_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {



                System.Windows.Window window = this.frmPass as System.Windows.Window;
                if (Lsv1.SelectedItem != null)
                {
                    if (frmPass != null)
                    {
                        System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadCustomerCardex");
                        if (method != null)
                        {
                            object fm = method.Invoke(this.frmPass, new object[] { (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).CustomerID});
                            SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                            TI.Content = fm;
                            TI.Tag = (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).FactorID;

                            TI.Title = Lang.ChangLanguage("General.Customer", "مشتری ") + " " + (Lsv1.SelectedItem as SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew).CustomerName;
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke((System.Delegate)((Action)(() =>
                            {
                                TI.Focus();
                            })), new object[0]);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Prints the grid as it stands through the shared settings operation, passing viewdev and
        /// the fixed number 1022.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(Lsv1, viewdev, 1022);
            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Exports the rows of Lsv1 through the shared settings operation, with the same fixed
        /// number 1022 and a fixed sheet title.
        /// </summary>
        private void MenuExcelExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(Lsv1, "جستجوی سریال فنی", 1022);
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void cmbProduct_DropDownClosed(object sender, System.EventArgs e)
        {


        }

        private void cmbProduct_DropDownOpened(object sender, System.EventArgs e)
        {
           


        }

        /// <summary>
        /// Uses the preview (tunnelling) event, so F2 reaches this control before a focused child
        /// handles the key. Like the search button, it starts again from the first page.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {

                if (e.Key == System.Windows.Input.Key.F2)
                {

                    btn1_Click(sender, e);
                }

            }
            catch (System.Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }




        }
    }
}

#pragma warning restore 1591
