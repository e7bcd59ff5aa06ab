/*
 * Part of the Factor window: predicates match a price-list entry to the current customer's price
 * list and a factor detail row to the product picked in ProductSearch, and two helpers open a cell
 * of the selected sale-grid row for editing. The predicates read ProductSearch and CustomerFrm
 * state each time they run, so their results follow later changes to those values.
 */
#region using

using System;
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.Product;
using System.Windows.Threading;
using AsanControls;
using SharedDLL.fld_ControlClass.fld_JournalClass;

#endregion

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class Factor
    {
        #region variable

        /// <summary>
        /// Static, so one value is shared by every Factor instance; it starts at 1.
        /// </summary>
        public static decimal MegdarKala = 1;
        private static string name = "";
        
        #endregion

        bool IsCustomerPriceList(SharedDLL.fld_ControlClass.Product.csFeeSale p) => (p.Title_ID == CustomerFrm.CustomerCode.PriceList_ID);

        /// <summary>
        /// All six predicates have the same body and are interchangeable.
        /// </summary>
        bool IsSearchedProduct1(ClassFactorDetail a) => (a.FactorDetail_ProductID == ProductSearch.Product_ID);
        bool IsSearchedProduct2(ClassFactorDetail w) => (w.FactorDetail_ProductID == ProductSearch.Product_ID);
        bool IsSearchedProduct3(ClassFactorDetail a) => a.FactorDetail_ProductID == ProductSearch.Product_ID;
        bool IsSearchedProduct4(ClassFactorDetail a) => (a.FactorDetail_ProductID == ProductSearch.Product_ID);
        bool IsSearchedProduct5(ClassFactorDetail a) => (a.FactorDetail_ProductID == ProductSearch.Product_ID);
        bool IsSearchedProduct6(ClassFactorDetail a) => (a.FactorDetail_ProductID == ProductSearch.Product_ID);

        void EditFeeCell()
        {
            try
            {
                // The cell is set first because BeginEdit acts on the grid's current cell.
                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colFee);
                grdFactorSale.Focus();
                grdFactorSale.BeginEdit();
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace.
                throw;
            }
        }

        void EditCountCell()
        {
            try
            {
                // Same steps as EditFeeCell, but targets the count column.
                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colPrCount);
                grdFactorSale.Focus();
                grdFactorSale.BeginEdit();
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
