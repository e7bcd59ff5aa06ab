/*
 * Window that shows the currency cardex for one order line. As soon as it is constructed, it runs
 * the embedded control's search with the current date and the given order and detail ids. Errors
 * from the search are reported through ClassExceptions.exeption rather than thrown.
 */
using Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System;
using System.Windows;
using System.Windows.Controls;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for winShowCurrencyCardex.xaml
    /// </summary>
    public partial class winShowCurrencyCardex : Window
    {
       
        
        public winShowCurrencyCardex(csCurrencyOrderAmar _csOrder)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates ucCurrencyCardex.
            SetSearch(_csOrder);
        }

        private void SetSearch(csCurrencyOrderAmar _csOrder)
        {
            try
            {
                ucCurrencyCardex.search(DateTime.Now, _csOrder.OrderID, _csOrder.OrderDetail_ID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex); ;
            }
        }

        
    }
}
