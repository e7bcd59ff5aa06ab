/*
 * Holds one part of the invoice editor: a static flag, a customer-code test for coding records,
 * and a helper that puts the sale grid's selected row into edit mode on its count column.
 */
using AsanControls;
using Clock;
using SettingPayroll;
using Microsoft.AspNet.SignalR.Client;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using Validation;
using System.Windows.Controls.Primitives;
using MarkupConverter;
using Stimulsoft.Base;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        /// <summary>
        /// Static, so one value is shared by every ucEditFactor instance.
        /// </summary>
        static public bool isSaveInstalment = false;

        /// <summary>
        /// True when the record's coding equals the customer code currently held by CustomerFrm.
        /// </summary>
        private bool IsCustomerCodingRefer(csCodingfloatRefer w)
        {
            return w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding;
        }
        private void FocusCountCell()
        {
            // The current cell is set first because BeginEdit opens whichever cell is current.
            grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colPrCount);
            grdFactorSale.Focus();
            grdFactorSale.BeginEdit();
        }
    }
}
