/*
 * Lists used discount-card records in grdDiscountedUsedCar, filtered by an optional expiry date,
 * and lets the user print the grid or delete one record. Search is the single refresh path: it
 * runs at construction, on the search button, on F2 and after each delete. Column layout is loaded
 * in the constructor and saved when the expander collapses, both under grid key 205, so the two
 * calls must keep the same number.
 */
using AccountingDataContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_CustomerClub
{
    /// <summary>
    /// Interaction logic for ucUsedDisountedCard.xaml
    /// </summary>
    public partial class ucUsedDisountedCard : UserControl
    {
        public ucUsedDisountedCard()
        {
            InitializeComponent();
            Search();
            csSettDevGrid csSettDevGrid = new csSettDevGrid();
            csSettDevGrid.LoadGridSetting(grdDiscountedUsedCar.Columns.ToList(), 205);

        }

        #region Methods (1)

        public void Search()
        {
            // When no date is picked, null is passed on to ShowDiscountedCardUsed.
            DateTime? expireDate = dtpExpireDate.SelectedDateTime != null ? dtpExpireDate.SelectedDateTime : (DateTime?)null;

            List<csDiscountCard> list = new csDiscountCard().ShowDiscountedCardUsed(expireDate);

            // Cleared before reassigning so the grid always rebinds to the freshly queried list.
            grdDiscountedUsedCar.ItemsSource = null;
            grdDiscountedUsedCar.ItemsSource = list;
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {

            csGeneralSettingControlOperation csGeneralSettingControlOperation = new csGeneralSettingControlOperation();
            // The grid and its view are handed to PrintDev together with a fixed report number.
            csGeneralSettingControlOperation.PrintDev(grdDiscountedUsedCar, tbView, 1097);

        }

        #endregion Methods

        #region Events (5)

        // Occurs when this object is no longer expanded.

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            csSettDevGrid csSettDevGrid = new csSettDevGrid();
            csSettDevGrid.SaveGridSetting(grdDiscountedUsedCar.Columns.ToList(), 205);
        }

        // Occurs when a Key is released

        private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // F2 is a keyboard shortcut for Search, checked on key-up anywhere inside the control.
            if (e.Key == Key.F2)
            {
                Search();
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        //حذف اعتبار استفاده شده
        private void DeleteCard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Showing confirmation message
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message", "آیا می خواهید این ردیف حذف شود؟"), 
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    //Getting the cardId
                    int CardUsedId = (grdDiscountedUsedCar.SelectedItem as csDiscountCard).CardUsed_ID;

                    // CardUsed_ID above comes from the selected row. With no selection the cast
                    // yields null and that read throws; the catch passes this, like any other
                    // failure, to ClassExceptions.exeption. The string returned by the delete is
                    // shown through the language manager, and the list is then re-queried.
                    string strResult = new csDiscountCard().DeleteDiscountCaredUsed(CardUsedId);
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message", strResult),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Search();
                }
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion Events

        #region Fields (1)

        /// <summary>
        /// Initialised with the instance, so it is ready before any handler uses it for message
        /// text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #endregion Fields
    }
}
