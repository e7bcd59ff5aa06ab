/*
 * Dialog that lets the user enter a product quantity split across up to three units and folds it
 * into one total. One of four constructors picks the mode: a factor line (ftd), a Bongah line
 * (ftdbongah with IsBongah), a production line (prdetail with formType 2), or a read-only stock
 * view for a product ID. Window_Loaded_1 shows only the units the chosen line defines and fills
 * the stock grid. txtUnit_TextChanged recomputes txtSumAll on every edit, and btnSave_Click or
 * setEnter pass that total to the caller through a static member or the main window, then close.
 */
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Collections.Generic;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for WinUnitProductxaml.xaml
    /// </summary>
    public partial class WinUnitProductxaml : Window
    {
        /// <summary>
        /// Selects ftdbongah instead of ftd whenever formType is not 2; only the Bongah constructor
        /// sets it.
        /// </summary>
        private bool IsBongah = false;
        /// <summary>
        /// Starts as an empty instance, so in the Bongah and production modes it is still non-null
        /// and Window_Loaded_1 binds the stock grid to this default's StroePr.
        /// </summary>
        private ClassFactorDetail ftd = new ClassFactorDetail();
        private csBongahDetail ftdbongah = new csBongahDetail();
        private csProduceDetail prdetail = new csProduceDetail();
        /// <summary>
        /// Unit lookup table loaded by every constructor; Window_Loaded_1 turns each unit ID into
        /// its display name through it.
        /// </summary>
        private List<Unit> lstUnit = new List<Unit>();
        /// <summary>
        /// Factor mode: IsBongah stays false and formType stays 0, so loading, summing and saving
        /// all read _ftd.
        /// </summary>
        public WinUnitProductxaml(ClassFactorDetail _ftd)
        {
            ftd = _ftd;
            InitializeComponent();
            lstUnit = new RepositoryService().GetUnit();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            StaticVariable.mainWindows.SetWinFont(this);
        }
        /// <summary>
        /// Nonzero only through the product-ID constructor; Window_Loaded_1 then shows the
        /// read-only stock view and returns early.
        /// </summary>
        int ProductID = 0;

        public WinUnitProductxaml(int productID)
        {
            this.ProductID = productID;
            InitializeComponent();
            lstUnit = new RepositoryService().GetUnit();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            StaticVariable.mainWindows.SetWinFont(this);
        }

        /// <summary>
        /// Only a true _IsBongah routes loading, summing and saving to _ftd; with false those paths
        /// read the default ftd instead.
        /// </summary>
        public WinUnitProductxaml(csBongahDetail _ftd, bool _IsBongah)
        {
            ftdbongah = _ftd;
            IsBongah = _IsBongah;
            InitializeComponent();
            lstUnit = new RepositoryService().GetUnit();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            StaticVariable.mainWindows.SetWinFont(this);
        }

        /// <summary>
        /// Only the value 2 is tested. It selects prdetail and the Int64 save path, and any other
        /// value falls through to the factor or Bongah branches.
        /// </summary>
        int formType = 0;

        public WinUnitProductxaml(csProduceDetail _prdetail, int _formType)
        {
            this.prdetail = _prdetail;
            this.formType = _formType;
            lstUnit = new RepositoryService().GetUnit();
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            StaticVariable.mainWindows.SetWinFont(this);


        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the total only when txtSumAll is non-empty, then closes; an empty total closes
        /// without writing anything. In production mode the text goes through Int64.Parse, so a
        /// fractional total such as 2.5 throws, the exception is reported, and the window stays
        /// open because Close is skipped. Otherwise the total goes to the static Factor.MegdarKala
        /// or ucHavaleBongah.MegdarKalaBongah, where the opener picks it up.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtSumAll.Text != "")
                {
                    if (formType == 2)
                    {
                        Int64 val = Int64.Parse(txtSumAll.Text);
                        StaticVariable.mainWindows.ChangeObjectCintent(val);
                    }
                    else
                    {
                        if (!IsBongah)
                        {
                            Factor.MegdarKala = decimal.Parse(txtSumAll.Text);
                        }
                        else
                        {
                            DefinitionsWindows.fld_Bongah.ucHavaleBongah.MegdarKalaBongah = decimal.Parse(txtSumAll.Text);
                        }
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Repeats btnSave_Click step for step, with the same empty-text and parse rules.
        /// </summary>
        private void setEnter()
        {
            try
            {
                if (txtSumAll.Text != "")
                {
                    if (formType == 2)
                    {
                        Int64 val = Int64.Parse(txtSumAll.Text);
                        StaticVariable.mainWindows.ChangeObjectCintent(val);
                    }
                    else
                    {
                        if (!IsBongah)
                        {
                            Factor.MegdarKala = decimal.Parse(txtSumAll.Text);
                        }
                        else
                        {
                            DefinitionsWindows.fld_Bongah.ucHavaleBongah.MegdarKalaBongah = decimal.Parse(txtSumAll.Text);
                        }
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Read-only stock view: it lists each storage's count for the product and hides
                // the unit inputs, unit columns and save button. It then returns before any of the
                // unit logic below runs.
                if (ProductID != 0)
                {
                    RepositoryService repo = new RepositoryService();
                    List<Storage> stores = repo.GetStorage();
                    txtproductName.Text = repo.GetProduct(ProductID).Product_Name;
                    lblSumAll.Visibility = Visibility.Hidden;
                    lblUnit4.Visibility = Visibility.Hidden;
                    // Each row takes its storage name from the storage list by matching storage
                    // ID; a null count is shown as 0.
                    lsvMojodi.ItemsSource = repo.GetStoreProduct(ProductID).Select(p => new ClassFactorDetail.StoreProduct
                    {
                        StoreName = stores.FirstOrDefault(q => q.Storage_ID == p.StoreProduct_StorageID).Storage_Name,
                        Count = p.StoreProduct_Count ?? 0
                    });
                    // Zero widths hide the unit columns while leaving them in the grid.
                    colUnit1.Width = 0;
                    colUnit2.Width = 0;
                    colUnit3.Width = 0;
                    colPishFactor.Width = 0;
                    lsvMojodi.Width = 350;
                    lblUnit1.Visibility = Visibility.Hidden;
                    lblUnit2.Visibility = Visibility.Hidden;
                    lblUnit3.Visibility = Visibility.Hidden;
                    txtUnit1.Visibility = Visibility.Hidden;
                    txtUnit2.Visibility = Visibility.Hidden;
                    txtUnit3.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Hidden;
                    btnClose.Content = "بستن";
                    return;

                }
                // A unit whose ID is above 0 gets its display name and focus; an ID of 0 or less
                // hides its label and box. Units are handled in the order 3, 2, 1, so the last
                // Focus call wins and the lowest-numbered visible box ends up focused.
                if (formType == 2)
                {
                    if (prdetail.unit3 > 0)
                    {
                        lblUnit3.Text = lstUnit.Where(w => w.Unit_ID == prdetail.unit3).FirstOrDefault().Unit_Unit;
                        txtUnit3.Focus();
                    }
                    else
                    {
                        lblUnit3.Visibility = Visibility.Hidden;
                        txtUnit3.Visibility = Visibility.Hidden;
                    }

                    if (prdetail.unit2 > 0)
                    {
                        lblUnit2.Text = lstUnit.Where(w => w.Unit_ID == prdetail.unit2).FirstOrDefault().Unit_Unit;
                        txtUnit2.Focus();
                    }
                    else
                    {
                        lblUnit2.Visibility = Visibility.Hidden;
                        txtUnit2.Visibility = Visibility.Hidden;
                    }

                    if (prdetail.unit1 > 0)
                    {
                        lblUnit1.Text = lstUnit.Where(w => w.Unit_ID == prdetail.unit1).FirstOrDefault().Unit_Unit;
                        txtUnit1.Focus();
                    }
                    else
                    {
                        lblUnit1.Visibility = Visibility.Hidden;
                        txtUnit1.Visibility = Visibility.Hidden;
                    }
                    // The caption beside txtSumAll names the highest-numbered visible unit as the
                    // unit of the total.
                    if (lblUnit3.Visibility == Visibility.Visible)
                        lblSumAll.Content = lblUnit3.Text;
                    else if (lblUnit2.Visibility == Visibility.Visible)
                        lblSumAll.Content = lblUnit2.Text;
                    else if (lblUnit1.Visibility == Visibility.Visible)
                        lblSumAll.Content = lblUnit1.Text;
                    txtproductName.Text = prdetail.ProduceDetail_ProductAndCustomerName;


                }
                else
                {
                    // The factor and Bongah branches repeat the production logic above, reading
                    // ftd or ftdbongah instead of prdetail.
                    if (!IsBongah)
                    {
                        if (ftd.unit3 > 0)
                        {
                            lblUnit3.Text = lstUnit.Where(w => w.Unit_ID == ftd.unit3).FirstOrDefault().Unit_Unit;
                            txtUnit3.Focus();
                        }
                        else
                        {
                            lblUnit3.Visibility = Visibility.Hidden;
                            txtUnit3.Visibility = Visibility.Hidden;
                        }

                        if (ftd.unit2 > 0)
                        {
                            lblUnit2.Text = lstUnit.Where(w => w.Unit_ID == ftd.unit2).FirstOrDefault().Unit_Unit;
                            txtUnit2.Focus();
                        }
                        else
                        {
                            lblUnit2.Visibility = Visibility.Hidden;
                            txtUnit2.Visibility = Visibility.Hidden;
                        }

                        if (ftd.unit1 > 0)
                        {
                            lblUnit1.Text = lstUnit.Where(w => w.Unit_ID == ftd.unit1).FirstOrDefault().Unit_Unit;
                            txtUnit1.Focus();
                        }
                        else
                        {
                            lblUnit1.Visibility = Visibility.Hidden;
                            txtUnit1.Visibility = Visibility.Hidden;
                        }

                        if (lblUnit3.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit3.Text;
                        else if (lblUnit2.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit2.Text;
                        else if (lblUnit1.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit1.Text;
                        txtproductName.Text = ftd.FactorDetail_ProductName;
                    }
                    else
                    {
                        if (ftdbongah.unit3 > 0)
                        {
                            lblUnit3.Text = lstUnit.Where(w => w.Unit_ID == ftdbongah.unit3).FirstOrDefault().Unit_Unit;
                            txtUnit3.Focus();
                        }
                        else
                        {
                            lblUnit3.Visibility = Visibility.Hidden;
                            txtUnit3.Visibility = Visibility.Hidden;
                        }

                        if (ftdbongah.unit2 > 0)
                        {
                            lblUnit2.Text = lstUnit.Where(w => w.Unit_ID == ftdbongah.unit2).FirstOrDefault().Unit_Unit;
                            txtUnit2.Focus();
                        }
                        else
                        {
                            lblUnit2.Visibility = Visibility.Hidden;
                            txtUnit2.Visibility = Visibility.Hidden;
                        }

                        if (ftdbongah.unit1 > 0)
                        {
                            lblUnit1.Text = lstUnit.Where(w => w.Unit_ID == ftdbongah.unit1).FirstOrDefault().Unit_Unit;
                            txtUnit1.Focus();
                        }
                        else
                        {
                            lblUnit1.Visibility = Visibility.Hidden;
                            txtUnit1.Visibility = Visibility.Hidden;
                        }

                        if (lblUnit3.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit3.Text;
                        else if (lblUnit2.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit2.Text;
                        else if (lblUnit1.Visibility == Visibility.Visible)
                            lblSumAll.Content = lblUnit1.Text;
                        txtproductName.Text = ftdbongah.ProductName;
                    }
                }

                if (this.ftd != null)
                {
                    // Clearing ItemsSource first makes the ListView rebind even when the same
                    // collection is assigned again.
                    lsvMojodi.ItemsSource = null;
                    lsvMojodi.ItemsSource = ftd.StroePr;
                    // Column headers reuse the unit names just resolved, so the grid columns match
                    // the input boxes.
                    colUnit1.Header = lblUnit1.Text;
                    colUnit2.Header = lblUnit2.Text;
                    colUnit3.Header = lblUnit3.Text;
                    if (lblUnit2.Visibility == Visibility.Collapsed)
                        (lsvMojodi.View as System.Windows.Controls.GridView).Columns.Remove(colUnit2);
                    if (lblUnit3.Visibility == Visibility.Collapsed)
                        (lsvMojodi.View as System.Windows.Controls.GridView).Columns.Remove(colUnit3);
                }
                else
                {
                    // With no factor line, the grid is hidden and the window shrinks by 40 in each
                    // direction to close the gap.
                    lsvMojodi.Visibility = Visibility.Hidden;
                    this.Width -= 40;
                    this.Height -= 40;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Escape closes without writing a total.
        /// </summary>
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        /// <summary>
        /// Converts the three entries to one total. Each unit1 counts RatioSecondTofirst ×
        /// RatioThirdToSecond, each unit2 counts RatioThirdToSecond and each unit3 counts 1, with a
        /// ratio of 0 treated as 1. With ratios 12 and 10 and entries 2, 3 and 4: 2×12×10 + 3×10 +
        /// 4 = 274. An empty box counts as 0; text that does not parse throws into the empty catch,
        /// so txtSumAll keeps its previous value.
        /// </summary>
        private void txtUnit_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                if (formType == 2)
                {
                    double total1 = txtUnit1.Text != "" ? double.Parse(txtUnit1.Text) * (prdetail.RatioSecondTofirst == 0 ? 1 : prdetail.RatioSecondTofirst) * (prdetail.RatioThirdToSecond == 0 ? 1 : prdetail.RatioThirdToSecond) : 0;
                    double total2 = txtUnit2.Text != "" ? double.Parse(txtUnit2.Text) * (prdetail.RatioThirdToSecond == 0 ? 1 : prdetail.RatioThirdToSecond) : 0;
                    double total3 = txtUnit3.Text != "" ? double.Parse(txtUnit3.Text) : 0;
                    txtSumAll.Text = (total1 + total2 + total3).ToString();
                }
                else
                {
                    if (!IsBongah)
                    {
                        double total1 = txtUnit1.Text != "" ? double.Parse(txtUnit1.Text) * (ftd.RatioSecondTofirst == 0 ? 1 : ftd.RatioSecondTofirst) * (ftd.RatioThirdToSecond == 0 ? 1 : ftd.RatioThirdToSecond) : 0;
                        double total2 = txtUnit2.Text != "" ? double.Parse(txtUnit2.Text) * (ftd.RatioThirdToSecond == 0 ? 1 : ftd.RatioThirdToSecond) : 0;
                        double total3 = txtUnit3.Text != "" ? double.Parse(txtUnit3.Text) : 0;
                        txtSumAll.Text = (total1 + total2 + total3).ToString();
                    }
                    else
                    {
                        double total1 = txtUnit1.Text != "" ? double.Parse(txtUnit1.Text) * (ftdbongah.RatioSecondTofirst == 0 ? 1 : ftdbongah.RatioSecondTofirst) * (ftdbongah.RatioThirdToSecond == 0 ? 1 : ftdbongah.RatioThirdToSecond) : 0;
                        double total2 = txtUnit2.Text != "" ? double.Parse(txtUnit2.Text) * (ftdbongah.RatioThirdToSecond == 0 ? 1 : ftdbongah.RatioThirdToSecond) : 0;
                        double total3 = txtUnit3.Text != "" ? double.Parse(txtUnit3.Text) : 0;
                        txtSumAll.Text = (total1 + total2 + total3).ToString();
                    }


                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Makes the first KeyUp that txtUnit1 receives skip the Return navigation. Every later
        /// Return moves to txtUnit2, or to txtUnit3 when txtUnit2 is not visible.
        /// </summary>
        bool IsFirst = true;
        private void txtUnit1_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (!IsFirst)
                if (e.Key == Key.Return && txtUnit2.Visibility == Visibility.Visible)
                    txtUnit2.Focus();
                else if (e.Key == Key.Return && txtUnit3.Visibility == Visibility.Visible)
                    txtUnit3.Focus();
            // Down is handled on every key-up, including the first.
            if (e.Key == Key.Down)
                txtUnit2.Focus();
            IsFirst = false;
        }

        /// <summary>
        /// Return moves to txtUnit3 when it is visible and otherwise to btnSave; Up and Down step
        /// between the boxes. Return only focuses btnSave and does not save.
        /// </summary>
        private void txtUnit2_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && txtUnit3.Visibility == Visibility.Visible)
                txtUnit3.Focus();
            else if (e.Key == Key.Return)
                btnSave.Focus();
            if (e.Key == Key.Up)
                txtUnit1.Focus();
            if (e.Key == Key.Down)
                txtUnit3.Focus();
        }

        /// <summary>
        /// Return here only focuses btnSave; the user still has to press it to save.
        /// </summary>
        private void txtUnit3_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnSave.Focus();
            if (e.Key == Key.Up)
                txtUnit2.Focus();
        }

        private void lsvMojodi_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }
    }

}
