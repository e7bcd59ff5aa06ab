/*
 * Shows one product's monitoring screen and fills each tab's child control only when that tab is
 * clicked. The constructor reads the product header through LoadMonitor, loads the stock tab at
 * once, and sets OptionAmount from user options. The header load also keeps the product record and
 * its last and average buy fees in fields, which the tab handlers later pass to their controls
 * along with ProductID and OptionAmount. Each handler first copies IsSaveOK into its child control
 * and then calls that control's load or search method, passing any exception to
 * SharedDLL.ClassExceptions.exeption. The cardex button runs two access checks before it opens a
 * modal window.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcMonitoringProduct.xaml
    /// </summary>
    public partial class UcMonitoringProduct : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Starts as an empty record, so it is never null. If LoadMonitor fails, it keeps the
        /// values it had before the failed load.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct product = new SharedDLL.fld_ControlClass.csProduct();
        private int ProductID = 0;
        private bool IsSaveOK = true;
        /// <summary>
        /// Both fees are filled by LoadMonitor and passed to the price-information tab; they stay 0
        /// when the load fails or the stored value is null.
        /// </summary>
        decimal lastfeebuy = 0;
        decimal averagefeebuy = 0;
        public UcMonitoringProduct(int _ProductID, int? _customerID = null)
        {
            // Both ids are set first because LoadMonitor, the stock tab and the serial-search
            // control all read them.
            ProductID = _ProductID;
            CustomerID = _customerID;
            InitializeComponent();
            // Named XAML elements exist only after InitializeComponent, so this assignment and
            // everything after it must stay below that call.
            ucSearchStatusSerial2.ProductID = _ProductID;
            // The all-invoices tab needs a customer, so it is hidden when no customer id is given.
            if (CustomerID == null)
                tbiAllfactor.Visibility = Visibility.Collapsed;
            double ffff = this.Height;
            // LoadMonitor runs before any tab can be clicked, so the product record and both fees
            // are ready for the handlers.
            LoadMonitor();
            MojodiProduct.Load(ProductID);
            MojodiProduct.IsSave = this.IsSaveOK;
            // A null option value counts as true.
            bool IsByAmount = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().UserOption_boolValue(SharedDLL.fld_ControlClass.classes.UserOptionsDescription.SystemFinanceByAmountInsteadOfByRial) ?? true;
            // When finance is not by amount, OptionAmount is forced to true. Otherwise it comes
            // from the product-monitoring-by-amount option. For example, a stored false for the
            // finance option gives OptionAmount = true, whatever the second option says.
            if (!IsByAmount)
                OptionAmount = true;
            else
                OptionAmount = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().useroptionamount((int)SharedDLL.fld_ControlClass.classes.UserNameOption.productMonitoringByAmount);

        }
        private void LoadMonitor()
        {
            try
            {
                // Replaces the whole product record. If this call throws, the handler below
                // catches it and none of the text boxes are updated.
                product = new SharedDLL.DocumentEngine.OperationLoad.GetMonitorCustomer().
                    MonitorProduct(ProductID);

                txbNameProduct.Text = product.Product_Name; 
                txbCodeProduct.Text = product.Product_Code.ToString(); 
                txbLatinProduct.Text = product.Product_LatinName; 
                txbParent.Text = product.Product_ParentName; 
                txbGroup.Text = product.ProductGroup_Group; 
                txbNameSummery.Text = product.Product_ShortName;
                lastfeebuy = product.Product_LastFeeBuy ?? 0;
                averagefeebuy = product.Product_AvgFeeBuy ?? 0;
                txbUnitOne.Text = product.Product_UnitOne;
                // A unit string equal to " - 1" shows as blank. Any other value, including null,
                // is shown unchanged.
                txbUnitSecond.Text= product.Product_UnitSecondStr == " - 1" ? "" : product.Product_UnitSecondStr;
                txbUnitThird.Text = product.Product_UnitThirdStr == " - 1" ? "" : product.Product_UnitThirdStr;
                // Shows the internal product id as a tooltip on the code box.
                txProductcode.ToolTip = ProductID;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }
       
        private void tabItem1_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                MojodiProductAttribute.IsSave =  this.IsSaveOK;
                // Receives the product record loaded in the constructor, so it does not fetch the
                // product again.
                MojodiProductAttribute.Load(ProductID, product);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
           
                    double ffff = this.Width;
                
              
                  
             }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabListPrice_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                  ucpriceList.IsSave = this.IsSaveOK;
                   // OptionAmount is read on every click, so a value changed after construction
                   // affects tabs loaded later.
                   ucpriceList.Load(ProductID, OptionAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabPriceInformation_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucPriceInformation.IsSave = this.IsSaveOK;
                // Uses the fees stored by LoadMonitor. Both are 0 when those fees were null or the
                // load failed.
                ucPriceInformation.Load(ProductID, lastfeebuy, averagefeebuy, OptionAmount);
                // Assigned only after Load has returned.
                ucPriceInformation._product = product.Product_Code;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabBuyInformation_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucBuyInformation.IsSave = this.IsSaveOK;
                ucBuyInformation.Load(ProductID, OptionAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabSaleInformation_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucSaleInformation.IsSave = this.IsSaveOK;
                ucSaleInformation.Load(ProductID, OptionAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabItemMojodi_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                MojodiProduct.IsSave = this.IsSaveOK;
                // Loads the stock tab again, even though the constructor already loaded it, so
                // each click refreshes the data.
                MojodiProduct.Load(ProductID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabReturnBuyInformation_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucReturnBuyInformation.IsSave = this.IsSaveOK;
                ucReturnBuyInformation.Load(ProductID, OptionAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }
        private void tabReturnSaleInformation_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucReturnSaleInformation.IsSave = this.IsSaveOK;
                ucReturnSaleInformation.Load(ProductID, OptionAmount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void tabGulleryImages_Clicked(object sender, MouseButtonEventArgs e)
        {
                try
                {
                    ucGulleryImageInformation.IsSave = this.IsSaveOK;
                    ucGulleryImageInformation.Load(ProductID);
                }
                catch (Exception ex)
                {
                    SharedDLL.ClassExceptions.exeption(ex,"");
                }
        }

        private void Label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
            try
            {
                ucGulleryImageInformation.IsSave = this.IsSaveOK;
                // A null CustomerID becomes 0 here. This tab is hidden in that case, so the 0 is
                // used only if the label can still be clicked.
                AllFactor.Load(ProductID, CustomerID ?? 0,false);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void Label_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucProductDescription_Attribute.IsSave = this.IsSaveOK;
                ucProductDescription_Attribute.Load(ProductID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        private void ucFixedAttributeInMonitoring_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ucFixedAttribute.IsSaveOk = this.IsSaveOK;
                ucFixedAttribute.Search(ProductID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }

        }

        private void TbiExistSerial_Click(object sender, MouseButtonEventArgs e)
        {
            // Sets the same id the constructor set.
            ucSearchStatusSerial2.ProductID = ProductID;
        }

        private void Label_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            // The buy/sell chart is calculated only when OptionAmount is false. Otherwise the
            // click does nothing.
            if(!OptionAmount)
                chartSellBuy.Do_Calc(ProductID);
        }

        private void btnCardex_Click(object sender, RoutedEventArgs e)
        {
            // The context lives only for the first access check and is disposed before the second
            // check and before the window opens.
            using (AccountingDataContextDataContext dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.SharedClassStatic.DataContax.Accounting, "") as AccountingDataContextDataContext)
            {
                // A matching row denies access. The row must have this menu key, this ribbon tab,
                // the current user and a no-access type of 1 or 2. Separately, the user's row with
                // event id 751 matches.
                var access = dbContext.AccessUsers
                    .Where(n => (
                    (n.AccessUsers_KeyName == "RadMenuItemReportMonitorProduct"
                    && n.AccessUsers_TabName == "RadRibbonTabReports2"
                    && n.AccessUsers_USID == SharedDLL.SharedClassStatic.USID) && ((n.AccessUsers_NoAccesstype == 1 || n.AccessUsers_NoAccesstype == 2)))
                    || (n.AccessUsers_EventID == 751 && n.AccessUsers_USID == SharedDLL.SharedClassStatic.USID))
                    .FirstOrDefault();

                // Any matching row blocks access and returns before the second check runs.
                if (access != null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                                                                      Lang.ChangLanguage("Header.Message", "پیام"),
                                                                                      MessageBoxButton.OK,
                                                                                      MessageBoxImage.Asterisk);
                    return;
                }
            }

            // Even when no denying row exists, access id 92 must also pass before the cardex
            // opens.
            if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(92))
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                                                                                  Lang.ChangLanguage("Header.Message", "پیام"),
                                                                                  MessageBoxButton.OK,
                                                                                  MessageBoxImage.Asterisk);
                return;
            }
            Kardex.UcReportProductCardex ucReportProductCardex = new Kardex.UcReportProductCardex(ProductID);
            // Hides the cardex's own product-monitoring button inside this dialog.
            ucReportProductCardex.btnProductMonitoring.Visibility = Visibility.Collapsed;

            System.Windows.Window windowCardex = new System.Windows.Window();
            windowCardex.Content = ucReportProductCardex;
            // Copies the font from this control so the dialog text matches it.
            windowCardex.FontFamily = this.FontFamily;
            windowCardex.FontSize = this.FontSize;
            // Modal: this handler blocks until the cardex window is closed.
            windowCardex.ShowDialog();
        }

        private void Label_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            try
            {
                StoreProductAnbardari.GetStores(ProductID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }

        private void Label_MouseLeftButtonDown_4(object sender, MouseButtonEventArgs e)
        {
            try
            {
                HavaleAnbardari.load(ProductID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }

        /// <summary>
        /// Public, so callers can change it after construction. Every tab loaded with an amount
        /// flag reads it when clicked.
        /// </summary>
        public bool OptionAmount = false;
        System.Nullable<int> CustomerID = null;
    }
}
