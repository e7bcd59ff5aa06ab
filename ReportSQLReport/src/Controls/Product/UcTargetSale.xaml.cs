/*
 * Shows and saves the sales target for a single product: a count, an amount and a date. Load must
 * run first, because it stores the product ID and code in fields that Button_Click reuses. Load
 * also fills the text boxes from the first matching TargetSale or clears them. Button_Click
 * updates that row or inserts a new one, and submits only when the chosen date is not earlier than
 * now. Each method opens its own data context, and both pass any exception to the exeption
 * extension.
 */
using AccountingDataContext;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System.CodeDom.Compiler;
using System.Data;
using Report.SQLReport.Classess;
using System.Data.Linq.SqlClient;
using System.Data.Linq;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcTargetSale.xaml
    /// </summary>
    public partial class UcTargetSale : UserControl
    {
        /// <summary>
        /// This is set only by Load. It stays 0 until then, so a save before Load targets product
        /// 0.
        /// </summary>
        private int ProductID;
        private long? ProductCode;
        public UcTargetSale()
        {
            InitializeComponent();
        }

        public void Load(int _productid , long? _productcode)
        {
            try
            {
                using (AccountingDataContextDataContext cntx = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ProductID = _productid;
                    ProductCode = _productcode;
                    // FirstOrDefault means only the first target is shown if a product has
                    // several.
                    TargetSale _TargetSale = cntx.TargetSales.Where(m => m.Target_ProductID == ProductID).FirstOrDefault();
                    if (_TargetSale != null)
                    {
                        txtSumCount.Text = _TargetSale.Target_Count.ToString();
                        // N0 formats with the current culture's group separators and no decimals,
                        // e.g. 1234567 shows as 1,234,567.
                        txtSumPrice.Text = _TargetSale.Target_Amount.Value.ToString("N0");
                        dtpDate.SelectedDateTime = _TargetSale.Target_Date;

                    }
                    else
                    {
                        // Clearing the controls keeps the previous product's values from lingering
                        // when this product has no target.
                        txtSumCount.Text = string.Empty;
                        txtSumPrice.Text = string.Empty;
                        dtpDate.SelectedDateTime = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.exeption(" ");
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext cntx = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The row is fetched again because Load's context is disposed. Only an entity
                    // loaded by this context is tracked by SubmitChanges.
                    TargetSale _TargetSale = cntx.TargetSales.Where(m => m.Target_ProductID == ProductID).FirstOrDefault();
                    TargetSale _Target = new AccountingDataContext.TargetSale();
                    decimal _number = 0;
                    if (_TargetSale != null)
                    {

                        // decimal.TryParse uses NumberStyles.Number, which accepts group
                        // separators, so the N0 text from Load ("1,234") reads back as 1234.
                        // Non-numeric text becomes zero.
                        _TargetSale.Target_Amount = decimal.TryParse(txtSumPrice.Text, out _number) ? decimal.Parse(txtSumPrice.Text) : decimal.Zero;
                        _TargetSale.Target_Count = decimal.TryParse(txtSumCount.Text, out _number) ? decimal.Parse(txtSumCount.Text) : decimal.Zero;
                        _TargetSale.Target_Date = dtpDate.SelectedDateTime;
                        // When an existing row is edited, the Recycle user, date and flag are
                        // stamped. A new row gets the DateSet and USID fields instead.
                        _TargetSale.Target_RecycleUSID = SharedClassStatic.USID;
                        _TargetSale.Target_RecycleDateSet = DateTime.Now;
                        _TargetSale.Target_Recycle = true;
                        // A lifted comparison with a null date is false, so an empty picker falls
                        // to the else branch and nothing is saved. Any edits to the tracked row
                        // are discarded along with the context.
                        if (dtpDate.SelectedDateTime >= DateTime.Now)
                        {
                            cntx.SubmitChanges();
                            csAsanMessageBox.Show("Target موردنظر با موفقیت ویرایش شد", "", MessageBoxButton.OK);
                        }
                        else
                            csAsanMessageBox.Show("تاریخ Target باید بزرگتر از تاریخ روز باشد", "", MessageBoxButton.OK);

                    }
                    else
                    {
                        _Target.Target_Amount = decimal.TryParse(txtSumPrice.Text, out _number) ? decimal.Parse(txtSumPrice.Text) : decimal.Zero;
                        _Target.Target_Count = decimal.TryParse(txtSumCount.Text, out _number) ? decimal.Parse(txtSumCount.Text) : decimal.Zero;
                        _Target.Target_Date = dtpDate.SelectedDateTime;
                        _Target.Target_ProductID = ProductID;
                        // The code may be null, since Load accepts a nullable value.
                        _Target.Target_ProductCode = ProductCode;
                        _Target.Target_DateSet = DateTime.Now;
                        _Target.Target_USID = SharedClassStatic.USID;
                        if (dtpDate.SelectedDateTime >= DateTime.Now)
                        {
                            // The insert is queued only after the date check passes, so a rejected
                            // date leaves the table unchanged.
                            cntx.TargetSales.InsertOnSubmit(_Target);
                            cntx.SubmitChanges();
                            csAsanMessageBox.Show("Target موردنظر با موفقیت ثبت شد", "", MessageBoxButton.OK);
                        }
                        else
                            csAsanMessageBox.Show("تاریخ Target باید بزرگتر از تاریخ روز باشد", "", MessageBoxButton.OK);

                    }

                }
            }
            catch (Exception ex)
            {
                ex.exeption(" ");
            }
        }
    }
}
