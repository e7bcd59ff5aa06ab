using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Linq;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// The constructor and the members the other pieces of the closing screen read but no piece
    /// holds: the database the cash and bank balances are read from, and the working year.
    /// </summary>
    public partial class ucControlAccount : UserControl
    {
        /// <summary>
        /// The current database, read by lblLastDebit_MouseDown and GetCash/GetBank for the
        /// live cash boxes, bank accounts, their codings and this year's bonus payments.
        /// </summary>
        AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext;

        public ucControlAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The working year of the company (COMPANY_YEAR, set when the database is created and
        /// changed in the company settings); null when no company row exists.
        /// </summary>
        static class MyGeneral
        {
            public static int? Year
            {
                get
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        return db.PayRollCompanies.Select(s => s.COMPANY_YEAR).FirstOrDefault();
                    }
                }
            }
        }
    }
}
