/*
 * Shows one bank document by id. ReportDocumentBankManagement.getlsvBankOperation returns its
 * operation rows; the first row fills the header text blocks and the whole list is bound to
 * grdShow. The refer value picks the variant: null, 1 or 2. These differ in the caption of the
 * user label and in the source of txbdateset, and any other value leaves the control unfilled. The
 * first row's ReferBankOpration decides whether Bedehkar or Bestankar is made visible.
 */
namespace Report.SQLReport.Controls.Daftar
{
    using SharedDLL;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ucReportRemoveDocumentBank.xaml
    /// </summary>
    public partial class ucReportRemoveDocumentBank : UserControl
    {
        /// <summary>
        /// Id passed to getlsvBankOperation, set once by either constructor.
        /// </summary>
        private int bankid;
        /// <summary>
        /// Only the two-argument constructor sets this; the one-argument constructor leaves it 0
        /// and passes null to getdocument instead.
        /// </summary>
        private int refer;
        public ucReportRemoveDocumentBank(int _idBank)
        {
            this.InitializeComponent();
            this.bankid = _idBank;
            getdocument(bankid, null);
        }
        /// <summary>
        /// A refer of 1 or 2 selects a variant; any other value makes getdocument fill nothing.
        /// </summary>
        public ucReportRemoveDocumentBank(int _idBank, int _refer)
        {
            this.InitializeComponent();
            this.refer = _refer;
            this.bankid = _idBank;
            getdocument(bankid, refer);
        }

        /// <summary>
        /// The three if blocks test distinct refer values, so at most one runs per call, each
        /// fetching its own list.
        /// </summary>
        private void getdocument(int bankid, int? refer)
        {
            try
            {
                if (refer == null)
                {
                    var lst = new ReportDocumentBankManagement().getlsvBankOperation(bankid);
                    // The two code sets are disjoint, so at most one of Bedehkar and Bestankar is
                    // switched on; a code in neither set changes neither, and nothing here hides
                    // them again.
                    if (lst.FirstOrDefault().ReferBankOpration == 15 || lst.FirstOrDefault().ReferBankOpration == 11 || lst.FirstOrDefault().ReferBankOpration == 13 || lst.FirstOrDefault().ReferBankOpration == 16)
                        this.Bedehkar.Visibility = Visibility.Visible;

                    if (lst.FirstOrDefault().ReferBankOpration == 19 || lst.FirstOrDefault().ReferBankOpration == 24 || lst.FirstOrDefault().ReferBankOpration == 18 || lst.FirstOrDefault().ReferBankOpration == 14 || lst.FirstOrDefault().ReferBankOpration == 12)
                        this.Bestankar.Visibility = Visibility.Visible;

                    // Header fields come from the first row alone; the other rows appear only in
                    // the grid. An empty list makes FirstOrDefault return null, so the first
                    // property read throws and control passes to the catch.
                    this.txbName.Text = lst.FirstOrDefault().CustomerName;
                    // In the null variant both date text blocks show CreateDate as year, month,
                    // day, hour and minute; a missing date gives an empty string.
                    this.txbdateset.Text = lst.FirstOrDefault().CreateDate.HasValue ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                    this.txbdate.Text = lst.FirstOrDefault().CreateDate.HasValue ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                    this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode.HasValue ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                    this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                    this.txbUser.Text = lst.FirstOrDefault().UserName;
                    // Clearing ItemsSource first makes the grid drop any earlier binding before
                    // the new list is attached.
                    this.grdShow.ItemsSource = null;
                    this.grdShow.ItemsSource = lst;
                }
                if (refer == 1)
                {
                    // Variant 1 changes the caption of the label for txbEditedUser to name the
                    // deleting user.
                    this.txbtxbedit.Text = "نام کاربر حذف کننده:";
                    var lst = new ReportDocumentBankManagement().getlsvBankOperation(bankid);
                    if (lst.FirstOrDefault().ReferBankOpration == 15 || lst.FirstOrDefault().ReferBankOpration == 11 || lst.FirstOrDefault().ReferBankOpration == 13 || lst.FirstOrDefault().ReferBankOpration == 16)
                        this.Bedehkar.Visibility = Visibility.Visible;

                    if (lst.FirstOrDefault().ReferBankOpration == 19 || lst.FirstOrDefault().ReferBankOpration == 24 || lst.FirstOrDefault().ReferBankOpration == 18 || lst.FirstOrDefault().ReferBankOpration == 14 || lst.FirstOrDefault().ReferBankOpration == 12)
                        this.Bestankar.Visibility = Visibility.Visible;

                    this.txbName.Text = lst.FirstOrDefault().CustomerName;
                    this.txbdate.Text = lst.FirstOrDefault().CreateDate.HasValue ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                    // Only this variant fills txbdateset from DeteSet, with its default ToString
                    // format instead of the CreateDate pattern.
                    this.txbdateset.Text = lst.FirstOrDefault().DeteSet.ToString();
                    this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode.HasValue ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                    this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                    this.txbUser.Text = lst.FirstOrDefault().UserName;
                    this.grdShow.ItemsSource = null;
                    this.grdShow.ItemsSource = lst;
                }
                if (refer == 2)
                {
                    // Variant 2 shows the same fields as the null variant, with the label
                    // captioned for the editing user.
                    this.txbtxbedit.Text = "نام کاربر ویرایش کننده:";
                    var lst = new ReportDocumentBankManagement().getlsvBankOperation(bankid);
                    if (lst.FirstOrDefault().ReferBankOpration == 15 || lst.FirstOrDefault().ReferBankOpration == 11 || lst.FirstOrDefault().ReferBankOpration == 13 || lst.FirstOrDefault().ReferBankOpration == 16)
                        this.Bedehkar.Visibility = Visibility.Visible;

                    if (lst.FirstOrDefault().ReferBankOpration == 19 || lst.FirstOrDefault().ReferBankOpration == 24 || lst.FirstOrDefault().ReferBankOpration == 18 || lst.FirstOrDefault().ReferBankOpration == 14 || lst.FirstOrDefault().ReferBankOpration == 12)
                        this.Bestankar.Visibility = Visibility.Visible;

                    this.txbName.Text = lst.FirstOrDefault().CustomerName;
                    this.txbdate.Text = lst.FirstOrDefault().CreateDate.HasValue ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                    this.txbdateset.Text = lst.FirstOrDefault().CreateDate.HasValue ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                    this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode.HasValue ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                    this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                    this.txbUser.Text = lst.FirstOrDefault().UserName;
                    this.grdShow.ItemsSource = null;
                    this.grdShow.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from fetching or reading the list go to ClassExceptions.exeption and
                // are not rethrown, so fields set before the failure stay as they are.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
