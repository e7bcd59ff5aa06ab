/*
 * Holds the inputs for a net sale calculation shown in this control. The constructor cuts the date
 * range to whole days, keeps the supplied data context and document type filter, sets every
 * displayed amount to zero, and then calls CalcNetSale.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Grid;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for ucTarazSale_calculateNetSale.xaml
    /// </summary>
    public partial class ucTarazSale_calculateNetSale : UserControl
    {

        #region Fields
        /// <summary>
        /// Supplied by the caller rather than created here.
        /// </summary>
        AccountingDataContext.AccountingDataContextDataContext dbCon;
        System.Nullable<System.DateTime> StartDate = null;
        System.Nullable<System.DateTime> EndDate = null;
        decimal SaleAmount = 0;
        decimal DiscountSaleAmount = 0;
        decimal ReturnSaleAmount = 0;
        int? DocumentType = null;
        /// <summary>
        /// Public result for callers; starts at 0.
        /// </summary>
        public decimal NetSale { get; set; }
        #endregion
        #region Ctor
        public ucTarazSale_calculateNetSale(
                          AccountingDataContext.AccountingDataContextDataContext context,
                          System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end,int? _documentType)
        {
          
            InitializeComponent();

            // The same whole-day rule as the profit and loss view: the start becomes 00:00:00 and
            // the end 23:59:59, and a missing bound stays null.
            if (start.HasValue) StartDate = new DateTime(start.Value.Year, start.Value.Month, start.Value.Day, 0, 0, 0);
            if (end.HasValue) EndDate = new DateTime(end.Value.Year, end.Value.Month, end.Value.Day, 23, 59, 59);
            DocumentType = _documentType;
            dbCon = context;
            // Every amount block is set to "0" before CalcNetSale runs, so any block it does not
            // fill still shows zero.
            ResetFoem();
            CalcNetSale();

        }
        #endregion
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }



        private void ResetFoem()
        {
        

            txbDiscountSale.Text = "0";
            txbDiscountSale_export.Text = "0";
            txbNetSale.Text = "0";
            txbNetSale_export.Text = "0";
            txbNetSale_Final.Text = "0";

            txbReturnSale.Text = "0";
            txbReturnSale_export.Text = "0";
            txbSale.Text = "0";
            txbSale_export.Text ="0" ;
            txbUsed_Produce.Text = "0";
           


        }
    }
}
