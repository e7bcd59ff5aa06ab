/*
 * Shows, for one customer, the sponsor detail rows that ClassFillMyForm().SponsorDetail returns.
 * Each row gets a 1-based row number, and the rows are bound to grdSponsorDetail. The constructor
 * loads them straight away.
 */
#region Using Directives

using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Installment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

#endregion Using Directives

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSponsorDetail.xaml
    /// </summary>
    public partial class ucSponsorDetail : UserControl
    {
        public ucSponsorDetail(int _CustomerID)
        {
            InitializeComponent();
            LoadVamGirande(_CustomerID);
        }

        #region اطلاعات-وام-گیرنده

        /// <summary>
        /// Any failure is passed to ClassExceptions.exeption, and the grid is left as it was.
        /// </summary>
        public void LoadVamGirande(int _CustomerID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<csSponsorDetail> SponsorDetail = new ClassFillMyForm().SponsorDetail(_CustomerID);
                    // The rows are numbered 1 to n in the order SponsorDetail returns them. Only
                    // the listed fields are copied, so any other csSponsorDetail members are left
                    // at their defaults.
                    var sponsorRows = SponsorDetail.AsEnumerable().Select((x, index) => new csSponsorDetail()
                                {
                                    Row = index + 1,
                                    FinishDate = x.FinishDate,
                                    FullName = x.FullName,
                                    InstallmentCountRemain = x.InstallmentCountRemain,
                                    ProfitPercent = x.ProfitPercent,
                                    RemainPrice = x.RemainPrice,
                                    WholePrice = x.WholePrice,
                                });
                    // The old ItemsSource is detached before the new rows are assigned.
                    grdSponsorDetail.ItemsSource = null;
                    grdSponsorDetail.ItemsSource = sponsorRows;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion اطلاعات-وام-گیرنده
    }
}
