/*
 * Reads installment-sale plans, their detail rows, linked Factor rows with refer ID 40, accounting
 * documents and receive records, and shapes them into display rows for the screens. Each method
 * opens its own data context through GetContaxt().GetContaxta(1, "") and disposes it before
 * returning; GetInstallments can instead use a context the caller passes in. Most methods send a
 * failure to ClassExceptions.exeption and then return null, or an empty string in
 * GetFactorEditAghsat. The two accounting-document lookups have no catch and let errors reach the
 * caller. A recycle flag of false or null marks a live row throughout, and the list builders
 * left-join factors or documents so that plans without one still appear. The state that is read
 * across calls is the Lang translator and the static values in ClassDataBaseAsan7 and
 * SharedClassStatic.
 */
namespace DataBase.GetFromDatabase
{
    using AccountingDataContext;
    using SharedDLL;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.fld_ControlClass.fld_Installment;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static DataBase.Class.DynamicQueryable;
    using System.Windows;
    using DatabaseContext = SharedDLL.DatabaseContext;

    public class GetInstallment
    {
        /// <summary>
        /// Translator the list builders use to turn a key such as Message.Months into display text,
        /// with the Persian wording passed next to the key; one instance serves every call on this
        /// object.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Returns the first general-settings row whose code is 405 and whose USID equals the
        /// static ClassDataBaseAsan7.USID. It returns null when no row matches, or after a failure
        /// has been passed to ClassExceptions.exeption.
        /// </summary>
        public SettingsGeneral GetSettingsGeneral()
        {
            try
            {
                // The context comes back through an as-cast. A context of another type yields null
                // here, so the first query throws and the catch logs it; the same opening pattern
                // is used throughout the class.
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbcon.SettingsGenerals.Where<SettingsGeneral>(w => (w.SettingsGeneral_Code == 405) && (w.SettingsGeneral_USID == ClassDataBaseAsan7.USID)).FirstOrDefault<SettingsGeneral>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the plan with the largest Installment_FishID. It returns null for an empty table
        /// or after a failure.
        /// </summary>
        public Installment GetInstallments(AccountingDataContextDataContext dbconNew = null)
        {
            try
            {
                // A context supplied by the caller is queried and left open, so its lifetime stays
                // with the caller; only the context created below is disposed here.
                if (dbconNew != null)
                {
                    return dbconNew.Installments.OrderByDescending<Installment, decimal?>(o => o.Installment_FishID).FirstOrDefault<Installment>();
                }
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbcon.Installments.OrderByDescending<Installment, decimal?>(o => o.Installment_FishID).FirstOrDefault<Installment>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Builds the list of plans that still have an unreceived detail row and are neither final
        /// nor recycled. The list can be narrowed by a search text, and both branches project the
        /// same display fields.
        /// </summary>
        public System.Collections.Generic.List<csInstalment> GetReciveInstallmentSearch(string txtSearch)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Installment> lstInsAll = new List<Installment>();
                    List<Factor> lstfac = new List<Factor>();
                    System.Collections.Generic.List<csInstalment> lstfinal = new System.Collections.Generic.List<csInstalment>();
                    // A detail counts as unreceived when its receive ID is 0 or null, and one such
                    // row is enough to include its whole plan. ToList brings the rows into memory,
                    // so the joins below run with LINQ to Objects while the context is still open.
                    lstInsAll = dbcon.Installments.Where<Installment>(w => w.InstallmentDetails.Any<InstallmentDetail>(a => ((a.InstallmentDetail_ReciveID == 0) || a.InstallmentDetail_ReciveID == null)) && ((w.Installment_isFinal == false || w.Installment_isFinal == null) && (w.Installment_Recycle == false || w.Installment_Recycle == null))).ToList<Installment>();
                    // Only non-recycled Factor rows with refer ID 40 can supply a description; a
                    // plan that points at any other factor joins to nothing.
                    lstfac = dbcon.Factors.Where<Factor>(w => w.Factor_ReferID == 40 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).ToList<Factor>();
                    // A null txtSearch also takes this branch. Contains(null) then throws, and the
                    // catch returns null.
                    if (txtSearch != "")
                    {
                        // Matching uses string.Contains on the first name, the family name and the
                        // text of the customer code, so a search for 12 finds codes 12, 312 and
                        // 1200. The group join with DefaultIfEmpty keeps plans that have no
                        // matching factor; for them a is null and Description is empty.
                        lstfinal = (from i in lstInsAll.Where<Installment>(w => w.Customer.Customer_Name.Contains(txtSearch) || w.Customer.Customer_family.Contains(txtSearch) || w.Customer.Customer_CustomerCode.ToString().Contains(txtSearch)) join f in lstfac on i.Installment_FactorID equals f.Factor_ID into dd from a in dd.DefaultIfEmpty<Factor>() select new csInstalment
                        {
                            // Here ClearingType 0 gives the month label and any other value gives
                            // the week label. Null amounts and percents become 0, and a null first
                            // date becomes DateTime.MinValue. The factor number is formatted with
                            // 0.##, so 1234 shows as 1234 and 12.5 as 12.5.
                            Amount = i.Installment_Amount ?? 0M,
                            CountAghsat = (i.Installment_ClearingType == 0) ? (i.Installment_Count.ToString() + " ماهه ") : (i.Installment_Count.ToString() + " هفته "),
                            CustomerCode = i.Customer.Customer_CustomerCode.ToString(),
                            CustomerID = i.Installment_CustomerID ?? 0,
                            CustomerName = i.Customer.Customer_Name + " " + i.Customer.Customer_family,
                            FirstDate = i.Installment_FirstDate ?? new DateTime(),
                            Id = i.Installment_ID,
                            Percent = i.Installment_ProfitPercent ?? 0M,
                            TotalAmount = i.Installment_TotalAmount ?? 0M,
                            Description = (a != null) ? ("فروش اقساطی شماره " + a.Factor_FactorNum.Value.ToString("0.##")) : ""
                        }).ToList<csInstalment>();
                    }
                    else
                    {
                        // Runs the same join over every loaded plan when the search text is empty.
                        lstfinal = (from i in lstInsAll join f in lstfac on i.Installment_FactorID equals f.Factor_ID into dd from a in dd.DefaultIfEmpty<Factor>() select new csInstalment
                        {
                            // In this branch ClearingType 1 gives the week label, and any other
                            // value, including 0 or null, gives the month label.
                            Amount = i.Installment_Amount ?? 0M,
                            CountAghsat = (i.Installment_ClearingType == 1) ? (i.Installment_Count.ToString() + " هفته ") : (i.Installment_Count.ToString() + " ماهه "),
                            CustomerCode = i.Customer.Customer_CustomerCode.ToString(),
                            CustomerID = i.Installment_CustomerID ?? 0,
                            CustomerName = i.Customer.Customer_Name + " " + i.Customer.Customer_family,
                            FirstDate = i.Installment_FirstDate ?? new DateTime(),
                            Id = i.Installment_ID,
                            Percent = i.Installment_ProfitPercent ?? 0M,
                            TotalAmount = i.Installment_TotalAmount ?? 0M,
                            Description = (a != null) ? ("فروش اقساطی شماره " + a.Factor_FactorNum.Value.ToString("0.##")) : ""
                        }).ToList<csInstalment>();
                    }
                    return lstfinal;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Loads one plan's header values into the out parameters. It returns the plan's live
        /// detail rows in date order, with a running balance carried from each row into the next.
        /// </summary>
        public System.Collections.Generic.List<csInstalmentDetail> GetInstallmentsRecive(int IDinstalment, out string txbCustomerName, out string txbCustomerCode, out int? txbCustomerID, out string txbPrePayment, out string txbTotalAmount, out Installment InstalmentAll)
        {
            // The out values are set before the try, so a missing plan or a failure still leaves
            // defined values: empty strings, a null customer ID and a new blank Installment.
            txbCustomerName = "";
            txbCustomerCode = "";
            txbCustomerID = null;
            txbPrePayment = "";
            txbTotalAmount = "";
            InstalmentAll = new Installment();
            System.Collections.Generic.List<csInstalmentDetail> lstInstalmentDetai = new System.Collections.Generic.List<csInstalmentDetail>();
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Installment Instalment = dbcon.Installments.Where<Installment>(w => w.Installment_ID == IDinstalment).FirstOrDefault<Installment>();
                    // An unknown ID skips this whole block, and the method returns the empty list
                    // rather than null.
                    if (Instalment != null)
                    {
                        InstalmentAll = Instalment;
                        txbCustomerName = Instalment.Customer.Customer_Name + " " + Instalment.Customer.Customer_family;
                        txbCustomerCode = Instalment.Customer.Customer_CustomerCode.ToString();
                        txbCustomerID = Instalment.Installment_CustomerID;
                        // The format #,## groups thousands, so 1234567 shows as 1,234,567 with the
                        // current culture's separator. A stored 0 formats as an empty string,
                        // while a null prepayment shows as 0.
                        txbPrePayment = (Instalment.Installment_PrePayment == null) ? "0" : Instalment.Installment_PrePayment.Value.ToString("#,##");
                        // A null total makes Value throw, which sends control to the catch and a
                        // null return; the out values filled above are kept.
                        txbTotalAmount = Instalment.Installment_TotalAmount.Value.ToString("#,##");
                        // Counter captured by the projection below; ++row numbers the rows 1, 2, 3
                        // in date order.
                        int row = 0;
                        // Details are read with their own query, which excludes recycled rows in
                        // the database. The sort by installment date fixes the order that the
                        // balance loop depends on.
                        List<InstallmentDetail> lstInstalmentDetail = (from w in dbcon.InstallmentDetails
                            where (w.InstallmentDetail_Recycle == false || w.InstallmentDetail_Recycle == null) && (w.InstallmentDetail_InstallmentID == Instalment.Installment_ID)
                            orderby w.InstallmentDetail_DateInstallment
                            select w).ToList<InstallmentDetail>();
                        lstInstalmentDetai = (from i in lstInstalmentDetail select new csInstalmentDetail { 
                            // VisibleRecive is Visible only when the row has no receive ID (null
                            // or 0), so rows that are already received are Collapsed. A null
                            // receive ID is stored as 0 in idRecive.
                            Row = ++row,
                            Amount = i.InstallmentDetail_Amount ?? 0M,
                            Date = i.InstallmentDetail_DateInstallment ?? new DateTime(),
                            Description = i.InstallmentDetail_Description,
                            ReciveAmount = i.InstallmentDetail_ReciveAmount,
                            ReciveDate = i.InstallmentDetail_ReciveDate,
                            idRecive = i.InstallmentDetail_ReciveID ?? 0,
                            VisibleRecive = ((i.InstallmentDetail_ReciveID == null) || (i.InstallmentDetail_ReciveID == 0)) ? Visibility.Visible : Visibility.Collapsed,
                            idInstalmentDetail = i.InstallmentDetail_ID,
                            LateAmount = i.InstallmentDetail_LateAmount,
                            Discount = i.InstallmentDetail_Discount
                        }).ToList<csInstalmentDetail>();
                        // The first row has no amount carried in: its net is amount plus late
                        // charge minus discount, for example 100 + 10 - 5 = 105. An empty detail
                        // list makes index 0 throw, and the catch returns null.
                        lstInstalmentDetai[0].NetAmount = (lstInstalmentDetai[0].Amount + (lstInstalmentDetai[0].LateAmount ?? 0M)) - (lstInstalmentDetai[0].Discount ?? 0M);
                        // Each later row takes its Remain from the row before it, so the loop has
                        // to run in order from index 1 upward.
                        for (int remaininAmount = 1; remaininAmount < lstInstalmentDetai.Count; remaininAmount++)
                        {
                            // A carry-over happens only when the previous row has a positive
                            // received amount. A previous net of 105 with 80 received leaves
                            // Remain 25, while a previous row with nothing received gives Remain
                            // 0, not its whole net.
                            lstInstalmentDetai[remaininAmount].Remain = (lstInstalmentDetai[remaininAmount - 1].ReciveAmount ?? 0M) > 0M ? (lstInstalmentDetai[remaininAmount - 1].NetAmount - lstInstalmentDetai[remaininAmount - 1].ReciveAmount.Value) : 0M;
                            // Net adds the carried remain: amount 100 with Remain 25, no late
                            // charge and no discount gives 125. That value then feeds the next
                            // row's Remain.
                            lstInstalmentDetai[remaininAmount].NetAmount = ((lstInstalmentDetai[remaininAmount].Amount + lstInstalmentDetai[remaininAmount].Remain) + (lstInstalmentDetai[remaininAmount].LateAmount ?? 0M)) - (lstInstalmentDetai[remaininAmount].Discount ?? 0M);
                        }
                    }
                    return lstInstalmentDetai;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Turns the static per-user limit list into the IDs of customers whose code falls under
        /// one of the limited code prefixes. The result is empty unless at least one entry carries
        /// a customer code and the first entry's access flag is true or false.
        /// </summary>
        public System.Collections.Generic.List<int> GetLimitAccess()
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    System.Collections.Generic.List<int> lstaccessNumber = new System.Collections.Generic.List<int>();
                    // Both conditions read SharedClassStatic.lstLimitUser. First() cannot fail
                    // here because Any() has already shown that the list is non-empty. The flag is
                    // read from the first entry only, whichever entries hold the codes.
                    if (SharedClassStatic.lstLimitUser.Any<CustomerAccessUser>(a => a.CustomerAccessUser_CustomerCode.HasValue) && (SharedClassStatic.lstLimitUser.First<CustomerAccessUser>().CustomerAccessUser_Access.GetValueOrDefault() == true))
                    {
                        // Every customer is loaded into memory and its code text is compared with
                        // StartsWith. Limit code 12 therefore matches customer codes 12, 120 and
                        // 1234 but not 312.
                        lstaccessNumber = (from s in from w in dbcon.Customers.ToList<Customer>()
                            where SharedClassStatic.lstLimitUser.Any<CustomerAccessUser>(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))
                            select w
                            select s.Customer_ID).ToList<int>();
                        return lstaccessNumber;
                    }
                    // A false flag on the first entry builds the same prefix match. A null flag
                    // takes neither branch and returns the empty list.
                    if (SharedClassStatic.lstLimitUser.Any<CustomerAccessUser>(a => a.CustomerAccessUser_CustomerCode.HasValue) && (SharedClassStatic.lstLimitUser.First<CustomerAccessUser>().CustomerAccessUser_Access == false))
                    {
                        lstaccessNumber = (from s in from w in dbcon.Customers.ToList<Customer>()
                            where SharedClassStatic.lstLimitUser.Any<CustomerAccessUser>(a => a.CustomerAccessUser_CustomerCode.HasValue && w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))
                            select w
                            select s.Customer_ID).ToList<int>();
                    }
                    return lstaccessNumber;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the plan with the given ID unless it is recycled. The whole Installments table
        /// is read into memory before filtering, and null comes back when the ID is missing, the
        /// plan is recycled or the read fails.
        /// </summary>
        public Installment GetLoadSponser(int installmentID)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return (from w in dbcon.Installments.ToList<Installment>()
                        where (w.Installment_ID == installmentID) && ((w.Installment_Recycle == false) || (w.Installment_Recycle == null))
                        select w).FirstOrDefault<Installment>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Builds one page of the main plan list. It filters by access and by a dynamic query,
        /// counts the full result into TotalRowCount, then left-joins factors, projects display
        /// rows and skips initialRow rows before taking RowCount rows.
        /// </summary>
        public System.Collections.Generic.List<csInstalment> GetShowAghsat(System.Collections.Generic.List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query, DateTime dtpStart, DateTime dtpEnd, int initialRow, int RowCount, out int TotalRowCount)
        {
            TotalRowCount = 0;
            try
            {
                IEnumerable<Installment> lstInsAll;
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Customers on the no-access list are dropped only when ShowNoAccessOption is
                    // false. When it is true they stay in the list, and their code and name are
                    // masked in the projection.
                    if ((lstNoAccessCustomerID != null) && !ShowNoAccessOption)
                    {
                        // Excluding a recycle flag of true keeps both false and null, the same
                        // rows as the else branch. Here the filter runs in memory after the whole
                        // table has been read.
                        lstInsAll = from w in dbcon.Installments.ToList<Installment>()
                            where ((w.Installment_Recycle != true) || (w.Installment_Recycle == null)) && !lstNoAccessCustomerID.Contains(w.Installment_CustomerID ?? 0)
                            select w;
                    }
                    else
                    {
                        lstInsAll = (from w in dbcon.Installments
                            where (w.Installment_Recycle == false) || (w.Installment_Recycle == null)
                            select w).ToList<Installment>();
                    }
                    if (query != "")
                    {
                        // The query string goes through DynamicQueryable with dtpStart and dtpEnd
                        // as its values array. An empty query leaves the list unfiltered.
                        lstInsAll = lstInsAll.AsQueryable<Installment>().Where<Installment>(query, new object[] { dtpStart, dtpEnd });
                    }
                    // The total is taken before paging, so it counts every matching plan, for
                    // example 57, even when only 10 rows come back.
                    TotalRowCount = lstInsAll.Count<Installment>();
                    // Because lstInsAll is an IEnumerable, the Factors query is the inner side of
                    // an in-memory join. A plan whose factor is missing, recycled or of another
                    // refer ID gets a null a and the manual description. Skip and Take run after
                    // the projection, so initialRow 20 with RowCount 10 returns the 21st through
                    // 30th rows.
                    System.Collections.Generic.List<csInstalment> lstfinal = (from i in lstInsAll join f in dbcon.Factors.Where<Factor>(w => (w.Factor_ReferID == 40) && ((w.Factor_Recycle == false) || (w.Factor_Recycle == null))) on i.Installment_FactorID equals f.Factor_ID into dd from a in dd.DefaultIfEmpty<Factor>() select new csInstalment { 
                        // When masking applies, both code and name show the access-restriction
                        // text while CustomerID keeps the real ID. A null first date becomes 1
                        // January 1800 here. Status stays empty unless isFinal is true, in which
                        // case it shows the settled text.
                        Amount = i.Installment_Amount ?? 0M,
                        CountAghsat = (i.Installment_ClearingType == 0) ? (i.Installment_Count.ToString() + " " + this.Lang.ChangLanguage("Message.Months", "ماهه") + " ") : (i.Installment_Count.ToString() + " " + this.Lang.ChangLanguage("General.Week", "هفته") + " "),
                        CustomerCode = (ShowNoAccessOption && ((lstNoAccessCustomerID != null) && lstNoAccessCustomerID.Contains(i.Installment_CustomerID ?? 0))) ? this.Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : i.Customer.Customer_CustomerCode.ToString(),
                        CustomerID = i.Installment_CustomerID ?? 0,
                        CustomerName = (ShowNoAccessOption && ((lstNoAccessCustomerID != null) && lstNoAccessCustomerID.Contains(i.Installment_CustomerID ?? 0))) ? this.Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : (i.Customer.Customer_Name + " " + i.Customer.Customer_family),
                        FirstDate = i.Installment_FirstDate ?? new DateTime(1800, 1, 1),
                        Id = i.Installment_ID,
                        Percent = i.Installment_ProfitPercent ?? 0M,
                        TotalAmount = i.Installment_TotalAmount ?? 0M,
                        FishId = i.Installment_FishID ?? 0M,
                        Status = ((i.Installment_isFinal == false) || (i.Installment_isFinal == null)) ? "" : this.Lang.ChangLanguage("General.Clearing", "تسویه شده"),
                        Description = (a == null) ? this.Lang.ChangLanguage("General.Manual", "دستی") : this.createDesc(a.Factor_FactorNum)
                    }).Skip<csInstalment>(initialRow).Take<csInstalment>(RowCount).ToList<csInstalment>();
                    return lstfinal;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Joins the translated installment-sale label with the factor number in 0.## form. A null
        /// number shows as 0, and 15.75 keeps both of its decimals.
        /// </summary>
        private string createDesc(decimal? factornum)
        {
            return (this.Lang.ChangLanguage("Message.NumberOfInstallmentSales", "فروش اقساطی شماره") + " " + (factornum ?? 0M).ToString("0.##"));
        }

        /// <summary>
        /// Lists recycled plans that have no EditID, together with their accounting document code.
        /// The list can be narrowed by a range on the first installment date and by a dynamic
        /// query. It returns null after a message box when the start comes after the end.
        /// </summary>
        public List<csInstalment> GetReformAghsat(List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query, DateTime? dtpStart, DateTime? dtpEnd)
        {
            try
            {
                IEnumerable<Installment> lstInsAll;
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only recycled rows whose EditID is 0 or null are loaded; the access and date
                    // filters below then work on this list in memory.
                    lstInsAll = (from w in dbcon.Installments
                        where (w.Installment_Recycle == true) && ((w.Installment_EditID == 0) || (w.Installment_EditID == null))
                        select w).ToList<Installment>();
                    // As in GetShowAghsat, customers on the no-access list are removed only when
                    // masking is off.
                    if ((lstNoAccessCustomerID != null) && !ShowNoAccessOption)
                    {
                        lstInsAll = from w in lstInsAll
                            where !lstNoAccessCustomerID.Contains(w.Installment_CustomerID ?? 0)
                            select w;
                    }
                    List<Installment> lstInsRecy;
                    if (dtpStart.HasValue && dtpEnd.HasValue)
                    {
                        DateTime? nullable = dtpStart;
                        DateTime? nullable2 = dtpEnd;
                        // This comparison uses the full date and time. A start at 10:00 with an
                        // end at 09:00 on the same day therefore still shows the message and
                        // returns null.
                        if ((nullable.HasValue & nullable2.HasValue) && (nullable.GetValueOrDefault() > nullable2.GetValueOrDefault()))
                        {
                            csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), "خطا", MessageBoxButton.OK, MessageBoxImage.Hand);
                            return null;
                        }
                        // Both bounds use Date, so on the end day a first date at 00:00 is kept
                        // and one at 10:00 is dropped.
                        lstInsRecy = lstInsAll.Where<Installment>(w => (w.Installment_FirstDate >= dtpStart.Value.Date) && (w.Installment_FirstDate <= dtpEnd.Value.Date)).ToList<Installment>();
                        if (query != "")
                        {
                            // Inside a date range the dynamic query gets an empty values array,
                            // unlike in GetShowAghsat.
                            lstInsRecy = lstInsRecy.AsQueryable<Installment>().Where<Installment>(query, new object[0]).ToList<Installment>();
                        }
                    }
                    else if (query != "")
                    {
                        lstInsRecy = lstInsAll.AsQueryable<Installment>().Where<Installment>(query, new object[0]).ToList<Installment>();
                    }
                    else
                    {
                        // With neither dates nor a query, only the 100 recycled plans with the
                        // highest IDs are returned.
                        lstInsRecy = lstInsAll.OrderByDescending<Installment, int>(o => o.Installment_ID).Take<Installment>(100).ToList<Installment>();
                    }
                    // The accounting document is left-joined, so a plan without one gives a null
                    // document and its IDCode is left null.
                    List<csInstalment> lstfinal = (from i in lstInsRecy join fnewad in dbcon.AccountingDocuments on i.Installment_DocumentID equals fnewad.AccountingDocument_ID into dd from ad in dd.DefaultIfEmpty<AccountingDocument>() select new csInstalment { 
                        // DateSabt falls back to DateTime.MinValue and DateEdit to the current
                        // time when their source dates are null. Code and name are masked by the
                        // same rule as in GetShowAghsat.
                        Amount = i.Installment_Amount ?? 0M,
                        CountAghsat = (i.Installment_ClearingType == 0) ? (i.Installment_Count.ToString() + " " + this.Lang.ChangLanguage("Message.Months", "ماهه") + " ") : (i.Installment_Count.ToString() + " " + this.Lang.ChangLanguage("General.Week", "هفته") + " "),
                        CustomerCode = (ShowNoAccessOption && ((lstNoAccessCustomerID != null) && lstNoAccessCustomerID.Contains(i.Installment_CustomerID ?? 0))) ? this.Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : i.Customer.Customer_CustomerCode.ToString(),
                        CustomerID = i.Installment_CustomerID ?? 0,
                        CustomerName = (ShowNoAccessOption && ((lstNoAccessCustomerID != null) && lstNoAccessCustomerID.Contains(i.Installment_CustomerID ?? 0))) ? this.Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : (i.Customer.Customer_Name + " " + i.Customer.Customer_family),
                        FirstDate = i.Installment_FirstDate ?? new DateTime(),
                        Id = i.Installment_ID,
                        Percent = i.Installment_ProfitPercent ?? 0M,
                        TotalAmount = i.Installment_TotalAmount ?? 0M,
                        FishId = i.Installment_FishID ?? 0M,
                        DateSabt = i.Installment_DateSet ?? new DateTime(),
                        IDCode = (ad != null) ? ad.AccountingDocument_IDCode : null,
                        DateEdit = i.Installment_RecycleDateSet ?? DateTime.Now
                    }).ToList<csInstalment>();
                    return lstfinal;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the plan with this ID whatever its recycle or final state. It returns null when
        /// no plan has the ID or the read fails.
        /// </summary>
        public Installment GetInstallmentID(int InstallmentID)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbcon.Installments.Where<Installment>(w => w.Installment_ID == InstallmentID).FirstOrDefault<Installment>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the first plan, recycled or not, whose EditID equals idinstal, or null when none
        /// matches or the read fails.
        /// </summary>
        public Installment GetInstallmentEditID(int? idinstal)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbcon.Installments.Where<Installment>(w => w.Installment_EditID == idinstal).FirstOrDefault<Installment>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Lists refer-40 Factor rows that no live plan points to yet. The list can be narrowed by
        /// factor date and a dynamic query, and each row carries the customer's remaining balance
        /// taken from Codings.
        /// </summary>
        public List<csFactor> GetInstallmentFactor(DateTime? StartDate, DateTime? EndDate, string query)
        {
            try
            {
                IEnumerable<Factor> lstFactor;
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    lstFactor = new List<Factor>();
                    List<int> allFactorAghsat = (from s in dbcon.Factors.Where<Factor>(w => (w.Factor_ReferID == 40) && ((w.Factor_Recycle == false) || (w.Factor_Recycle == null))) select s.Factor_ID).ToList<int>();
                    // A null factor ID on a plan is mapped to 0, so the list holds plain ints for
                    // the set difference below.
                    List<int> Aghsat_inList = (from s in dbcon.Installments.Where<Installment>(w => (w.Installment_FactorID != 0) && ((w.Installment_Recycle == null) || (w.Installment_Recycle == false))) select s.Installment_FactorID ?? 0).ToList<int>();
                    // This takes every live refer-40 factor ID minus the factor IDs used by
                    // non-recycled plans. Factors 5, 6 and 7 with a live plan on 6 leave 5 and 7,
                    // and Except also removes duplicate IDs.
                    List<int> idFactorsAghsat = allFactorAghsat.Except<int>(Aghsat_inList).ToList<int>();
                    // Factors are loaded into memory and joined to the remaining IDs, so only
                    // unused factors go on to the filters.
                    lstFactor = (from f in dbcon.Factors.Where<Factor>(w => (w.Factor_ReferID == 40) && ((w.Factor_Recycle == false) || (w.Factor_Recycle == null))).ToList<Factor>() join id in idFactorsAghsat on f.Factor_ID equals id select f).ToList<Factor>();
                    if (StartDate.HasValue && EndDate.HasValue)
                    {
                        // Only the date parts are compared here, so a start and end on the same
                        // day pass. A later start shows the message and returns null.
                        if (StartDate.Value.Date > EndDate.Value.Date)
                        {
                            csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), this.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return null;
                        }
                        if (query != "")
                        {
                            // The date filter runs first, then the dynamic query with an empty
                            // values array runs over the rows in memory.
                            lstFactor = (from f in lstFactor.Where<Factor>(w => (w.Factor_FactorDate >= StartDate.Value.Date) && (w.Factor_FactorDate <= EndDate.Value.Date)).AsQueryable<Factor>().Where<Factor>(query, new object[0])
                                select f).ToList<Factor>();
                        }
                        else
                        {
                            lstFactor = (from f in lstFactor.Where<Factor>(w => (w.Factor_FactorDate >= StartDate.Value.Date) && (w.Factor_FactorDate <= EndDate.Value.Date))
                                select f).ToList<Factor>();
                        }
                    }
                    else if (query != "")
                    {
                        // Without dates, the dynamic query runs over every unused factor.
                        lstFactor = lstFactor.AsQueryable<Factor>().Where<Factor>(query, new object[0]).ToList<Factor>();
                    }
                    else
                    {
                        // Without dates or a query, only the 100 unused factors with the highest
                        // IDs are kept.
                        lstFactor = lstFactor.OrderByDescending<Factor, int>(o => o.Factor_ID).Take<Factor>(100).ToList<Factor>();
                    }
                    // factorDate reads Value, so a factor without a date throws and the catch
                    // returns null. Remain is looked up for each factor in
                    // ClassDataBaseAsan7.asan_dbAsan7.Codings by the customer's coding, and it is
                    // null when no coding row matches. VisitorName is empty when the factor has no
                    // visitor.
                    List<csFactor> lstfinal = (from f in lstFactor select new csFactor { 
                        CustomerName = f.Customer.Customer_Name + " " + f.Customer.Customer_family,
                        factorDate = f.Factor_FactorDate.Value.Date,
                        factorID = f.Factor_ID,
                        factorNumber = f.Factor_FactorNum,
                        VisitorName = (f.Visitor != null) ? (f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family) : "",
                        TotalAmount = f.Factor_TotalAmount,
                        Remain = (from w in ClassDataBaseAsan7.asan_dbAsan7.Codings
                            where w.Coding_Coding == f.Customer.Customer_Coding
                            select w.Coding_Remained).FirstOrDefault<decimal?>()
                    }).ToList<csFactor>();
                    return lstfinal;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Lists all non-recycled plans, final ones included, optionally narrowed by a search text.
        /// When a no-access list is given, those customers are removed from both the plans and the
        /// factors.
        /// </summary>
        public System.Collections.Generic.List<csInstalment> GetInstallmentEditSearch(string txtSearch, System.Collections.Generic.List<int> lstNoAccessCustomerID)
        {
            // Declared outside the try and captured by both projections; row++ numbers the output
            // rows 1, 2, 3 in the order the join yields them.
            int row = 1;
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Installment> lstInsAll = new List<Installment>();
                    List<Factor> lstfac = new List<Factor>();
                    System.Collections.Generic.List<csInstalment> lstfinal = new System.Collections.Generic.List<csInstalment>();
                    lstInsAll = dbcon.Installments.Where<Installment>(w => (w.Installment_Recycle == false) || (w.Installment_Recycle == null)).ToList<Installment>();
                    lstfac = dbcon.Factors.Where<Factor>(w => (w.Factor_ReferID == 40) && ((w.Factor_Recycle == false) || (w.Factor_Recycle == null))).ToList<Factor>();
                    if (lstNoAccessCustomerID != null)
                    {
                        lstInsAll = lstInsAll.Where<Installment>(w => !lstNoAccessCustomerID.Contains(w.Installment_CustomerID ?? 0)).ToList<Installment>();
                        // Factors of no-access customers are removed as well. A plan whose factor
                        // belongs to such a customer therefore joins to nothing and gets an empty
                        // description.
                        lstfac = lstfac.Where<Factor>(w => !lstNoAccessCustomerID.Contains(w.Factor_CustomerID ?? 0)).ToList<Factor>();
                    }
                    if (txtSearch != "")
                    {
                        lstfinal = (from i in lstInsAll.Where<Installment>(w => w.Customer.Customer_Name.Contains(txtSearch) || w.Customer.Customer_family.Contains(txtSearch) || w.Customer.Customer_CustomerCode.ToString().Contains(txtSearch)) join f in lstfac on i.Installment_FactorID equals f.Factor_ID into dd from a in dd.DefaultIfEmpty<Factor>() select new csInstalment
                        {
                            // FishIdFactor is 0 when no factor joined, otherwise it is the factor
                            // number. In both branches ClearingType 1 gives the week label and any
                            // other value gives the month label.
                            Amount = i.Installment_Amount ?? 0M,
                            CountAghsat = (i.Installment_ClearingType == 1) ? (i.Installment_Count.ToString() + " هفته ") : (i.Installment_Count.ToString() + " ماهه "),
                            CustomerCode = i.Customer.Customer_CustomerCode.ToString(),
                            CustomerID = i.Installment_CustomerID ?? 0,
                            CustomerName = i.Customer.Customer_Name + " " + i.Customer.Customer_family,
                            FirstDate = i.Installment_FirstDate ?? new DateTime(),
                            Id = i.Installment_ID,
                            FishIdFactor = (a == null) ? 0M : a.Factor_FactorNum.Value,
                            Percent = i.Installment_ProfitPercent ?? 0M,
                            TotalAmount = i.Installment_TotalAmount ?? 0M,
                            Description = (a != null) ? ("فروش اقساطی شماره " + a.Factor_FactorNum.Value.ToString("0.##")) : "",
                            FishId = i.Installment_FishID ?? 0M,
                            Row = row++
                        }).ToList<csInstalment>();
                    }
                    else
                    {
                        lstfinal = (from i in lstInsAll join f in lstfac on i.Installment_FactorID equals f.Factor_ID into dd from a in dd.DefaultIfEmpty<Factor>() select new csInstalment
                        {
                            Amount = i.Installment_Amount ?? 0M,
                            CountAghsat = (i.Installment_ClearingType == 1) ? (i.Installment_Count.ToString() + " هفته ") : (i.Installment_Count.ToString() + " ماهه "),
                            CustomerCode = i.Customer.Customer_CustomerCode.ToString(),
                            CustomerID = i.Installment_CustomerID ?? 0,
                            CustomerName = i.Customer.Customer_Name + " " + i.Customer.Customer_family,
                            FirstDate = i.Installment_FirstDate ?? new DateTime(),
                            Id = i.Installment_ID,
                            FishIdFactor = (a == null) ? 0M : a.Factor_FactorNum.Value,
                            Percent = i.Installment_ProfitPercent ?? 0M,
                            TotalAmount = i.Installment_TotalAmount ?? 0M,
                            Description = (a != null) ? ("فروش اقساطی شماره " + a.Factor_FactorNum.Value.ToString("0.##")) : "",
                            FishId = i.Installment_FishID ?? 0M,
                            Row = row++
                        }).ToList<csInstalment>();
                    }
                    return lstfinal;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns a label made of the customer's name, family, the translated code word and the
        /// customer code for the given factor. It returns an empty string when the factor is
        /// missing or the read fails.
        /// </summary>
        public string GetFactorEditAghsat(int? FactorID)
        {
            string txtCustomerName = "";
            try
            {
                string str2;
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Factor fatorAll = dbcon.Factors.Where<Factor>(w => w.Factor_ID == FactorID).FirstOrDefault<Factor>();
                    if (fatorAll != null)
                    {
                        txtCustomerName = fatorAll.Customer.Customer_Name + " " + fatorAll.Customer.Customer_family + " " + this.Lang.ChangLanguage("General.Code", "کد") + " " + fatorAll.Customer.Customer_CustomerCode;
                    }
                    str2 = txtCustomerName;
                }
                return str2;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            // Reached only after a caught failure; returns whatever label had been built before
            // it.
            return txtCustomerName;
        }

        /// <summary>
        /// Loads one plan and returns it. Through out parameters it also gives the customer label,
        /// the customer ID, the two sponsor IDs, the plan's live detail rows in date order and its
        /// accounting document code.
        /// </summary>
        public Installment GetInstallmentIDName(int InstallmentID, out string CustomerName, out List<InstallmentDetail> instaldetailList, out int editcustomerID, out decimal? CodeID, out int SpansorCombo1, out int SpansorCombo2)
        {
            // Defaults are set first, so after a failure callers get a null return with empty
            // text, zeros, CodeID 0 and an empty detail list.
            CustomerName = "";
            editcustomerID = 0;
            SpansorCombo1 = 0;
            SpansorCombo2 = 0;
            CodeID = new decimal?(new decimal());
            instaldetailList = new List<InstallmentDetail>();
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // An unknown ID leaves instalmentFirst null, so the next line throws and the
                    // method returns null with the defaults above.
                    Installment instalmentFirst = dbcon.Installments.Where<Installment>(w => w.Installment_ID == InstallmentID).FirstOrDefault<Installment>();
                    CustomerName = string.Concat(new object[] { instalmentFirst.Customer.Customer_Name, " ", instalmentFirst.Customer.Customer_family, " ", this.Lang.ChangLanguage("General.Code", "کد"), " ", instalmentFirst.Customer.Customer_CustomerCode });
                    editcustomerID = instalmentFirst.Customer.Customer_ID;
                    // A missing sponsor ID becomes 0.
                    SpansorCombo1 = instalmentFirst.Installment_CustomerSpansorId1 ?? 0;
                    SpansorCombo2 = instalmentFirst.Installment_CustomerSpansorId2 ?? 0;
                    // Detail rows come through the navigation property. They are filtered and
                    // ordered in memory while the context is still open.
                    instaldetailList = (from w in instalmentFirst.InstallmentDetails
                        where (w.InstallmentDetail_Recycle == false) || (w.InstallmentDetail_Recycle == null)
                        orderby w.InstallmentDetail_DateInstallment
                        select w).ToList<InstallmentDetail>();
                    // CodeID becomes null, not 0, when no accounting document has the plan's
                    // document ID.
                    CodeID = (from w in dbcon.AccountingDocuments
                        where w.AccountingDocument_ID == instalmentFirst.Installment_DocumentID
                        select w.AccountingDocument_IDCode).FirstOrDefault<decimal?>();
                    return instalmentFirst;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the accounting document with this ID, or null when none exists. There is no
        /// catch here, so database errors reach the caller.
        /// </summary>
        public AccountingDocument GetAccountingHeader(int recivePayment_AccountDoc_ID)
        {
            using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                return dbcon.AccountingDocuments.Where<AccountingDocument>(p => p.AccountingDocument_ID == recivePayment_AccountDoc_ID).FirstOrDefault<AccountingDocument>();
            }
        }

        /// <summary>
        /// Returns every accounting document whose Number equals the given receive ID and whose
        /// ReferID equals refer, which may be several rows; errors reach the caller.
        /// </summary>
        public System.Collections.Generic.List<AccountingDocument> GetAccountingHeaderBYRecive(int recivePayment_ID, int refer)
        {
            using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                return dbcon.AccountingDocuments.Where<AccountingDocument>(p => (p.AccountingDocument_Number == recivePayment_ID) && (p.AccountingDocument_ReferID == refer)).ToList<AccountingDocument>();
            }
        }

        /// <summary>
        /// Returns the receive record with this ID. It returns null when no record has the ID or
        /// the read fails.
        /// </summary>
        public RecivePayment GetRecievePayment(int? IDRecieve)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbcon.RecivePayments.Where<RecivePayment>(w => w.RecivePayment_ID == IDRecieve).FirstOrDefault<RecivePayment>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return null;
        }
    }
}
