/*
 * Fills a customer summary panel with totals, cheque statistics and sale figures returned by
 * GetMonitorCustomer.ValidationCustomer for a customer id or coding. Each nullable figure is
 * checked before formatting: missing amounts and counts show "0" and missing dates show empty
 * text, except where a line says otherwise. Unlike the staff and trade views, Load does not check
 * IsSave, and any exception goes to ClassExceptions.exeption.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DatabaseContext;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    public partial class UcValidationCustomer : UserControl
    {
        GetMonitorCustomer LoadOperation = new GetMonitorCustomer();
        /// <summary>
        /// Set by callers like the other customer views; Load itself does not read it.
        /// </summary>
        public bool IsSave = false;

        public UcValidationCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CustomerCoding defaults to 0. Both id and coding are handed unchanged to
        /// ValidationCustomer, which decides how to use them.
        /// </summary>
        public void Load(int customerID, Int64 CustomerCoding = 0)
        {
            try
            {
                csMonitorCustomer objMonitorCstomer = new csMonitorCustomer();
                // The out object carries every figure shown below, and the text blocks are filled
                // only from it.
                csCustomer objCustomer = LoadOperation.ValidationCustomer(customerID, CustomerCoding, out objMonitorCstomer);

                #region Information Under of DataGrid
                // '#,##' groups thousands, so 2500000 shows as "2,500,000" with a comma-grouping
                // culture. A non-null 0 formats as an empty string, so only a null shows "0".
                txbRecieveCheque.Text = objMonitorCstomer.SumChequeRecieve == null ? "0" : objMonitorCstomer.SumChequeRecieve.Value.ToString("#,##");
                txbNonPassCheque.Text = objMonitorCstomer.SumChequeNonPass == null ? "0" : objMonitorCstomer.SumChequeNonPass.Value.ToString("#,##");
                txbRemain.Text = objMonitorCstomer.SumRemain == null ? "0" : objMonitorCstomer.SumRemain.Value.ToString("#,##");
                txbPishFactor.Text = objMonitorCstomer.SumPishFactor == null ? "0" : objMonitorCstomer.SumPishFactor.Value.ToString("#,##");
                txbRemainCheque.Text = objMonitorCstomer.SumRemainCheque == null ? "0" : objMonitorCstomer.SumRemainCheque.Value.ToString("#,##");
                txbPayCheque.Text = objMonitorCstomer.SumChequePay == null ? "0" : objMonitorCstomer.SumChequePay.Value.ToString("#,##");
                txbTotalVosul.Text = objMonitorCstomer.SumChequeVosul == null ? "0" : objMonitorCstomer.SumChequeVosul.Value.ToString("#,##");
                txbTotalReturnCustomer.Text = objMonitorCstomer.SumChequeReturn == null ? "0" : objMonitorCstomer.SumChequeReturn.Value.ToString("#,##");
                txbTotalOwnerDocument.Text = objMonitorCstomer.SumChequeReturnOwner == null ? "0" : objMonitorCstomer.SumChequeReturnOwner.Value.ToString("#,##");
                txbTotalSefaresh.Text = objMonitorCstomer.SumSefaresh == null ? "0" : objMonitorCstomer.SumSefaresh.Value.ToString("#,##");
                txbTotalDiscountPay.Text = objMonitorCstomer.DiscountPay == null ? "0" : objMonitorCstomer.DiscountPay.Value.ToString("#,##");
                txbTotalDiscountRecieve.Text = objMonitorCstomer.DiscountRecieve == null ? "0" : objMonitorCstomer.DiscountRecieve.Value.ToString("#,##");
                txbRecieveChequeFromOteher.Text = objMonitorCstomer.SumChequePayFromOther == null ? "0" : objMonitorCstomer.SumChequePayFromOther.Value.ToString("#,##"); ;
                txbRecieveChequeFromOwner.Text = objMonitorCstomer.SumChequePayFromOwner == null ? "0" : objMonitorCstomer.SumChequePayFromOwner.Value.ToString("#,##");
                // The two credit limits, with and without document, follow the same null-to-"0"
                // rule as the totals above.
                txbcustomerCrediet.Text = objMonitorCstomer.CustomerCrediet_ByDocument == null ? "0" : objMonitorCstomer.CustomerCrediet_ByDocument.Value.ToString("#,##");
                txbcustomerCredietNoDocument.Text = objMonitorCstomer.CustomerCrediet_NoDocument == null ? "0" : objMonitorCstomer.CustomerCrediet_NoDocument.Value.ToString("#,##");
                #region Visitor Customer

                // Four numbered rows follow, for received, delivered, Vosoul and returned cheques.
                // Each row has an earliest and latest date, a count, a RasDate and a sum; row 5
                // holds only the overall count.
                txbMinDate1.Text = objMonitorCstomer.chequeRecieveMinDate == null ? "" : objMonitorCstomer.chequeRecieveMinDate.Value.ToShortDateString();
                txbMaxDate1.Text = objMonitorCstomer.chequeRecieveMaxDate == null ? "" : objMonitorCstomer.chequeRecieveMaxDate.Value.ToShortDateString();
                // Count 1 uses '#,##' while counts 2 to 5 use '#.##'. For whole numbers '#.##'
                // prints no separators, so 1234 shows as "1234" there but "1,234" in this cell.
                txbCount1.Text = objMonitorCstomer.chequeRecieveCount == null ? "0" : objMonitorCstomer.chequeRecieveCount.Value.ToString("#,##");
                txbRasDate1.Text = objMonitorCstomer.chequeRecieveRasDate == null ? "" : objMonitorCstomer.chequeRecieveRasDate.Value.ToShortDateString();
                txbSum1.Text = objMonitorCstomer.chequeRecieveSum == null ? "0" : objMonitorCstomer.chequeRecieveSum.Value.ToString("#,##");

                
                txbMinDate2.Text = objMonitorCstomer.chequeDeliverMinDate == null ? "" : objMonitorCstomer.chequeDeliverMinDate.Value.ToShortDateString();
                txbMaxDate2.Text = objMonitorCstomer.chequeDeliverMaxDate == null ? "" : objMonitorCstomer.chequeDeliverMaxDate.Value.ToShortDateString();
                txbCount2.Text = objMonitorCstomer.chequeDeliverCount == null ? "0" : objMonitorCstomer.chequeDeliverCount.Value.ToString("#.##");
                txbRasDate2.Text = objMonitorCstomer.chequeDeliverRasDate == null ? "" : objMonitorCstomer.chequeDeliverRasDate.Value.ToShortDateString();
                txbSum2.Text = objMonitorCstomer.chequeDeliverSum == null ? "0" : objMonitorCstomer.chequeDeliverSum.Value.ToString("#,##");

                txbMinDate3.Text = objMonitorCstomer.chequeVosoulMinDate == null ? "" : objMonitorCstomer.chequeVosoulMinDate.Value.ToShortDateString();
                txbMaxDate3.Text = objMonitorCstomer.chequeVosoulMaxDate == null ? "" : objMonitorCstomer.chequeVosoulMaxDate.Value.ToShortDateString();
                txbCount3.Text = objMonitorCstomer.chequeVosoulCount == null ? "0" : objMonitorCstomer.chequeVosoulCount.Value.ToString("#.##");
                // This date uses ToShortDateString, but a null shows as "0" rather than empty,
                // unlike the other date cells.
                txbRasDate3.Text = objMonitorCstomer.chequeVosoulRasDate == null ? "0" : objMonitorCstomer.chequeVosoulRasDate.Value.ToShortDateString();
                txbSum3.Text = objMonitorCstomer.chequeVosoulSum == null ? "0" : objMonitorCstomer.chequeVosoulSum.Value.ToString("#,##");

                txbMinDate4.Text = objMonitorCstomer.chequeReturnMinDate == null ? "" : objMonitorCstomer.chequeReturnMinDate.Value.ToShortDateString();
                txbMaxDate4.Text = objMonitorCstomer.chequeReturnMaxDate == null ? "" : objMonitorCstomer.chequeReturnMaxDate.Value.ToShortDateString();
                txbCount4.Text = objMonitorCstomer.chequeReturnCount == null ? "0" : objMonitorCstomer.chequeReturnCount.Value.ToString("#.##");
                // Unlike the other date cells, this one uses the value's plain ToString instead of
                // ToShortDateString, so the text follows that type's default format.
                txbRasDate4.Text = objMonitorCstomer.chequeReturnRasDate == null ? "" : objMonitorCstomer.chequeReturnRasDate.ToString();
                txbSum4.Text = objMonitorCstomer.chequeReturnSum == null ? "0" : objMonitorCstomer.chequeReturnSum.Value.ToString("#,##");

                // Overall cheque count, shown in the fifth row with no date or sum cells.
                txbCount5.Text = objMonitorCstomer.chequeTotalCount == null ? "0" : objMonitorCstomer.chequeTotalCount.Value.ToString("#.##");

                #endregion Visitor Customer

                #region Sale

                // Sale and returned-sale invoice totals, shown beside the ratio that the loader
                // supplies.
                txbSaleFactor.Text = objMonitorCstomer.SumFactorSale == null ? "0" : objMonitorCstomer.SumFactorSale.Value.ToString("#,##");
                txbTotalReturnSale.Text = objMonitorCstomer.SumFactorReturnSale == null ? "0" : objMonitorCstomer.SumFactorReturnSale.Value.ToString("#,##");
                // The conditional binds looser than +, so "%" is appended only to a present ratio:
                // 35 shows "35%", while null shows "0" without a sign.
                txbRatio.Text = objMonitorCstomer.RatioSaleToReturnSale == null ? "0" : objMonitorCstomer.RatioSaleToReturnSale.Value.ToString("#,##") + "%";

                #endregion Sale

                #endregion Information Under of DataGrid

            }
            catch (Exception ex)
            {
                // Errors from the loader or from formatting end up here. Text blocks set before
                // the failure keep their new values and the rest stay unchanged.
                ClassExceptions.exeption(ex);
            }
        }
    }
}
