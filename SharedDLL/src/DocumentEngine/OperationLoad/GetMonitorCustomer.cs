/*
 * Reads customer and product data from the accounting database and turns it into view objects for
 * monitoring screens. Each public method opens its own data context through
 * GetContaxt().GetContaxta(1, ""), runs LINQ queries, copies rows into fld_ControlClass objects
 * (often numbered from 1), and disposes the context when its using block ends. Any exception is
 * passed to ClassExceptions.exeption, and the method then returns the defaults it set before its
 * try block. ValidationCustomer builds a cheque, payment and invoice summary in its out parameter,
 * merging cheques from an older database when one is configured, and calls CalculateRas for
 * amount-weighted due dates. isGurrantiCustomer compares a customer's credit limits with what is
 * outstanding and, when a limit is exceeded, shows a modal WPF window whose answer becomes the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetMonitorCustomer
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #region Function

        /// <summary>
        /// The product's sale price in every price list (title) that has one, numbered from 1; an
        /// empty list when the product has none or the query fails.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.Product.csFeeSale> pricelist(int productID)
        {
            List<SharedDLL.fld_ControlClass.Product.csFeeSale> result = new List<SharedDLL.fld_ControlClass.Product.csFeeSale>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    // This is an inner join, so a fee row whose title id has no match in
                    // TitlePriceLists is left out. There is no orderby, so the rows, and the
                    // numbers they get, follow whatever order the database returns.
                    var ls = (from f in dc.SubSaleFiProducts
                              join t in dc.TitlePriceLists on f.SubSaleFiProduct_TitleID equals t.ID
                              where f.SubSaleFiProduct_Product_ID == productID
                              select new { f, t }).ToList();
                    // row++ hands out the current value and then increments it, so the first fee
                    // gets 1, the second 2, and so on.
                    int row = 1;
                    foreach (var item in ls)
                    {
                        // Nullable title code and product id become 0 when null. Title_Active is
                        // true only when IsActiv holds true, so a null flag counts as inactive.
                        result.Add(new SharedDLL.fld_ControlClass.Product.csFeeSale
                        {
                            row = row++,
                            Title_ID = item.t.ID,
                            Title_Name = item.t.TitlePriceList_Title,
                            Title_Code = item.t.TitlePriceList_Code ?? 0,
                            Title_Active = item.t.TitlePriceList_IsActiv == true,
                            Fee_ID = item.f.SubSaleFiProduct_ID,
                            Fee_ProductID = item.f.SubSaleFiProduct_Product_ID ?? 0,
                            Fee_SaleFi = item.f.SubSaleFiProduct_SaleFi,
                            Fee_OrderNumber = item.f.SubSaleFiProduct_FeeOrderNumber
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Fills two out lists for one customer: its Staffs rows, and a single sponsor list that
        /// holds the Sponsors rows followed by the Reagents rows. Both lists are assigned before
        /// the try, so after an exception the caller gets lists that are empty or filled only up to
        /// the failing step.
        /// </summary>
        public void getStaffSponser(int customerID, out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerStaff> lstStaff, out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerSponser> lstSponser)
        {
            lstStaff = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerStaff>();
            lstSponser = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerSponser>();
            try
            {
                int rowStaff = 1;
                // The sponsor counter is shared by sponsors and reagents, so numbering runs on.
                // With 2 sponsors and 3 reagents, the reagents get rows 3, 4 and 5.
                int rowSponser = 1;
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var ls = dc.Staffs.Where(w => w.Staff_CustomerID == customerID).ToList();
                    // ToList gives an empty list when nothing matches, so an empty result just
                    // skips the loop.
                    if (ls != null)
                    {
                        foreach (var item in ls)
                        {
                            var newItem = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerStaff();
                            newItem.Row = rowStaff++;
                            newItem.Staff_CustomerID = item.Staff_CustomerID;
                            newItem.Staff_Description = item.Staff_Description;
                            newItem.Staff_Email = item.Staff_Email;
                            newItem.Staff_Family = item.Staff_Family;
                            newItem.Staff_ID = item.Staff_ID;
                            newItem.Staff_InternalNumber = item.Staff_InternalNumber;
                            newItem.Staff_mobile = item.Staff_mobile;
                            newItem.Staff_Name = item.Staff_Name;
                            newItem.Staff_Tell = item.Staff_Tell;

                            lstStaff.Add(newItem);
                        }
                    }

                    // Sponsors are read before reagents, and this order decides which rows take
                    // the low numbers in the combined list.
                    var lstSpon = dc.Sponsors.Where(w => w.Sponsor_CustomerID == customerID).ToList();
                    if (lstSpon != null)
                    {
                        foreach (var item in lstSpon)
                        {
                            var newItem = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerSponser();
                            newItem.Row = rowSponser++;
                            newItem.Sponsor_CustomerID = item.Sponsor_CustomerID;
                            newItem.Sponsor_Description = item.Sponsor_Description;
                            newItem.Sponsor_Postal_Code = item.Sponsor_Postal_Code;
                            newItem.Sponsor_Family = item.Sponsor_Family;
                            newItem.Sponsor_ID = item.Sponsor_ID;
                            newItem.Sponsor_Address = item.Sponsor_Address;
                            newItem.Sponsor_mobile = item.Sponsor_mobile;
                            newItem.Sponsor_Name = item.Sponsor_Name;
                            newItem.Sponsor_Tell = item.Sponsor_Tell;
                            // This fixed label marks the row as coming from the Sponsors table;
                            // reagent rows get a different label below. The label is the only
                            // field that tells the two sources apart.
                            newItem.Sponsor_Reagent = "ضامن";

                            lstSponser.Add(newItem);
                        }
                    }

                    // Reagent rows are mapped field by field onto csCustomerSponser. Sponsor_ID
                    // here holds Reagent_ID, so ids from the two tables can coincide within one
                    // list.
                    var lstRegent = dc.Reagents.Where(w => w.Reagent_CustomerID == customerID).ToList();
                    if (lstRegent != null)
                    {
                        foreach (var item in lstRegent)
                        {
                            var newItem = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerSponser();
                            newItem.Row = rowSponser++;
                            newItem.Sponsor_CustomerID = item.Reagent_CustomerID;
                            newItem.Sponsor_Description = item.Reagent_Description;
                            newItem.Sponsor_Postal_Code = item.Reagent_Postal_Code;
                            newItem.Sponsor_Family = item.Reagent_Family;
                            newItem.Sponsor_ID = item.Reagent_ID;
                            newItem.Sponsor_Address = item.Reagent_Address;
                            newItem.Sponsor_mobile = item.Reagent_mobile;
                            newItem.Sponsor_Name = item.Reagent_Name;
                            newItem.Sponsor_Tell = item.Reagent_Tell;
                            // This label marks the row as coming from the Reagents table, in
                            // contrast to the one set for sponsors.
                            newItem.Sponsor_Reagent = "معرف";

                            lstSponser.Add(newItem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Returns the customer's guarantee document, credit limits and currency title, and fills
        /// the out list with its bank accounts. If no customer row exists, the returned object
        /// keeps its constructed defaults, but the bank list is still filled.
        /// </summary>
        public SharedDLL.fld_ControlClass.csCustomer getTradeBank(int customerID, out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerBank> lstBank)
        {
            // Both results are created before the try, so after a failure the caller still gets a
            // non-null customer object and a non-null list.
            lstBank = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerBank>();
            SharedDLL.fld_ControlClass.csCustomer _customer = new SharedDLL.fld_ControlClass.csCustomer();
            try
            {
                int row = 1;
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var dbCustomer = dc.Customers.Where(w => w.Customer_ID == customerID).FirstOrDefault();
                    if (dbCustomer != null)
                    {
                        _customer.GuruntyDocument = dbCustomer.Customer_Gurantee_Document;
                        // A null credit, with or without document, is reported as 0.
                        _customer.CreditDocument = (dbCustomer.Customer_Credit_ByDocument == null ? 0 : dbCustomer.Customer_Credit_ByDocument.Value);
                        _customer.CreditNoDocument = (dbCustomer.Customer_Credit_NoDocument == null ? 0 : dbCustomer.Customer_Credit_NoDocument.Value);
                        // A separate query reads the currency title. FirstOrDefault yields null
                        // when the currency id has no match.
                        _customer.Currency = dc.CurrencyUnits.Where(w => w.CurrencyUnit_ID == dbCustomer.Customer_CurrencyUnit_ID).Select(w => w.CurrencyUnit_Title).FirstOrDefault();
                    }
                    // Bank rows are numbered from 1 in query order, and only five of their columns
                    // are copied.
                    var lstBankCustomer = dc.CustomerBanks.Where(w => w.CustomerBank_Customer_ID == customerID).ToList();
                    if (lstBankCustomer != null)
                    {
                        foreach (var item in lstBankCustomer)
                        {
                            var newItem = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerBank();
                            newItem.Row = row++;
                            newItem.CustomerBank_AccountNumber = item.CustomerBank_AccountNumber;
                            newItem.CustomerBank_AccountOwner_Name = item.CustomerBank_AccountOwner_Name;
                            newItem.CustomerBank_Branch = item.CustomerBank_Branch;
                            newItem.CustomerBank_CardNumber = item.CustomerBank_CardNumber;
                            newItem.CustomerBank_Name = item.CustomerBank_Name;
 
                            lstBank.Add(newItem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return _customer;
        }
        /// <summary>
        /// When _CustomerCoding is 0, the customer is found by customerID; any other value finds it
        /// by coding and ignores customerID. Both lookups skip rows whose Customer_Recycle is true.
        /// </summary>
        public SharedDLL.fld_ControlClass.csCustomer MonitorCustomer(int customerID, long _CustomerCoding)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    AccountingDataContext.Customer _Customerdb = new AccountingDataContext.Customer();
                    AccountingDataContext.CustomerTell _CustomerTell = new AccountingDataContext.CustomerTell();
                    if (_CustomerCoding == 0)
                    {
                        // A null Customer_Recycle counts as not recycled, as it does in the coding
                        // lookup below.
                        _Customerdb = dc.Customers.Where(w => w.Customer_ID == customerID && (w.Customer_Recycle == null || w.Customer_Recycle == false)).FirstOrDefault();
                    }
                    else
                    {
                        _Customerdb = dc.Customers.Where(w => w.Customer_Coding == _CustomerCoding && (w.Customer_Recycle == null || w.Customer_Recycle == false)).FirstOrDefault();
                    }
                    // When no row matched, _Customerdb is null and the next property read throws.
                    // The catch logs it and the method returns null.
                    SharedDLL.fld_ControlClass.csCustomer _Customer = new SharedDLL.fld_ControlClass.csCustomer();
                    _Customer.Address = _Customerdb.Customer_Address;
                    _Customer.Code = _Customerdb.Customer_CustomerCode;
                    _Customer.Customer_Coding = _Customerdb.Customer_Coding;
                    _Customer.Name = _Customerdb.Customer_Name;
                    _Customer.Family = _Customerdb.Customer_family;
                    // String concatenation turns a null part into an empty string, so a name "A"
                    // with a null family gives "A ".
                    _Customer.NameFamily = _Customerdb.Customer_Name + " " + _Customerdb.Customer_family;
                    _Customer.WebSite = _Customerdb.Customer_WebSite;
                    _Customer.BirthDate = _Customerdb.Customer_DateSet;
                    _Customer.Tel = _Customerdb.Customer_Tell;
                    _Customer.Mobile = _Customerdb.Customer_Mobile;
                    _Customer.SecondMobileNumber = _Customerdb.Customer_MobileTwo;

                    return _Customer;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return null;
        }

        /// <summary>
        /// Fills monitor with the customer's credit limits, cheque totals and date ranges, cash
        /// amounts, pre-invoice and order totals, sale and returned-sale totals, and the
        /// sale-to-return ratio. The method itself returns null, so callers read everything from
        /// monitor, which is created before the try and may be only partly filled after an
        /// exception.
        /// </summary>
        public SharedDLL.fld_ControlClass.csCustomer ValidationCustomer(int customerID, long CustomerCoding, out SharedDLL.fld_ControlClass.fld_Customer.csMonitorCustomer monitor)
        {
            monitor = new SharedDLL.fld_ControlClass.fld_Customer.csMonitorCustomer();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    // A positive CustomerCoding replaces customerID with the id of the
                    // non-recycled customer that has that coding. FirstOrDefault on an int gives 0
                    // when there is none.
                    if (CustomerCoding > 0)
                        customerID = dc.Customers.Where(w => w.Customer_Coding == CustomerCoding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Select(w => w.Customer_ID).FirstOrDefault();

                    // Unlike the coding lookup, this query does not filter on Customer_Recycle.
                    AccountingDataContext.Customer _Customerdb = dc.Customers.Where(w => w.Customer_ID == customerID).FirstOrDefault();
                    // The credit limits are copied as nullable values, without a 0 default.
                    monitor.CustomerCrediet_ByDocument = _Customerdb.Customer_Credit_ByDocument;
                    monitor.CustomerCrediet_NoDocument = _Customerdb.Customer_Credit_NoDocument;

                    // The CodeConfig row with ID 26 supplies the customer id under which
                    // carried-over cheques are stored; the merge below only looks at that id.
                    var sarmaye = dc.CodeConfigs.Where(p => p.CodeConfig_ID == 26).FirstOrDefault();
                    // Gathers non-recycled cheques that this customer issued, plus those it
                    // received with Check_ReferID 21. This list is the base for every cheque
                    // figure below.
                    var lstChqueDB = dc.Checks.Where(w => (w.Check_CustomerID == customerID || (w.Check_Recipient == customerID && w.Check_ReferID == 21)) && (w.Check_Recycle == null || w.Check_Recycle == false)).ToList();

                    // Cheques are merged from the old database only when an OldDBs row exists, its
                    // connection string is not empty, and the config row has a non-null customer
                    // id.
                    if ((dc.OldDBs.Any())
                        && (dc.OldDBs.FirstOrDefault()?.OldDB_ConnectionString != "")
                        && (sarmaye.CodeConfig_CustomerID != null || sarmaye.CodeConfig_CustomerID > 0))
                    {
                        // Carried-over copies sit under the config customer id, and Check_OldID >
                        // 0 links each one to its record in the old database.
                        var lstNewCheck = dc.Checks.Where(w => w.Check_CustomerID == sarmaye.CodeConfig_CustomerID && (w.Check_Recycle == null || w.Check_Recycle == false) && w.Check_OldID > 0).ToList();
                        var oldCon = dc.OldDBs.FirstOrDefault()?.OldDB_ConnectionString;
                        // A second context is opened on the old connection string and disposed at
                        // the end of this block.
                        using (AccountingDataContext.AccountingDataContextDataContext oldDc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, oldCon))
                        {
                            // Reads the same kind of cheques for this customer from the old
                            // database, but only those with a calendar date later than now.
                            var lstOldCheck = oldDc.Checks.Where(w => ((w.Check_Recipient == customerID && w.Check_ReferID == 21) || w.Check_CustomerID == customerID) && (w.Check_Recycle == null || w.Check_Recycle == false) && w.Check_CalendarDate > DateTime.Now).ToList();

                            foreach (var item in lstOldCheck)
                            {
                                // The copy is found by matching its Check_OldID to the old
                                // cheque's Check_ID.
                                var newCheque = lstNewCheck.Where(p => p.Check_OldID == item.Check_ID).FirstOrDefault();

                                // A carried-over copy not yet counted takes over the old cheque's
                                // current refer id. Unless the copy is already counted, the old
                                // record itself is what gets added, so amounts come from the old
                                // database.
                                if (newCheque != null && !lstChqueDB.Any(p => p.Check_ID == newCheque.Check_ID))
                                {
                                    newCheque.Check_CustomerID = customerID;
                                    item.Check_ReferID = newCheque.Check_ReferID;
                                    lstChqueDB.Add(item);
                                }
                                else if (newCheque == null)
                                    lstChqueDB.Add(item);
                            }
                        }
                    }

                    // The cheque figures are computed only when at least one cheque was found. The
                    // else branch sets only the remain and cash figures, so every cheque field of
                    // monitor keeps the value it had when constructed.
                    if (lstChqueDB.Count > 0)
                    {
                        // Sum over the nullable Check_Amount skips nulls and gives 0 when no
                        // cheque matches.
                        monitor.SumChequeRecieve = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_دریافتی_جدید_ ).Sum(w => w.Check_Amount);

                        // Cheques still open: the چک_دریافتی_جدید_, چک_مرجوعی and چک_واگذار_شده
                        // ones, plus چک_پرداختی_ cheques whose date, compared without time, is
                        // today or later. Their total becomes SumChequeNonPass.
                        var lstSaveCheck = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_دریافتی_جدید_ || w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_مرجوعی || w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_واگذار_شده || (w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_ && w.Check_CalendarDate.Value.Date >= DateTime.Now.Date)).ToList();
                        monitor.SumChequeNonPass = lstSaveCheck.Sum(w => w.Check_Amount);

                        // A null Customer_Remained counts as 0, and SumRemainCheque is given the
                        // same value as SumRemain.
                        decimal remained = (_Customerdb.Customer_Remained == null ? 0 : _Customerdb.Customer_Remained.Value);
                        monitor.SumRemain = remained;
                        monitor.SumRemainCheque = monitor.SumRemain;

                        // minDate stays null. It is the fallback in the Ras expressions below,
                        // whose conditions are false inside the Count checks, so CalculateRas
                        // supplies those dates.
                        DateTime? minDate = null;
                        // چک_پرداختی_ cheques this customer issued to someone else.
                        monitor.SumChequePay = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_ && w.Check_CustomerID == customerID && w.Check_Recipient != customerID).Sum(w => w.Check_Amount);

                        // چک_پرداختی_ cheques another party issued with this customer as
                        // recipient.
                        monitor.SumChequePayFromOther = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_ && w.Check_CustomerID != customerID && w.Check_Recipient == customerID).Sum(w => w.Check_Amount);
                        // چک_دریافتی_قبلی cheques issued by this customer.
                        monitor.SumChequePayFromOwner = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_دریافتی_قبلی && w.Check_CustomerID == customerID).Sum(w => w.Check_Amount);
                        monitor.SumChequeVosul = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_واگذار_شده).Sum(w => w.Check_Amount);
                        // && binds tighter than ||, so this sums this customer's چک_مرجوعی cheques
                        // plus its چک_پرداختی_ cheques in which it is both issuer and recipient.
                        monitor.SumChequeReturn = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_مرجوعی && w.Check_CustomerID == customerID || w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_ && w.Check_CustomerID == customerID && w.Check_Recipient == customerID).Sum(w => w.Check_Amount);
                        // Unlike the sums above, this one has no customer condition and takes
                        // every چک_پرداختی_سند_ cheque in the list.
                        monitor.SumChequeReturnOwner = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_سند_).Sum(w => w.Check_Amount);
                        //دریافت 
                        var Discountpay = dc.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_CustomerID == customerID)
                          .Join(dc.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی || w.RecivePaymentDetail_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_تسویه),
                              r => r.RecivePayment_ID, d => d.RecivePaymentDetail_RecivePaymentID,
                              (r, d) => new SharedDLL.fld_ControlClass.fld_Customer.csCustomerDocumnet
                              {
                                  Amount = (d == null ? 0 : d.RecivePaymentDetail_Amount == null ? 0 : d.RecivePaymentDetail_Amount.Value),
                                  ReferID = (r == null ? (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی : r.RecivePayment_ReferID == null ? (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی : r.RecivePayment_ReferID.Value),
                              }).ToList();

                        // Discountpay joins the customer's non-recycled payments with detail rows
                        // whose own refer id is نقدی or نقدی_تسویه. Each amount comes from the
                        // detail (null gives 0) and each refer id from the header (null gives
                        // نقدی). The totals are split by header refer id: نقدی_پرداخت goes to
                        // DiscountPay and نقدی_دریافت to DiscountRecieve, and other header refer
                        // ids count in neither.
                        monitor.DiscountPay = Discountpay.Where(w => w.ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_پرداخت).Sum(w => w.Amount);
                        monitor.DiscountRecieve = Discountpay.Where(w => w.ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_دریافت).Sum(w => w.Amount);

                        // Newly received cheques: their earliest and latest due dates, count,
                        // weighted due date and sum.
                        var lstRecive = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_دریافتی_جدید_).ToList();
                        if (lstRecive.Count > 0)
                        {
                            monitor.chequeRecieveMinDate = lstRecive.Min(w => w.Check_CalendarDate);
                            monitor.chequeRecieveMaxDate = lstRecive.Max(w => w.Check_CalendarDate);
                            monitor.chequeRecieveCount = lstRecive.Count();
                            // The weighted date is measured from the earliest due date, or from
                            // now when that date is null. For 100 due on that earliest day and 300
                            // due four days later, CalculateRas gives (0*100 + 4*300) / 400 = 3
                            // days after the earliest date.
                            monitor.chequeRecieveRasDate = (lstRecive == null || lstChqueDB.Count <= 0 ? minDate : CalculateRas(lstRecive, lstRecive.Min(w => w.Check_CalendarDate) ?? DateTime.Now));
                            monitor.chequeRecieveSum = lstRecive.Sum(w => w.Check_Amount);
                        }

                        // Cheques handed to this customer as recipient, with a calendar date
                        // before the current moment.
                        var lstDeliver = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_ && w.Check_Recipient == customerID && w.Check_CalendarDate < DateTime.Now).ToList();
                        if (lstDeliver.Count > 0)
                        {
                            monitor.chequeDeliverMinDate = lstDeliver.Min(w => w.Check_CalendarDate);
                            monitor.chequeDeliverMaxDate = lstDeliver.Max(w => w.Check_CalendarDate);
                            monitor.chequeDeliverCount = lstDeliver.Count();
                            // CalculateRas clamps dates before its base to 0 days, so every cheque
                            // here counts from the earliest date it finds.
                            monitor.chequeDeliverRasDate = (lstDeliver == null || lstDeliver.Count <= 0 ? minDate : CalculateRas(lstDeliver, lstDeliver.Min(w => w.Check_CalendarDate) ?? DateTime.Now));
                            monitor.chequeDeliverSum = lstDeliver.Sum(w => w.Check_Amount);
                        }

                        // Cheques in the چک_واگذار_شده state, whichever side of the cheque the
                        // customer is on.
                        var lstVosoul = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_واگذار_شده).ToList();
                        if (lstVosoul.Count > 0)
                        {
                            monitor.chequeVosoulMinDate = lstVosoul.Min(w => w.Check_CalendarDate);
                            monitor.chequeVosoulMaxDate = lstVosoul.Max(w => w.Check_CalendarDate);
                            monitor.chequeVosoulCount = lstVosoul.Count();
                            monitor.chequeVosoulRasDate = (lstVosoul == null || lstVosoul.Count <= 0 ? minDate : CalculateRas(lstVosoul, lstVosoul.Min(w => w.Check_CalendarDate) ?? DateTime.Now));
                            monitor.chequeVosoulSum = lstVosoul.Sum(w => w.Check_Amount);
                        }

                        // چک_مرجوعی cheques in the list, whichever side the customer is on, unlike
                        // SumChequeReturn above.
                        var lstReturn = lstChqueDB.Where(w => w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_مرجوعی).ToList();
                        if (lstReturn.Count > 0)
                        {
                            monitor.chequeReturnMinDate = lstReturn.Min(w => w.Check_CalendarDate);
                            monitor.chequeReturnMaxDate = lstReturn.Max(w => w.Check_CalendarDate);
                            monitor.chequeReturnCount = lstReturn.Count();
                            monitor.chequeReturnRasDate = (lstReturn == null || lstReturn.Count <= 0 ? minDate : CalculateRas(lstReturn, lstReturn.Min(w => w.Check_CalendarDate) ?? DateTime.Now));
                            monitor.chequeReturnSum = lstReturn.Sum(w => w.Check_Amount);
                        }

                        // The totals add the four groups. A group skipped because its list was
                        // empty contributes the value its fields had when monitor was constructed.
                        monitor.chequeTotalCount = monitor.chequeRecieveCount + monitor.chequeVosoulCount + monitor.chequeDeliverCount + monitor.chequeReturnCount;
                        monitor.chequeTotalSum = monitor.chequeRecieveSum + monitor.chequeVosoulSum + monitor.chequeDeliverSum + monitor.chequeReturnSum;
                    }
                    else
                    {
                        // With no cheques found, only the remain figures and the cash totals are
                        // set, the same way as in the branch above.
                        decimal remained = (_Customerdb.Customer_Remained == null ? 0 : _Customerdb.Customer_Remained.Value);
                        monitor.SumRemain = remained;
                        monitor.SumRemainCheque = monitor.SumRemain;
                        //دریافت 
                        var Discountpay = dc.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_CustomerID == customerID)
                          .Join(dc.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی || w.RecivePaymentDetail_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_تسویه),
                              r => r.RecivePayment_ID, d => d.RecivePaymentDetail_RecivePaymentID,
                              (r, d) => new SharedDLL.fld_ControlClass.fld_Customer.csCustomerDocumnet
                              {
                                  Amount = (d == null ? 0 : d.RecivePaymentDetail_Amount == null ? 0 : d.RecivePaymentDetail_Amount.Value),
                                  ReferID = (r == null ? (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی : r.RecivePayment_ReferID == null ? (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی : r.RecivePayment_ReferID.Value),
                              }).ToList();

                        monitor.DiscountPay = Discountpay.Where(w => w.ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_پرداخت).Sum(w => w.Amount);
                        monitor.DiscountRecieve = Discountpay.Where(w => w.ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.نقدی_دریافت).Sum(w => w.Amount);
                    }
                    // Non-recycled pre-invoices of the customer whose status is 0 or 1; they are
                    // split by refer id below.
                    var lstPishFactor = dc.PishFactors.Where(w => (w.PishFactor_Recycle == null || w.PishFactor_Recycle == false) && w.PishFactor_CustomerID == customerID &&(w.PishFactor_Status==0 || w.PishFactor_Status==1)).ToList();
                    // Sum over nullable amounts returns a non-null 0 for an empty set, so .Value
                    // here yields a number even when nothing matches.
                    monitor.SumPishFactor = lstPishFactor.Where(w => w.PishFactor_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.پیش_فاکتور_فروش).Sum(w => w.PishFactor_TotalAmount).Value;
                    monitor.SumSefaresh = lstPishFactor.Where(w => w.PishFactor_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.درخواست_خرید).Sum(w => w.PishFactor_TotalAmount).Value;

                    // Non-recycled sale invoices of the customer. Their total comes from the
                    // nullable Factor_TotalAmount in the same way as the pre-invoice sums.
                    var lstFactorSale = dc.Factors.Where(a => (a.Factor_Recycle == false || a.Factor_Recycle == null) && a.Factor_CustomerID == customerID && a.Factor_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.فاکتور_فروش).ToList();

                    monitor.SumFactorSale = lstFactorSale.Sum(a => a.Factor_TotalAmount).Value;
                    // Returned-sale invoices, filtered the same way as the sale invoices but with
                    // the فاکتور_مرجوع_از_فروش refer id.
                    var lstFactorRSale = dc.Factors.Where(a => (a.Factor_Recycle == false || a.Factor_Recycle == null) && a.Factor_CustomerID == customerID && a.Factor_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.فاکتور_مرجوع_از_فروش).ToList();

                    monitor.SumFactorReturnSale = lstFactorRSale.Sum(a => a.Factor_TotalAmount).Value;

                    // The stored procedure's whole result is read through the static shared
                    // context and then filtered to this customer. FirstOrDefault gives the default
                    // rate when the customer is absent.
                    monitor.RatioSaleToReturnSale = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_RatioSaleToReturnSale().Where(a => a.Customer_ID == customerID).Select(a => a.rate).FirstOrDefault();

                    // The summary is returned only through monitor.
                    return null;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return null;
        }

        /// <summary>
        /// Returns true when a non-recycled customer has Customer_ParentNum equal to customerCode,
        /// that is, when the code has at least one child, and false when it has none. After an
        /// exception the method returns true.
        /// </summary>
        public bool GetCustomerParent(long? customerCode)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var lstCustomer=dc.Customers.Where(w=>w.Customer_ParentNum==customerCode && (w.Customer_Recycle==null || w.Customer_Recycle==false)).FirstOrDefault();
                    if (lstCustomer == null)
                        return false;

                    return true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return true;
        }

        /// <summary>
        /// Same check as GetCustomerParent, applied to Product_ParentCode: true when a non-recycled
        /// product has this parent code, false when none does, and true after an exception.
        /// </summary>
        public bool GetProductParent(long? productCode)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var lstProduct = dc.Products.Where(w => w.Product_ParentCode == productCode && (w.Product_Recycle == null || w.Product_Recycle == false)).FirstOrDefault();
                    if (lstProduct == null)
                        return false;

                    return true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return true;
        }

        /// <summary>
        /// Same check for Coding_Parent: true when a non-recycled coding row has this parent, false
        /// when none does, and true after an exception.
        /// </summary>
        public bool GetCodingParent(long? _coding)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var lstCode = dc.Codings.Where(w => w.Coding_Parent == _coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault();
                    if (lstCode == null)
                        return false;

                    return true;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return true;
        }


        /// <summary>
        /// Builds a product summary with names, code, buy prices, unit ratios, parent name, unit
        /// texts and group. When productID matches no row, the first property read throws, the
        /// catch logs it, and null is returned.
        /// </summary>
        public SharedDLL.fld_ControlClass.csProduct MonitorProduct(int productID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    AccountingDataContext.Product _Product = dc.Products.Where(w => w.Product_ID == productID).FirstOrDefault();
                    SharedDLL.fld_ControlClass.csProduct _ProductClass = new SharedDLL.fld_ControlClass.csProduct();
                    _ProductClass.Product_Name = _Product.Product_Name;
                    _ProductClass.Product_ShortName = _Product.Product_ShortName;
                    _ProductClass.Product_LatinName = _Product.Product_LatinName;
                    _ProductClass.Product_Code = _Product.Product_Code;
                    _ProductClass.Product_AvgFeeBuy = _Product.Product_AvgFeeBuy;
                    _ProductClass.Product_LastFeeBuy = _Product.Product_LastFeeBuy;
                    _ProductClass.Product_RatioSecondTofirst = _Product.Product_RatioSecondTofirst;
                    _ProductClass.Product_RatioThirdToSecond = _Product.Product_RatioThirdToSecond;

                    // The parent is found by matching its Product_Code to this product's
                    // Product_ParentCode, skipping recycled rows. The name is an empty string when
                    // there is no parent.
                    var ProCode = dc.Products.Where(w => w.Product_Code == _Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    _ProductClass.Product_ParentName = ProCode != null ? ProCode.Product_Name : "";

                    // The whole Units table is loaded once, and every unit name below is looked up
                    // in memory.
                    var lstUnit = dc.Units.ToList();
                    string ProductUnitDefault = "";
                    //واحدها
                    ProductUnitDefault = lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault();
                    // A second unit is appended only when it is set and non-zero, so units U1 and
                    // U2 give "U1 - U2", and a third gives "U1 - U2 - U3".
                    if (_Product.Product_UnitSecond != null && _Product.Product_UnitSecond != 0)
                    {
                        ProductUnitDefault = ProductUnitDefault + " - " + lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault();
                    }

                    if (_Product.Product_UnitThird != null && _Product.Product_UnitThird != 0)
                    {
                        ProductUnitDefault = ProductUnitDefault + " - " + lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault();
                    }

                    _ProductClass.UnitDefault = ProductUnitDefault;
                    _ProductClass.Product_UnitOne = lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault();

                    // These strings are built whether or not the unit is set. With no second unit,
                    // the name lookup yields null and the text is " - " followed by the ratio;
                    // with unit U2 and ratio 12 it is "U2 - 12".
                    _ProductClass.Product_UnitSecondStr = lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault() + " - " + _Product.Product_RatioSecondTofirst.ToString();
                    _ProductClass.Product_UnitThirdStr = lstUnit.Where(w => w.Unit_ID == _Product.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault() + " - " + _Product.Product_RatioThirdToSecond.ToString();
                    // The group name is an empty string when Product_GroupID matches no group.
                    var _ProductGroup = dc.ProductGroups.Where(w => w.ProductGroup_ID == _Product.Product_GroupID).FirstOrDefault();
                    _ProductClass.ProductGroup_Group = _ProductGroup != null ? _ProductGroup.ProductGroup_Group : "";
                    return _ProductClass;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return null;
        }


        /// <summary>
        /// Fills six out lists for a customer: address titles, and phone numbers split by
        /// CustomerTell_Type. Every list is created before the try, so the caller gets empty lists
        /// when nothing matches or a query fails.
        /// </summary>
        public void getInformationCustomer(int customerID, out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses> listAddress,
            out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> listTellHome,
            out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> listTellMobile,
            out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> listTellOffice,
            out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> listTellFax,
            out List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> listTellFactory)
        {
            listAddress = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses>();
            listTellHome = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
            listTellMobile = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
            listTellOffice = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
            listTellFax = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
            listTellFactory = new List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    var c = dc.Customers.Where(w => w.Customer_ID == customerID).FirstOrDefault();

                    // Only CustomerAddress_Title is copied from each address row.
                    var lstAddr = dc.CustomerAddresses.Where(w => w.CustomerAddress_CustomerID == customerID).ToList();
                    if (lstAddr != null && lstAddr.Count > 0)
                    {
                        foreach (var item in lstAddr)
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses _Address = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses();
                            _Address.CustomerAddress_Title = item.CustomerAddress_Title;
                            listAddress.Add(_Address);

                        }
                    }
                    // All phone rows are read once and split in memory by type. Each list holds
                    // only the CustomerTell_Tell text, stored in CustomerTell_Title.
                    var lstTell = dc.CustomerTells.Where(w => w.CustomerTell_CustomerID == customerID).ToList();
                    if (lstTell != null && lstTell.Count > 0)
                    {
                        foreach (var item in lstTell.Where(w => w.CustomerTell_Type == (int)SharedDLL.fld_ControlClass.Enums.enumCustomerTell.Home).ToList())
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell _Tell = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell();
                            _Tell.CustomerTell_Title = item.CustomerTell_Tell;
                            listTellHome.Add(_Tell);
                        }

                        foreach (var item in lstTell.Where(w => w.CustomerTell_Type == (int)SharedDLL.fld_ControlClass.Enums.enumCustomerTell.Mobile).ToList())
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell _Tell = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell();
                            _Tell.CustomerTell_Title = item.CustomerTell_Tell;
                            listTellMobile.Add(_Tell);
                        }

                        foreach (var item in lstTell.Where(w => w.CustomerTell_Type == (int)SharedDLL.fld_ControlClass.Enums.enumCustomerTell.Office).ToList())
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell _Tell = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell();
                            _Tell.CustomerTell_Title = item.CustomerTell_Tell;
                            listTellOffice.Add(_Tell);
                        }

                        foreach (var item in lstTell.Where(w => w.CustomerTell_Type == (int)SharedDLL.fld_ControlClass.Enums.enumCustomerTell.Fax).ToList())
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell _Tell = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell();
                            _Tell.CustomerTell_Title = item.CustomerTell_Tell;
                            listTellFax.Add(_Tell);
                        }

                        // Rows of type Other go into listTellFactory. Phone types other than these
                        // five reach no list.
                        foreach (var item in lstTell.Where(w => w.CustomerTell_Type == (int)SharedDLL.fld_ControlClass.Enums.enumCustomerTell.Other).ToList())
                        {
                            SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell _Tell = new SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell();
                            _Tell.CustomerTell_Title = item.CustomerTell_Tell;
                            listTellFactory.Add(_Tell);
                        }

                    }
                }
                return;

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Returns the amount-weighted average due date of the cheques, counted in whole days from
        /// dateNow.Date. It returns default(DateTime) when the list is empty or an exception is
        /// caught.
        /// </summary>
        public DateTime CalculateRas(List<AccountingDataContext.Check> _lstSaveCheck, DateTime dateNow)
        {
            DateTime ras = new DateTime();
            decimal _sumChequeRas = 0;
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] _calStakhir = new int[_lstSaveCheck.Count];
                    decimal[] _calMablagh = new decimal[_lstSaveCheck.Count];
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Days counts whole days and drops the rest, so a cheque due at 18:00 two
                        // days after the base date counts as 2.
                        TimeSpan ts = _lstSaveCheck[i].Check_CalendarDate.Value.Subtract(dateNow.Date);
                        // Cheques due before the base date count as 0 days, so they pull the
                        // average toward the base date instead of before it.
                        if (ts.Days < 0)
                            _calStakhir[i] = 0;
                        else
                            _calStakhir[i] = Convert.ToInt32(ts.Days);
                        _calMablagh[i] = Convert.ToDecimal(_lstSaveCheck[i].Check_Amount);
                    }

                    decimal _sumSakhir = 0;
                    decimal _sumMablagh = 0;
                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Each cheque's days are weighted by its amount. With 100 at 0 days and
                        // 300 at 4 days, _sumSakhir is 1200 and _sumMablagh is 400.
                        _sumSakhir = _sumSakhir + (_calStakhir[i] * _calMablagh[i]);
                        _sumMablagh += _calMablagh[i];
                    }
                    decimal _meangin = 0;
                    // With a zero total amount or zero weighted days, the mean stays 0 and the
                    // result is dateNow.Date itself.
                    if (_sumMablagh != 0 && _sumSakhir != 0)
                        _meangin = _sumSakhir / _sumMablagh;

                    _sumChequeRas = _sumMablagh;
                    // Convert.ToInt32 rounds half to even, so a mean of 2.5 days becomes 2 and 3.5
                    // becomes 4.
                    var day = Convert.ToInt32(_meangin);
                    // When the mean is negative, ras keeps its default value.
                    if (_meangin >= 0)
                    {
                        ras = dateNow.Date.AddDays(day);
                    }
                    else
                    {
                        _sumChequeRas = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }

            return ras;

        }

        /// <summary>
        /// Decides whether a new invoice of factorAmount may go ahead under the customer's credit
        /// limits. It returns true when no limit is exceeded; when one is exceeded, the user's
        /// answer in a modal window decides. Because it creates and shows a WPF window, it must run
        /// on a thread that can host WPF UI. If the customer id matches no row, reading its credit
        /// throws, the catch logs it, and the result is true.
        /// </summary>
        public bool isGurrantiCustomer(int customerID, decimal factorAmount)
        {
            bool ok = true;
            try
            {
                var customer = new AccountingDataContext.Customer();
                decimal customerDocument = 0, customerNoDocument = 0;
                using (AccountingDataContext.AccountingDataContextDataContext dc = (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    customer = dc.Customers.Where(w => w.Customer_ID == customerID).FirstOrDefault();
                    // Open cheque amount of the customer: چک_دریافتی_جدید_ and چک_واگذار_شده
                    // cheques, plus چک_پرداختی_ cheques dated at least a day from now, all
                    // non-recycled. A null sum counts as 0.
                    customerDocument = dc.Checks.Where(w => w.Check_CustomerID == customerID &&
                                    (w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_دریافتی_جدید_
                                    || w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_واگذار_شده
                                    || (w.Check_ReferID == (int)SharedDLL.fld_ControlClass.Enums.enumReferID.چک_پرداختی_
                                    && w.Check_CalendarDate >= DateTime.Now.AddDays(1)))
                                    && (w.Check_Recycle == false || w.Check_Recycle == null)).Sum(w => w.Check_Amount) ?? 0;

                    // Non-recycled pre-invoices that are not confirmed. Their total is only passed
                    // to the window and is not part of either limit test.
                    var lstPish = dc.PishFactors.Where(p => p.PishFactor_CustomerID == customerID && (p.PishFactor_Recycle == null || p.PishFactor_Recycle == false) && p.PishFactor_Status != (int)SharedDLL.fld_ControlClass.Enums.enumDocument.PishFactor_Confirm);
                    if (lstPish.Any())
                        customerNoDocument = lstPish.Sum(p => p.PishFactor_TotalAmount ?? 0);
                }
                // The credit-by-document test comes first, and its window returns at once, so when
                // it fires the no-document test is not reached.
                if (customer.Customer_Credit_ByDocument != null && customer.Customer_Credit_ByDocument > 0)
                {
                    // Limit minus (remained + open cheques + invoice). For a limit of 1000,
                    // remained 300, cheques 500 and invoice 250, this gives -50, so the window is
                    // shown.
                    var minusGuruntiDocument = customer.Customer_Credit_ByDocument - ((customer.Customer_Remained ?? 0) + customerDocument + factorAmount);

                    if (minusGuruntiDocument < 0)
                    {
                        System.Windows.Window wnd = new System.Windows.Window();
                        wnd.Height = 400;
                        wnd.Width = 600;
                        wnd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        var _ucCustomerCredit = new SharedDLL.DocumentEngine.OperationLoad.ucCustomerCredit((customer.Customer_Remained ?? 0), factorAmount, (customer.Customer_Credit_ByDocument ?? 0), (customer.Customer_Credit_NoDocument ?? 0), customerDocument, customerNoDocument);
                        wnd.Content = _ucCustomerCredit;
                        wnd.ShowInTaskbar = true;
                        wnd.ShowDialog();
                        // ShowDialog blocks until the window closes, and only a Yes answer set by
                        // ucCustomerCredit lets the invoice pass.
                        return (_ucCustomerCredit.result == System.Windows.MessageBoxResult.Yes) ? true : false;
                    }
                }

                if (customer.Customer_Credit_NoDocument != null && customer.Customer_Credit_NoDocument > 0)
                {
                    // The no-document test leaves cheques out. For a limit of 800, remained 600
                    // and invoice 250, it gives -50, so the window is shown.
                    var minusGuruntiNoDocument = customer.Customer_Credit_NoDocument - (customer.Customer_Remained ?? 0);
                    var minusGrtNoDocument = minusGuruntiNoDocument - factorAmount;
                    if (minusGrtNoDocument < 0)
                    {
                       var _ucCustomerCredit = new SharedDLL.DocumentEngine.OperationLoad.ucCustomerCredit((customer.Customer_Remained ?? 0), factorAmount, (customer.Customer_Credit_ByDocument ?? 0), (customer.Customer_Credit_NoDocument ?? 0), customerDocument, customerNoDocument);
                        System.Windows.Window wnd = new System.Windows.Window();
                        wnd.Height = 400;
                        wnd.Width = 600;
                        wnd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        wnd.Content = _ucCustomerCredit;
                        wnd.ShowInTaskbar=true;
                       wnd.ShowDialog();
                        return (_ucCustomerCredit.result == System.Windows.MessageBoxResult.Yes) ? true : false;
                    }
                }

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            // Reached when neither limit is set above 0, no limit is exceeded, or an exception was
            // logged.
            return ok;
        }
        #endregion
    }
}
