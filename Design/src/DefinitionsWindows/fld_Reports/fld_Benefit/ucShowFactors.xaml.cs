/*
 * Lists product benefit records in a grid, filters them by invoice number as the user types, and
 * opens the selected record in a modal editor window. The list handed to the constructor is kept
 * in lstProductBenefit and every search filters that same list. A double-click or the show button
 * opens the selected row. The editor it opens depends on the record's FactorReffer value.
 */
using DataBase.fld_Report;
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_Benefit
{
    /// <summary>
    /// Interaction logic for ucShowFactors.xaml
    /// </summary>
    public partial class ucShowFactors : UserControl
    {
        /// <summary>
        /// Starts empty, so a control built with the parameterless constructor shows no rows even
        /// after a search.
        /// </summary>
        public List<ProductBenefit1> lstProductBenefit = new List<ProductBenefit1>();
        public ucShowFactors(List<ProductBenefit1> lstFactor)
        {
            InitializeComponent();
            lstProductBenefit = lstFactor;
            grdFactorList.ItemsSource = lstProductBenefit;
        }

        public ucShowFactors()
        {
            InitializeComponent();
        }

        private void Search()
        {
            // Matches by substring of the number's text, so typing "12" keeps numbers 12, 112 and
            // 1203.
            if (txtFactorNumber.Text != "")
            {
                // Clearing ItemsSource first makes the grid rebind even when the same list
                // instance is assigned again.
                grdFactorList.ItemsSource = null;
                grdFactorList.ItemsSource = lstProductBenefit.Where(w => w.FactorNumber.ToString().Contains(txtFactorNumber.Text)).ToList();
            }
            else
            {
                grdFactorList.ItemsSource = null;
                grdFactorList.ItemsSource = lstProductBenefit;
            }
        }

        private void ShowFactor()
        {
            try
            {
                if (grdFactorList.SelectedItem != null)
                {
                    ProductBenefit1 selectItem = grdFactorList.SelectedItem as ProductBenefit1;
                    // True for FactorReffer 1, 2, 31, 32 or 40, which open ucEditFactor; any other
                    // value, such as 5, opens ucEditEnterExitProduct instead.
                    if (!(selectItem.FactorReffer != 1 && selectItem.FactorReffer != 2 && selectItem.FactorReffer != 31 && selectItem.FactorReffer != 32) || selectItem.FactorReffer == 40)
                    {
                        ucEditFactor ucEditFactor = new ucEditFactor(selectItem.factorID, selectItem.FactorReffer, true, false, false, false);
                        // Shows the customer's name and code, separated by a space, in the
                        // editor's cmbitem.
                        ucEditFactor.cmbitem.Content = selectItem.CustomerName + " " + selectItem.CustomerCode;
                        Window Wind = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen, FlowDirection = FlowDirection.LeftToRight };
                        Wind.Content = ucEditFactor;
                        // ShowDialog blocks this control until the editor window closes.
                        Wind.ShowDialog();
                    }
                    else
                    {
                        ucEditEnterExitProduct ucEditFactor = new ucEditEnterExitProduct(selectItem.factorID, selectItem.FactorReffer, selectItem.FactorNumber, false);
                        Window Wind = new Window() { FontFamily = StaticVariable.mainWindows.FontFamily, FontSize = StaticVariable.mainWindows.FontSize, WindowStartupLocation = WindowStartupLocation.CenterScreen };
                        Wind.Content = ucEditFactor;
                        Wind.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShowFactor_Click(object sender, RoutedEventArgs e)
        {
            ShowFactor();
        }

        private void txtFactorNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            Search();
        }

        private void grdFactorList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowFactor();
        }

        private void grdFactorList_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            ProductBenefit1 selectItem = e.Row.Item as ProductBenefit1;
            // Numbers rows from 1 in display order, so the third loaded row gets 3; after a filter
            // the numbers follow the filtered rows.
            selectItem.Row = e.Row.GetIndex() + 1;
        }
    }
}
