/*
 * Builds, at construction, a view of the stored versions of one csRecivePay record.
 * csReportPayMentManagement supplies the base document and its edit entries, which are joined into
 * one list: base first, then edits by ascending RecivePayment_ID. A header reports the record
 * number and the count of edit stages. dkpShowEdit gets a summary. lsbAllEditBankOp gets one
 * Expander per stage, each comparing an entry with the one before it through UcShowEditReport.
 */
namespace Report.SQLReport.Controls.Daftar
{
    using SharedDLL;
    using SharedDLL.fld_ControlClass.classes;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Linq;
    /// <summary>
    /// Interaction logic for UcReportPayMent.xaml
    /// </summary>
    public partial class UcReportPayMent : UserControl
    {
        /// <summary>
        /// Kept after construction so the header text can read RecivePayNumber.
        /// </summary>
        private csRecivePay RecivePay;
        /// <summary>
        /// Loading runs inside the constructor, so the control is complete once created and does
        /// not reload afterwards.
        /// </summary>
        public UcReportPayMent(csRecivePay _recivePay)
        {
            this.InitializeComponent();
            this.RecivePay = _recivePay;
            this.LoadedReportPayMent(RecivePay.RecivePayID);
        }

        private void LoadedReportPayMent(int PayMentID)
        {
            try
            {
                csReportPayMentManagement _Reportmanagement = new csReportPayMentManagement();
                // The branch test and both lists used below are read from _Reportmanagement after
                // this call, so it has to come first with the same PayMentID.
                _Reportmanagement.GetAllEditBank(PayMentID);
                // A non-empty lstAllEditDocumentDel selects the layout with the deletion header;
                // otherwise the edit layout below is used.
                if (_Reportmanagement.lstAllEditDocumentDel.Count >= 1)
                {
                    this.dkpShowEdit.Children.Clear();
                    var mylist = _Reportmanagement.getDocument(PayMentID);
                    var lst = _Reportmanagement.lstAllEditDocument.OrderBy(k => k.RecivePayment_ID);
                    mylist.AddRange(lst);
                    // Stages are the entries after the first: a base plus 3 edits gives 4 entries
                    // and 3 stages, and with 0 stages the header omits the count. "#.#" prints
                    // 1502 as "1502" and zero as an empty string.
                    int taedadviratish = mylist.Count - 1;
                    if (taedadviratish > 0)
                        txbHeader.Text = " این سند به شماره" + (RecivePay.RecivePayNumber.HasValue ? RecivePay.RecivePayNumber.Value.ToString("#.#") : "") + " طی " + taedadviratish + " مرحله ویرایش حذف شده است ";
                    else
                        txbHeader.Text = " این سند به شماره" + (RecivePay.RecivePayNumber.HasValue ? RecivePay.RecivePayNumber.Value.ToString("#.#") : "") + "حذف شده است";
                    // Only the newest entry is shown on its own here, with the extra argument 1,
                    // rather than as a first/last comparison.
                    UcReportDocumentPeyMent _first = new UcReportDocumentPeyMent(mylist[mylist.Count - 1].RecivePayment_ID, 1);
                    this.dkpShowEdit.Children.Add(_first);
                    if (mylist.Count > 1)
                    {
                        // Stage i compares entry i-1 with entry i, so 4 entries yield expanders
                        // for stages 1, 2 and 3.
                        for (int i = 1; i < mylist.Count(); i++)
                        {
                            Expander _expander = new Expander()
                            {
                                Header = "مرحله " + i
                            };
                            DockPanel _DockPanel = new DockPanel();
                            UcReportDocumentPeyMent _previos = new UcReportDocumentPeyMent(mylist[i - 1].RecivePayment_ID);
                            UcReportDocumentPeyMent _notprevious = new UcReportDocumentPeyMent(mylist[i].RecivePayment_ID);
                            UcShowEditReport _showEdit = new UcShowEditReport(_previos, _notprevious);
                            _DockPanel.Children.Add(_showEdit);
                            _expander.Content = _DockPanel;
                            this.lsbAllEditBankOp.Children.Add(_expander);
                        }
                    }

                }
                else
                {
                    this.dkpShowEdit.Children.Clear();
                    var mylist = _Reportmanagement.getDocument(PayMentID);
                    var lst = _Reportmanagement.lstAllEditDocument.OrderBy(k => k.RecivePayment_ID);
                    mylist.AddRange(lst);
                    int taedadviratish = mylist.Count - 1;
                    if (taedadviratish > 0)
                        txbHeader.Text = " این سند به شماره" + (RecivePay.RecivePayNumber.HasValue? RecivePay.RecivePayNumber.Value.ToString("#.#") :"" )+ " طی " + taedadviratish + " مرحله ویرایش  شده است ";
                    else
                        txbHeader.Text = " این سند به شماره" + (RecivePay.RecivePayNumber.HasValue ? RecivePay.RecivePayNumber.Value.ToString("#.#") : "") + "ویرایش شده است";
                    // Shows the overall change from the first entry to the last; with a single
                    // entry both sides are the same document.
                    UcReportDocumentPeyMent _first = new UcReportDocumentPeyMent(mylist[0].RecivePayment_ID);
                    UcReportDocumentPeyMent _Last = new UcReportDocumentPeyMent(mylist[mylist.Count - 1].RecivePayment_ID);
                    UcShowEditReport _showEditFirst = new UcShowEditReport(_first, _Last);
                    this.dkpShowEdit.Children.Add(_showEditFirst);
                    // With exactly two entries the one stage equals the first/last comparison
                    // above, so expanders are added only from three entries on.
                    if (mylist.Count > 2)
                    {
                        for (int i = 1; i < mylist.Count(); i++)
                        {
                            Expander _expander = new Expander()
                            {
                                Header = "مرحله " + i
                            };
                            DockPanel _DockPanel = new DockPanel();
                            UcReportDocumentPeyMent _previos = new UcReportDocumentPeyMent(mylist[i - 1].RecivePayment_ID);
                            UcReportDocumentPeyMent _notprevious = new UcReportDocumentPeyMent(mylist[i].RecivePayment_ID);
                            UcShowEditReport _showEdit = new UcShowEditReport(_previos, _notprevious);
                            _DockPanel.Children.Add(_showEdit);
                            _expander.Content = _DockPanel;
                            this.lsbAllEditBankOp.Children.Add(_expander);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // An empty mylist makes the indexing above throw, and that exception also lands
                // here.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
