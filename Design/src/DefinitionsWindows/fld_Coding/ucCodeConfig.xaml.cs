/*
 * Shows the code configuration rows loaded from the database in a list and lets the user reassign
 * and save each row's code. The constructor that takes a DockPanel fills the list through the
 * shared GetCodeConfig instance. A row's change button opens a product, customer or account search
 * dialog, chosen by CodeConfigID, and writes the choice into the bound csCodeConfig row in memory
 * only. The save button then checks access and stores that single row through UpdateCodeConfig.
 */
namespace Design.DefinitionsWindows.fld_Coding
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.fld_ControlClass;
    using DataBase.GetFromDatabase;

    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Grid;
    using SharedDLL.fld_Control.fld_OnDemandControl;
    using DevExpress.Xpf.LayoutControl;
    using SharedDLL.TranslateLanguage.Classes;
    /// <summary>
    /// Interaction logic for ucCodeConfig.xaml
    /// </summary>
    public partial class ucCodeConfig : UserControl
    {
        /// <summary>
        /// Builds only the UI, so the list gets no items in this constructor.
        /// </summary>
        public ucCodeConfig()
        {
            InitializeComponent();
        }
     
        /// <summary>
        /// Shared data-access object used for loading rows, checking for existing accounting
        /// documents and saving.
        /// </summary>
        GetCodeConfig LoadOperation = new GetCodeConfig();
        csLanguageManage Lang = new csLanguageManage();
        DockPanel dkp = new DockPanel();
        public ucCodeConfig(DockPanel _dkp)
        {
            dkp = _dkp;
            InitializeComponent();
            try
            {
                // A load failure goes to the shared exception handler, so the control still opens
                // with an empty list.
                lsvCodeConfig.ItemsSource = LoadOperation.LoadCodeConfig();
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
        }

        /// <summary>
        /// The row is taken from the clicked button's DataContext, so every change lands on the
        /// bound item directly.
        /// </summary>
        private void btnChangeAccount_Click(object sender, RoutedEventArgs e)
        {
                var item = (sender as Button).DataContext as csCodeConfig;
                // If the row's current code already has accounting documents, only a message is
                // shown and the row is left unchanged.
                if (LoadOperation.GetAccountingDocument(item.Coding))
                {
                    var m = csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChangeSystemCode", "برای این کد عملیات ثبت شده است"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
                else
                {
                    // ID 44 opens a product search, IDs 5, 26 and 27 open a customer search, and
                    // any other ID opens an account search.
                    if (item.CodeConfigID == 44)
                    {
                       

                        var wfProduct = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(1, false, 0, true, true, false, false);
                        wfProduct.ShowDialog();
                        // If the dialog closes without a selection, selectProduct is null, the
                        // comparison is false and the row stays as it was.
                        if (wfProduct.selectProduct?.Product_ID > 0)
                        {
                            // Sets the row flag that the save handler clears again after a
                            // successful save.
                            item.btnEnable = true;
                            item.CodingTitle = wfProduct.selectProduct.Product_Name;

                            // A null product code is stored as 0.
                            item.Coding = wfProduct.selectProduct.Product_Code == null ? 0 : (long)wfProduct.selectProduct.Product_Code;
                            item.CustomerID = 0;
                            item.ProductID = wfProduct.selectProduct.Product_ID;
                            item.ProductName = wfProduct.selectProduct.Product_Name;
                            // The row's properties were changed in place, so the list is refreshed
                            // to redraw them.
                            lsvCodeConfig.Items.Refresh();
                        }
                    }
                    else if (item.CodeConfigID == 5 || item.CodeConfigID == 26 || item.CodeConfigID==27)
                    {
                        var wSeCusto = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false, false);
                        // Clears the dialog's previous selection, so a leftover customer is not
                        // read back as the new choice.
                        wSeCusto.ucCustomer.CustomerCode = new csCustomer();
                        wSeCusto.ucCustomer.ResetSelect();
                        wSeCusto.ShowDialog();
                        // Stores the dialog's size after it closes, under setting key 88.
                        new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(wSeCusto.Width), Convert.ToInt32(wSeCusto.Height), 88);

                        // The row changes only for a customer with a positive ID whose coding
                        // differs from the current one. Picking a customer whose coding equals
                        // item.Coding leaves the row untouched.
                        if (wSeCusto.ucCustomer.CustomerCode.Customer_Coding != item.Coding && wSeCusto.ucCustomer.CustomerCode.Customer_ID > 0)
                        {
                            item.btnEnable = true;
                            item.CodingTitle = wSeCusto.ucCustomer.CustomerCode.Name + " " + wSeCusto.ucCustomer.CustomerCode.Family;

                            item.Coding = wSeCusto.ucCustomer.CustomerCode.Customer_Coding == null ? 0 : (long)wSeCusto.ucCustomer.CustomerCode.Customer_Coding;
                            item.CustomerID = wSeCusto.ucCustomer.CustomerCode.Customer_ID;
                            lsvCodeConfig.Items.Refresh();
                        }
                    }
                    else
                    {
                        var wsrearchaccounts = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winSearcheAccountName();
                        // Resets the selection in the same way as the customer branch before the
                        // dialog opens.
                        wsrearchaccounts.ucParentAccount.SelectCoding = new csCoding();
                        wsrearchaccounts.ucParentAccount.treeDevSearchCoding.SelectedItem = null;
                        wsrearchaccounts.ShowDialog();
                        new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(wsrearchaccounts.Width), Convert.ToInt32(wsrearchaccounts.Height), 104);

                        // This branch sets only the title and coding, so CustomerID and ProductID
                        // keep the values they had before.
                        if (wsrearchaccounts.ucParentAccount.SelectCoding.Coding != item.Coding && wsrearchaccounts.ucParentAccount.SelectCoding.ID > 0)
                        {
                            item.btnEnable = true;
                            item.CodingTitle = wsrearchaccounts.ucParentAccount.SelectCoding.Title;

                            item.Coding = wsrearchaccounts.ucParentAccount.SelectCoding.Coding == null ? 0 : (long)wsrearchaccounts.ucParentAccount.SelectCoding.Coding;
                  
                            lsvCodeConfig.Items.Refresh(); 
                        }
                    }
                }
        }

        private void btnsaveCodingChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saving requires access right 335. Without it, only a message is shown.
                if (DataBase.ClassSettings.CheckAccessUser(335))
                {


                    List<csCodeConfig> lstCodeConfig = new List<csCodeConfig>();
                    var item = (sender as Button).DataContext as csCodeConfig;
                    // Saves only the clicked row. When the update returns false, no message is
                    // shown and the row keeps its flag set.
                    bool result = LoadOperation.UpdateCodeConfig(item);
                    if (result)
                    {
                        var m = csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChangeSystemCode", "تغییرات در کدهای اصلی سیستم ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        // Clears the flag that the change handler set.
                        item.btnEnable = false;
                        lsvCodeConfig.Items.Refresh();
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser","شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown during the update, is passed to the shared
                // handler, and the row stays unsaved.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            
        }
    }
}
