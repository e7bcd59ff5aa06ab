/*
 * Edits an existing receive record and reloads a receive for editing. EditPay collects account
 * codings for the checks, may let the user pick a document type in a dialog, and builds a new
 * RecivePayment whose EditID points at the record being edited. It passes that record and the
 * check lists to InsertRecivePayment.EditReciveAndPay, and the id returned keys the attachment
 * update and the log entry. LoadRecieveEdit optionally advances a progress bar and hands the given
 * id to LoadRecive with a zero document id. Both methods pass any exception to ClassExceptions
 * instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.Data.Linq.SqlClient;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using AccountingDataContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// Returns nothing, so a caller cannot tell whether the edit was saved, skipped or failed.
        /// </summary>
        private void EditPay(int type, List<csCustomerDocumnet> lstSaveCheckCustomer, List<csOwnerDocument> lstSaveCheckOwner, int CustomerID, int DocNumber, int? requestnum, DateTime dtp, decimal fishid, int payid, string Desc, List<csCustomerDocumnet> lstPrevCustomerDoc, List<cslstShowReceive> grdshow, List<csFileAttach> lstFile)
        {
            try
            {               
                List<csCodingfloatRefer> lstAccountREfer = new List<csCodingfloatRefer>();
                decimal DocID = 0;
                int? visitorID = null;
                decimal lastcheckCustomer;
                string ewal = "";

                List<ShowMessageAccounting> lstShowAcoount = new List<ShowMessageAccounting>();

                // Each returned item carries a Coding, a floatReferID and its own candidate list
                // lstcsCodingfloatRefer, which the dialog and the rebuild below read.
                var accountCoding = new LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(4, lstSaveCheckCustomer, lstSaveCheckOwner, grdshow, null);


                // This default is kept when the dialog is skipped or reports a DocumentTypeID of
                // zero or less.
                int documentType = 1;
                bool optionAskwhenSabtSanad = new ClassUserOptions().CheckOption_BooleanValue(1431);
                // The dialog opens when user option 1431 is on or when any account coding came
                // back; with the option off and an empty list it is skipped.
                if (optionAskwhenSabtSanad == true || accountCoding.Count > 0)
                {
                    foreach (var item in accountCoding)
                    {
                        var idFromCoding = lstAccountREfer
                            .Where(w => w.CodingfloatRefer_Coding == item.Coding).FirstOrDefault();
                        if (idFromCoding != null)
                        {
                            item.floatReferID = idFromCoding.CodingfloatRefer_floatCodeID;

                            item.lstcsCodingfloatRefer.Where(w => w.CodingfloatRefer_floatCodeID == idFromCoding.CodingfloatRefer_floatCodeID)
                                .FirstOrDefault().selectedID = idFromCoding.selectedID;

                        }
                    }

                    winDocumentType wc = new winDocumentType(optionAskwhenSabtSanad, accountCoding, 1);
                    wc.ShowDialog();
                    if (wc.DocumentTypeID > 0)
                    {
                        documentType = wc.DocumentTypeID;
                    }
                }

                // The list is rebuilt so that only codings whose floatReferID ended up positive
                // are passed on. For example, codings with IDs 5, 0 and 7 give two references.
                lstAccountREfer = new List<csCodingfloatRefer>();
                foreach (var item in accountCoding)
                {
                    if (item.floatReferID > 0)
                        lstAccountREfer.Add(new csCodingfloatRefer() { CodingfloatRefer_Coding = item.Coding, CodingfloatRefer_floatCodeID = item.floatReferID });
                }
                // RecivePayment_EditID carries payid to tie the new record to the one being
                // edited, and DateSet and RecycleDateSet both take the current time.
                RecivePayment newRec = new RecivePayment()
                {
                    RecivePayment_CustomerID = CustomerID,
                    RecivePayment_VisitorID = visitorID,
                    RecivePayment_USID = SharedClassStatic.USID,
                    RecivePayment_RequestNumber = requestnum,
                    RecivePayment_Date = dtp,
                    RecivePayment_ReferID = (int)SharedClassStatic.enmRefer.Receive,
                    RecivePayment_FishID = fishid,
                    RecivePayment_EditID = payid,
                    RecivePayment_RecycleDateSet = DateTime.Now,
                    RecivePayment_RecycleUSID = SharedClassStatic.USID,
                    RecivePayment_DateSet = DateTime.Now,
                    RecivePayment_Description = Desc,
                };
                List<csCustomerDocumnet> acc = new List<csCustomerDocumnet>();
                acc.AddRange(lstPrevCustomerDoc);
                acc.AddRange(lstSaveCheckCustomer);
                // When CheckIdPayDriver returns true for this pay id, nothing is edited, attached
                // or logged, and no message is shown.
                bool existHavaleBongah = new GetHavaleBongah().CheckIdPayDriver(payid);
                int f = 0;
                if (!existHavaleBongah)
                {
                    f = new InsertRecivePayment().EditReciveAndPay(out lastcheckCustomer, out lstShowAcoount, default(long),
                                                                    newRec, null, grdshow, lstSaveCheckCustomer,
                                                                    lstSaveCheckOwner, null, 1, DocID, (int)SharedClassStatic.enmRefer.Receive,
                                                                    payid, out ewal, documentType, lstAccountREfer, true);
                    // A result of zero or less leaves attachments and the log untouched. A
                    // positive f is the id that both of them are keyed on.
                    if (f <= 0)
                        return;
        
                    new ClassAttachmentFile().EditFileAttach(lstFile, f, (byte)SharedClassStatic.enmRefer.Receive, false);
                    new ClassSettings().SaveLog(58, payid, fishid, f, null, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        public void LoadRecieveEdit(UcProgressbar _ucprogressBar = null,int id=0)
        {
            try
            {
                // With a null progress bar the method only loads.
                if(_ucprogressBar!=null)
                _ucprogressBar.SetProgress(90, "بروز رسانی فونت حروف  ", true, 1);
                decimal DocID = 0;
                int payid = id;
                // DocID is always zero here, so payid, which defaults to 0, is the only value that
                // selects what LoadRecive loads.
                LoadRecive(DocID, payid);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
