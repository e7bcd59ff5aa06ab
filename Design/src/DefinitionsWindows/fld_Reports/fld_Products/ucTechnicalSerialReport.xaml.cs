/*
 * Shows serial details in a grid, binding fresh copies of the given entries numbered by their
 * position in the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL.fld_ControlClass.Product;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    /// <summary>
    /// Interaction logic for ucTechnicalSerialReport.xaml
    /// </summary>
    public partial class ucTechnicalSerialReport : UserControl
    {
        /// <summary>
        /// Each copy gets Row equal to its one-based index, so the first entry is 1; the caller's
        /// objects are untouched, and fields not set in the initializer keep defaults.
        /// </summary>
        public ucTechnicalSerialReport(List<csSerialDetail> details)
        {
            InitializeComponent();
            grdSerialDetail.ItemsSource = null;
            grdSerialDetail.ItemsSource = details.Select((x, index) => new csSerialDetail
            {
                CustomerCode = x.CustomerCode,
                CustomerName = x.CustomerName,
                FactorDate = x.FactorDate,
                FactorNum = x.FactorNum,
                Referid = x.Referid,
                Row = index + 1,
                Serial = x.Serial
            }
            ).ToList();
        }
    }
}
