/*
 * Two focus helpers move the sale grid's current cell to the selected row's barcode or store
 * column, focus the grid and open the cell for editing. Small predicates match customers, visitors
 * and combo box entries against stored IDs. FactorColumnConverter maps a Visibility to a bool and
 * back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using System.Data;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Globalization;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass;
using System.Windows.Forms;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for Factor.xaml
    /// </summary>
    public partial class Factor 
    {
        private void FocusBarcodeCell()
        {
            try
            {
                // The column is found by its header text; if no header matches, FirstOrDefault
                // yields null and the cell info has no column.
                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, grdFactorSale.Columns.Where(w => w.Header.ToString() == "بارکد").FirstOrDefault());
                grdFactorSale.Focus();
                grdFactorSale.BeginEdit();
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }

        private bool IsLastVisitorItem(ComboBoxItem w)
        {
            // Tags are compared as strings, so a numeric tag matches visitorlast through ToString;
            // a null tag never matches.
            return w.Tag != null && w.Tag.ToString() == visitorlast.ToString();
        }

        private void FocusStoreCell()
        {
            try
            {
                grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.SelectedItem, colStore);
                grdFactorSale.Focus();
                grdFactorSale.BeginEdit();
            }
            catch (Exception)
            {
                throw;
            }
        }
        private bool IsHavaleCustomer(csCustomer w)
        {
            return w.Customer_ID == HavaleFactor.Havale_CustomerID;
        }      

        private bool IsCustomerVisitor(Visitor p)
        {
            return p.Visitor_Id == CustomerFrm.CustomerCode.VisitorID;
        }

        private bool IsCustomerVisitorInList(Visitor p)
        {
            return p.Visitor_Id == CustomerFrm.CustomerCode.VisitorID;
        }

        private bool IsCustomerVisitorItem(ComboBoxItem w)
        {
            // Same string comparison as IsLastVisitorItem, against the visitor ID of the customer
            // held by CustomerFrm.
            return w.Tag != null && w.Tag.ToString() == CustomerFrm.CustomerCode.VisitorID.ToString();
        }

        /// <summary>
        /// A percent and an amount member for each of two discounts, Avarez and tax, numbered 1 to
        /// 8.
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8,
        }
    }

    public class FactorColumnConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Visible gives true; Hidden and Collapsed both give false.
            if (((Visibility)value) == Visibility.Visible)
                return true;
            else return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // False maps to Collapsed, so a value that started as Hidden comes back as Collapsed.
            if (((bool)value))
                return Visibility.Visible;
            else return Visibility.Collapsed;
        }
    }
}
