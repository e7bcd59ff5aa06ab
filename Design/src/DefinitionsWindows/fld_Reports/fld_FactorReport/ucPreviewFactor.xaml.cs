using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.GetFromSharedDLL;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Read-only view of one saved version of an invoice: its number, date and customer, and its
    /// lines in grdFactor (ClassFactorDetail rows, as GetContentToFillCommon.Load_ListFactor loads
    /// them for the invoice and its refer). The edit-history screens put two of these side by
    /// side and mark the cells that differ.
    /// </summary>
    public partial class ucPreviewFactor : UserControl
    {
        public ucPreviewFactor(int factorId, int referId)
        {
            InitializeComponent();
            try
            {
                Factor factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == factorId).FirstOrDefault();
                if (factor != null)
                {
                    Customer customer = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_ID == factor.Factor_CustomerID).FirstOrDefault();
                    txbHeader.Text = "فاکتور شماره " + Convert.ToDecimal(factor.Factor_FactorNum).ToString("#.##")
                        + (factor.Factor_FactorDate.HasValue ? "  " + factor.Factor_FactorDate.Value.ToString("yyyy/MM/dd") : "")
                        + (customer != null ? "  " + customer.Customer_Name : "");
                }
                List<ClassFactorDetail> lines = new GetContentToFillCommon().Load_ListFactor(factorId, referId);
                grdFactor.ItemsSource = lines ?? new List<ClassFactorDetail>();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
