/*
 * Reads accounting documents from the accounting database context. One method returns the highest
 * document ID code. The other loads a document's detail rows through a stored procedure and maps
 * each row to an AccontCoding with display amounts and a currency title. It then optionally sorts
 * the rows, numbers them, and attaches each row's matching float-code references. Each method
 * opens its own context from GetContaxt().GetContaxta(1) and disposes it. Exceptions go to
 * ClassExceptions.exeption, after which the methods return 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetAccountDocumentOperation
    {
        /// <summary>
        /// Returns the largest AccountingDocument_IDCode, counting null codes as 0. If the query
        /// throws, the exception is logged and the initial 0 is returned.
        /// </summary>
        public decimal GetLadtAccountDocumentIdCode()
        {
            var result = 0m;
            try
            {
                using (var assanContext = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    result = assanContext.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }

        /// <summary>
        /// Builds the editable row list for one document. The _isEslahat flag is passed to the
        /// stored procedure and may be overridden by the document's recycle flag.
        /// </summary>
        public List<AccontCoding> Load_Accounting_Documents_Detail_Edit(int Accounting_Document_ID, bool _isEslahat = false)
        {
            try
            {
                using (var assanContext = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    int count = 1;
                    // Nullable because the document may not exist or its flag may be null. In
                    // either case the caller's _isEslahat value is kept.
                    bool? _acountingDocT_recycle = assanContext.AccountingDocuments.Where(a => a.AccountingDocument_ID == Accounting_Document_ID).Select(a => a.AccountingDocument_Recycle).FirstOrDefault();

                    // Only an explicit true forces the flag on; it is never forced off here.
                    if (_acountingDocT_recycle == true)
                    {
                        _isEslahat = true;
                    }

                    // The stored procedure is called with the current user ID
                    // SharedClassStatic.USID. Its rows are materialized so the mapping below runs
                    // in memory.
                    var li = SharedClassStatic.asan_dbAsan7_Shared.sp_AccountingDocumentLoad(SharedClassStatic.USID, Accounting_Document_ID, _isEslahat).ToList();
                    List<csCodingfloatRefer> lstcoddingfloattRefer = new List<csCodingfloatRefer>();
                    // The full reference list is loaded once and filtered in memory per row in the
                    // loop below.
                    lstcoddingfloattRefer = new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer().ToList();
                    // Keeps currency units whose recycle flag is false or null. Titles are looked
                    // up in this list instead of querying once per row.
                    List<CurrencyUnit> currencyunit = assanContext.CurrencyUnits.Where(w => w.CurrencyUnit_Receyle == false || w.CurrencyUnit_Receyle == null).ToList();
                    // A null or zero amount becomes 0. Show amounts are multiplied by the currency
                    // price only when the currency ID is above 1, with a null price counting as 1.
                    // For example, debtor 100 with currency 3 and price 4200 shows 420000, while
                    // currency 1 or null shows 100. CurrencyPrice holds the creditor amount when
                    // it is positive, otherwise the debtor amount, for foreign currency, and 1
                    // otherwise. A null or 0 currency ID takes its title from unit 1. The customer
                    // name is shown only when the coding ID is positive.
                    var result = li.Select(a => new AccontCoding()
                    {
                        CodingAccont = a.Coding_Title,
                        CodingID = a.Coding_ID ?? 0,
                        CustomerCode = a.Customer_CustomerCode,
                        CustomerID = a.Customer_ID,
                        PrimeryFloatCoding_Title = (a.Coding_ID ?? 0) > 0 ? a.Customer_Name + " " + a.Customer_family : "",
                        Coding = a.Coding_Coding,
                        Row = a.AccountingDocDetail_Row,
                        DeptorAmount = (a.AccountingDocDetail_DebtorAmount == null || a.AccountingDocDetail_DebtorAmount == 0) ? 0 : (decimal)a.AccountingDocDetail_DebtorAmount,
                        deptorAmountsShow = (a.AccountingDocDetail_DebtorAmount == null || a.AccountingDocDetail_DebtorAmount == 0) ? 0 : ((decimal)a.AccountingDocDetail_DebtorAmount * ((a.AccountingDocDetail_CurrencyID ?? 0) > 1 ? (a.AccountingDocDetail_CurrencyPrice ?? 1) : 1)),
                        CreditorAmount = (a.AccountingDocDetail_CreditorAmount == null || a.AccountingDocDetail_CreditorAmount == 0) ? 0 : (decimal)a.AccountingDocDetail_CreditorAmount,
                        creditorAmountsShow = (a.AccountingDocDetail_CreditorAmount == null || a.AccountingDocDetail_CreditorAmount == 0) ? 0 : ((decimal)a.AccountingDocDetail_CreditorAmount * ((a.AccountingDocDetail_CurrencyID ?? 0) > 1 ? (a.AccountingDocDetail_CurrencyPrice ?? 1) : 1)),
                        Count = a.AccountingDocDetail_Count,
                        groupAccount = a.GroupAll,
                        Kol = a.kol,
                        Moein = a.Moin,
                        Tafzili1 = a.tafzil1,
                        Tafzili2 = a.tafzil2,
                        Description = a.AccountingDocDetail_Description,
                        Currencyfee = a.AccountingDocDetail_CurrencyPrice,
                        CurrencyPrice = (a.AccountingDocDetail_CurrencyID ?? 0) > 1 ? (a.AccountingDocDetail_CreditorAmount ?? 0) > 0 ? a.AccountingDocDetail_CreditorAmount : a.AccountingDocDetail_DebtorAmount : 1,
                        CurrencyName = currencyunit.Where(w => w.CurrencyUnit_ID == (a.AccountingDocDetail_CurrencyID == null || a.AccountingDocDetail_CurrencyID == 0 ? 1 : a.AccountingDocDetail_CurrencyID)).Select(w => w.CurrencyUnit_Title).FirstOrDefault(),
                        CurrencyID = a.AccountingDocDetail_CurrencyID,
                        FloatID = a.AccountingDocDetail_floatCodeID,
                        FloatTitle = a.floatCode_Title ?? ""
                    }
                            ).ToList();



                    // When boolean user option 514 is on, rows are ordered by Row; otherwise the
                    // stored procedure's order is kept.
                    if ((new ClassUserOptions()).CheckOption_BooleanValue(514, assanContext))
                    {
                        result = result.OrderBy(p => p.Row).ToList();
                    }
                    foreach (AccontCoding item in result)
                    {
                        // Numbering starts at 1 and runs after the optional sort, so row1 follows
                        // the final order.
                        item.row1 = count++;
                        // Holds new copies of every reference sharing this row's coding, so edits
                        // to a row's list do not change the shared list.
                        item.lstFloat = lstcoddingfloattRefer.Where(w => w.CodingfloatRefer_Coding == item.Coding)
                            .Select(p => new csCodingfloatRefer
                            {
                                CodingfloatReferID = p.CodingfloatReferID,
                                CodingfloatRefer_Coding
                                    = p.CodingfloatRefer_Coding,
                                CodingfloatRefer_CodingTitle =
                                    p.CodingfloatRefer_CodingTitle,
                                CodingfloatRefer_Description =
                                    p.CodingfloatRefer_Description,
                                CodingfloatRefer_floatCodeID =
                                    p.CodingfloatRefer_floatCodeID,
                                CodingfloatRefer_floatCodeTitle =
                                    p.CodingfloatRefer_floatCodeTitle,
                                row = p.row,
                                selectedID = p.selectedID
                            }).ToList();
                        // Picks the first reference matching both the coding and the row's
                        // FloatID, or null when none matches.
                        item.SelectedFloat = lstcoddingfloattRefer.Where(w => w.CodingfloatRefer_Coding == item.Coding && w.CodingfloatRefer_floatCodeID == item.FloatID)
                            .Select(p => new csCodingfloatRefer
                            {
                                CodingfloatReferID = p.CodingfloatReferID,
                                CodingfloatRefer_Coding
                                    = p.CodingfloatRefer_Coding,
                                CodingfloatRefer_CodingTitle =
                                    p.CodingfloatRefer_CodingTitle,
                                CodingfloatRefer_Description =
                                    p.CodingfloatRefer_Description,
                                CodingfloatRefer_floatCodeID =
                                    p.CodingfloatRefer_floatCodeID,
                                CodingfloatRefer_floatCodeTitle =
                                    p.CodingfloatRefer_floatCodeTitle,
                                row = p.row,
                                selectedID = p.selectedID
                            }).FirstOrDefault();

                    }

                    return result;
                }

            }
            catch (Exception ex)
            {
                // Callers receive null on any failure and must check for it.
                ClassExceptions.exeption(ex);
                return null;
            }
        }
    }
}
