/*
 * Replaces a stored receive/payment record with a new version on one data context. The detail rows
 * of the record being edited are read to collect the IDs of their linked bank operations, cheques
 * and cheque performances. Those IDs go to DeleteRecivePayment, the deletions are submitted, and
 * SavePayment then writes the new record and returns a result code. RowDoc is a plain row of an
 * accounting document holding debit, credit, currency and float-row values. SetIdSubmit groups the
 * entities that belong to one submitted operation.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Newtonsoft.Json;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
 using SharedDLL.fld_ControlClass.OperationRegister;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Net.Http;

namespace SharedDLL.DocumentEngine
{
    /// <summary>
    /// ڪلاس درج دریافت و پرداخت
    /// </summary>
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// Per-instance list of SetIdSubmit groups, visible to every part of this partial class.
        /// </summary>
        List<SetIdSubmit> listSubmit = new List<SetIdSubmit>();

        csLanguageManage Lang = new csLanguageManage();


      
        /// <summary>
        /// قسمت اول عمل حزف و درج
        /// </summary>
        public int EditReciveAndPayBase(out decimal _IdCodePay, out List<ShowMessageAccounting> _LstPayBank, long _PrimeryFloatCoding, RecivePayment recivepay, long? DocumentNumber, List<cslstShowReceive> _LstPay, List<csCustomerDocumnet> _lstSaveCheckCustomer, List<csOwnerDocument> _lstSaveCheckOwner, List<csListCheckDocument> _LstSaveCheckRecive, int CurrencyID, decimal CurrencyPrice, int referId, int RecivePayEditId, AccountingDataContextDataContext dbCon, int DocumentTypeID=1
            , List<csCodingfloatRefer> _csCodingfloatRefer = null, decimal? IdCode = null, bool IsEdit =false)
        {
            // Result code returned to the caller. It is SavePayment's result, or -9 when deleting
            // the old record fails; -1 is only the starting value and every path overwrites it.
            int messageView = -1;
            // Both out parameters must be assigned before any return, so they start empty here;
            // SavePayment overwrites them on the save paths.
            _IdCodePay = 0;
            _LstPayBank = new List<ShowMessageAccounting>();

            // IDs of the bank operations behind the edited record's ReceiveCheque and
            // ReceiveFromBank detail rows. These are the first deletion list.
            var bankOpDet = dbCon.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_RecivePaymentID == RecivePayEditId && (w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.ReceiveCheque ||
                w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.ReceiveFromBank)).Select(s => s.RecivePaymentDetail_BankOperationID).ToList();
            // Cheque IDs from detail rows of the three customer kinds (cheque, cheque card, cash).
            var chequDet = dbCon.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_RecivePaymentID == RecivePayEditId &&
            (w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.CustomerCheque || w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.CustomerChequeCart ||
                                                                                       w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.CustomerCash)).Select(s => s.RecivePaymentDetail_CheckID).ToList();

            // Cheque performance IDs from the Customerchequesingiancheck detail rows.
            var chequPerformanceDet =
                        dbCon.RecivePaymentDetails.Where(
                            w =>
                                w.RecivePaymentDetail_RecivePaymentID == RecivePayEditId &&
                                w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.Customerchequesingiancheck).
                            Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();

            // Cheque performance IDs from the cartPardakhtfish detail rows. They are passed to
            // DeleteRecivePayment before chequPerformanceDet, so keep that argument order if
            // either list changes.
            var chequPerformanceDetReferDraft =
                      dbCon.RecivePaymentDetails.Where(
                          w =>
                              w.RecivePaymentDetail_RecivePaymentID == RecivePayEditId &&
                              w.RecivePaymentDetail_ReferID == (byte)RefrenceReceiv.cartPardakhtfish).
                          Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();

            // When no record has RecivePayEditId, the delete step is skipped and the payment is
            // saved as a new one.
            var recivePayment = dbCon.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayEditId).FirstOrDefault();
            if (recivePayment != null)
            {
                // A record without an account document passes 0 as its document ID.
                bool checkDelete = DeleteRecivePayment(bankOpDet, chequDet, chequPerformanceDetReferDraft, chequPerformanceDet, recivePayment.RecivePayment_AccountDoc_ID ?? 0, RecivePayEditId, true, dbCon);
                if (checkDelete == true)
                {
                    // Deletions are committed before SavePayment runs, so the new version is
                    // written only after the old rows are removed.
                    dbCon.SubmitChanges();
                    // Only customer cheques with Select set to true are passed on, and a null list
                    // becomes an empty one. When referId is 4, IsEdit is forced to false whatever
                    // the caller sent.
                    messageView = SavePayment(out _IdCodePay, out _LstPayBank, _PrimeryFloatCoding, recivepay, DocumentNumber, _LstPay,

                             _lstSaveCheckCustomer == null ? new List<csCustomerDocumnet>() : _lstSaveCheckCustomer.Where(w => w.Select == true).ToList(), _lstSaveCheckOwner, _LstSaveCheckRecive, CurrencyID, CurrencyPrice, referId, DocumentTypeID, dbCon, _csCodingfloatRefer, IdCode,referId == 4 ? false: IsEdit);
                    // البته در رد چک یک حالت خاصی داشت چون وقت زدن چک می رفت محاسبات را انجام میداد
                }
                else
                {
                    // The delete failed, so nothing is saved and the out parameters keep their
                    // empty defaults.
                    messageView = -9;
                }
            }
            else
            {
                // Pending changes on the context are submitted first, then the payment is saved
                // with the caller's IsEdit unchanged.
                dbCon.SubmitChanges();
                messageView = SavePayment(out _IdCodePay, out _LstPayBank, _PrimeryFloatCoding, recivepay, DocumentNumber, _LstPay,

                             _lstSaveCheckCustomer == null ? new List<csCustomerDocumnet>() : _lstSaveCheckCustomer.Where(w => w.Select == true).ToList(), _lstSaveCheckOwner, _LstSaveCheckRecive, CurrencyID, CurrencyPrice, referId, DocumentTypeID, dbCon, _csCodingfloatRefer, IdCode,IsEdit);
            }
            // The code is SavePayment's value or -9; callers branch on it.
            return messageView;
        }

    }

    /// <summary>
    /// کلاس سطری سند
    /// </summary>
    public class RowDoc
    {

        /// <summary>
        /// کد سند
        /// </summary>
        public Int32? AccDocumentID { get; set; }
        /// <summary>
        /// کد حساب
        /// </summary>
        public Int64? CodingID { get; set; }
        /// <summary>
        /// شرح سند
        /// </summary>
        public String Description { get; set; }
        /// <summary>
        /// ردیف سند
        /// </summary>
        public Int32? Row { get; set; }
        /// <summary>
        /// مبلغ بدهکاری
        /// </summary>
        public Decimal? DebtorAmount { get; set; }
        /// <summary>
        /// مبلغ بستانکاری
        /// </summary>
        public Decimal? CreditorAmount { get; set; }
        /// <summary>
        /// شمارنده سطر سند
        /// </summary>
        public Int32? Count { get; set; }
        /// <summary>
        /// شناسه ارز
        /// </summary> 
        public Int32 CurrencyID { get; set; }
        /// <summary>
        /// شناسه طرف حساب
        /// </summary>
        public Int32? Customer_ID { get; set; }
        /// <summary>
        /// مبلغ ارز
        /// </summary>
        public Decimal Currencyfee { get; set; }

        /// <summary>
        /// شماره سطر شناور
        /// </summary>
        public Int32? FloatID { get { return floatID; } set { floatID = (Int32)value; } }
        /// <summary>
        /// Backing field for FloatID. The getter never returns null, only this int, which starts at
        /// 0. The setter casts to Int32, so assigning null throws InvalidOperationException.
        /// </summary>
        private int floatID = 0;
        /// <summary>
        /// کلاس سازنده
        /// </summary>
        /// <param name="_AccDocumentID">کد سند</param>
        /// <param name="_CodingID">کد حساب</param>
        /// <param name="_Description">شرح سند</param>
        /// <param name="_Row">ردیف سند</param>
        /// <param name="_DebtorAmount">مبلغ بدهکاری</param>
        /// <param name="_CreditorAmount">مبلغ بستانکاری</param>
        /// <param name="_Count">شمارنده سند</param>
        public RowDoc(Int32? _AccDocumentID,
                     Int64? _CodingID,
                     String _Description,
                     Int32? _Row,
                     Decimal? _DebtorAmount,
                     Decimal? _CreditorAmount,
                     Int32? _Count)
        {
            // Only these seven values are set. CurrencyID, Currencyfee and FloatID stay 0, and
            // Customer_ID and the two Show amounts stay null.
            this.AccDocumentID = _AccDocumentID;
            this.CodingID = _CodingID;
            this.Description = _Description;
            this.Row = _Row;
            this.DebtorAmount = _DebtorAmount;
            this.CreditorAmount = _CreditorAmount;
            this.Count = _Count;
        }

        /// <summary>
        /// Leaves every property at its default, with FloatID reading 0 and CurrencyID reading 0.
        /// </summary>
        public RowDoc()
        {

        }
        /// <summary>
        /// مبلغ بدهکاری برای نمایش
        /// </summary>
        public Decimal? DebtorAmountShow { get; set; }
        /// <summary>
        /// مبلغ بستانگاری برای نمایش
        /// </summary>
        public Decimal? CreditorAmountShow { get; set; }
    }
    /// <summary>
    /// Holds the entities created for one operation together with its ReferIdOp. Any member may be
    /// left null when that operation has no such entity.
    /// </summary>
    public class SetIdSubmit
    {
        public int ReferIdOp { get; set; }
        public RecivePayment RecivePay { get; set; }
        public RecivePaymentDetail RecivePayDetail { get; set; }
        public BankOperation BankOperation { get; set; }
        public CheckPerformance CheckOperation { get; set; }

        public AccountingDocument DocumentOp { get; set; }
    }

}
