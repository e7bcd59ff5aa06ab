/*
 * Fills a payment document view for one payment id: header text blocks for creation time, user,
 * set date, document number and editing user, plus a grid of rows. Each constructor stores its
 * arguments and calls getdocument once, so the view is filled at construction. getdocument first
 * asks csReportPayMentManagement for the payment. When the payment carries an account document id,
 * the rows come from getLsvRecivedPayMant; otherwise the payment detail's bank operation id is
 * passed to ReportDocumentBankManagement.getlsvBankOperation. The header is read from the first
 * row of that list, and the optional refer value changes only the caption of the editing-user
 * label.
 */
using SharedDLL;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Daftar
{
    public partial class UcReportDocumentPeyMent : UserControl
    {
        /// <summary>
        /// Payment id given to either constructor; getdocument receives it as an argument rather
        /// than reading this field.
        /// </summary>
        int PayMentId;
        /// <summary>
        /// Set only by the two-argument constructor and stays 0 otherwise; getdocument's refer
        /// parameter shadows it, so the field itself is not read there.
        /// </summary>
        int refer;
        /// <summary>
        /// Passes no refer, so getdocument takes the null path and leaves txbtxbedit's caption as
        /// it is.
        /// </summary>
        public UcReportDocumentPeyMent(int _Payment)
        {
            InitializeComponent();
            PayMentId = _Payment;
            getdocument(PayMentId);
        }
        /// <summary>
        /// refer selects the caption: 1 gives the deleting-user caption and 2 the editing-user
        /// caption; any other value matches none of getdocument's blocks and fills nothing.
        /// </summary>
        public UcReportDocumentPeyMent(int _Payment, int _refer)
        {
            InitializeComponent();
            refer = _refer;

            PayMentId = _Payment;
            getdocument(PayMentId, refer);
        }


        /// <summary>
        /// The parameters shadow the fields of the same names. The three refer blocks are separate
        /// ifs, but a null refer equals neither 1 nor 2, so at most one of them runs; each repeats
        /// the same two-source lookup.
        /// </summary>
        void getdocument(int PayMentId, int? refer = null)
        {
            try
            {
                if (refer == null)
                {
                    var srsearch = new csReportPayMentManagement().GrtRecivePayment(PayMentId);
                    // A payment with an account document id is shown from its received-payment
                    // rows; a payment without one is traced through its payment detail to a bank
                    // operation, and that operation's rows are shown instead.
                    if (srsearch.RecivePayment_AccountDoc_ID != null)
                    {
                        var lst = new csReportPayMentManagement().getLsvRecivedPayMant(PayMentId);
                        // The slashes in the custom format become the current culture's date
                        // separator; a null CreateDate leaves the box empty.
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        // The #.# pattern prints a whole code such as 12 as 12, with no trailing
                        // point; a null code gives an empty box.
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        // Clearing ItemsSource first detaches the previous list before the new one
                        // is bound.
                        grdShow.ItemsSource = null;
                        this.grdShow.ItemsSource = lst;
                    }
                    else
                    {
                        var srsearchdetile = new csReportPayMentManagement().GrtRecivePaymentDetail(PayMentId);
                        var lstbank = new ReportDocumentBankManagement();
                        // The bank path needs the detail's bank operation id; this operation's
                        // rows become the grid source in place of the received-payment rows.
                        var lst = lstbank.getlsvBankOperation(srsearchdetile.RecivePaymentDetail_BankOperationID.Value);
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        grdShow.ItemsSource = null;

                        this.grdShow.ItemsSource = lst;
                    }
                }
                if (refer == 1)
                {
                    // The caption reads as the deleting user's name; only the label changes, and
                    // the data lookups match the null path.
                    txbtxbedit.Text = "نام کاربر حذف کننده";
                    var srsearch = new csReportPayMentManagement().GrtRecivePayment(PayMentId);
                    if (srsearch.RecivePayment_AccountDoc_ID != null)
                    {


                        var lst = new csReportPayMentManagement().getLsvRecivedPayMant(PayMentId);
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        // In this branch the footer name comes from UserEdited, as in the other
                        // branches.
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        grdShow.ItemsSource = null;
                     
                        grdShow.ItemsSource = lst; 
                    }
                    else
                    {
                        var srsearchdetile = new csReportPayMentManagement().GrtRecivePaymentDetail(PayMentId);
                        var lstbank = new ReportDocumentBankManagement();
                        var lst = lstbank.getlsvBankOperation(srsearchdetile.RecivePaymentDetail_BankOperationID.Value);
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        grdShow.ItemsSource = null;
                        this.grdShow.ItemsSource = lst;
                    }
                }
                if (refer == 2)
                {
                    // The caption reads as the editing user's name; the lookups are otherwise the
                    // same as in the other blocks.
                    txbtxbedit.Text = "نام کاربر ویرایش کننده";
                    var srsearch = new csReportPayMentManagement().GrtRecivePayment(PayMentId);
                    if (srsearch.RecivePayment_AccountDoc_ID != null)
                    {
                        var lst = new csReportPayMentManagement().getLsvRecivedPayMant(PayMentId);
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        // Like the delete branch, the account-document path shows UserEdited here,
                        // as does the bank path below.
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        grdShow.ItemsSource = null;
                        this.grdShow.ItemsSource = lst;
                    }
                    else
                    {
                        var srsearchdetile = new csReportPayMentManagement().GrtRecivePaymentDetail(PayMentId);
                        var lstbank = new ReportDocumentBankManagement();
                        var lst = lstbank.getlsvBankOperation(srsearchdetile.RecivePaymentDetail_BankOperationID.Value);
                        this.txbdate.Text = lst.FirstOrDefault().CreateDate != null ? lst.FirstOrDefault().CreateDate.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbName.Text = lst.FirstOrDefault().UserName;
                        this.txbdateset.Text = lst.FirstOrDefault().DeteSet != null ? lst.FirstOrDefault().DeteSet.Value.ToString("yyyy/MM/dd - HH:mm") : "";
                        this.txbDocumentNumber.Text = lst.FirstOrDefault().DocumentCode != null ? lst.FirstOrDefault().DocumentCode.Value.ToString("#.#") : "";
                        this.txbEditedUser.Text = lst.FirstOrDefault().UserEdited;
                        grdShow.ItemsSource = null;
                        this.grdShow.ItemsSource = lst;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the formatting end here with an empty message;
                // boxes set before the failure keep their new text.
                ClassExceptions.exeption(ex, "");
            }
        }

       

    }


 

}
