/*
 * Creates, edits and soft-deletes Coding rows, and moves every reference from one customer,
 * product, storage, attribute value, bank or coding number to another across several databases.
 * Most methods open their own accounting context through GetContaxt().GetContaxta(1, "") and
 * dispose it. SaveCoding, DeleteCoding and ChangeOperationCoding can instead work on a context the
 * caller passes in. A Coding row counts as live when Coding_Recycle is null or false, and deletion
 * only sets that flag. Errors are usually handed to ClassExceptions.exeption and swallowed, so
 * callers learn of failure only through a false or zero result. The Change* methods do their bulk
 * reassignments inside a TransactionScope, sometimes followed by separate steps on the attachment
 * and Bongah databases.
 */
using System;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using System.Windows.Controls;
using SharedDLL.Model.Bongah;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DatabaseContext;
using System.Transactions;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Stateless apart from Lang, so one instance can be reused for any number of calls, and each
    /// method works on whatever context it opens or receives.
    /// </summary>
    public class InsertEditDeleteCoding
    {
        /// <summary>
        /// Used only to look up the localized header text for the confirmation boxes in
        /// ChangeOperationCoding and ChangeOperationCustomer.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Fills the ordering, group and Mahiat fields of an unsaved Coding from an existing live
        /// row whose Coding_Parent equals the given code value, so a new child inherits them from a
        /// sibling under the same parent. Nothing is submitted; the caller must insert and save
        /// _coding itself. If no live child exists, _coding is left unchanged. For example, with
        /// coding = 101 and a live row whose parent is 101 and whose RowOrder is 3, _coding gets
        /// RowOrder 3 plus that row's group and Mahiat.
        /// </summary>
        public void SetParentMahiAtAndGroup(AccountingDataContextDataContext dbcon, Coding _coding, long coding)
        {
            try
            {
                // With no ordering, the sibling used is whichever matching row the database
                // returns first.
                Coding ww = dbcon.Codings.Where(w => w.Coding_Parent == coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault();
                if (ww != null)
                {
                    _coding.Coding_RowOrder = ww.Coding_RowOrder;
                    _coding.Coding_GroupId = ww.Coding_GroupId;
                    _coding.Coding_MahiatId = ww.Coding_MahiatId;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so _coding may come back partly filled or
                // untouched.
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Builds a new live Coding from the arguments, queues it through SaveCodingBase, submits,
        /// and returns the new Coding_ID. It returns 0 when an exception occurs. When dbCon1 is
        /// given, that context is used and not disposed, and its SubmitChanges also writes any
        /// other changes the caller has pending on it. Without dbCon1, a fresh accounting context
        /// is opened and disposed here.
        /// </summary>
        public int SaveCoding(int USID, int CompanyID, string Title, long Coding, long? Parent, DateTime DateSet, int? Coding_MahiatId, int? Coding_GroupId, int? Coding_RowOrder, int? Coding_Type = null, decimal Remain = 0, AccountingDataContextDataContext dbCon1 = null, bool TafziliPazir = false)
        {
            int result = 0;
            try
            {
                if (dbCon1 != null)
                {


                    Coding coding = new Coding();
                    coding.Coding_USID = USID;
                    coding.Coding_Company_ID = CompanyID;
                    coding.Coding_Title = Title;
                    coding.Coding_Coding = Coding;
                    coding.Coding_Parent = Parent;
                    coding.Coding_DateSet = DateSet;
                    coding.Coding_Recycle = false;
                    coding.Coding_Type = Coding_Type;
                    coding.Coding_Remained = Remain;
                    coding.Coding_RowOrder = Coding_RowOrder;
                    coding.Coding_GroupId = Coding_GroupId;
                    coding.Coding_MahiatId = Coding_MahiatId;
                    coding.Coding_TafziliPazir = TafziliPazir;
                    SaveCodingBase(dbCon1, coding);

                    // SubmitChanges runs only when SaveCodingBase reports that the insert was
                    // queued.
                    if (SaveCodingBase(dbCon1, coding))
                        dbCon1.SubmitChanges();
                    // Read after SubmitChanges, so a database-generated key mapped on the entity
                    // is already filled in. If the submit is skipped, the entity's default value
                    // is returned.
                    result = coding.Coding_ID;
                }
                else
                {
                    // Same construction as the branch above, but on a private context created
                    // through GetContaxt for database 1.
                    using (AccountingDataContext.AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {

                        Coding coding = new Coding();
                        coding.Coding_USID = USID;
                        coding.Coding_Company_ID = CompanyID;
                        coding.Coding_Title = Title;
                        coding.Coding_Coding = Coding;
                        coding.Coding_Parent = Parent;
                        coding.Coding_DateSet = DateSet;
                        coding.Coding_Recycle = false;
                        coding.Coding_Type = Coding_Type;
                        coding.Coding_Remained = Remain;
                        coding.Coding_RowOrder = Coding_RowOrder;
                        coding.Coding_GroupId = Coding_GroupId;
                        coding.Coding_MahiatId = Coding_MahiatId;
                        coding.Coding_TafziliPazir = TafziliPazir;
                        SaveCodingBase(dbcon, coding);
                        if (SaveCodingBase(dbcon, coding))
                            dbcon.SubmitChanges();
                        result = coding.Coding_ID;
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
        /// Overwrites most profile fields of customer NextCustomer with those of PreviousCustomer,
        /// then renames Next's live Coding row to its new name and family. Customer_ID and
        /// Customer_Coding are not copied, so Next keeps its own key and coding number. Both
        /// customers and Next's coding row must exist. There is no catch here, so any lookup or
        /// submit failure reaches the caller and nothing is saved.
        /// </summary>
        public void CopyCustomerProfile(long? PreviousCustomer, long? NextCustomer)
        {
            using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                Customer Previous = dbcon.Customers.FirstOrDefault(p => p.Customer_ID == PreviousCustomer);
                Customer Next = dbcon.Customers.FirstOrDefault(p => p.Customer_ID == NextCustomer);

                Next.Customer_Marital = Previous.Customer_Marital;
                Next.Customer_Mobile = Previous.Customer_Mobile;
                Next.Customer_MobileTwo = Previous.Customer_MobileTwo;
                Next.Customer_Name = Previous.Customer_Name;
                Next.Customer_NationalNumber = Previous.Customer_NationalNumber;
                Next.Customer_National_Code = Previous.Customer_National_Code;
                Next.Customer_Nickname = Previous.Customer_Nickname;
                Next.Customer_PercentDiscount = Previous.Customer_PercentDiscount;
                Next.Customer_PercentVisitor = Previous.Customer_PercentVisitor;
                Next.Customer_PostalRegion_ID = Previous.Customer_PostalRegion_ID;
                Next.Customer_Postal_Code = Previous.Customer_Postal_Code;
                Next.Customer_PriceListID = Previous.Customer_PriceListID;
                Next.Customer_RegisterNumber = Previous.Customer_RegisterNumber;
                Next.Customer_ShowRemAcc_FacPrint = Previous.Customer_ShowRemAcc_FacPrint;
                Next.Customer_SubscriptionCode = Previous.Customer_SubscriptionCode;
                Next.Customer_Tell = Previous.Customer_Tell;
                Next.Customer_Visitor_Id = Previous.Customer_Visitor_Id;
                Next.Customer_WebSite = Previous.Customer_WebSite;



                Next.Customer_Acccount_Type = Previous.Customer_Acccount_Type;
                Next.Customer_Access_Password = Previous.Customer_Access_Password;
                Next.Customer_AccountStatus_ID = Previous.Customer_AccountStatus_ID;
                Next.Customer_Address = Previous.Customer_Address;
                Next.Customer_BirthDate = Previous.Customer_BirthDate;
                Next.Customer_BongahMojodiMinus = Previous.Customer_BongahMojodiMinus;
                Next.Customer_CityZoneID = Previous.Customer_CityZoneID;
                Next.Customer_Clearing_Duration = Previous.Customer_Clearing_Duration;
                Next.Customer_Clearing_Mounth = Previous.Customer_Clearing_Mounth;
                Next.Customer_Clearing_Week = Previous.Customer_Clearing_Week;
                Next.Customer_Company_ID = Previous.Customer_Company_ID;
                Next.Customer_Credit_ByDocument = Previous.Customer_Credit_ByDocument;
                Next.Customer_Credit_NoDocument = Previous.Customer_Credit_NoDocument;
                Next.Customer_CurrencyUnit_ID = Previous.Customer_CurrencyUnit_ID;
                Next.Customer_CustomerType_ID = Previous.Customer_CustomerType_ID;
                Next.Customer_Delivery_Place = Previous.Customer_Delivery_Place;
                Next.Customer_Description = Previous.Customer_Description;
                Next.Customer_Duration = Previous.Customer_Duration;
                Next.Customer_Duration_Title = Previous.Customer_Duration_Title;
                Next.Customer_EconomicCode = Previous.Customer_EconomicCode;
                Next.Customer_Email = Previous.Customer_Email;
                Next.Customer_EnabledType = Previous.Customer_EnabledType;
                Next.Customer_family = Previous.Customer_family;
                Next.Customer_Fax = Previous.Customer_Fax;
                Next.Customer_Group_AccountNum = Previous.Customer_Group_AccountNum;
                Next.Customer_Group_ID = Previous.Customer_Group_ID;
                Next.Customer_Gurantee_Document = Previous.Customer_Gurantee_Document;
                Next.Customer_IsActive = Previous.Customer_IsActive;

                // Matched by Next's coding number, not the previous customer's. For name "X" and
                // family "Y" the title becomes "X Y".
                Coding _codding = dbcon.Codings.Where(p => p.Coding_Coding == Next.Customer_Coding && ((p.Coding_Recycle == null) || (p.Coding_Recycle == false))).FirstOrDefault();
                _codding.Coding_Title = Next.Customer_Name + " " + Next.Customer_family;

                // One submit writes the customer and the coding title together.
                dbcon.SubmitChanges();
            }

        }
        /// <summary>
        /// Only queues the insert on dbCon; nothing reaches the database until the caller calls
        /// SubmitChanges. It returns true once InsertOnSubmit succeeds, and false (after logging)
        /// if that call throws.
        /// </summary>
        public bool SaveCodingBase(AccountingDataContextDataContext dbCon, Coding coding)
        {
            bool result = false;
            try
            {
                dbCon.Codings.InsertOnSubmit(coding);
                result = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return result;
        }

        /// <summary>
        /// Edits by replacement rather than in place. The live row with this ID is soft-deleted
        /// through DeleteCoding, and a new row is inserted with the new values, so the edited
        /// coding ends up with a new Coding_ID. Coding_Remained, Coding_IsSimpleList and
        /// Coding_SimpleTitle are carried over from the old row, and everything else comes from the
        /// arguments. The delete and the insert are two separate SubmitChanges calls on the same
        /// context.
        /// </summary>
        public bool EditCoding(int ID, int USID, int CompanyID, string Title, long Coding, long? Parent, DateTime DateSet, int? Coding_MahiatId, int? Coding_GroupId, int? Coding_RowOrder, bool TafziliPazir)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Coding coding = new Coding();
                    // If no live row has this ID, aa is null and reading aa.Coding_ID below
                    // throws; the catch then makes the method return false.
                    Coding aa = dbCon.Codings.Where(w => w.Coding_ID == ID && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                    // DeleteCoding returns false when two or more live customers share this coding
                    // number, when the row is not found, or on error. In that case a notice is
                    // shown and nothing is inserted.
                    if(DeleteCoding(dbCon, aa.Coding_ID)==false)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ قبلا تغیی داده شده است ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }
                    coding.Coding_USID = USID;
                    coding.Coding_Company_ID = CompanyID;
                    coding.Coding_Title = Title;
                    coding.Coding_Coding = Coding;
                    coding.Coding_Parent = Parent;
                    coding.Coding_DateSet = DateSet;
                    coding.Coding_Recycle = false;
                    // The stored remainder moves to the replacement row instead of restarting at
                    // zero.
                    coding.Coding_Remained = aa.Coding_Remained;
                    coding.Coding_RowOrder = Coding_RowOrder;
                    coding.Coding_GroupId = Coding_GroupId;
                    coding.Coding_MahiatId = Coding_MahiatId;
                    coding.Coding_IsSimpleList = aa.Coding_IsSimpleList;
                    coding.Coding_SimpleTitle = aa.Coding_SimpleTitle;
                    coding.Coding_TafziliPazir = TafziliPazir;

                   


                    // result becomes true only after the new row has been submitted.
                    if (SaveCodingBase(dbCon, coding))
                    {
                        dbCon.SubmitChanges();
                        result = true;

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
        /// Soft-deletes a Coding by setting Coding_Recycle and stamping the current
        /// SharedClassStatic.USID and time, then submits at once on the context used. ID 0 counts
        /// as success with no work done. The row is kept when two or more live customers
        /// (Customer_Recycle null or false) point at its Coding_Coding. For example, one customer
        /// gives a count of 1 and the row is recycled, while two customers give 2 and false is
        /// returned. A supplied dbCon is not disposed.
        /// </summary>
        public bool DeleteCoding(AccountingDataContextDataContext dbCon, int ID)
        {
            try
            {

                if (ID == 0)
                    return true;
                if (dbCon != null)
                {
                    // Only a live row qualifies here, so calling this twice with the same ID fails
                    // the second time.
                    Coding ww = dbCon.Codings.Where(w => w.Coding_ID == ID && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                    var _Customer = dbCon.Customers.Where(w => w.Customer_Coding == ww.Coding_Coding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
                    if (_Customer.Count < 2)
                    {
                        if (ww != null)
                        {
                            ww.Coding_Recycle = true;
                            ww.Coding_RecycleUSID = SharedClassStatic.USID;
                            ww.Coding_RecycleDate = DateTime.Now;
                            dbCon.SubmitChanges();
                            return true;
                        }
                    }
                }
                else
                {
                    using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // Unlike the branch above, this lookup has no recycle filter, so an
                        // already recycled row is stamped again with the current user and time.
                        Coding ww = dbcon.Codings.Where(w => w.Coding_ID == ID).FirstOrDefault()  ;
                        var _Customer = dbcon.Customers.Where(w => w.Customer_Coding == ww.Coding_Coding && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
                        if (_Customer.Count < 2)
                        {
                            if (ww != null)
                            {
                                ww.Coding_Recycle = true;
                                ww.Coding_RecycleUSID = SharedClassStatic.USID;
                                ww.Coding_RecycleDate = DateTime.Now;
                                dbcon.SubmitChanges();
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        /// <summary>
        /// Sets the simple-list flag and simple title on the live Coding with this ID and submits.
        /// If no live row matches, the assignment throws and the catch returns false.
        /// </summary>
        public bool EditCodingSimple(int? ID, string SimpleTitle, bool? SimpleActive)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Coding coding = dbCon.Codings.Where(w => w.Coding_ID == ID && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();

                    coding.Coding_IsSimpleList = SimpleActive;
                    coding.Coding_SimpleTitle = SimpleTitle;
                    dbCon.SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Only clears Coding_IsSimpleList. The row is not recycled, its Coding_SimpleTitle is
        /// kept, and the lookup ignores the recycle flag. If the ID is missing, the assignment
        /// throws and false is returned.
        /// </summary>
        public bool DeleteSimpleCoding(int titleID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Coding coding = dbCon.Codings.Where(w => w.Coding_ID == titleID).FirstOrDefault();
                    coding.Coding_IsSimpleList = false;
                    dbCon.SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }


        /// <summary>
        /// Returns a text naming the tables that reference this coding number (document details,
        /// code configs, banks, cashes), or an empty string when none do. ChangeOperationCoding
        /// uses it to pick the wording of its confirmation prompt. Errors are logged and whatever
        /// text was built so far is returned.
        /// </summary>
        private string GetUseCoding(long? _CodingLast, AccountingDataContextDataContext dbCon)
        {
            string _useCoding = "";
            try
            {
                var docDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _CodingLast).ToList();
                if (docDetail != null && docDetail.Count > 0)
                {
                    _useCoding = "جدول اسناد";
                }
                var CodeConfig = dbCon.CodeConfigs.Where(w => w.CodeConfig_Coding == _CodingLast).ToList();
                if (CodeConfig != null && CodeConfig.Count > 0)
                {
                    // The empty-string test decides whether this label is the first one, added
                    // bare, or a later one, added followed by the " - " separator.
                    _useCoding = _useCoding != "" ? _useCoding + "جدول کدهای اصلی - " : "جدول کدهای اصلی";
                }
                var bank = dbCon.Banks.Where(w => w.Bank_Coding == _CodingLast).ToList();
                if (bank != null && bank.Count > 0)
                {
                    _useCoding = _useCoding != "" ? _useCoding + "جدول بانک - " : "جدول بانک";
                }
                var Cash = dbCon.Cashes.Where(w => w.Cash_Coding == _CodingLast).ToList();
                if (Cash != null && Cash.Count > 0)
                {
                    _useCoding = _useCoding != "" ? _useCoding + "جدول صندوق - " : "جدول صندوق";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _useCoding;
        }

        /// <summary>
        /// Re-points document details, cashes and code configs from _CodingLast to _CodingNext on
        /// the caller's context, after confirmation; the context is neither opened nor disposed
        /// here. It refuses, showing a message and returning false, when either code belongs to a
        /// live customer, to any cash, or to any bank unless isChangeBank is true. Bank rows
        /// themselves are never rewritten here. Only a Yes answer changes data; No and Cancel
        /// return false.
        /// </summary>
        public bool ChangeOperationCoding(long? _CodingLast, long? _CodingNext, AccountingDataContextDataContext dbCon, bool isChangeBank)
        {
            bool result = false;
            try
            {
                // && binds tighter than ||, so this reads (coding is Last and not recycled) or
                // (coding is Next and not recycled). Customer_Recycle != true also matches null.
                var _customerCoding = dbCon.Customers.Where(w => w.Customer_Coding == _CodingLast && w.Customer_Recycle != true || w.Customer_Coding == _CodingNext && w.Customer_Recycle != true).Any();
                if (_customerCoding == true)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ به عنوان شخص تعریف شده و قابلیت تغییر ندارد ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                // No recycle filter here: any bank row holding either code blocks the change.
                var _bankCoding = dbCon.Banks.Where(w => w.Bank_Coding == _CodingLast || w.Bank_Coding == _CodingNext).Any();
                // Change_BankOperation passes true so that the two bank codings it is merging are
                // allowed through this check.
                if (_bankCoding == true && isChangeBank == false)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ به عنوان بانک تعریف شده و قابلیت تغییر ندارد ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                var _cashsCoding = dbCon.Cashes.Where(w => w.Cash_Coding == _CodingLast || w.Cash_Coding == _CodingNext).Any();
                if (_cashsCoding == true)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ به عنوان صندوق تعریف شده و قابلیت تغییر ندارد ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                // Used only to choose between the two prompts below. The same three reassignments
                // run after either prompt.
                string _useCoding = GetUseCoding(_CodingLast, dbCon);
                if (_useCoding != "")
                {
                    // YesNoCancel is shown, but only Yes proceeds.
                    if (GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ در " + _useCoding + " استفاده شده است. آیا از اعمال تغییرات مطمئن هستید؟", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        var docDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _CodingLast).ToList();
                        foreach (var v in docDetail)
                        {
                            v.AccountingDocDetail_Coding = _CodingNext;
                        }
                        var Cashs = dbCon.Cashes.Where(w => w.Cash_Coding == _CodingLast).ToList();
                        foreach (var _Cash in Cashs)
                        {
                            _Cash.Cash_Coding = _CodingNext;
                        }

                        var CodeConfigs = dbCon.CodeConfigs.Where(w => w.CodeConfig_Coding == _CodingLast).ToList();
                        foreach (var _codeConfig in CodeConfigs)
                        {
                            _codeConfig.CodeConfig_Coding = _CodingNext;
                        }


                        // One submit for all three tables. When called from Change_BankOperation
                        // it runs inside that method's TransactionScope, so it commits only if
                        // that scope completes.
                        dbCon.SubmitChanges();
                        result = true;
                    }
                }
                else
                {
                    // Same updates as the branch above, reached when GetUseCoding found no
                    // reference.
                    if (GartevelMessageBox.csGartevelMessageBox.Show("این کدینگ در هیچ جدولی استفاده نشده است. آیا از اعمال تغییرات مطمئن هستید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        var docDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _CodingLast).ToList();
                        foreach (var v in docDetail)
                        {
                            v.AccountingDocDetail_Coding = _CodingNext;
                        }
                        var Cashs = dbCon.Cashes.Where(w => w.Cash_Coding == _CodingLast).ToList();
                        foreach (var _Cash in Cashs)
                        {
                            _Cash.Cash_Coding = _CodingNext;
                        }

                        var CodeConfigs = dbCon.CodeConfigs.Where(w => w.CodeConfig_Coding == _CodingLast).ToList();
                        foreach (var _codeConfig in CodeConfigs)
                        {
                            _codeConfig.CodeConfig_Coding = _CodingNext;
                        }
                        dbCon.SubmitChanges();
                        result = true;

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
        /// Moves everything that references customer _IDLast to _IDNext in three stages. The first
        /// stage covers the accounting tables in one TransactionScope, the second covers picture
        /// rows in the attachment database (context 6) in a second scope, and the third covers the
        /// Bongah database with its errors discarded. Each stage commits on its own, so a later
        /// failure does not undo an earlier one. result turns true when the first stage completes,
        /// and later stages never set it back to false.
        /// </summary>
        public bool ChangeOperationCustomer(int _IDLast, int _IDNext, long? _CodingLast, long? _CodingNext, long? _CustomerCodeNext, long? _CustomerCodeLast)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // SubmitChanges inside the scope joins the ambient transaction. Leaving the
                    // using block without reaching trn1.Complete(), for example after an
                    // exception, rolls back every change in this stage.
                    using (TransactionScope trn1 = new TransactionScope())
                    {
                        // Only the first payroll row for the old customer is considered.
                        var PayRollPersonal = dbCon.PayRollPersonals.Where(w => w.Customer_ID == _IDLast).FirstOrDefault();
                        if (PayRollPersonal != null)
                        {
                            // The prompt appears while the transaction is open. Declining leaves
                            // the payroll row on the old customer while all other tables still
                            // move.
                            if (GartevelMessageBox.csGartevelMessageBox.Show("این شخص در حقوق و دستمزد نیز تعریف شده است. آیا تغییرات در حقوق و دستمزد اعمال شود", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                // If _IDNext does not exist, Customer is null, the next lines
                                // throw, and the whole first stage rolls back.
                                var Customer = dbCon.Customers.Where(w => w.Customer_ID == _IDNext).FirstOrDefault();
                                PayRollPersonal.Customer_ID = _IDNext;
                                // Receives the coding number _CodingNext, not the
                                // _CustomerCodeNext argument.
                                PayRollPersonal.Customer_CustomerCode = _CodingNext;
                                PayRollPersonal.PERSONAL_NAME = Customer.Customer_Name;
                                PayRollPersonal.PERSONAL_FAMILY = Customer.Customer_family;
                            }
                        }
                        var _factor = dbCon.Factors.Where(w => w.Factor_CustomerID == _IDLast).ToList();
                        foreach (var v in _factor)
                        {
                            v.Factor_CustomerID = _IDNext;
                        }
                        // Document lines are matched by coding number and get both the new coding
                        // and the new customer ID. Lines matched by customer ID are handled
                        // further down.
                        var _docDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == _CodingLast).ToList();
                        foreach (var v in _docDetail)
                        {
                            v.AccountingDocDetail_Coding = _CodingNext;
                            v.AccountingDocDetail_Customer_ID = _IDNext;
                        }
                        var _BankOperationDetail = dbCon.BankOperationDetails.Where(w => w.BankOperationDetail_CustomerID == _IDLast).ToList();
                        foreach (var v in _BankOperationDetail)
                        {
                            v.BankOperationDetail_CustomerID = _IDNext;
                        }
                        var _RecivePayment = dbCon.RecivePayments.Where(w => w.RecivePayment_CustomerID == _IDLast).ToList();
                        foreach (var v in _RecivePayment)
                        {
                            v.RecivePayment_CustomerID = _IDNext;
                        }
                        var _checkCustomerID = dbCon.Checks.Where(w => w.Check_CustomerID == _IDLast).ToList();
                        foreach (var v in _checkCustomerID)
                        {
                            v.Check_CustomerID = _IDNext;
                        }
                        // Check_Recipient is rewritten only for these Check_ReferID values.
                        // Change_BankOperation writes bank IDs into the same column for ReferID 23
                        // and 25, and this filter leaves those rows alone.
                        var _checkRecipient = dbCon.Checks.Where(w => w.Check_Recipient == _IDLast && (w.Check_ReferID == 21 || w.Check_ReferID == 26 || w.Check_ReferID == 22 || w.Check_ReferID == 24 || w.Check_ReferID == 27)).ToList();
                        foreach (var v in _checkRecipient)
                        {
                            v.Check_Recipient = _IDNext;
                        }
                        var _checkPerformance = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CustomerID == _IDLast).ToList();
                        foreach (var v in _checkPerformance)
                        {
                            v.CheckPerformance_CustomerID = _IDNext;

                        }
                        var _CodeConfig = dbCon.CodeConfigs.Where(w => w.CodeConfig_CustomerID == _IDLast).ToList();
                        foreach (var v in _CodeConfig)
                        {
                            v.CodeConfig_CustomerID = _IDNext;
                        }

                        var _CostCurrency = dbCon.CostCurrencies.Where(w => w.CostCurrency_CustomerID == _IDLast).ToList();
                        foreach (var v in _CostCurrency)
                        {
                            v.CostCurrency_CustomerID = _IDNext;
                        }
                        var _CRMcontact = dbCon.CRMcontacts.Where(w => w.CRMcontact_CustomerID == _IDLast).ToList();
                        foreach (var v in _CRMcontact)
                        {
                            v.CRMcontact_CustomerID = _IDNext;
                        }
                        var _CurrencyOrder = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_CustomerID == _IDLast).ToList();
                        foreach (var v in _CurrencyOrder)
                        {
                            v.CurrencyOrder_CustomerID = _IDNext;
                        }
                        var _CurrencySale = dbCon.CurrencySales.Where(w => w.Currency_CustomerID == _IDLast).ToList();
                        foreach (var v in _CurrencySale)
                        {
                            v.Currency_CustomerID = _IDNext;
                        }
                        var _CustomerAccessUser = dbCon.CustomerAccessUsers.Where(w => w.CustomerAccessUser_Customer_ID == _IDLast).ToList();
                        foreach (var v in _CustomerAccessUser)
                        {
                            v.CustomerAccessUser_Customer_ID = _IDNext;
                        }
                        var _CustomerAccountNum = dbCon.CustomerAccountnums.Where(w => w.CustomerAccountNum_CustomerID == _IDLast).ToList();
                        foreach (var v in _CustomerAccountNum)
                        {
                            v.CustomerAccountNum_CustomerID = _IDNext;
                        }
                        var _CustomerAddress = dbCon.CustomerAddresses.Where(w => w.CustomerAddress_CustomerID == _IDLast).ToList();
                        foreach (var v in _CustomerAddress)
                        {
                            v.CustomerAddress_CustomerID = _IDNext;
                        }
                        var _CustomerBank = dbCon.CustomerBanks.Where(w => w.CustomerBank_Customer_ID == _IDLast).ToList();
                        foreach (var v in _CustomerBank)
                        {
                            v.CustomerBank_Customer_ID = _IDNext;
                        }
                        var _CustomerTell = dbCon.CustomerTells.Where(w => w.CustomerTell_CustomerID == _IDLast).ToList();
                        foreach (var v in _CustomerTell)
                        {
                            v.CustomerTell_CustomerID = _IDNext;
                        }
                        var _Havale = dbCon.Havales.Where(w => w.Havale_CustomerID == _IDLast).ToList();
                        foreach (var v in _Havale)
                        {
                            v.Havale_CustomerID = _IDNext;
                        }
                        var _Installment = dbCon.Installments.Where(w => w.Installment_CustomerID == _IDLast).ToList();
                        foreach (var v in _Installment)
                        {
                            v.Installment_CustomerID = _IDNext;
                        }

                        var _PishFactor = dbCon.PishFactors.Where(w => w.PishFactor_CustomerID == _IDLast).ToList();
                        foreach (var v in _PishFactor)
                        {
                            v.PishFactor_CustomerID = _IDNext;
                        }
                        var _Reagent = dbCon.Reagents.Where(w => w.Reagent_CustomerID == _IDLast).ToList();
                        foreach (var v in _Reagent)
                        {
                            v.Reagent_CustomerID = _IDNext;
                        }
                        var _Sponsors = dbCon.Sponsors.Where(w => w.Sponsor_CustomerID == _IDLast).ToList();
                        foreach (var v in _Sponsors)
                        {
                            v.Sponsor_CustomerID = _IDNext;
                        }
                        var _Staffs = dbCon.Staffs.Where(w => w.Staff_CustomerID == _IDLast).ToList();
                        foreach (var v in _Staffs)
                        {
                            v.Staff_CustomerID = _IDNext;
                        }
                        var _visitors = dbCon.Visitors.Where(w => w.Visitor_CustomerID == _IDLast).ToList();
                        foreach (var v in _visitors)
                        {
                            v.Visitor_CustomerID = _IDNext;
                        }
                        var _PrimeryFloatCodingDetai = dbCon.PrimeryFloatCodingDetails.Where(w => w.PrimeryFloatCodingDetail_Customer_ID == _IDLast).ToList();
                        foreach (var v in _PrimeryFloatCodingDetai)
                        {
                            v.PrimeryFloatCodingDetail_Customer_ID = _IDNext;
                        }
                        var _AccountingDocDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Customer_ID == _IDLast).ToList();
                        foreach (var v in _AccountingDocDetail)
                        {
                            v.AccountingDocDetail_Customer_ID = _IDNext;
                        }
                        var DefinitionBeginingDocuments = dbCon.DefinitionBeginingDocuments.Where(p => p.DefinitionBeginingDocument_CustomerID == _IDLast).ToList();
                        foreach (var data in DefinitionBeginingDocuments)
                        {
                            data.DefinitionBeginingDocument_CustomerID = _IDNext;
                        }
                        // All tracked changes of this stage go out in one submit, before the log
                        // entry is written with the same context.
                        dbCon.SubmitChanges();
                        string Log = "تغییر شخص در حسابداری از " + _CustomerCodeNext + "به " + _CustomerCodeLast;
                        new classes.ClassSettings().SaveLog(687, 0, null, null, null, null, dbCon, Log);
                        trn1.Complete();
                        result = true;

                    }
                }
                // Picture rows live in a separate database reached through context 6, with their
                // own scope, so they commit independently of the accounting changes above.
                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    using (TransactionScope trn2 = new TransactionScope())
                    {

                        var _Customerpictures = dbCon.CustomerPictures.Where(w => w.CustomerPicture_CustomerID == _IDLast).ToList();
                        foreach (var v in _Customerpictures)
                        {
                            v.CustomerPicture_CustomerID = _IDNext;
                        }

                        dbCon.SubmitChanges();
                        trn2.Complete();
                    }
                }

                // Errors in the Bongah stage are swallowed without logging, and the method still
                // returns the true set by the first stage.
                try
                {
                    using (BongahDataContext dbcon = new BongahDataContext())
                    {
                        var _CarDriver = dbcon.CarDriver.Where(w => w.Customer_ID == _IDLast).ToList();
                        foreach (var x in _CarDriver)
                        {
                            x.Customer_ID = _IDNext;
                        }
                        var _Bonghah = dbcon.Bongah.Where(w => w.Bonghah_CustomerID == _IDLast).ToList();
                        foreach (var x in _Bonghah)
                        {
                            x.Bonghah_CustomerID = _IDNext;
                        }

                        var _BonghahT = dbcon.Bongah.Where(w => w.Bonghah_CustomerTransfer_ID == _IDLast).ToList();
                        foreach (var x in _BonghahT)
                        {
                            x.Bonghah_CustomerTransfer_ID = _IDNext;
                        }
                        // Commits the three Bongah updates together. The log call that follows
                        // passes no accounting context.
                        dbcon.SaveChanges();

                        string Log = "تغییر شخص در بنگاه از " + _CustomerCodeLast + "به " + _CustomerCodeNext;
                        new classes.ClassSettings().SaveLog(687, 0, null, null, null, null, null, Log);
                        result = true;
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;

        }

        /// <summary>
        /// Moves every reference from product _IDLast to _IDNext. Accounting tables change inside
        /// one TransactionScope, followed by product pictures in the attachment database and
        /// BongahDetail rows in the Bongah database, neither of which is in a scope. Failures in
        /// the later two steps are logged by the outer catch, but result is already true from the
        /// first step. _codenext and _codelast are not read.
        /// </summary>
        public bool ChangeOperationProduct(int _IDLast, int _IDNext, long? _codenext, long? _codelast)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope trn1 = new TransactionScope())
                    {
                        var FactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_ProductID == _IDLast).ToList();
                        foreach (var v in FactorDetail)
                        {
                            v.FactorDetail_ProductID = _IDNext;
                        }
                        var OrderPoint = dbCon.OrderPoints.Where(w => w.OrderPoint_ProductID == _IDLast).ToList();
                        foreach (var v in OrderPoint)
                        {
                            v.OrderPoint_ProductID = _IDNext;
                        }
                        var PishFactorDetail = dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_ProductID == _IDLast).ToList();
                        foreach (var v in PishFactorDetail)
                        {
                            v.PishFactorDetail_ProductID = _IDNext;
                        }
                        var _CurrencyOrderDetail = dbCon.CurrencyOrderDetails.Where(w => w.CurrencyOrderDetail_ProductID == _IDLast).ToList();
                        foreach (var v in _CurrencyOrderDetail)
                        {
                            v.CurrencyOrderDetail_ProductID = _IDNext;
                        }
                        var _ProduceQty = dbCon.ProduceQties.Where(w => w.ProduceQty_ProductID == _IDLast).ToList();
                        foreach (var v in _ProduceQty)
                        {
                            v.ProduceQty_ProductID = _IDNext;
                        }
                        var _ProductAttribute = dbCon.ProductAttributes.Where(w => w.ProductAttribute_Product_ID == _IDLast).ToList();
                        foreach (var v in _ProductAttribute)
                        {
                            v.ProductAttribute_Product_ID = _IDNext;
                        }
                        var _ProductDiscount = dbCon.ProductDiscounts.Where(w => w.ProductDiscount_ProductID == _IDLast).ToList();
                        foreach (var v in _ProductDiscount)
                        {
                            v.ProductDiscount_ProductID = _IDNext;
                        }
                        var _ProductSerialAnbardari = dbCon.ProductSerialAnbardaris.Where(w => w.ProductSerial_ProductID == _IDLast).ToList();
                        foreach (var v in _ProductSerialAnbardari)
                        {
                            v.ProductSerial_ProductID = _IDNext;
                        }
                        var _StoreProduct = dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == _IDLast).ToList();
                        foreach (var v in _StoreProduct)
                        {
                            v.StoreProduct_ProductID = _IDNext;
                        }
                        var _StoreProductAnbardari = dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == _IDLast).ToList();
                        foreach (var v in _StoreProductAnbardari)
                        {
                            v.StoreProduct_ProductID = _IDNext;
                        }
                        var _SubProductSerial = dbCon.SubProductSerials.Where(w => w.SubProductSerial_ProductID == _IDLast).ToList();
                        foreach (var v in _SubProductSerial)
                        {
                            v.SubProductSerial_ProductID = _IDNext;
                        }
                        var _SubSaleFiProduct = dbCon.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == _IDLast).ToList();
                        foreach (var v in _SubSaleFiProduct)
                        {
                            v.SubSaleFiProduct_Product_ID = _IDNext;
                        }
                        var _TempProduceQTY = dbCon.TempProduceQTies.Where(w => w.TempProduceQTY_ProductID == _IDLast).ToList();
                        foreach (var v in _TempProduceQTY)
                        {
                            v.TempProduceQTY_ProductID = _IDNext;
                        }
                        // Only rows with a positive store ID are moved. Rows whose store ID is
                        // null, zero or negative keep their value in this shared
                        // product-or-customer column.
                        var _ProduceDocDetail = dbCon.ProduceDocDetails.Where(w => w.ProduceDocDetail_ProductOrCustomerID == _IDLast && w.ProduceDocDetail_StoreId > 0).ToList();
                        foreach (var v in _ProduceDocDetail)
                        {
                            v.ProduceDocDetail_ProductOrCustomerID = _IDNext;
                        }
                        var _ProduceDetail = dbCon.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == _IDLast && w.ProduceDetail_StoreID > 0).ToList();
                        foreach (var v in _ProduceDetail)
                        {
                            v.ProduceDetail_ProductOrCustomerID = _IDNext;
                        }

                        var _BodyNumber = dbCon.BodyNumbers.Where(w => w.BodyNumber_ProductID == _IDLast).ToList();
                        foreach (var v in _BodyNumber)
                        {
                            v.BodyNumber_ProductID = _IDNext;
                        }
                        var _HavaleDetail = dbCon.HavaleDetails.Where(w => w.HavaleDetail_ProductID == _IDLast).ToList();
                        foreach (var v in _HavaleDetail)
                        {
                            v.HavaleDetail_ProductID = _IDNext;
                        }
                        // One submit for all accounting product tables. The log entry passes the
                        // same context, and the scope completes after it.
                        dbCon.SubmitChanges();
                        new csSaveLog().SaveLog(688, 0, null, null, null, null, dbCon);
                        trn1.Complete();
                        result = true;
                    }
                }
                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    var _ProductPictures = dbCon.ProductPictures.Where(w => w.ProductPicture_Product_ID == _IDLast).ToList();
                    foreach (var v in _ProductPictures)
                    {
                        v.ProductPicture_Product_ID = _IDNext;
                    }
                    dbCon.SubmitChanges();
                }

                // Unlike ChangeOperationCustomer, this Bongah step has no inner catch, so its
                // errors reach the outer catch and are logged.
                using (BongahDataContext dbcon = new BongahDataContext())
                {
                    var BonghahDetail = dbcon.BongahDetail.Where(w => w.BonghahDetail_ProductID == _IDLast).ToList();
                    foreach (var v in BonghahDetail)
                    {
                        v.BonghahDetail_ProductID = _IDNext;
                    }
                    dbcon.SaveChanges();

                    new csSaveLog().SaveLog(688, 0, null, null, null, null, null);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;

        }

        /// <summary>
        /// Replaces attribute value _AttributeLast by _AttributeNext on every operation row of one
        /// product (factor and pre-invoice detail attributes), within one transaction.
        /// </summary>
        public bool ChangeOperationAttribute(int _AttributeLast, int _AttributeNext, int _ProductID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope trn1 = new TransactionScope())
                    {
                        // The join limits the change to detail lines of _ProductID, so the same
                        // attribute value used on other products keeps its old value.
                        var _FactorDetailAttribute = (from a in dbCon.FactorDetailAttributes
                                                      join d in dbCon.FactorDetails on a.FactorDetailAttribute_FacrorDetailID equals d.FactorDetail_ID
                                                      where a.FactorDetailAttribute_AttributeValueID == _AttributeLast && d.FactorDetail_ProductID == _ProductID
                                                      select a).ToList();
                        foreach (var v in _FactorDetailAttribute)
                        {
                            v.FactorDetailAttribute_AttributeValueID = _AttributeNext;
                        }
                        var _PishFactorDetailAttribute = (from a in dbCon.PishFactorDetailAttributes
                                                          join d in dbCon.PishFactorDeatails on a.PishFactorDetailAttribute_FacrorDetailID equals d.PishFactorDetail_ID
                                                          where a.PishFactorDetailAttribute_AttributeValueID == _AttributeLast && d.PishFactorDetail_ProductID == _ProductID
                                                          select a).ToList();
                        foreach (var v in _PishFactorDetailAttribute)
                        {
                            v.PishFactorDetailAttribute_AttributeValueID = _AttributeNext;
                        }
                        // Both attribute tables go out in one submit, and the scope completion
                        // commits them together.
                        dbCon.SubmitChanges();
                        trn1.Complete();
                        result = true;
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
        /// Moves every reference from storage _IDLast to _IDNext across the accounting tables in
        /// one TransactionScope. It returns false, with nothing committed, if anything throws
        /// before trn1.Complete().
        /// </summary>
        public bool ChangeOperationStorage(int _IDLast, int _IDNext)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope trn1 = new TransactionScope())
                    {
                        var _BuyFactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_StoreID == _IDLast).ToList();
                        foreach (var v in _BuyFactorDetail)
                        {
                            v.FactorDetail_StoreID = _IDNext;
                        }
                        // FactorDetails is scanned a second time for the final store column. A row
                        // with both columns equal to _IDLast comes back as the same tracked
                        // entity, so both of its fields end up moved.
                        var _saleFactorDetail = dbCon.FactorDetails.Where(w => w.Factor_FinalStoreID == _IDLast).ToList();
                        foreach (var v in _saleFactorDetail)
                        {
                            v.Factor_FinalStoreID = _IDNext;
                        }
                        var _OrderPoint = dbCon.OrderPoints.Where(w => w.OrderPoint_StoreID == _IDLast).ToList();
                        foreach (var v in _OrderPoint)
                        {
                            v.OrderPoint_StoreID = _IDNext;
                        }
                        var _PishFactorDetail = dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_StoreID == _IDLast).ToList();
                        foreach (var v in _PishFactorDetail)
                        {
                            v.PishFactorDetail_StoreID = _IDNext;
                        }
                        var _StoreProduct = dbCon.StoreProducts.Where(w => w.StoreProduct_StorageID == _IDLast).ToList();
                        foreach (var v in _StoreProduct)
                        {
                            v.StoreProduct_StorageID = _IDNext;
                        }
                        var _StoreProductAnbardari = dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_StorageID == _IDLast).ToList();
                        foreach (var v in _StoreProductAnbardari)
                        {
                            v.StoreProduct_StorageID = _IDNext;
                        }
                        var _StorageSalon = dbCon.StorageSalons.Where(w => w.StorageSalon_StorageID == _IDLast).ToList();
                        foreach (var v in _StorageSalon)
                        {
                            v.StorageSalon_StorageID = _IDNext;
                        }
                        var _HavaleDetail = dbCon.HavaleDetails.Where(w => w.HavaleDetail_StoreID == _IDLast).ToList();
                        foreach (var v in _HavaleDetail)
                        {
                            v.HavaleDetail_StoreID = _IDNext;
                        }
                        var _ProduceDocDetail = dbCon.ProduceDocDetails.Where(w => w.ProduceDocDetail_StoreId == _IDLast).ToList();
                        foreach (var v in _ProduceDocDetail)
                        {
                            v.ProduceDocDetail_StoreId = _IDNext;
                        }
                        var _ProduceDetail = dbCon.ProduceDetails.Where(w => w.ProduceDetail_StoreID == _IDLast).ToList();
                        foreach (var v in _ProduceDetail)
                        {
                            v.ProduceDetail_StoreID = _IDNext;
                        }


                        dbCon.SubmitChanges();
                        // Written after the submit but before Complete. It is given no context.
                        new csSaveLog().SaveLog(689, 0, null, null, null, null, null);
                        trn1.Complete();
                        result = true;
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
        /// Merges bank oldBank into newBank. Both bank rows must exist, otherwise First throws and
        /// false is returned. The coding references move through ChangeOperationCoding, with its
        /// prompts, and then five raw SQL updates re-point bank IDs in bank operations, checks,
        /// check performances and receive/payment details. All of this runs in one
        /// TransactionScope, so a refusal, a declined prompt or any error leaves every table
        /// unchanged. The Bank rows themselves are not modified.
        /// </summary>
        public bool Change_BankOperation(int oldBank, int newBank)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope trn1 = new TransactionScope())
                    {
                        Bank oldBankSel = dbCon.Banks.First(p => p.Bank_ID == oldBank);
                        Bank newBankSel = dbCon.Banks.First(p => p.Bank_ID == newBank);
                        long? oldCoding = oldBankSel.Bank_Coding;
                        long? newCoding = newBankSel.Bank_Coding;
                        // Runs on the same context inside this scope, so its SubmitChanges commits
                        // only if trn1 completes. Passing true skips the bank check, but the
                        // customer and cash checks still apply.
                        bool result = ChangeOperationCoding(oldCoding, newCoding, dbCon, true);
                        if (result)
                        {
                            // ExecuteCommand turns {0} and {1} into SQL parameters, here newBank
                            // and oldBank. These updates bypass the context's tracked entities.
                            string updateBankOperationDetail = "update BankOperationDetail set BankOperationDetail_BankID = {0} where BankOperationDetail_BankID = {1}";
                            dbCon.ExecuteCommand(updateBankOperationDetail, newBank, oldBank);
                            // Check_AllBankID is moved only for ReferID 22, 24 and 27. Recipient
                            // rows for 23 and 25 are handled below.
                            string updateAllBankIn = "update [check] set Check_AllBankID = {0} where Check_AllBankID = {1} and(Check_ReferID = 22 or Check_ReferID = 24 or Check_ReferID = 27)";
                            dbCon.ExecuteCommand(updateAllBankIn, newBank, oldBank);
                            string updatecheckPerformanceBankID = "update checkperformance set CheckPerformance_BankID = {0} where CheckPerformance_BankID = {1}";
                            dbCon.ExecuteCommand(updatecheckPerformanceBankID, newBank, oldBank);
                            string updateRecieveBankOperationBankID = "update  RecivePaymentDetail set  RecivePaymentDetail_BankID = {0} where RecivePaymentDetail_BankID = {1}";
                            dbCon.ExecuteCommand(updateRecieveBankOperationBankID, newBank, oldBank);
                            string updateAllBankOut = "update [check] set Check_Recipient = {0} where Check_Recipient = {1} and(Check_ReferID = 23 or Check_ReferID = 25)";
                            dbCon.ExecuteCommand(updateAllBankOut, newBank, oldBank);
                            // The log text uses the bank names, while the log call receives both
                            // bank IDs and this context.
                            string Log = string.Format("تغییر عملکرد بانک  از {0} به {1}", oldBankSel.Bank_Name, newBankSel.Bank_Name);
                            new classes.ClassSettings().SaveLog(906, oldBankSel.Bank_ID, null, newBankSel.Bank_ID, null, null, dbCon, Log);
                            trn1.Complete();
                            return true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached when ChangeOperationCoding returns false or any step throws. In both cases
            // the scope was disposed without Complete.
            return false;

        }
    }
}
