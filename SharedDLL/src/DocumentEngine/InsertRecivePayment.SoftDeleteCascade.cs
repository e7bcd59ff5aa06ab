/*
 * Soft-deletes a receive/payment record and cascades the deletion to its accounting document, its
 * bank operations and the cheques and cheque performance rows tied to it. Each deleted row is
 * flagged recycled and stamped with the current user and time, and cheques whose latest state is
 * being undone get their refer code rolled back. Every change is made only to entities tracked by
 * the passed data context, and this method does not submit them. It returns true only when every
 * step finishes; early exits and caught exceptions return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AccountingDataContext;
using System.Windows;

namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// IsEdite and IsEdit are separate flags. IsEdite controls the cheque branch for refer
        /// codes 20, 21, 23 and 25, and IsEdit controls the branch for refer code 26.
        /// </summary>
        private bool DeleteRecivePayment(List<int?> BankOpID, List<int?> CheckID, List<int?> CustomerCheckPerformance, List<int?> OwnCheckPerformance, int AccountDocumentID, int RecivePaymentID, bool? IsEdite, AccountingDataContext.AccountingDataContextDataContext dbCon, bool IsEdit = false)
        {
            // Stays false until the end of the try block, so every early return and the catch
            // report failure.
            bool ret = false;
            try
            {
                // If no receipt has this ID, the next line throws, and the catch logs the
                // exception and returns false.
                var receive = dbCon.RecivePayments.FirstOrDefault(w => w.RecivePayment_ID == RecivePaymentID);
                receive.RecivePayment_Recycle = true;
                receive.RecivePayment_RecycleUSID = SharedClassStatic.USID;
                receive.RecivePayment_RecycleDateSet = DateTime.Now;

                // A zero or negative ID means no accounting document exists, so none is deleted.
                if (AccountDocumentID > 0)
                {
                    DocumentEngin1 doc = new DocumentEngin1();
                    doc.DeleteDocument(AccountDocumentID, dbCon);
                }

                if (BankOpID != null && BankOpID.Count > 0)
                {
                    // Distinct stops a repeated ID from being recycled, and its document deleted,
                    // twice; for example, [5, 5, 7] handles 5 and 7 once each.
                    foreach (var item in BankOpID.Distinct())
                    {
                        var bankOp = dbCon.BankOperations.FirstOrDefault(w => w.BankOperation_ID == item);
                        bankOp.BankOperation_Recycle = true;
                        bankOp.BankOperation_RecycleUSID = SharedClassStatic.USID;
                        bankOp.BankOperation_RecycleDateSet = DateTime.Now;
                        DocumentEngin1 doc = new DocumentEngin1();
                        // A bank operation without a linked document passes 0.
                        doc.DeleteDocument(bankOp.BankOperation_AccDocumentID ?? 0, dbCon);
                    }
                }

                if (CheckID != null && CheckID.Count > 0)
                {
                    foreach (var item in CheckID)
                    {
                        // Only cheques not already recycled are matched. An ID with no such cheque
                        // makes the whole method return false, but changes already made on the
                        // context stay tracked.
                        var cheque = dbCon.Checks.FirstOrDefault(w => w.Check_ID == item && (w.Check_Recycle == null || w.Check_Recycle == false));
                        if (cheque != null)
                        {
                            // For these refer codes the cheque itself is recycled, whatever its
                            // performance rows hold.
                            if (cheque.Check_ReferID == 20 ||
                                cheque.Check_ReferID == 21 ||
                                cheque.Check_ReferID == 23 ||
                                cheque.Check_ReferID == 25)
                            {
                                cheque.Check_Recycle = true;
                                cheque.Check_RecycleUSID = SharedClassStatic.USID;
                                cheque.Check_RecycleDateSet = DateTime.Now;
                                // A null IsEdite does not equal false, so it skips the performance
                                // cleanup in the same way as true.
                                if (IsEdite == false)
                                {
                                    // Takes the newest (highest ID) live performance with refer 20
                                    // or 26 to decide whether the cheque's operation can be undone
                                    // here.
                                    var performance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == cheque.Check_ID && (w.CheckPerformance_ReferID == 20 || w.CheckPerformance_ReferID == 26) && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).OrderByDescending(w => w.CheckPerformance_ID).FirstOrDefault();
                                    // When the newest of these is a 26 performance, the user is
                                    // warned and the method returns false. The cheque flags set
                                    // just above remain on the context.
                                    if (performance != null && performance.CheckPerformance_ReferID == 26)
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "برای حذف عملیات این چک باید به قسمت اصلاحات - امور چک بروید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                        return ret;
                                    }
                                    if (performance != null)
                                    {
                                        performance.CheckPerformance_Recycle = true;
                                        performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                                        performance.CheckPerformance_RecycleUSID = SharedClassStatic.USID;

                                    }
                                }
                            }
                            else if (cheque.Check_ReferID == 27)
                            {
                                // For refer 27, only the newest live refer-27 performance is
                                // recycled and the cheque row is left unchanged.
                                var performance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ReferID == 27 && w.CheckPerformance_CheckID == cheque.Check_ID && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).OrderByDescending(w => w.CheckPerformance_ID).FirstOrDefault();
                                if (performance != null)
                                {
                                    performance.CheckPerformance_Recycle = true;
                                    performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    performance.CheckPerformance_RecycleUSID = SharedClassStatic.USID;
                                }
                            }
                            else if (cheque.Check_ReferID == 26)
                            {
                                // When editing, the cheque itself is recycled and its performances
                                // are kept. Otherwise only its newest live refer-26 performance is
                                // recycled.
                                if (IsEdit == true)
                                {
                                    cheque.Check_Recycle = true;
                                    cheque.Check_RecycleUSID = SharedClassStatic.USID;
                                    cheque.Check_RecycleDateSet = DateTime.Now;
                                }
                                else
                                {
                                    var performance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == cheque.Check_ID && w.CheckPerformance_ReferID == 26 && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).OrderByDescending(w => w.CheckPerformance_ID).FirstOrDefault();
                                    if (performance != null)
                                    {
                                        performance.CheckPerformance_Recycle = true;
                                        performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                                        performance.CheckPerformance_RecycleUSID = SharedClassStatic.USID;
                                    }
                                }
                            }
                        }
                        else
                            return false;
                    }
                }

                // Each ID names a performance on a customer cheque. Removing it reverts the cheque
                // to the state of the next remaining performance.
                if (CustomerCheckPerformance != null && CustomerCheckPerformance.Count > 0)
                {
                    foreach (var item in CustomerCheckPerformance)
                    {
                        var performance = dbCon.CheckPerformances.FirstOrDefault(w => w.CheckPerformance_ID == item);
                        if (performance != null)
                        {
                            performance.CheckPerformance_Recycle = true;
                            performance.CheckPerformance_RecycleUSID = SharedClassStatic.USID;
                            performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                            var cheque = dbCon.Checks.FirstOrDefault(w => w.Check_ID == performance.CheckPerformance_CheckID);
                            var nperf = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == cheque.Check_ID && w.CheckPerformance_ID != item && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).OrderByDescending(o => o.CheckPerformance_PerformanceDate).ThenByDescending(t => t.CheckPerformance_DateSet).FirstOrDefault();
                            // This must run before the refer code is overwritten, because the
                            // transfer date is cleared only when the cheque is currently at refer
                            // 21.
                            cheque.Check_TransferDate = (cheque.Check_ReferID == 21 ? null : cheque.Check_TransferDate);
                            // The cheque takes the refer code of the surviving performance, and
                            // its recipient is cleared.
                            cheque.Check_ReferID = nperf.CheckPerformance_ReferID;
                            cheque.Check_Recipient = null;
                        }
                    }
                }

                // Each ID names a performance on an own cheque. Only cheques currently at refer
                // 22, 24 or 27 are changed.
                if (OwnCheckPerformance != null && OwnCheckPerformance.Count > 0)
                {
                    foreach (var item in OwnCheckPerformance)
                    {
                        var performance = dbCon.CheckPerformances.FirstOrDefault(w => w.CheckPerformance_ID == item);
                        // Counts every live performance of the same cheque, including the one
                        // being removed, because it is read before that row is flagged.
                        var performances = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == performance.CheckPerformance_CheckID && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).ToList();
                        if (performance != null)
                        {
                            var cheque = dbCon.Checks.FirstOrDefault(w => w.Check_ID == performance.CheckPerformance_CheckID);
                            if (cheque != null)
                            {
                                if (cheque.Check_ReferID == 22 ||
                                    cheque.Check_ReferID == 24 ||
                                    cheque.Check_ReferID == 27)
                                {
                                    performance.CheckPerformance_Recycle = true;
                                    performance.CheckPerformance_RecycleUSID = SharedClassStatic.USID;
                                    performance.CheckPerformance_RecycleDateSet = DateTime.Now;
                                    // A count of one means the removed performance was the
                                    // cheque's only one, so the refer-22 cheque is recycled as
                                    // well.
                                    if (cheque.Check_ReferID == 22 && performances.Count == 1)
                                    {
                                        cheque.Check_Recycle = true;
                                        cheque.Check_RecycleUSID = SharedClassStatic.USID;
                                        cheque.Check_DateSet = DateTime.Now;
                                    }
                                    else if (cheque.Check_ReferID == 22 && performances.Count > 1)
                                    {
                                        // Sorting by OrderID descending and skipping one takes the
                                        // second-highest; for example, OrderIDs 1, 2 and 3 give 2,
                                        // and the cheque reverts to that row's refer code.
                                        var per = performances.OrderByDescending(p => p.CheckPerformance_OrderID).Skip(1).FirstOrDefault();
                                        cheque.Check_ReferID = per.CheckPerformance_ReferID;
                                    }
                                }
                            }
                        }
                    }
                }
                // Success is reported only after all cascades have been applied to the context.
                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing row in the lookups above, is logged
                // here and turned into a false result instead of propagating.
                ClassExceptions.exeption(ex, "");
                return ret;
            }
            return ret;
        }
    }
}
