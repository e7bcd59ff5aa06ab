/*
 * Lists discount cards in a grid, filtered by an optional customer and an optional expiry date,
 * and lets the user print the grid or delete the selected card. Search is the one loader. It runs
 * at construction, on F2, on the search button and after each delete, and it rebinds the grid to a
 * fresh result of getAllDiscountedCard each time. The customer filter depends on the combo box
 * index, which the drop-down handlers keep in step with the embedded customer picker. Column
 * layout is loaded at startup and saved when the expander collapses, both under key 204.
 */
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_CustomerClub
{
    public partial class ucCreatedDiscountedCard : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucCreatedDiscountedCard()
        {
            InitializeComponent();
            Search();
            // Layout is restored after the first Search has bound data, and the key must match the
            // one used in Expander_Collapsed.
            new csSettDevGrid().LoadGridSetting(grdDiscountedCard.Columns.ToList(), 204);

        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {

            new csGeneralSettingControlOperation().PrintDev(grdDiscountedCard, viewDev);
        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection and focusing the picker's search box lets the user choose a
            // customer afresh, and DropDownClosed then decides which index to set.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 means no customer filter. Index 1 is set only when the picker holds a
            // customer whose ID is above 0; otherwise the selection stays cleared from opening.
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(grdDiscountedCard.Columns.ToList(), 204);

        }

        private void UserControl_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F2)
            {
                Search();
            }

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }


        void Search()
        {
            try
            {


                // Any index above 0 filters by the picker's Customer_ID. Index 0 or -1 (nothing
                // selected) passes null, so no customer filter is applied.
                var  CustomerID = (cmbCustomer.SelectedIndex > 0) ? (int?)ucCustomer.CustomerCode.Customer_ID : null;
                DateTime? FromExpireDate = dtpExpireDate?.SelectedDateTime == null ? null :(DateTime?)dtpExpireDate.SelectedDateTime;
                List<csDiscountCard> list = new List<csDiscountCard>();
                 list = new csDiscountCard().getAllDiscountedCard( CustomerID, FromExpireDate).ToList();
                grdDiscountedCard.ItemsSource = null;
                grdDiscountedCard.ItemsSource = list;
                              
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            
        }

        private void DeleteCard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message", "آیا می خواهید این کارت حذف شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    var cardID = (grdDiscountedCard.SelectedItem as csDiscountCard).CardID;
                    // A null CardID is sent as 0. The returned text is shown as the result
                    // message, and then Search reloads the grid so the deleted card disappears.
                    var msg=new csDiscountCard().DeleteDiscountedCard(cardID ?? 0);
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message",msg), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Question);

                    Search();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
         
        }
    }
}
