/*
 * A screen for entering a production order: the user picks a customer in a search combo, fills a
 * grid of product rows, sets date, priority, clearing days and address, and saves everything as
 * one order through the produce insert engine, optionally printing it afterwards. The grid is
 * bound to lstProduce, and handlers change that list by the grid's SelectedIndex, then rebind
 * ItemsSource to refresh the display. Choosing a product runs from BeginningEdit through the
 * search window's Closing event into productFillInlist, and the unit window comes back through
 * unitset, which reads the static Factor.MegdarKala. A customer counts as chosen only when
 * CustomerFrm.CustomerCode has an id and cmbSearchPeopel sits at index 1, which the drop-down
 * handlers keep in step. SavePishProduce checks these values in turn, writes the order, then
 * closes, reopens or prints according to its Type argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using DataBase;
using Design;
using SharedDLL.AsanMessageBox;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using AccountingDataContext;
using Design.Classes;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using DataBase.GetFromDatabase;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Interaction logic for ucOrderProduce.xaml
    /// </summary>
    public partial class ucOrderProduce : UserControl
    {
        /// <summary>
        /// Only read here, where it is handed to the customer monitoring control in
        /// MenuCustomer_Click.
        /// </summary>
        public object frmPass;
        public SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct SearchProductFactor { get; set; }
        /// <summary>
        /// Rows behind grdProduce. Handlers index it with grdProduce.SelectedIndex, so the list
        /// must stay the grid's ItemsSource in the same order; after changing it the code sets
        /// ItemsSource to null and back to refresh the grid.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstProduce = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        /// <summary>
        /// Used for the print permission check with option 8 in PrintAllFactor.
        /// </summary>
        DataBase.Class.ClassUserOptions UserOprionDb = new DataBase.Class.ClassUserOptions();
        /// <summary>
        /// Supplies the next order number, read once at load for display and again when saving.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        /// <summary>
        /// Source for the storage and unit caches, the general settings 445, 1535 and 1536, the
        /// active formula count and the customer price list.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Unit cache filled on first load; productFillInlist looks up unit titles here by Unit_ID,
        /// and an id not in the cache gives a null title.
        /// </summary>
        List<AccountingDataContext.Unit> unitMem = new List<AccountingDataContext.Unit>();
        List<Storage> StorageMem = new List<Storage>();
        /// <summary>
        /// Product picked in the search window. productFillInlist reads it and sets it back to null
        /// when done.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        bool flagfirstload = true;
        /// <summary>
        /// Document reference passed to the access check, the print option check, the report list,
        /// the print call and the attachment save.
        /// </summary>
        int ReferPishProduce = 66;
        /// <summary>
        /// Title of the unit last selected by productFillInlist, or empty when the row got no unit.
        /// </summary>
        string unit = "";
        /// <summary>
        /// Set by productFillInlist to the selected row; unitset uses a local of the same name
        /// instead.
        /// </summary>
        int select = 0;

        SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail fdClass = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
        /// <summary>
        /// Set when a description comes from the Page Up or Page Down dictionary in the grid, so
        /// CellEditEnding skips storing it; CellEditEnding clears it again.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Passed with ReferPishProduce to GetPrintFile to choose which report buttons appear.
        /// </summary>
        int atf = 148;
        /// <summary>
        /// Files attached through MenuFile_Click; saved only after the order gets an id.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        string headerNamePrint = "";
        private static string name = "";
        /// <summary>
        /// Base for the clearing date on save. It starts as the creation time of this control and
        /// is replaced by the operation date at first load when one is set.
        /// </summary>
        private DateTime dateClearingFirst = DateTime.Now;

        //get string language object
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Option 409 holds a number of days. The date picker may not go earlier than today minus
        /// that whole number of days. Example: 3.7 gives today minus 3.
        /// </summary>
        public ucOrderProduce()
        {
            // InitializeComponent has to come first because LoadPriority fills cmbPriority, which
            // it creates.
            InitializeComponent();
            LoadPriority();
            #region dateSell


            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(409))
            {
                // Negated here so that AddDays moves back in time from now.
                decimal n = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue(409) * -1;
                dtpDate.MinDate = DateTime.Now.AddDays((int)Math.Truncate(n));
                // The tooltip and the balloon carry the same text, ending with the earliest
                // allowed date.
                dtpDate.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سفارش تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");

                // The balloon is shown each time the control is created while option 409 is on.
                SharedDLL.AsanMessageBox.csAsanMessageBox.ShowBaloon(Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سفارش تا قبل از تاریخ") + " " + dtpDate.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
            }
            #endregion


        }

        #region Function

        /// <summary>
        /// این متد دیکشواری مربوط به متن ها رو برا کلید هامیانبر آماده می کند
        /// </summary>
        private void shortcutKey()
        {
            // Fills the three shortcut hint labels from the KeyboardShortcut static texts; called
            // once on first load.
            try
            {
                txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        /// <summary>
        /// Setting the index back to 1 raises this handler again, but then the index is no longer
        /// 2, so nothing repeats.
        /// </summary>
        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Item 2 is "new person". After the person is defined, the selection returns to
                // the search item at index 1.
                if (cmbSearchPeopel.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }




        /// <summary>
        /// Tab or Enter: with no customer chosen, the search drop-down opens. With a customer,
        /// focus goes to the first row at display index 2 and editing starts.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    // Index 0 means no customer is chosen. The first press opens the list and
                    // moves to the search box; a second press with an empty search box closes it
                    // again.
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            cmbSearchPeopel.IsDropDownOpen = true;
                            if (cmbSearchPeopel.IsDropDownOpen == true)
                            {
                                CustomerFrm.txtSearchCuName.Focus();

                            }
                            e.Handled = true;
                        }
                        else
                        {
                            // When search text has been typed the key is not handled, so it
                            // reaches the search control.
                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {
                                cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                                e.Handled = true;

                            }

                        }
                    }
                    else
                    {
                        // An index other than 0 without a valid customer id behaves like the empty
                        // case, but only opens the list.
                        if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                        {
                            if (!cmbSearchPeopel.IsDropDownOpen)
                            {
                                cmbSearchPeopel.IsDropDownOpen = true;
                                CustomerFrm.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // With a customer chosen, the key jumps into the grid. Items[0] exists
                            // because the grid is given a starter row at load and DeleteRow always
                            // leaves one row.
                            cmbSearchPeopel.SelectedIndex = 1;
                            grdProduce.SelectedIndex = 0;
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.Items[0], grdProduce.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        cmbSearchPeopel.IsDropDownOpen = true;
                        if (cmbSearchPeopel.IsDropDownOpen == true)
                        {
                            CustomerFrm.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Down)
                {
                    // Down moves on to the next control only while the list is closed; with the
                    // list open the key goes to the list.
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        changeFocuse();
                        e.Handled = true;
                    }
                }
                // This is a separate if, checked after the branches above; Page Up is not among
                // their keys, so it always reaches this test.
                if (e.Key == Key.Prior && cmbSearchPeopel.IsDropDownOpen)
                {
                    newCustomerAdd();
                    cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// The first close happens during loading, when the control opens and closes the drop-down
        /// itself. Without a default customer it resets the customer instead of applying it.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (isFirstLoadCmbCustomerFrm)
                {
                    isFirstLoadCmbCustomerFrm = false;
                    CustomerFrm.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                    cmbSearchPeopel.SelectedIndex = 0;

                    return;
                }
                else if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    // A null discount on the customer counts as 0 percent and is shown only in the
                    // discount label.
                    IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;


                    if (CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                    {
                        IsDiscountCustomer = CustomerFrm.CustomerCode.DiscountPercent ?? 0;
                        txbDiscount.Text = "    تخفیف :" + IsDiscountCustomer.ToString() + " % ";
                    }



                    // IsActive true blocks the customer: the selection resets and no order can be
                    // entered for them.
                    if (CustomerFrm.CustomerCode.IsActive == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "امکان ثبت و اصلاح عملیات برای این شخص وجود ندارد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbSearchPeopel.SelectedIndex = 0;
                        return;
                    }
                    // Index 1 is what SavePishProduce requires, together with a customer id other
                    // than 0.
                    cmbSearchPeopel.SelectedIndex = 1;

                    // The visitor label is shown only for customers with a visitor id above zero
                    // and is cleared otherwise.
                    if (CustomerFrm.CustomerCode.VisitorID > 0)
                        txbVisitor.Text = "ویزیتور : " + CustomerFrm.CustomerCode.VisitorName + " - درصد: " + CustomerFrm.CustomerCode.VisitorPercent;
                    else
                        txbVisitor.Text = "";



                }
                else
                {
                    // Any close without a valid customer clears the choice, the discount label and
                    // the customer object.
                    cmbSearchPeopel.SelectedIndex = 0;
                    txbDiscount.Text = "";
                    CustomerFrm.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                    if (flagfirstload)
                    {
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404))
                        {
                            txtProduceNumber.Focus();
                        }
                        else
                        {
                            dtpDate.Focus();
                        }
                        // flagfirstload is set back to true, so this focus step runs on every
                        // reset.
                        flagfirstload = true;
                    }


                    // With no items, cmbfloat can no longer pass the SelectedIndex > 0 test in
                    // SavePishProduce. cmbPrimeryfloatCoding keeps its items and is only hidden.
                    cmbfloat.ItemsSource = null;
                    stpFloatCoding.Visibility = System.Windows.Visibility.Collapsed;
                    stpPrimeryFloatCoding.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            // Each opening clears the current customer, so closing without picking someone falls
            // into the reset branch of DropDownClosed.
            try
            {
                CustomerFrm.TreeDevSelect();
                CustomerFrm.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                stpFloatCoding.Visibility = System.Windows.Visibility.Collapsed;

                cmbSearchPeopel.UpdateLayout();
                // Index 1 is set while the list is open so the search item is the shown one;
                // DropDownClosed decides whether it stays.
                cmbSearchPeopel.SelectedIndex = 1;
                CustomerFrm.txtSearchCuName.Focus();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }



        }

        /// <summary>
        /// Cleared by the first DropDownClosed, or in UserControl_Loaded_1 when a default customer
        /// is set, so the reset on first close happens at most once.
        /// </summary>
        private bool isFirstLoadCmbCustomerFrm = true; //اولین باریه که کامبوباکس خریدار لود می شود

        #region New Customer

        private bool CheckOptionFastNewCustomer()
        {
            // Option 405 picks the short person form; when the option check throws, the full form
            // is used.
            try
            {
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(405))
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return false;

            }

        }

        private void newCustomerAdd()
        {
            try
            {
                // Stays 0 unless the dialog reports a saved customer, and 0 skips the selection
                // step below.
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer() == true)
                {
                    Window Win;
                    DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople ctrl = new DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    ctrl.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    Win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ctrl };

                    Win.FontFamily = this.FontFamily;
                    Win.FontSize = this.FontSize;
                    // Both dialogs are modal, so the saved id is read only after the window has
                    // closed.
                    Win.ShowDialog();
                    idSaveCustomer = ctrl.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                }
                else
                {
                    Window PeopleWin;
                    DefinitionsWindows.fld_Definitions.fld_People.ucPeople ctrl = new DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    ctrl.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    PeopleWin = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ctrl };

                    PeopleWin.FontFamily = this.FontFamily;
                    PeopleWin.FontSize = this.FontSize;
                    PeopleWin.ShowDialog();
                    ctrl.cmbSimpleAccountingParent.IsDropDownOpen = true;

                    ctrl.cmbSimpleAccountingParent.IsDropDownOpen = false;

                    idSaveCustomer = ctrl.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                }
                // A new customer is selected only when the dialog reports a saved id other than
                // zero. The list is searched again first so the new id can be found.
                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    // If the id is not found, CustomerCode becomes null and the next line throws;
                    // the catch logs it and the combo keeps its current index.
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();

                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbSearchPeopel.SelectedIndex = 1;

                }

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        #endregion
        #endregion

        #region operation
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The unit combo inside a cell opens its list as soon as it loads, so the user picks a
            // unit without an extra click.
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // The chosen index is stored on the selected csSelectUnit itself; -1, meaning
                // nothing chosen, is skipped.
                if ((sender as ComboBox).SelectedIndex != -1)
                {
                    ((sender as ComboBox).SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit).Selectedindex = (sender as ComboBox).SelectedIndex;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Fills the print drop-down with report buttons for atf and ReferPishProduce. Each button
        /// both saves and prints.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The panel is cleared first so that a repeated Loaded event does not add the report
            // buttons twice.
            try
            {
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> j = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferPishProduce);
                foreach (var item in j)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Only the buttons just added are in the panel, so each gets Factor_Click once.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += Factor_Click;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void saveAndPrint(object sender)
        {
            try
            {

                // Type 3 saves, closes the screen, reopens it unless option 1532 is on, and prints
                // with the report named by the sender's Tag.
                SavePishProduce(3, sender);


            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        private void Factor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is the report button itself; it is passed along so its Tag reaches
                // PrintAllFactor.
                saveAndPrint(sender);

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }




        /// <summary>
        /// Prints a saved order. User access to ReferPishProduce is checked first, then print
        /// permission option 8; either refusal returns before anything is printed. The thread
        /// culture is set to Persian for the report.
        /// </summary>
        private void PrintAllFactor(object sender, int ReciveID, int FactorID, decimal FishID, decimal DocNumber, decimal PishFactorNum, string RequestNum, int USID)
        {
            try
            {




                // The new list is replaced at once by the grid's ItemsSource, which on the save
                // path holds only the rows with a product.
                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> LST = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                LST = (grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);

                // The Persian culture is set on the current thread and stays in place after
                // printing.
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                int refer = ReferPishProduce;
                if (ClassSettings.CheckAccessUser(refer, null) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }



                bool IsValidUser = true;
                // IsValidUser starts as true; the option check can set it to false through ref.
                UserOprionDb.PrintFactorUserOption(8, ReferPishProduce, ref IsValidUser);


                //مجوز چاپ وجود ندارد
                if (IsValidUser == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.UOPrintACD", "شما مجوز چاپ این بخش را ندارید") + "\n" + Lang.ChangLanguage("Message.UORecivePermissionACD", "برای دریافت مجوز با مدیر سیستم هماهنگ شود"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }


                // Tag of the clicked print button picks the report layout. It comes from the
                // buttons that splbtnPrint_Loaded_1 places in stpPrint.
                string tag = (sender as Button).Tag.ToString();

                //چاپ استاندارد
                SharedDLL.fld_ControlClass.fld_Produce.csPishproduceClass pishProduce = new ClassFillMyForm().getListPishProduce(FactorID);
                // ReciveID comes in as 0 from the save path. The user id passed here is the shared
                // SharedClassStatic.USID, not the USID parameter.
                new Report.fld_Report.csPrintPrepare().PrintPishProduce(FactorID, ReferPishProduce, LST, pishProduce, tag, SharedDLL.SharedClassStatic.USID, "سفارش تولید", ReciveID, false, 0, false);
                // refer is always ReferPishProduce, which is never zero in this class, so the
                // print log is always written.
                if (refer != 0)
                    new ClassSettings().SaveLog(889, FactorID, FishID, null, null, null, null);

               

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        #endregion

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // The column layout is saved under settings id 172 each time the expander collapses.
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdProduce.Columns.ToList(), 172);
                new DataBase.GetFromDatabase.UsersOperationSaveAndLoad().SortGridSetting();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }


        }


        private void txtFactorDescription_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {

                // Enter stores the trimmed description in the temp dictionary when it is not
                // blank; the key is not handled, so Enter keeps its normal effect.
                if (e.Key == Key.Return)
                {
                    if (txtFactorDescription.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtFactorDescription.Text.Trim());
                }
                else if (e.Key == Key.Up)
                {
                    // Up goes back to the grid and selects its last row.
                    grdProduce.Focus();
                    grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                }
                else if (e.Key == Key.Next)
                {
                    // Page Down opens the dictionary picker for this box and Page Up opens the
                    // list for group 4, the same one the grid's description cell uses.
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(4, sender as System.Windows.Controls.TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Loaded can be raised more than once, so the setup below runs only the first time.
        /// </summary>
        private bool flagLoad = false;
        /// <summary>
        /// Stays true in the code shown; AddNewRow adds a row only while it is true.
        /// </summary>
        private bool PermissionContinueEnterInfo = true;
        /// <summary>
        /// Discount percent of the chosen customer, used only for the label.
        /// </summary>
        private double IsDiscountCustomer = 0;
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {
                if (flagLoad == false)
                {
                    // Units and storages are read once per screen; productFillInlist relies on
                    // unitMem for unit titles.
                    StorageMem = reposit.GetStorage();
                    unitMem = reposit.GetUnit();

                    shortcutKey();
                    // A return of 0 means no saved layout for settings 152. A default is then
                    // saved with only the add, row, code, name, count and unit columns visible.
                    int load = new ClassSettings().LoadSettingsDataGrid(grdProduce.Columns.ToList(), 152);
                    if (load == 0)
                    {
                        List<GridSetting> lst = new List<GridSetting>();


                        foreach (DataGridColumn c in grdProduce.Columns.ToList())
                        {
                            GridSetting sett = new GridSetting();
                            sett.GridSettings_ColumnName = c.Header.ToString();
                            sett.GridSettings_DateSet = DateTime.Now;


                            // A column with no display position gets the next one after the
                            // highest so far, or 0 if it is first. Example: when the settings
                            // collected so far hold indexes 0 to 3, the column gets 4.
                            sett.GridSettings_Index = c.DisplayIndex != -1 ? c.DisplayIndex :

                                          (lst.Count > 0 ? (int?)lst.Max(o => o.GridSettings_Index) + 1 : 0);
                            sett.GridSettings_ReferID = 152;

                            sett.GridSettings_USID = DataBase.ClassDataBaseAsan7.USID;

                            if (c == colAdd || c == colRow || c == colPrCode || c == colPrName || c == colPrCount || c == colPrUnit)
                            {
                                sett.GridSettings_Visible = true;
                                c.Visibility = System.Windows.Visibility.Visible;
                            }
                            else
                            {
                                sett.GridSettings_Visible = false;
                                c.Visibility = System.Windows.Visibility.Collapsed;
                            }
                            // ActualWidth can be NaN before the grid has been measured, and 100 is
                            // stored in that case.
                            if (Double.IsNaN(c.ActualWidth))
                                sett.GridSettings_With = 100;
                            else
                                sett.GridSettings_With = c.ActualWidth;

                            lst.Add(sett);



                        }
                        // The default set is saved here, and the visibility decided above is
                        // already applied to the columns, so no second load is needed.
                        new DataBase.ClassSettings().SaveSettingsDataGridDefault(lst);
                    }

                    // The grid starts with one empty row bound to lstProduce. Later edits go
                    // through that list by index, so it must stay the ItemsSource until saving.
                    SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail item = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
                    lstProduce.Add(item);
                    grdProduce.ItemsSource = lstProduce;

                    // When an operation date is set, it becomes both the order date and the base
                    // for the clearing date.
                    if (SharedDLL.SharedClassStatic.OperationDatetime != null)
                    {
                        dtpDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;
                        dateClearingFirst = SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now;
                    }
                    else
                    {
                        dtpDate.SelectedDateTime = DateTime.Now;

                    }


                    // Shows the next order number. Saving reads it again and ignores what is in
                    // this box.
                    txtProduceNumber.Text = LoadOperation.GetPishProduce().ToString("#.##");
                    // Focus is set here and again at the end of setup, after the customer combo
                    // has been opened and closed.
                    txtProduceNumber.Focus();
                    flagLoad = true;


                    // The screen's tooltip repeats the title shown in the main window.
                    this.ToolTip = StaticVariable.mainWindows.txbTitleOpenForm.Text;

                    #region SaveSettingColumnGrid


                    // Option 431 allows the user to reorder columns; otherwise the setting from
                    // the XAML stays.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(431))
                    {
                        grdProduce.CanUserReorderColumns = true;

                    }
                    #endregion

               



                    var s = reposit.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
                    // A value above 0 from option 436 is the id of the customer selected at start.
                    int DefaultCustomerID = new DataBase.Class.ClassUserOptions().CheckOption_DefaultCustomer(436);
                    // The drop-down is opened and closed here so the customer search control is
                    // created and a default customer from option 436 can be selected. Without a
                    // default customer, that close is the first-load close handled in
                    // cmbSearchPeopel_DropDownClosed.
                    cmbSearchPeopel.IsDropDownOpen = true;
                    if (DefaultCustomerID > 0)
                    {
                        
                        SharedDLL.fld_ControlClass.csCustomer customer = CustomerFrm.TreeDevSelectCustomer(DefaultCustomerID);

                        cmbSearchPeopel.SelectedIndex = 1;
                        // Clearing the flag makes the close below take the normal path of
                        // DropDownClosed instead of the first-load reset.
                        isFirstLoadCmbCustomerFrm = false;
                    }

                    cmbSearchPeopel.IsDropDownOpen = false;
                    // Option 404 starts the user in the number box, otherwise in the date, the
                    // same rule DropDownClosed uses.
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404))
                    {
                        txtProduceNumber.Focus();
                    }
                    else
                    {
                        dtpDate.Focus();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void txtFactorNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Down both move focus forward and are swallowed, so the number box
                // never receives them.
                if (e.Key == Key.Return)
                {
                    changeFocuse();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    changeFocuse();
                    e.Handled = true;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up goes back to the number box only when it can be edited.
                if (e.Key == Key.Up && !txtProduceNumber.IsReadOnly)
                {
                    txtProduceNumber.Focus();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        #region Grid

        /// <summary>
        /// Copies the edited cell into the fields that are saved: the unit id from selectUnit, or
        /// the count from the order amount. The total is then recalculated.
        /// </summary>
        private void grdProduce_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Without a selected row no list entry can be updated, and the method only clears the
            // Page Up or Page Down flag.
            if (grdProduce.SelectedIndex > -1)
            {
                int SelectedIndex = grdProduce.SelectedIndex;
                try
                {
                    // A unit change copies the id of the selected unit into the field that is
                    // saved.
                    if (e.Column == colPrUnit)
                    {
                        lstProduce[SelectedIndex].FactorDetail_ProductUnit = lstProduce[SelectedIndex].selectUnit.idUnit;
                    }
                    else if (e.Column == colRequestCount)
                    {
                        // Type 42 rows keep their own count, capped to 100 once it goes above 101.
                        // Other rows take RequestCount as both the saved count and the displayed
                        // count.
                        if (lstProduce[SelectedIndex].FactorDetail_ReferFactoDetailID == 42)
                        {
                            // Example: 150 is capped to 100, while 101 is kept because only values
                            // above 101 are capped.
                            if ((grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount > 101)
                            {
                                (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount = 100;
                                lstProduce[SelectedIndex].DisplayCount = 100;
                            }
                            lstProduce[SelectedIndex].FactorDetail_Count = lstProduce[SelectedIndex].DisplayCount;
                        }
                        else
                        {
                            // Example: a RequestCount of 7 puts 7 into both the saved count and
                            // the displayed count.
                            lstProduce[SelectedIndex].FactorDetail_Count = lstProduce[SelectedIndex].RequestCount;
                            lstProduce[SelectedIndex].DisplayCount = lstProduce[SelectedIndex].RequestCount;
                        }
                    }
                    else if (e.Column == colDesc)
                    {
                        // Descriptions typed by hand go into the temp dictionary. A description
                        // picked with Page Up or Page Down only clears the IsPageUpOrDown flag and
                        // is not stored again.
                        if (lstProduce[SelectedIndex].FactorDetail_Description != "")
                        {
                            if (IsPageUpOrDown == false)
                                new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(lstProduce[SelectedIndex].FactorDetail_Description);
                            else IsPageUpOrDown = false;
                        }
                    }
                    // The total is worked out again after every edit, whichever column it was in.
                    CalcuteAmount();
                    grdProduce.UpdateLayout();

                }
                catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
            }
            else IsPageUpOrDown = false;

        }



        /// <summary>
        /// Unit editing is only allowed for product types 41 and 56; for other types the cursor
        /// skips to the next cell. Editing the code or name opens the product search instead of an
        /// editor.
        /// </summary>
        private void grdProduce_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {

                if ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID != 41 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID != 56 && e.Column == colPrUnit)
                {
                    // The edit is cancelled and the cursor moves on, so the unit cell is skipped
                    // for these products.
                    e.Cancel = true;
                    GoToNextCell();
                    return;
                }
                // The row number column can never be edited.
                if (e.Column == colRow)
                {
                    e.Cancel = true;
                }
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // The chosen product arrives through Product_Closing, which runs while the
                    // dialog closes and before ShowDialog returns.
                    winSearchProduct win = new winSearchProduct(0, false, 0, true, true , false , false);
                    win.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                    win.ShowInTaskbar = true;

                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    // ProductSearch is set from the window again here, even though
                    // productFillInlist has already run and cleared it inside Product_Closing.
                    ProductSearch = win.selectProduct;


                    // The size of the search window is saved under settings id 89 after every
                    // search.
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);

                }

                if (e.Column == colPrCount)
                {
                    if (grdProduce.SelectedItem != null)
                    {
                        // The unit window opens only when the product has at least two non-zero
                        // units. The last clause is already covered by the first.
                        if (((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0)
                            || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0)
                            || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0)
                            || ((e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit1 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit2 != 0 && (e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).unit3 != 0)
                            )
                        {


                            WinUnitProductxaml win = new WinUnitProductxaml(e.Row.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail);
                            win.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                            // unit_Closing runs unitset while this window closes, before
                            // ShowDialog returns.
                            win.ShowDialog();

                        }
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }



        }

        private void grdProduce_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grdProduce.SelectedItem != null)
            {
                try
                {
                    // Selecting a type 42 row makes every column except description, add, row,
                    // name, code and count read-only. No code in this class sets IsReadOnly back
                    // to false, so this holds for every row afterwards.
                    if ((grdProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42)
                    {
                        foreach (DataGridColumn c in grdProduce.Columns.ToList())
                        {
                            if (c != colDesc && c != colAdd && c != colRow && c != colPrName && c != colPrCode && c != colPrCount)
                            {
                                c.IsReadOnly = true;
                            }
                        }

                    }

                }
                catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
            }
        }


        #region KeyBoard




        private void grdProduce_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the same column move as Left and is swallowed.
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }

                else if (e.Key == Key.Add)
                {
                    // The numpad plus key in the count cell multiplies the displayed count by 1000
                    // for types other than 42 and 45. Example: 2 becomes 2000.
                    if (grdProduce.CurrentCell.Column == colPrCount)
                    {
                        if ((grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID != 42 &&
                            (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID != 45)
                        {
                            (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount = (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount * 1000;
                            ((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox)).SelectionStart = (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Left)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    // Insert adds a row but is left unhandled, so it still reaches the grid.
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !grdProduce.BeginEdit())
                {
                    DeleteRow();
                    e.Handled = true;
                }
                else if (e.Key == Key.Escape && lstProduce[grdProduce.Items.Count - 1].FactorDetail_ProductCode == null && grdProduce.Items.Count > 1)
                {

                    try
                    {
                        grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                        DeleteRow();

                        btnSaveNext.Focus();

                    }
                    catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
                }
                else if (grdProduce.CurrentCell.Column == colPrCount)
                {
                    if ((grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42 ||
                       (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43 ||
                      (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44 || (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45)
                    {
                        if ((grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount > 101)
                        {
                            (grdProduce.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).DisplayCount = 100;

                            ((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox)).SelectionStart = (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Prior && grdProduce.CurrentCell.Column == colDesc)
                {
                    // The flag is set before the picker fills the cell, so CellEditEnding does not
                    // store the picked text again.
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(4, (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == Key.Next && grdProduce.CurrentCell.Column == colDesc)
                {

                    // For Page Down the flag is set only when the cell is empty; a pick into a
                    // cell that already has text is stored like typed text.
                    if (((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox)).Text == "") IsPageUpOrDown = true;
                    new csShowDictionary().dictionary((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion
        #endregion

        #region Add product
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs while the unit window is closing, so the grid is updated before ShowDialog
                // returns in BeginningEdit.
                unitset();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Applies the result of the unit window. Factor.MegdarKala holds the amount it set; zero
        /// keeps the current count, and it is reset to zero afterwards. The rebind refreshes the
        /// grid because the list does not raise change notifications.
        /// </summary>
        private void unitset()
        {
            try
            {
                // This local shadows the select field; a selected index of -1 skips the row update
                // but the grid is still rebound.
                int select = grdProduce.SelectedIndex;
                if (select >= 0)
                {
                    // Example: with MegdarKala 0 a count of 3 stays 3; with MegdarKala 5 the count
                    // becomes 5.
                    lstProduce[select].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : lstProduce[select].FactorDetail_Count;
                    lstProduce[select].DisplayCount = lstProduce[select].FactorDetail_Count;
                    lstProduce[select].FactorDetail_Unit = lstProduce[select].selectUnit.unitTitle;
                    lstProduce[select].FactorDetail_ProductUnit = lstProduce[select].selectUnit.idUnit;

                    Factor.MegdarKala = 0;
                }

                // Any open cell editor is cancelled before ItemsSource is swapped, and the
                // selection is put back afterwards.
                grdProduce.CancelEdit();
                grdProduce.ItemsSource = null;
                grdProduce.ItemsSource = lstProduce;
                grdProduce.SelectedIndex = select;
                grdProduce.Focus();
                CalcuteAmount();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.csProduct selectProduct;
                // The sender is the search window whose Closing event is being handled.
                selectProduct = (sender as winSearchProduct).selectProduct;
                // A null product or an id of 0 or less leaves the row untouched.
                if (selectProduct != null)
                {
                    if (selectProduct.Product_ID > 0)
                    {
                        ProductSearch = selectProduct;
                    

                        // With general setting 1535 on, a product can only be added if it has at
                        // least one active produce formula; otherwise only a balloon is shown and
                        // the row stays empty.
                        if (reposit.GetSettingsGeneral(1535, SharedDLL.SharedClassStatic.USID)?.SettingsGeneral_boolValue == true)
                        {
                            if (reposit.CountActiveProduceFormual(selectProduct?.Product_ID) > 0)
                            {
                                productFillInlist();
                            }
                            else
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.ShowBaloon("فرمول فعالی برای این کالا یافت نشد .اجازه ثبت  به کاربر شما داده نشده است", "");

                            }
                        }
                        else
                        {
                            productFillInlist();
                        }
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        /// <summary>
        /// Fills the selected row with the chosen product. It defaults the counts to 1 and builds
        /// the unit list from the product's non-zero units, then moves the cursor to the order
        /// amount cell. It returns false only when the user declines a duplicate; errors still
        /// return true.
        /// </summary>
        private bool productFillInlist()
        {
            try
            {
                // Nothing is filled unless a product with an id above zero was picked;
                // ProductSearch is still cleared below.
                if (ProductSearch != null)
                    if (ProductSearch.Product_ID > 0)
                    {
                        // The check covers every row, including the one being filled. Example:
                        // picking again the product already in row 3 while row 3 is selected asks
                        // about row 3.
                        if (lstProduce.Any(a => a.FactorDetail_ProductID == ProductSearch.Product_ID))
                        {

                            // Option 413 warns when the product is already in another row. The row
                            // shown to the user is 1-based.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(413))
                            {
                                int rowSelect = (lstProduce.IndexOf(lstProduce.Where(w => w.FactorDetail_ProductID == ProductSearch.Product_ID).FirstOrDefault())) + 1;
                                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "این کالا در ردیف شماره") + rowSelect + Lang.ChangLanguage("Message.IsExistContinue", "وجود دارد آیا ادامه میدهید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.No)
                                {
                                    return false;
                                }
                            }
                        }

                        // The row being filled is the grid's selected row; with no selection the
                        // index is -1, the indexer throws, and the catch returns true.
                        int row = grdProduce.SelectedIndex;

                        lstProduce[row].FactorDetail_ProductID = ProductSearch.Product_ID;
                        lstProduce[row].FactorDetail_ProductName = ProductSearch.Product_Name;
                        lstProduce[row].FactorDetail_ProductCode = ProductSearch.Product_Code;
                        lstProduce[row].FactorDetail_ProductLatin = ProductSearch.Product_LatinName;
                        lstProduce[row].FactorDetail_ProductDescription = ProductSearch.Product_Description;
                        lstProduce[row].StockPrice = ProductSearch.Product_StockPrice ?? 0;
                        // The product type is stored in FactorDetail_ReferFactoDetailID, which
                        // every type check in this class (41, 42 to 45, 55, 56) reads.
                        lstProduce[row].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;

                        lstProduce[row].SerialPrimery = ProductSearch.Product_PrimerySerial;

                        // A new product starts with 1 as saved, displayed and requested count, so
                        // the zero-count check on save passes unless the user clears it.
                        lstProduce[row].FactorDetail_Count = 1;
                        lstProduce[row].flagAshantune = true;
                        lstProduce[row].DisplayCount = 1;
                        lstProduce[row].RequestCount = 1;



                        // Types 55 and 42 to 44 make the other editable columns read-only. This is
                        // set on the columns, not the row, so it affects every row afterwards.
                        if (lstProduce[row].FactorDetail_ReferFactoDetailID == 55)
                        {
                            lstProduce[row].FactorDetail_Count = 1;
                            foreach (DataGridColumn c in grdProduce.Columns.ToList())
                            {
                                if (c != colDesc && c != colAdd && c != colRow && c != colPrName && c != colPrCode)
                                {
                                    c.IsReadOnly = true;
                                }
                            }

                        }
                        if (lstProduce[row].FactorDetail_ReferFactoDetailID == 42 || lstProduce[row].FactorDetail_ReferFactoDetailID == 43 || lstProduce[row].FactorDetail_ReferFactoDetailID == 44)
                        {
                            lstProduce[row].FactorDetail_Count = 1;
                            foreach (DataGridColumn c in grdProduce.Columns.ToList())
                            {
                                if (c != colDesc && c != colAdd && c != colRow && c != colPrName && c != colPrCode && c != colPrCount)
                                {
                                    c.IsReadOnly = true;
                                }
                            }
                        }

                        // Missing ratios count as 1 and missing unit ids as 0; a 0 unit id means
                        // the product does not have that unit.
                        lstProduce[row].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst ?? 1;
                        lstProduce[row].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond ?? 1;
                        lstProduce[row].unit1 = ProductSearch.Product_UnitFirst_ID ?? 0;
                        lstProduce[row].unit2 = ProductSearch.Product_UnitSecond ?? 0;
                        lstProduce[row].unit3 = ProductSearch.Product_UnitThird ?? 0;
                        lstProduce[row].FactorDetail_ProductID = ProductSearch.Product_ID;
                        // The unit list is rebuilt from scratch every time a product is put into
                        // the row.
                        lstProduce[row].lstUnit = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>();



                        #region NEW
                        // Units are added in the order first, second, third, skipping zeros.
                        // Example: unit1 5, unit2 0, unit3 7 gives a list of two entries, 5 and 7.
                        if (lstProduce[row].unit1 != 0)
                        {
                            lstProduce[row].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                { idUnit = lstProduce[row].unit1, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[row].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });

                        }
                        if (lstProduce[row].unit2 != 0)
                        {
                            lstProduce[row].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                { idUnit = lstProduce[row].unit2, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[row].unit2).Select(s => s.Unit_Unit).FirstOrDefault() });

                        }
                        if (lstProduce[row].unit3 != 0)
                        {
                            lstProduce[row].lstUnit.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit()
                                { idUnit = lstProduce[row].unit3, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[row].unit3).Select(s => s.Unit_Unit).FirstOrDefault() });

                        }
                        #endregion

                        // Product_DefaultUnitShow is a 0-based index into lstUnit. It is used only
                        // when the list has that many entries; otherwise the last unit the product
                        // has is picked, which is the last entry of lstUnit.
                        if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 && lstProduce[row].lstUnit.Count() > ProductSearch.Product_DefaultUnitShow.Value)
                        {
                            lstProduce[row].selectUnit = lstProduce[row].lstUnit[ProductSearch.Product_DefaultUnitShow.Value];
                        }
                        else
                        {
                            // Example: with the list 5 and 7 and a default index of 2, the count 2
                            // is not above 2, so this branch picks the last entry, 7. With all
                            // three unit ids 0, nothing is assigned here.
                            if (lstProduce[row].unit3 != 0)
                                lstProduce[row].selectUnit = lstProduce[row].lstUnit[lstProduce[row].lstUnit.Count - 1];
                            else if (lstProduce[row].unit2 != 0)
                                lstProduce[row].selectUnit = lstProduce[row].lstUnit[lstProduce[row].lstUnit.Count - 1];
                            else if (lstProduce[row].unit1 != 0)
                                lstProduce[row].selectUnit = lstProduce[row].lstUnit[0];


                        }

                        unit = lstProduce[row].selectUnit != null ? lstProduce[row].selectUnit.unitTitle : "";
                        // The selected index is kept so it can be restored after the rebind below
                        // clears the selection.
                        select = grdProduce.SelectedIndex;

                        grdProduce.CancelEdit();
                        grdProduce.ItemsSource = null;
                        grdProduce.ItemsSource = lstProduce;
                        grdProduce.SelectedIndex = select;
                        grdProduce.Focus();

                        // Queued on the dispatcher so the cell is focused after the grid has
                        // rebuilt its rows from the new ItemsSource.
                        this.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            {
                                try
                                {
                                    // The order amount column is found by its HeaderStringFormat;
                                    // if none matches, the cell gets a null column.
                                    grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.HeaderStringFormat == "General.RequestCount").FirstOrDefault());
                                    grdProduce.Focus();
                                    grdProduce.BeginEdit();
                                }
                                catch (Exception)
                                {
                                    // This runs later on the dispatcher, outside the try of
                                    // productFillInlist, so a rethrown exception is not caught by
                                    // that handler.
                                    throw;
                                }
                            }
                        }));



                    }
                // ProductSearch is cleared on every path that gets this far, whether or not a row
                // was filled.
                ProductSearch = null;
                return true;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); return true; }


        }
        #endregion

        #region Amount
        public void CalcuteAmount()
        {
            try
            {


                // Only rows of product type 41 count toward the total. Example: 2.5 and 3 give
                // 5.5. With no such rows the format "#.##" gives an empty box.
                txtTotalCount.Text = lstProduce.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(w => w.DisplayCount).ToString("#.##");
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
        #endregion

        #region Save PishFactor
        /// <summary>
        /// Validates and saves the order, then acts on Type: 1 closes this screen and opens a fresh
        /// one, 2 closes it, 3 closes it, opens a fresh one unless option 1532 is on, and prints.
        /// Any failed check shows a message and returns before anything is written.
        /// </summary>
        public void SavePishProduce(int Type, object Sender)
        {
            try
            {
                // The grid normally holds at least one row, because a starter row is added at load
                // and DeleteRow keeps one.
                if (grdProduce.Items.Count > 0)
                {


                    
                    #region customer

                    int customerID = 0;
                    var customer = CustomerFrm.CustomerCode;
                    // Only index 1 together with a customer id other than 0 counts as a chosen
                    // customer.
                    if (customer != null && customer.Customer_ID != 0 && cmbSearchPeopel.SelectedIndex == 1)
                        customerID = customer.Customer_ID;
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    #endregion

                    #region date
                    if (((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSpecifyTheDateTheInvoice", "لطفاً ابتدا تاریخ پیش فاکتور را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    #endregion

                    #region priority
                    // Index 0 is the select entry that LoadPriority puts first.
                    if (cmbPriority.SelectedIndex == 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSpecifyTheDateTheInvoice", "لطفا سطح اولویت سفارش را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    #endregion

                    #region save

                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> FactorMem = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                    // Rows with no product are dropped from the grid before saving, so the checks
                    // below and the saved detail list see only rows whose FactorDetail_ProductID
                    // is above zero. lstProduce is trimmed to those rows and still backs the grid.
                    if (grdProduce.Items.Count > 0 && ((grdProduce.ItemsSource) as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ProductID > 0).Count() > 0)
                    {
                        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> x;
                        x = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                        x = ((grdProduce.ItemsSource) as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ProductID > 0).ToList();
                        lstProduce.Clear();
                        lstProduce.AddRange(x);
                        // The last remaining row gets its add button back, because the row that
                        // showed it may have been dropped.
                        lstProduce[lstProduce.Count - 1].visible = System.Windows.Visibility.Visible;
                        grdProduce.ItemsSource = null;
                        grdProduce.ItemsSource = lstProduce;
                    }

                    // Runs on whatever the grid holds. If no row had a product, the filter above
                    // was skipped and the empty starter row, whose RequestCount is zero, stops the
                    // save here.
                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> mr = ((grdProduce.ItemsSource) as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.RequestCount == 0).ToList();

                    if (mr.Any())
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Zero RequestOrder Not Valid", "مقدار سفارش صفر مورد قبول نمی باشد "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }


                 

                    List<AccountingDataContext.SubSaleFiProduct> GetSubSaleFiCustomer = new List<AccountingDataContext.SubSaleFiProduct>();
                    // With general setting 1536 on, every product must appear in the customer's
                    // price list with a sale price that is neither null nor zero. The first
                    // product that fails stops the whole save.
                    if (reposit.GetSettingsGeneral(1536, SharedDLL.SharedClassStatic.USID)?.SettingsGeneral_boolValue == true)
                    {
                        GetSubSaleFiCustomer = reposit.GetPriceListOFCustomer(customerID);
                        // Every grid row is checked, which after the trim above means every row
                        // with a product.
                        foreach (SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail myProduct in grdProduce.Items)
                        {
                            // Example: a product listed with a sale price of 0, or not listed at
                            // all, stops the save and names that product.
                            if (!GetSubSaleFiCustomer.Any(p => p.SubSaleFiProduct_Product_ID == myProduct.FactorDetail_ProductID && p.SubSaleFiProduct_SaleFi != 0 && p.SubSaleFiProduct_SaleFi != null))
                            {
                                csAsanMessageBox.Show(string.Format("کالای {0} در لیست قیمت مشتری وجود ندارد و اجازه ثبت سفارش به شما داده نشده است", myProduct.FactorDetail_ProductName), "", MessageBoxButton.OK);
                                return;
                            }
                        }
                    }

                    // Option 491 rejects a date later than the operation date, or today when no
                    // operation date is set. Option 489 only asks for confirmation, both for later
                    // and for earlier dates.
                    var op1 = new ClassUserOptions().CheckOption_BooleanValue(491);
                    // When both options are on, a later date is already refused by 491, so 489
                    // only adds its question for earlier dates.
                    if (op1)
                    {
                        if (((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime!=null && ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime.Value.Date >  (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessDenaiToFactorFree", "تاریخ انتخابی از تاریخ امروز بزرگتر هست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                    var op = new ClassUserOptions().CheckOption_BooleanValue(489);
                    if (op)
                    {
                        // Example: with no operation date set and a date one day after today, 491
                        // refuses the save; with only 489 on, the user is asked and may go on.
                        if ( ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime != null &&  ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime.Value.Date > (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsBiggerThanToday", " تاریخ انتخابی از تاریخ امروز بزرگتر است. آیا ادامه می دهید؟"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                                return;
                        }
                        else if (((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime!=null && ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime.Value.Date < (SharedDLL.SharedClassStatic.OperationDatetime ?? DateTime.Now.Date))
                        {
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DateOfOrderIsLessThanToday", "تاریخ انتخابی از تاریخ امروز کوچکتر است. آیا ادامه می دهید؟ "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                            {
                                return;
                            }
                        }
                    }



                    // The grid's current list is handed over as the detail rows, without a copy;
                    // after the trim above it is lstProduce itself.
                    FactorMem = (grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);
                    // Nothing is written unless the user confirms here. The order number is read
                    // again below, not taken from the number box.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید") + " " + Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.For", "برای") + " " + customer.Name + " " + customer.Family + " " + Lang.ChangLanguage("Message.BeRecorded", "ثبت گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // This number is stored on the order and also written into the save log.
                        decimal aaa = LoadOperation.GetPishProduce();


                        int ClerancDay;
                        // The clearing date counts the days in txtClearingDay from
                        // dateClearingFirst, which is the operation date when one was set at load,
                        // otherwise the time this control was created. Example: operation date
                        // plus 5 days when the box holds 5. Text that does not parse as an int
                        // leaves the date unchanged.
                        DateTime dateclearing = int.TryParse(txtClearingDay.Text, out ClerancDay) ? dateClearingFirst.AddDays(ClerancDay) : dateClearingFirst;


                        // The priority combo holds ComboBoxItems whose Tag is an int, with Tag 0
                        // for the "select" entry. The check above has already ruled out index 0.
                        var PishFactor = new PishProduce()
                        {
                            PishProduce_Status = 0,
                            PishProduce_CustomerID = customerID,
                            PishProduce_USID = DataBase.ClassDataBaseAsan7.USID,
                            PishProduce_FactorDate = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime.Value,
                            PishProduce_Description = txtFactorDescription.Text,
                            PishProduce_DateSet = DateTime.Now,
                            PishProduce_FactorNum = aaa,
                            PishProduce_Recycle = false,
                            PishProduce_RecycleUSID = null,
                            PishProduce_CompanyID = DataBase.ClassDataBaseAsan7.CompanyID,
                            PishProduce_ClearingDate = dateclearing,
                            PishProduce_Priority = int.Parse((cmbPriority.SelectedItem as ComboBoxItem).Tag.ToString())

                            , PishProduceDetail_AddressTahvil = txtAddress.Text
                            ,
                            PishProduce_FirstUsId = SharedDLL.SharedClassStatic.USID

                        };
                        // Float coding is optional; index 0 or no items leaves both coding fields
                        // unset.
                        if (cmbfloat.SelectedIndex > 0)
                        {
                            PishFactor.PishProduce_CustomerCoding = (cmbfloat.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_Coding;
                            PishFactor.PishProduce_CustomerFloatID = (cmbfloat.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer).CodingfloatRefer_floatCodeID;
                        }
                        // When both coding combos have a selection, the primary coding is applied
                        // last and overwrites the values from cmbfloat.
                        if (cmbPrimeryfloatCoding.SelectedIndex > 0)
                        {

                            PishFactor.PishProduce_CustomerCoding = (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).ParentCoding_Coding;
                            PishFactor.PishProduce_CustomerFloatID = (cmbPrimeryfloatCoding.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail).PrimeryFloadCodingDetail_ID;


                        }
                        // The header, the rows and the clearing date go in together; if the
                        // returned id is 0 or less, the method ends here with no further message.
                        int id = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SavePishProduce(PishFactor, FactorMem, dateclearing);
                        // Attachments, grid settings and the log are saved only after the order
                        // gets an id above zero.
                        if (id > 0)
                        {
                            // Attachments are linked to the new id under ReferPishProduce.
                            new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveFileAttachment(lstFile, id, ReferPishProduce);

                            // The column layout is stored under settings id 152, the same id read
                            // at first load.
                            new ClassSettings().SaveSettingsDataGrid(grdProduce.Columns.ToList(), 152);
                            // Log entry 887 records the new id and the order number.
                            new ClassSettings().SaveLog(887, id, aaa, null, null, null);
                            #region Type
                            // The success message is shown before the Type action, so it appears
                            // while this screen is still open.
                            csAsanMessageBox.Show(Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.For", "برای") + " " + customer.Name + " " + customer.Family + "  " + Lang.ChangLanguage("Message.WasRecorded", "ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                            // A Type other than 1, 2 or 3 leaves the screen open after the save.
                            switch (Type)
                            {
                                case (1):
                                    // Type 1 and type 3 call closeWin with false, type 2 with
                                    // true.
                                    StaticVariable.mainWindows.closeWin(this, false);
                                    ucOrderProduce ctrl = new ucOrderProduce();
                                    StaticVariable.mainWindows.openWindowModel(ctrl);

                                    break;

                                case (2):
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    break;

                                // The screen is closed, and possibly reopened, before printing, so
                                // PrintAllFactor reads the grid of this closed instance, which
                                // still holds the saved rows.
                                case (3):
                                    StaticVariable.mainWindows.closeWin(this, false);
                                    if (new ClassUserOptions().CheckOption_BooleanValue(1532) == false)
                                    {
                                        ucOrderProduce ctrl3 = new ucOrderProduce();
                                        StaticVariable.mainWindows.openWindowModel(ctrl3);
                                    }
                                    // Sender must be a Button whose Tag names the report to print.
                                    PrintAllFactor(Sender, 0, id, aaa, 0, 0, "", DataBase.ClassDataBaseAsan7.USID);

                                    break;

                            }
                            #endregion
                        }
                    }
                    #endregion

                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnSaveNext_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save-next button saves with Type 1, so a fresh empty screen follows.
                SavePishProduce(1, sender);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save-close button saves with Type 2, which only closes the screen.
                SavePishProduce(2, sender);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancel closes without asking, unlike the close shortcut, which asks when a
                // product has been entered.
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion




        /// <summary>
        /// Removes the selected row. With a single row, it is replaced by an empty one so the grid
        /// always keeps a row to type into. Otherwise the new last row gets its add button back.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count == 1)
                {
                    grdProduce.CancelEdit();
                    // The row is removed from lstProduce by the grid index, so both must be in
                    // step.
                    lstProduce.Remove(lstProduce[grdProduce.SelectedIndex]);
                    // The total is worked out before the empty row is added; the new row has no
                    // type 41, so it would not change the total.
                    CalcuteAmount();
                    SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail cls = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    lstProduce.Add(cls);
                    grdProduce.ItemsSource = lstProduce;
                }
                else if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count > 1)
                {
                    grdProduce.CancelEdit();
                    lstProduce.Remove(lstProduce[grdProduce.SelectedIndex]);
                    // The new last row shows the add button again, in case the deleted row was the
                    // one showing it.
                    lstProduce[lstProduce.Count - 1].visible = System.Windows.Visibility.Visible;
                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    grdProduce.ItemsSource = lstProduce;
                    CalcuteAmount();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Appends an empty row with at most 501 rows, hiding the add button on the previous last
        /// row so only the last row shows it. The cursor is placed on the product code column,
        /// which opens the product search.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                if (lstProduce.Count < 501)
                {
                    if (PermissionContinueEnterInfo == true)
                    {
                        SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail cls = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
                        lstProduce.Add(cls);
                        // Count - 2 is the row that was last before this one, and its add button
                        // is hidden.
                        lstProduce[lstProduce.Count - 2].visible = System.Windows.Visibility.Collapsed;
                        grdProduce.CancelEdit();
                        grdProduce.ItemsSource = null;
                        grdProduce.ItemsSource = lstProduce;
                        // The shared amount is set to 1; if it is still 1 when unitset runs, that
                        // row's count becomes 1.
                        Factor.MegdarKala = 1;
                        grdProduce.Focus();
                        grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                        // The product code column is found here by its header text, while
                        // productFillInlist finds the amount column by HeaderStringFormat.
                        grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.Header.ToString() == "کد کالا").FirstOrDefault());
                        grdProduce.Focus();
                        grdProduce.BeginEdit();
                    }
                }
                else
                {
                    // The guard allows up to 501 rows while the message mentions 500.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک فاکتور 500 عدد می باشد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Adds a row through the same path as the Insert key and the add column.
                AddNewRow();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletes the selected row through the same path as the Delete key.
                DeleteRow();

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        #region Combobox
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down step the selection by one within the list. Example: at index 0, Up
                // leaves it at 0.
                if (e.Key == Key.Up)
                {
                    if ((sender as ComboBox).SelectedIndex > 0)
                    {
                        (sender as ComboBox).SelectedIndex = (sender as ComboBox).SelectedIndex - 1;
                    }
                }

                else if (e.Key == Key.Down)
                {
                    if ((sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                    {
                        (sender as ComboBox).SelectedIndex = (sender as ComboBox).SelectedIndex + 1;
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        private void MenuFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The attachment window gets the current list, and the list it returns replaces
                // lstFile.
                Design.DefinitionsWindows.winFileAttachment win = new Design.DefinitionsWindows.winFileAttachment(lstFile, 0, 0, false);

                win.ShowDialog();
                lstFile = win.lstFileAttach;
                // The tooltip shows how many files are attached, for example 2.
                MenuFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void dtpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The date picker takes focus as soon as it loads.
                if (sender != null) (sender as AsanControls.AsanDatePicker).Focus();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void PrintLable(object sender, RoutedEventArgs e)
        {
            try
            {
                string tag = (sender as Button).Tag.ToString();

                // Labels are printed only when the first row has a product; the whole grid list is
                // then passed to GetlabalePrintCount.
                if ((grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).FirstOrDefault().FactorDetail_ProductID > 0)
                {
                    List<SharedDLL.fld_ControlClass.Product.ProductLabelPrint> lst = new SharedDLL.DocumentEngine.OperationLoad.csLablePrint().GetlabalePrintCount((grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>), 5);

                    // The label layout is picked by the Tag of the clicked button.
                    new Report.fld_Report.csPrintPrepare().PrintLabel(tag, SharedDLL.SharedClassStatic.USID, lst);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// The main print button uses the first report button, which must exist or the call fails.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first child of stpPrint is the first button added by splbtnPrint_Loaded_1.
                saveAndPrint(stpPrint.Children[0]);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
        #region Load

        /// <summary>
        /// Index 0 is a "select" entry with Tag 0, which saving rejects. The first real priority is
        /// selected when one exists.
        /// </summary>
        private void LoadPriority()
        {
            try
            {
                LoadComboBoxes loader = new LoadComboBoxes();

                // Example: three priorities from the loader give four entries after the select
                // entry is inserted, and index 1 is selected. With none, only the select entry
                // remains, so saving stays blocked.
                List<ComboBoxItem> Lst = loader.LoadPriorities();

                Lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbPriority.ItemsSource = null;
                cmbPriority.ItemsSource = Lst;
                if (Lst.Count > 1)
                    cmbPriority.SelectedIndex = 1;
                else cmbPriority.SelectedIndex = 0;
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        private void txtss_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is marked handled before it reaches the box's own key handling.
            e.Handled = true;
        }

        private void MenuCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The monitoring window opens only for a customer id above 0 that is selected in
                // the combo, or when the combo is hidden.
                if (CustomerFrm.CustomerCode.ID > 0 && (cmbSearchPeopel.SelectedIndex > 0 || cmbSearchPeopel.Visibility == Visibility.Collapsed))
                {
                    // A null customer coding is passed as 0.
                    Report.SQLReport.Controls.Customer.UcMonitoringCustomer winMoni = new Report.SQLReport.Controls.Customer.UcMonitoringCustomer(CustomerFrm.CustomerCode.ID, CustomerFrm.CustomerCode.Customer_Coding ?? 0, frmPass);

                    Window win = new Window();
                    win.Content = winMoni;
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void MenuProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The product window needs a selected row whose product id is neither null nor 0.
                if (grdProduce.SelectedItem != null && ((grdProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID != null && (grdProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID != 0))
                {
                    Report.SQLReport.Controls.Product.UcMonitoringProduct winMonitoring = new Report.SQLReport.Controls.Product.UcMonitoringProduct((grdProduce.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID ?? 0, null);
                    Window win = new Window();
                    win.Content = winMonitoring;
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;

                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        #region KEYBOARD

        /// <summary>
        /// Runs the shortcut keys for the whole screen. Focus is moved first so the cell being
        /// edited commits before saving. Closing asks for confirmation only when a product has been
        /// entered.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation from the pressed key, and the switch
                // then reads that value.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.saveThenNew:
                        changeFocuse();
                        SavePishProduce(1, sender);
                        break;

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.saveThenClose:
                        changeFocuse();
                        SavePishProduce(2, sender);
                        break;

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.saveThenPrint:
                        changeFocuse();
                        // The print shortcut uses the first report button, the same one the main
                        // print button uses.
                        SavePishProduce(3, stpPrint.Children[0]);
                        break;

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.CloseWindows:
                        // Empty rows have no product id above 0, so a screen with only empty rows
                        // closes without a question.
                        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = (grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);
                        if (lst.Any(y => y.FactorDetail_ProductID > 0))
                        {
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)

                            {
                                StaticVariable.mainWindows.closeWin(this, true);
                            }
                        }
                        else
                        {
                            StaticVariable.mainWindows.closeWin(this, true);
                        }

                        break;

                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }
        #endregion
        #region Function
        private void changeFocuse()
        {
            try
            {
                // Focus moves to the next element in tab order from whatever has focus now.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    //Change keyboard focus. 
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        #region  kolidKeyboard & Grid


        /// <summary>
        /// Moves to the next visible, editable column by DisplayIndex, calling itself to skip
        /// collapsed or read-only columns. From the add column it adds a row. After the last column
        /// it goes to column 2 of the next row, or back to column 0 on the last row.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    int cnt = grdProduce.Columns.Count;

                    // In the add column the move adds a row instead of going to another column.
                    if (grdProduce.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }

                    else if (grdProduce.CurrentCell.Column.DisplayIndex < cnt - 1)
                    {
                        int Nextindex = grdProduce.CurrentCell.Column.DisplayIndex + 1;
                        // Example: from display index 3, with index 4 collapsed and index 5
                        // editable, the first call sets the cell to 4 and the call it makes lands
                        // on 5.
                        DataGridColumn nxtColumn = grdProduce.Columns.Where(w => w.DisplayIndex == (Nextindex)).FirstOrDefault();
                        if (nxtColumn.Visibility == Visibility.Collapsed || nxtColumn.IsReadOnly == true)
                        {
                            // The cell is set on the skipped column first, so the call below
                            // starts counting from it.
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, nxtColumn);
                            GoToNextCell();
                        }

                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, nxtColumn);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();

                        }

                    }

                    else if (grdProduce.SelectedIndex == grdProduce.Items.Count - 1)
                    {
                        // On the last row, after the last column, the cursor goes to the first
                        // column in the collection without starting an edit.
                        grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns[0]);
                        grdProduce.Focus();
                    }
                    else
                    {
                        grdProduce.SelectedIndex = grdProduce.SelectedIndex + 1;
                        // On other rows the cursor goes to display index 2 of the next row and
                        // starts editing.
                        grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                        grdProduce.Focus();
                        grdProduce.BeginEdit();
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Moves back by DisplayIndex but never before index 2, the first column after the add and
        /// row columns. It calls itself to skip collapsed or read-only columns.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    int cnt = grdProduce.Columns.Count;
                    // At display index 2 or lower nothing happens. If the column at index 2 is
                    // skipped, the cursor still stays there, because the call it makes stops at
                    // this check.
                    if (grdProduce.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdProduce.CurrentCell.Column.DisplayIndex - 1;
                        DataGridColumn nxtColumn = grdProduce.Columns.Where(w => w.DisplayIndex == (PreviousInex)).FirstOrDefault();
                        if (nxtColumn.Visibility == Visibility.Collapsed || nxtColumn.IsReadOnly == true)
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, nxtColumn);
                            GoToPreviousCell();

                        }
                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, nxtColumn);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }


        #endregion
        #endregion

        private void cmbPriority_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the customer combo but is not handled.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                cmbSearchPeopel.Focus();
            }
        }

        private void MenuCanProduce_Click(object sender, RoutedEventArgs e)
        {
            // The whole grid list, including rows without a product, is passed to the formula
            // window.
            var LST = (grdProduce.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);
            var P = LST.FirstOrDefault(a => a.FactorDetail_ProductID != 0);
            // The warning is shown only when no row has a FactorDetail_ProductID other than 0.
            if (P != null)
            {
                Report.SQLReport.Controls.fld_Produce.ucCanProduceFormula ctrl = new Report.SQLReport.Controls.fld_Produce.ucCanProduceFormula(LST);
                Window win = new Window();
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.Content = ctrl;
                // The formula window opens without blocking, so the user can keep editing the
                // order.
                win.Show();
            }
            else
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("کالایی انتخاب نشده است.", "", MessageBoxButton.OK, MessageBoxImage.Warning);

            }
        }
    }
}
