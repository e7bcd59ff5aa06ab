/*
 * Lists the currency units not marked as recycled and lets the user pick one by double-clicking.
 * Load runs from the constructor, caches the units and shows their titles with the id in each
 * item's Tag. The double-click handler maps the Tag back to the cached unit, stores it in the
 * public field cu and closes the window.
 */
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
  /// <summary>
  /// Interaction logic for winSelectCurrencyType.xaml
  /// </summary>
  public partial class winSelectCurrencyType : Window
  {
    List<AccountingDataContext.CurrencyUnit> currencies;
    public winSelectCurrencyType()
    {
      InitializeComponent();
      Load();
    }

    /// <summary>
    /// Stays null when the window is closed without double-clicking an item.
    /// </summary>
    public AccountingDataContext.CurrencyUnit cu = null;

    void Load()
    {
      using (var _cx = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
      {
        // Both false and null count as not recycled. ToList runs the query before the context is
        // disposed at the end of the using block.
        currencies = _cx.CurrencyUnits.Where(c => c.CurrencyUnit_Receyle == false || c.CurrencyUnit_Receyle == null).ToList();

        var items = currencies.Select(c => new ListBoxItem()
        {
          Content = c.CurrencyUnit_Title,
          Tag = c.CurrencyUnit_ID
        });


        lstCurrency.ItemsSource = items.ToList();
      }
    }

    private void LstCurrency_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      if (lstCurrency.SelectedItem == null)
        return;
      // The Tag holds the unit id, which is parsed back to an int and matched against the cached
      // list rather than queried again.
      cu = currencies.Where(p => p.CurrencyUnit_ID ==
            int.Parse((lstCurrency.SelectedItem as ListBoxItem).Tag.ToString())).
            FirstOrDefault();
      this.Close();
    }
  }
}
