using System.Collections.Generic;
using System.Windows;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// The latest rate of each currency, editable: ucCurrencyOrderAmar opens it with its rate list
    /// and works the virtual sale prices out again with lstUnit, the list as edited here.
    /// </summary>
    public partial class winCurrencyFeeList : Window
    {
        public List<csCurrencyUnit> lstUnit { get; set; }

        public winCurrencyFeeList(List<csCurrencyUnit> _lstUnit)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            lstUnit = _lstUnit ?? new List<csCurrencyUnit>();
            grdCurrencyFee.ItemsSource = lstUnit;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            grdCurrencyFee.CommitEdit();
            Close();
        }
    }
}
