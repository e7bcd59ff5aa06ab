/*
 * Builds lookup lists of float codes and of coding-to-float-code links for accounting document
 * screens. GetListOffloatCode reads float code rows straight from a data context, while
 * GetListCodingfloatRefer calls a stored procedure for one account coding and numbers the results.
 * The two grouping methods get primary account codes from a shared DocumentEngin1 instance, call
 * GetListCodingfloatRefer once per relevant code, and wrap each non-empty result in a
 * csCodingfloatReferWithDetail group headed by a placeholder entry with ID 0. Every method catches
 * exceptions, passes them to ClassExceptions.exeption and returns whatever list it had built, so
 * callers get an empty or partial list instead of an exception.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Holds no state apart from the doc field, so one instance can serve repeated calls; each
    /// method starts from a fresh result list.
    /// </summary>
    public class LoadfloatCodeAndReferfloat
    {
        /// <summary>
        /// Used only to turn DocumentEngin1.PrimaryCode values into the long coding passed to
        /// GetListCodingfloatRefer; the null second argument is passed the same way in every call.
        /// </summary>
        DocumentEngin1 doc = new DocumentEngin1();
        /// <summary>
        /// loade floatCode
        /// </summary>
        /// <returns></returns>
        public List<csFloatCode> GetListOffloatCode()
        {
            List<csFloatCode> _List = new List<csFloatCode>();
            List<floatCode> lstfloatCode;
            try
            {
                int Row = 0;
                // The context comes from GetContaxt().GetContaxta(1, "") through an "as" cast, and
                // the using block disposes it once the projection finishes.
                using (AccountingDataContextDataContext dbCG = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList runs the query while the context is still open; rows whose IsActive
                    // flag is null or false are kept, and the Select below then works on the
                    // in-memory list only.
                    lstfloatCode = dbCG.floatCodes.Where(w => !w.floatCode_IsActive.HasValue || w.floatCode_IsActive == false).ToList();
                    // Row is incremented inside the projection, so rows are numbered from 1 in
                    // query order; for three float codes, row takes 1, 2 and 3, because ToList
                    // enumerates the sequence exactly once.
                    _List = lstfloatCode.Select(f => new csFloatCode()
                    {
                        floatCodeDescription = f.floatCode_Description,
                        floatCodeID = f.ID,
                        floatCodeOrder = f.floatCode_Order,
                        floatCodeTitle = f.floatCode_Title,
                        row = ++Row,
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Logs through the shared handler instead of rethrowing, so callers cannot tell a
                // failed read from an empty table.
                ClassExceptions.exeption(ex, "");
            }
            return _List;
        }
        /// <summary>
        /// loade csCodingfloatRefer with load params 
        /// </summary>
        /// <param name="_coding">the primaryCode</param>
        /// <returns></returns>
        public List<csCodingfloatRefer> GetListCodingfloatRefer(long? _coding = null)
        {
            // Stays empty if the stored procedure call throws, which the grouping methods read as
            // "no links for this coding" and skip.
            List<csCodingfloatRefer> _List = new List<csCodingfloatRefer>();
            List<sp_CodingfloatReferResult> lstsp_CodingfloatRefer;
            try
            {
                int Row = 0;
                // Runs the stored procedure on the shared static context with the current
                // SharedClassStatic.USID and the given coding; a null _coding is passed through
                // unchanged, and ToList materializes the results before they are projected.
                lstsp_CodingfloatRefer = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CodingfloatRefer(SharedClassStatic.USID, _coding).ToList();
                // Null Coding_Coding and CodingfloatRefer_floatCodeID values become 0, and row is
                // numbered from 1 the same way as in GetListOffloatCode.
                _List = lstsp_CodingfloatRefer.Select(f => new csCodingfloatRefer()
                {
                    CodingfloatReferID = f.ID,
                    CodingfloatRefer_Coding = f.Coding_Coding ?? 0,
                    CodingfloatRefer_CodingTitle = f.Coding_Title,
                    CodingfloatRefer_Description = f.CodingfloatRefer_Description,
                    CodingfloatRefer_floatCodeID = f.CodingfloatRefer_floatCodeID ?? 0,
                    CodingfloatRefer_floatCodeTitle = f.floatCode_Title,
                    row = ++Row,

                }).ToList();

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed here, so a failure inside this call never
                // interrupts the grouping loops that call it.
                ClassExceptions.exeption(ex, "");
            }
            return _List;
        }
        /// <summary>
        /// loade csCodingfloatRefer with detail params
        /// </summary>
        /// <param name="_ReferID">refer document</param>
        /// <param name="_DisCount">document dis amount</param>
        /// <param name="_Tax">docuemnt tax amunt</param>
        /// <param name="_Douse">docuemnt douse amount</param>
        /// <param name="_visitoramount">doucment visitor amount</param>
        /// <returns></returns>
        public List<csCodingfloatReferWithDetail> GetListCodingfloatOperation(int? _ReferID, decimal _DisCount, decimal _Tax, decimal _Douse, decimal _visitoramount)
        {
            // Groups are appended in a fixed order: first the one chosen by _ReferID, then
            // discount, tax, dues and visitor cost. A group is added only when the stored
            // procedure returns at least one link for its coding.
            List<csCodingfloatReferWithDetail> _List = new List<csCodingfloatReferWithDetail>();
            try
            {
                // A null _ReferID matches none of these lifted comparisons, so with a null refer
                // only the amount-driven groups below can be added.
                if (_ReferID == 1)
                {
                    // _ReferID 1 takes its coding from PrimaryCode.Buy and gets the title shown
                    // below.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    // An empty lookup adds no group at all, so the result can hold fewer groups
                    // than the branches that matched.
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        // The placeholder entry with float code ID 0 goes first so every selection
                        // list starts with it; the real links from the stored procedure follow in
                        // their numbered order.
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        // floatReferID is always 0 when the group is built here; Coding keeps the
                        // primary code so the group can be matched back to its account.
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "خرید", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 2)
                {
                    // _ReferID 2 takes its coding from PrimaryCode.Sell.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "فروش", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 31)
                {
                    // _ReferID 31 takes its coding from PrimaryCode.ReturnBuy.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnBuy, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "برگشت از خرید", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 32)
                {
                    // _ReferID 32 takes its coding from PrimaryCode.ReturnSell.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReturnSell, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "برگشت از فروش", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 40)
                {
                    // _ReferID 40 also resolves PrimaryCode.Sell, so it gets the same links as
                    // refer 2 under a different title.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "فروش اقساطی", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 33)
                {
                    // _ReferID 33 also resolves PrimaryCode.Sell, with its own title.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Sell, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "پیش فاکتور", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                else if (_ReferID == 46)
                {
                    // _ReferID 46 resolves PrimaryCode.Buy, so it gets the same links as refer 1
                    // under a different title.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Buy, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "سفارش", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                //----discountbuy
                if ((_ReferID == 1 || _ReferID == 31) && _DisCount > 0)
                {
                    // Only refers 1 and 31 get a DiscountBuy group, and only when _DisCount is
                    // positive; refers 40, 33 and 46 get no discount group whatever the amount.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountBuy, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "تخفیف خرید", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }

                }//////discountsell
                else if ((_ReferID == 2 || _ReferID == 32) && _DisCount > 0)
                {
                    // Refers 2 and 32 with a positive discount get a DiscountSell group instead;
                    // the else-if means at most one discount group is added.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountSell, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "تخفیف فروش", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                //////tax
                if (_Tax > 0)
                {
                    // Tax, dues and visitor groups depend only on their amounts, not on _ReferID.
                    // For example, _ReferID 2 with _DisCount 5, _Tax 0, _Douse 3 and
                    // _visitoramount 0 yields the Sell, DiscountSell and dues groups in that
                    // order, each one only if its lookup is non-empty.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VAT, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "مالیات", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }

                }///////Douse
                if (_Douse > 0)
                {
                    // Zero or negative _Douse skips the dues group, because the test is strictly
                    // greater than zero.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.dues, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "عوارض", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }//////visitor
                if (_visitoramount > 0)
                {
                    // The visitor cost group is checked last, so when it is added it is always the
                    // final entry in the list.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.VisitorCost, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "هزینه های ویزیتور", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _List;
        }
        /// <summary>
        /// loade csCodingfloatRefer with pay operations
        /// </summary>
        /// <param name="_ReferID">the refer</param>
        /// <param name="_CheckCustomer">recive list</param>
        /// <param name="_CheckOwner">pay list</param>
        /// <param name="_lstPay">pay list of receive</param>
        /// <param name="_SaveCheck">check list</param>
        /// <returns></returns>
        public List<csCodingfloatReferWithDetail> GetListCodingfloatPayment(int? _ReferID, List<csCustomerDocumnet> _CheckCustomer, List<csOwnerDocument> _CheckOwner, List<cslstShowReceive> _lstPay, List<csListCheckDocument> _SaveCheck)
        {
            // Groups are added in the order customer checks, owner checks, saved checks, one
            // discount group, then one group per cash entry and per bank entry.
            List<csCodingfloatReferWithDetail> _List = new List<csCodingfloatReferWithDetail>();
            try
            {
                List<cslstShowReceive> lstDiscountPay = new List<cslstShowReceive>();
                List<cslstShowReceive> lstDiscountRecive = new List<cslstShowReceive>();
                List<cslstShowReceive> lstCashfund = new List<cslstShowReceive>();
                List<cslstShowReceive> lstbank = new List<cslstShowReceive>();

                // Partitions the payment rows by their Refer value into four lists; rows with any
                // other Refer value are ignored. A null _lstPay makes Where throw, which the catch
                // turns into an empty result.
                lstDiscountPay = _lstPay.Where(w => w.Refer == 10).ToList();
                lstDiscountRecive = _lstPay.Where(w => w.Refer == 7).ToList();
                // Refer values 9 and 6 both feed the cash list.
                lstCashfund = _lstPay.Where(w => w.Refer == 9 || w.Refer == 6).ToList();
                // Refer values 8 and 11 both feed the bank list.
                lstbank = _lstPay.Where(w => w.Refer == 8 || w.Refer == 11).ToList();

                // Any non-empty customer check list adds one ReceiveAsnad group, whatever the
                // number of checks.
                if (_CheckCustomer != null && _CheckCustomer.Count > 0)
                {
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReceiveAsnad, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "اسناد دریافتنی", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                // A non-empty owner check list adds one PayAsnad group.
                if (_CheckOwner != null && _CheckOwner.Count > 0)
                {
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.PayAsnad, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "اسناد پرداختنی", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                // Also resolves ReceiveAsnad under the same title, so when both customer checks
                // and saved checks are present the result holds two groups with the same coding
                // and links.
                if (_SaveCheck != null && _SaveCheck.Count > 0)
                {
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ReceiveAsnad, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "اسناد دریافتنی", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                // Only one discount group is added: if payment discount rows exist, receive
                // discount rows are not checked at all.
                if (lstDiscountPay != null && lstDiscountPay.Count > 0)
                {
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountPay, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "تخفیف پرداخت", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }

                }
                else if (lstDiscountRecive != null && lstDiscountRecive.Count > 0)
                {
                    // Reached only when there are no payment discount rows, so a payment list
                    // holding both kinds gets just the DiscountPay group.
                    long _PrimaryCode = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.DiscountReceive, null);
                    var lst = GetListCodingfloatRefer(_PrimaryCode);
                    if (lst.Count > 0)
                    {
                        var lstNext = new List<csCodingfloatRefer>();
                        lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                        lstNext.AddRange(lst);
                        var lstDetail = new csCodingfloatReferWithDetail() { Coding = _PrimaryCode, CodingTitle = "تخفیف دریافت", floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                        _List.Add(lstDetail);
                    }
                }
                if (lstCashfund != null && lstCashfund.Count > 0)
                {
                    // Adds one group per cash row rather than per distinct coding, so two rows
                    // with the same Coding give two identical lookups and two groups.
                    for (int i = 0; i < lstCashfund.Count; i++)
                    {
                        // A null Coding is passed to the stored procedure as 0, and the same 0 is
                        // stored as the group's Coding below.
                        var lst = GetListCodingfloatRefer(lstCashfund[i].Coding ?? 0);
                        if (lst.Count > 0)
                        {
                            var lstNext = new List<csCodingfloatRefer>();
                            lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                            lstNext.AddRange(lst);
                            // The title joins a fixed prefix with the row's NameReceive; a null
                            // NameReceive leaves just the prefix, since string concatenation
                            // treats null as empty.
                            var lstDetail = new csCodingfloatReferWithDetail() { Coding = lstCashfund[i].Coding ?? 0, CodingTitle = "صندوق " + lstCashfund[i].NameReceive, floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                            _List.Add(lstDetail);
                        }
                    }
                }
                // Bank rows follow the same per-row pattern as cash rows, with one lookup and at
                // most one group each.
                if (lstbank != null && lstbank.Count > 0)
                {
                    for (int i = 0; i < lstbank.Count; i++)
                    {
                        var lst = GetListCodingfloatRefer(lstbank[i].Coding ?? 0);
                        if (lst.Count > 0)
                        {
                            var lstNext = new List<csCodingfloatRefer>();
                            lstNext.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                            lstNext.AddRange(lst);
                            // Bank groups take their title suffix from BankName rather than
                            // NameReceive.
                            var lstDetail = new csCodingfloatReferWithDetail() { Coding = lstbank[i].Coding ?? 0, CodingTitle = "بانک " + lstbank[i].BankName, floatReferID = 0, lstcsCodingfloatRefer = lstNext };
                            _List.Add(lstDetail);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Groups added before the failure stay in _List, so the caller may get a partial
                // list.
                ClassExceptions.exeption(ex, "");
            }
            return _List;
        }

    }
}
