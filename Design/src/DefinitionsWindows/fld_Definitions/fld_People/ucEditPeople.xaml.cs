/*
 * Hosts a tab control for editing people and hands the embedded SearchPeople2 control a reference
 * to itself. ShowCustomerListDetail checks that the customer still exists, then adds a closable
 * tab holding a ucPeople editor with the person's name in its header.
 */
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucEditPeople.xaml
    /// </summary>
    public partial class ucEditPeople : UserControl
    {
        #region decalration
        private List<Customer> allCustomer = new List<Customer>();

        /// <summary>
        /// Used only to confirm that a customer still exists before a tab is opened.
        /// </summary>
        DataBase.GetFromDatabase.CustomerOperationSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.CustomerOperationSaveAndLoad();
        csLanguageManage Lang = new csLanguageManage();

        #endregion

        #region new & load

        /// <summary>
        /// Static, so one value is shared by every instance of this control.
        /// </summary>
        public static bool flagisChange = false;

        public ucEditPeople()
        {

            try
            {
                InitializeComponent();

                SearchPeople2.frmPass_EditPeople = this;

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }





        }
        #endregion

        #region Method
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Always returns false, whatever ShowCustomerListDetail did.
        /// </summary>
        public bool Opentab(int _idCu, string _PeopleName)
        {
            ShowCustomerListDetail(_idCu, _PeopleName);
            return false;
        }

        /// <summary>
        /// A null from GetCheckExitID shows a message and adds no tab. Otherwise a new editor and
        /// tab are built on every call, with no check for an open tab of the same person.
        /// </summary>
        public void ShowCustomerListDetail(int idCustomer, string PeopleName)
        {
            try
            {
                Customer customer = LoadOperation.GetCheckExitID(idCustomer);
                if (customer != null)
                {


                    ucPeople myUC = new ucPeople(idCustomer, SearchPeople2, null, true);


                    TabItem Ti = new TabItem { IsSelected = true, Content = myUC };


                    ucClosableTab UcTab = new ucClosableTab(tbcMain, Ti);
                    UcTab.lblName.Content = PeopleName;
                    Ti.Header = UcTab;


                    Ti.IsSelected = true;
                    // BeginInvoke queues the focus call, so it runs after the Add below has put
                    // the tab into the control.
                    this.Dispatcher.BeginInvoke(new Action(() => { Ti.Focus(); })); //حل مشکل برای حالت تکراری
                    tbcMain.Items.Add(Ti);

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "این شخص قبلا حذف شده است"), Lang.ChangLanguage("Message.Error", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

        }
        #endregion
    }
}
