/*
 * Keeps customers and their related data in the accounting database through LINQ to SQL contexts
 * obtained from GetContaxt. Creating, editing and soft-deleting a customer each run inside a
 * TransactionScope. Each of them ties the customer to a ledger Coding row, saved through
 * InsertEditDeleteCoding, and to float-coding rows. Creating a customer can also post
 * opening-balance documents through DocumentEngin1. Pictures are written to a separate attachment
 * context only after the accounting scope has ended. The child-list Edit methods only queue
 * inserts on the caller's context, and they rely on DeleteCustomerComponent having queued the
 * removal of the old rows first. The remaining methods are small lookups and single-row inserts,
 * updates and deletes for customer types, groups, postal regions, account groups, account types
 * and carriers; each opens and disposes its own context, and most turn a caught exception into a
 * sentinel return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System.Windows.Media.Imaging;
using System.IO;
using System.Transactions;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.classes;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.Model.Bongah;
using SharedDLL.DatabaseContext;
using SharedDLL.GartevelMessageBox;
namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Its only state is the language helper, so the code can create a fresh instance for a nested
    /// save, as InsertBellcenterCustomerServer does, without sharing anything between calls.
    /// </summary>
    public class InsertEditDeleteCustomer
    {
        /// <summary>
        /// Used to fetch, by key, the text of the message boxes and of the opening-balance document
        /// titles built below.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Replaces the customer's float-coding rows: the old rows are deleted and committed first,
        /// then one row is inserted per item. An empty list leaves the customer with no rows.
        /// Returns false if anything throws.
        /// </summary>
        public bool PrimeryFloatCodingInsert(AccountingDataContextDataContext dbCon,List<csPrimeryFloatCodingDetail> _lstfload,Customer _Customer)
        {
            // Stays false unless the delete, the loop and the final submit all finish without
            // throwing.
            bool IsSave = false;
            try
            {
                // This delete submits on its own, so it is committed before the new rows are
                // added. Inside a TransactionScope both steps still commit or roll back together.
                PrimeryFloatCodingDelete(dbCon, _Customer.Customer_ID);
                // From each item only ParentCoding_Coding is used. The date comes from the clock
                // and the user from SharedClassStatic.USID. If the list is null, the foreach
                // throws after the old rows are already deleted; the exception is logged and false
                // is returned.
                foreach (var item in _lstfload)
                {
                    // The row is linked through the Customer object rather than a raw ID, so LINQ
                    // to SQL takes the foreign key from that entity when it submits.
                    var Primery = new PrimeryFloatCodingDetail()
                    {
                        DateSet = DateTime.Now,
                        USID = SharedClassStatic.USID,
                        PrimeryFloatCodingDetail_ParentCoding = item.ParentCoding_Coding,
                        Customer = _Customer
                    };
                    // Each row is only queued here. Nothing reaches the database until the
                    // SubmitChanges below.
                    dbCon.PrimeryFloatCodingDetails.InsertOnSubmit(Primery);
                }
                // This writes all rows queued on this context, including any changes the caller
                // queued earlier on the same context.
                dbCon.SubmitChanges();
                IsSave = true;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsSave;
        }
        /// <summary>
        /// Removes every float-coding row of the customer and submits at once. Returns true even
        /// when there was nothing to delete.
        /// </summary>
        public bool PrimeryFloatCodingDelete(AccountingDataContextDataContext dbCon, int _Customer_ID)
        {
            bool IsSave = false;
            try
            {
             // ToList loads the rows as tracked entities, which DeleteAllOnSubmit needs. If there
             // are no rows, the list is empty and the submit changes nothing for this table.
             List<PrimeryFloatCodingDetail> lstdelete=   dbCon.PrimeryFloatCodingDetails.Where(w => w.PrimeryFloatCodingDetail_Customer_ID == _Customer_ID).ToList();
             dbCon.PrimeryFloatCodingDetails.DeleteAllOnSubmit(lstdelete);
             // SubmitChanges writes every pending change on the context, not only these deletes.
             // When DeleteCustomer calls this method, it also writes the recycle flag that
             // DeleteCustomer set just before the call.
             dbCon.SubmitChanges();
                IsSave = true;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsSave;
        }
        /// <summary>
        /// Inserts a new customer with its child lists, an optional ledger account, optional
        /// opening balances and float coding, all in one TransactionScope. Returns the new
        /// Customer_ID. Returns -10 when a live customer already uses the same positive coding, and
        /// 0 on any exception. When dbCon1 is given, that context is used and the opening-balance
        /// tuple is not applied.
        /// </summary>
        public int SaveCustomerProfile(Customer customer, List<csPrimeryFloatCodingDetail> _lstfload, List<CustomerTell> customerTell, List<CustomerAddress> customerAddress, 
            List<Staff> staff, List<Sponsor> sponsor, List<Reagent> regent, List<CustomerBank> customerBank,List<CustomerAccessUser> accessuser, BitmapImage _ImageB,
            long _customer_Coding, long? Parent, DateTime? _DateTime, int _Type, int _Coding_ID, bool? _rdbParent, int _USID , int _MahiatID,Tuple<decimal,decimal,long> tuple=null,AccountingDataContextDataContext dbCon1=null)
        {

            // Remains 0 until a submit has assigned the identity. The only other results are -10
            // for a duplicate coding and 0 after a caught exception.
            int IDCustomer = 0;
            try
            {
                // With dbCon1 given, the context belongs to the caller. This method neither
                // creates it nor disposes it.
                if (dbCon1 != null)
                {
                    // With default options, the scope joins an ambient transaction if the caller
                    // already has one, and otherwise starts a new one. The work commits only when
                    // Complete is called and the scope is disposed.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        // Only a positive coding held by a customer that is not recycled counts as
                        // a duplicate. Returning here leaves the scope without Complete, so
                        // nothing is written.
                        if (dbCon1.Customers.Any(w =>w.Customer_Coding==customer.Customer_Coding&&w.Customer_Coding>0&&(w.Customer_Recycle==null||w.Customer_Recycle==false)))
                        {
                            return -10;
                        }
                        // The customer and each non-null child list are queued on the same
                        // context. A list that is passed as null is skipped. An empty list adds
                        // nothing.
                        dbCon1.Customers.InsertOnSubmit(customer);
                        if (customerTell != null)
                            dbCon1.CustomerTells.InsertAllOnSubmit(customerTell);
                        if (customerAddress != null)
                            dbCon1.CustomerAddresses.InsertAllOnSubmit(customerAddress);
                        if (staff != null)
                            dbCon1.Staffs.InsertAllOnSubmit(staff);
                        if (sponsor != null)
                            dbCon1.Sponsors.InsertAllOnSubmit(sponsor);
                        if (regent != null)
                            dbCon1.Reagents.InsertAllOnSubmit(regent);
                        if (customerBank != null)
                            dbCon1.CustomerBanks.InsertAllOnSubmit(customerBank);
                        if (accessuser != null)
                            dbCon1.CustomerAccessUsers.InsertAllOnSubmit(accessuser);
                        // The customer gets its own ledger account only when this option is chosen
                        // and no float-coding list is supplied. The two options exclude each
                        // other.
                        if (_rdbParent==true&&(_lstfload==null||_lstfload.Count<1))
                        {
                            // Parent is a nullable long. If it is null, ToString gives an empty
                            // string and Substring throws. The catch then returns 0, and the scope
                            // is left without Complete.
                            int Group = 1;
                           // The account group comes from the first digit of the parent coding: 1
                           // to 5 give group 1, 6 to 8 give group 2, and 9 gives group 3. Any
                           // other leading character keeps group 1. For example, parent 6101 gives
                           // group 2.
                           if (Parent.ToString().Substring(0, 1) == "1" || Parent.ToString().Substring(0, 1) == "2" || Parent.ToString().Substring(0, 1) == "3" || Parent.ToString().Substring(0, 1) == "4"  || Parent.ToString().Substring(0, 1) == "5")
                                  {
                                      Group = 1;
                                  }
                           else if (Parent.ToString().Substring(0, 1) == "6" || Parent.ToString().Substring(0, 1) == "7" || Parent.ToString().Substring(0, 1) == "8")
                                  {
                                      Group = 2;
                                  }
                           else if (Parent.ToString().Substring(0, 1) == "9")
                                  {
                                      Group = 3;
                                  }
                            // The ledger row mirrors the customer. It has the same coding number,
                            // the title name plus family, a remaining balance of 0, company 1, and
                            // the caller's type, date, user and nature id.
                            Coding ObjCoding = new Coding()
                            {
                                Coding_USID = _USID,
                                Coding_Company_ID = 1,
                                Coding_Title = customer.Customer_Name + " " + customer.Customer_family,
                                Coding_Coding = customer.Customer_Coding,
                                Coding_Parent = Parent,
                                Coding_DateSet=_DateTime,
                                Coding_Recycle = false,
                                Coding_Remained = 0,
                                Coding_Type = _Type,
                                Coding_GroupId = Group,
                                Coding_MahiatId = _MahiatID
                            };
                            // Lets the coding helper set nature and group from the parent account.
                            // It may override the values set just above.
                            new InsertEditDeleteCoding().SetParentMahiAtAndGroup(dbCon1, ObjCoding, ObjCoding.Coding_Parent.Value);
                            // SaveCodingBase works on the same context and transaction. When it
                            // returns false, the customer is still submitted a few lines below;
                            // only the early ID assignment inside this block is skipped.
                            if (new InsertEditDeleteCoding().SaveCodingBase(dbCon1, ObjCoding))
                            {
                                dbCon1.SubmitChanges();
                                // The same value is read again after the unconditional submit
                                // below, so the result does not depend on this branch.
                                IDCustomer = customer.Customer_ID;
                            }
                        }
                        // Customer_ID is an identity value, so it is only filled in after this
                        // submit. It must be read after this line, not before.
                        dbCon1.SubmitChanges();
                        IDCustomer = customer.Customer_ID;
                        // A null or empty list skips float coding entirely. This is also the case
                        // in which the ledger-account block above could have run.
                        if (_lstfload != null && _lstfload.Any())
                        {
                            // Float coding is written only when the first item's parent coding is
                            // -1 or null. Any other value skips the whole list.
                            if (_lstfload.FirstOrDefault().ParentCoding_Coding == -1 || _lstfload.FirstOrDefault().ParentCoding_Coding == null)
                                PrimeryFloatCodingInsert(dbCon1, _lstfload, customer);
                        }
                        // This flushes anything still pending on the context.
                        // PrimeryFloatCodingInsert has already submitted its own rows, so this
                        // often writes nothing new.
                        dbCon1.SubmitChanges();
                        // Complete only marks the scope for commit. The commit happens when the
                        // using block disposes the scope on the next line.
                        scope.Complete();
                    }
                    // The picture goes to the attachment database after the scope has completed.
                    // If saving the picture fails, the customer is still kept.
                    if (IDCustomer > 0)
                        if (_ImageB != null)
                            SaveCustomerPic(_ImageB, customer.Customer_ID);
                }
                else
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // Same flow as the branch above, but on a context opened here. Only this
                        // branch posts opening balances.
                        using (TransactionScope scope = new TransactionScope())
                        {
                            // Only a positive coding held by a live customer counts as a
                            // duplicate. Returning inside the scope rolls back anything already
                            // queued.
                            if (dbCon.Customers.Any(w => w.Customer_Coding == customer.Customer_Coding && w.Customer_Coding > 0 && (w.Customer_Recycle == null || w.Customer_Recycle == false)))
                            {
                                // Returning here still runs the Dispose of both the scope and the
                                // context opened by the enclosing using statements.
                                return -10;
                            }
                            // This context is opened by this branch and disposed when the branch
                            // ends, so every later step in the branch must finish inside these
                            // using blocks.
                            dbCon.Customers.InsertOnSubmit(customer);
                            if (customerTell != null)
                                dbCon.CustomerTells.InsertAllOnSubmit(customerTell);
                            if (customerAddress != null)
                                dbCon.CustomerAddresses.InsertAllOnSubmit(customerAddress);
                            if (staff != null)
                                dbCon.Staffs.InsertAllOnSubmit(staff);
                            if (sponsor != null)
                                dbCon.Sponsors.InsertAllOnSubmit(sponsor);
                            if (regent != null)
                                dbCon.Reagents.InsertAllOnSubmit(regent);
                            if (customerBank != null)
                                dbCon.CustomerBanks.InsertAllOnSubmit(customerBank);
                            if (accessuser != null)
                                dbCon.CustomerAccessUsers.InsertAllOnSubmit(accessuser);
                            if (_rdbParent == true && (_lstfload == null || _lstfload.Count < 1))
                            {
                                // The branching below uses the same digit ranges as the other
                                // branch. A null Parent throws here as well, and the catch returns
                                // 0.
                                int Group = 1;
                                // Group from the parent coding's first digit: 1 to 5 give 1, 6 to
                                // 8 give 2, 9 gives 3, and anything else gives 1.
                                if (Parent.ToString().Substring(0, 1) == "1" || Parent.ToString().Substring(0, 1) == "2" || Parent.ToString().Substring(0, 1) == "3" || Parent.ToString().Substring(0, 1) == "4" || Parent.ToString().Substring(0, 1) == "5")
                                {
                                    Group = 1;
                                }
                                else if (Parent.ToString().Substring(0, 1) == "6" || Parent.ToString().Substring(0, 1) == "7" || Parent.ToString().Substring(0, 1) == "8")
                                {
                                    Group = 2;
                                }
                                else if (Parent.ToString().Substring(0, 1) == "9")
                                {
                                    Group = 3;
                                }
                                Coding ObjCoding = new Coding()
                                {
                                    Coding_USID = _USID,
                                    Coding_Company_ID = 1,
                                    Coding_Title = customer.Customer_Name + " " + customer.Customer_family,
                                    Coding_Coding = customer.Customer_Coding,
                                    Coding_Parent = Parent,
                                    Coding_DateSet = _DateTime,
                                    Coding_Recycle = false,
                                    Coding_Remained = 0,
                                    Coding_Type = _Type,
                                    Coding_GroupId = Group,
                                    Coding_MahiatId = _MahiatID
                                };
                                // SetParentMahiAtAndGroup runs before SaveCodingBase, so the
                                // stored row carries whatever that helper derives from the parent
                                // account.
                                new InsertEditDeleteCoding().SetParentMahiAtAndGroup(dbCon, ObjCoding, ObjCoding.Coding_Parent.Value);
                                if (new InsertEditDeleteCoding().SaveCodingBase(dbCon, ObjCoding))
                                {
                                    dbCon.SubmitChanges();
                                    IDCustomer = customer.Customer_ID;
                                }
                            }
                            // Submitting here gives the customer its ID before the opening-balance
                            // documents, which store Customer_ID on their rows.
                            dbCon.SubmitChanges();
                            // The opening-balance documents below read customer.Customer_ID for
                            // their rows, so this read has to follow the submit.
                            IDCustomer = customer.Customer_ID;
                            // The tuple holds the opening debit, the opening credit and the coding
                            // of the opening-balance account. Each amount posts a document only
                            // when it is greater than zero.
                            if (tuple!=null)
                            {
                                // For example, a tuple of (500, 0, 3101) posts only a debit
                                // document of 500 against opening account 3101. A tuple of (500,
                                // 200, 3101) posts two separate documents. Zero or negative
                                // amounts post nothing.
                                if(tuple.Item1 > 0)
                                    SaveBedFirst(tuple.Item1, tuple.Item3, _customer_Coding, customer, dbCon);
                                if (tuple.Item2 > 0)
                                    SaveBesFirst(tuple.Item2, tuple.Item3, _customer_Coding, customer, dbCon);
                            }
                            // The same rule as in the other branch applies here: only a first item
                            // with parent coding -1 or null lets the list be written.
                            if (_lstfload != null && _lstfload.Any())
                            {
                                if (_lstfload.FirstOrDefault().ParentCoding_Coding == -1 || _lstfload.FirstOrDefault().ParentCoding_Coding == null)
                                    PrimeryFloatCodingInsert(dbCon, _lstfload, customer);
                            }
                            // This final submit covers anything queued after the opening-balance
                            // documents and the float coding. Complete then marks the scope for
                            // commit when it is disposed.
                            dbCon.SubmitChanges();
                            scope.Complete();
                        }
                    }
                    // The picture is saved outside the transaction, into the attachment database.
                    if (IDCustomer > 0)
                        if (_ImageB != null)
                        SaveCustomerPic(_ImageB, customer.Customer_ID);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, "");IDCustomer = 0; }

            // The caller gets the new identity, -10 for a duplicate coding, or 0 after a caught
            // exception. An exception thrown before Complete also rolls back the scope.
            return IDCustomer;
        }
        /// <summary>
        /// Sets a live customer's coding and submits at once. It returns -1 whether or not a
        /// customer was found.
        /// </summary>
        public int ChangeCustomerCoding(long customerID, long coding , AccountingDataContextDataContext dbCon)
        {
            // Recycled customers are ignored. When a live customer with this ID is found, only its
            // coding changes. This method has no try block, so a database error reaches the
            // caller.
            var query = dbCon.Customers.Where(c => c.Customer_ID == customerID && (c.Customer_Recycle == false || c.Customer_Recycle == null)).FirstOrDefault();
            if (query != null)
            {
                query.Customer_Coding = coding;
                dbCon.SubmitChanges();
            }
            return -1;
        }
        /// <summary>
        /// Rewrites a customer. Child rows are deleted and reinserted from the lists, the ledger
        /// account is rebuilt or retitled, and float coding is replaced, all in one
        /// TransactionScope. Returns the customer ID, or 0 when blocked or on error.
        /// </summary>
        public int EditCustomerProfile(Customer customer,List<csPrimeryFloatCodingDetail> _lstfload, List<CustomerTell> customerTell, List<CustomerAddress> customerAddress, List<Staff> staff, List<Sponsor> sponsor, List<Reagent> regent, List<CustomerBank> customerBank, List<CustomerAccessUser> accessuser, CustomerPicture _Image, long? Parent, DateTime? _DateTime, int _Type, int _Coding_ID)
        {
            // The result starts as the incoming customer's ID. A successful edit therefore returns
            // that ID even when the ledger-rebuild branch does not run or its save returns false.
            int IDCustomer = customer.Customer_ID; 
            try
            {
                bool IsSave = false;
                // Every step below, including the child-row rewrite and the ledger changes, shares
                // this one context inside the scope.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        //------------------------------------مربوط به تغییر واحد پولی-------------------------------
                        var res = dbCon.AccountingDocDetails.Where(a => (a.AccountingDocument.AccountingDocument_Recycle == false || a.AccountingDocument.AccountingDocument_Recycle == null)&& a.AccountingDocDetail_Customer_ID == customer.Customer_ID && a.AccountingDocDetail_CurrencyID != customer.Customer_CurrencyUnit_ID);
                        // This first read runs the query. For every currency except 1, its result
                        // alone decides whether the edit is blocked.
                        var result = res.FirstOrDefault();
                        // For currency 1, rows whose currency is 0 are not counted as a different
                        // currency.
                        if (customer.Customer_CurrencyUnit_ID == 1)
                        {
                        // For example, with the new currency 1, a customer whose existing rows all
                        // have currency 0 or 1 passes the check.
                        result = res.Where(p => p.AccountingDocDetail_CurrencyID != 0).FirstOrDefault();
                        }
                        if (result != null)
                        {
                            // The message box is modal, so the method waits for the user. Nothing
                            // has been queued on the context at this point.
                            csGartevelMessageBox.Show("به دلیل داشتن عملکرد برای این شخص، شما نمی توانید واحد پولی این شخص را تغییر دهید.", "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);                           
                            // Returning inside the scope without Complete discards the edit.
                            return 0;
                        }
                        // A customer already recycled by another user cannot be edited.
                        var Cust= dbCon.Customers.Where(w => w.Customer_Recycle == true && w.Customer_ID == customer.Customer_ID).FirstOrDefault();
                        // This row is found by ID with the recycle flag true, so the edit stops
                        // before any child row is touched.
                        if (Cust != null)
                        {
                            new winGartevelMessageBox("شخص مورد نظر شما قبلا توسط شخص دیگری حذف گردیده است");
                            return 0; 

                        }
                       
                            // All phone, address, staff, sponsor, reagent, bank and access-user
                            // rows are removed here. The Edit methods below only insert, so a list
                            // passed as null leaves that kind of child row empty after the edit.
                            DeleteCustomerComponent(dbCon, customer.Customer_ID);
                            // The deletions queued by DeleteCustomerComponent are written here,
                            // before any new child rows are queued on the same context.
                            dbCon.SubmitChanges();
                            // The ledger account is looked up by the customer's coding before the
                            // customer's fields are overwritten.
                            var _Customer = dbCon.Customers.Where(w => w.Customer_ID == IDCustomer &&(w.Customer_Recycle==null||w.Customer_Recycle==false)).FirstOrDefault();
                            // When no live Coding row has the stored coding, coding is null. The
                            // rebuild branch below then throws on coding.Coding_ID, the catch
                            // returns 0, and the scope rolls back.
                            var coding = dbCon.Codings.Where(w => w.Coding_Coding == _Customer.Customer_Coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault();
                            // Keeps the payroll personnel name in step with the customer name.
                            var PayRoll = dbCon.PayRollPersonals.Where(w => w.Customer_ID == IDCustomer).FirstOrDefault();
                            // Only the first payroll row linked to this customer is updated.
                            // Customers without one are unaffected.
                            if (PayRoll != null)
                            {
                                PayRoll.PERSONAL_NAME = customer.Customer_Name;
                                PayRoll.PERSONAL_FAMILY = customer.Customer_family;
                            }

                            // _Customer is the tracked row loaded above. Assigning its properties
                            // queues an update that the next SubmitChanges writes.
                            _Customer.Customer_CustomerCode = customer.Customer_CustomerCode;
                            _Customer.Customer_ParentNum = customer.Customer_ParentNum;


                            // This assigns the same ID the row already has, because _Customer was
                            // found by that ID.
                            _Customer.Customer_ID = customer.Customer_ID; ;
                            _Customer.Customer_Group_AccountNum = customer.Customer_Group_AccountNum;
                            _Customer.Customer_Group_ID = customer.Customer_Group_ID;
                            _Customer.Customer_CustomerType_ID = customer.Customer_CustomerType_ID;
                            _Customer.Customer_Acccount_Type = customer.Customer_Acccount_Type;
                            _Customer.Customer_CurrencyUnit_ID = customer.Customer_CurrencyUnit_ID;
                            _Customer.Customer_Address = customer.Customer_Address;
                            _Customer.Customer_Credit_ByDocument = customer.Customer_Credit_ByDocument;
                            _Customer.Customer_Credit_NoDocument = customer.Customer_Credit_NoDocument;
                            _Customer.Customer_Clearing_Duration = customer.Customer_Clearing_Duration;
                            _Customer.Customer_ShowRemAcc_FacPrint = customer.Customer_ShowRemAcc_FacPrint;
                            _Customer.Customer_AccountStatus_ID = customer.Customer_AccountStatus_ID;
                            _Customer.Customer_Description = customer.Customer_Description;
                            _Customer.Customer_Delivery_Place = customer.Customer_Delivery_Place;
                            _Customer.Customer_Access_Password = customer.Customer_Access_Password;
                            _Customer.Customer_Visitor_Id = customer.Customer_Visitor_Id;
                            _Customer.Customer_PercentVisitor = customer.Customer_PercentVisitor;
                            _Customer.Customer_PostalRegion_ID = customer.Customer_PostalRegion_ID;
                            _Customer.Customer_Company_ID = customer.Customer_Company_ID;
                            _Customer.Customer_National_Code = customer.Customer_National_Code;
                            _Customer.Customer_Name = customer.Customer_Name;
                            _Customer.Customer_family = customer.Customer_family;
                            _Customer.Customer_Nickname = customer.Customer_Nickname;
                            _Customer.Customer_Email = customer.Customer_Email;
                            _Customer.Customer_Marital = customer.Customer_Marital;
                            _Customer.Customer_WebSite = customer.Customer_WebSite;
                            _Customer.Customer_Postal_Code = customer.Customer_Postal_Code;
                            _Customer.Customer_Duration = customer.Customer_Duration;
                            _Customer.Customer_Duration_Title = customer.Customer_Duration_Title;
                            _Customer.Customer_BirthDate = customer.Customer_BirthDate;
                            _Customer.Customer_Clearing_Mounth = customer.Customer_Clearing_Mounth;
                            _Customer.Customer_Clearing_Week = customer.Customer_Clearing_Week;
                            _Customer.Customer_Remained = customer.Customer_Remained;
                            _Customer.Customer_Gurantee_Document = customer.Customer_Gurantee_Document;
                            _Customer.Customer_Tell = customer.Customer_Tell;
                            _Customer.Customer_Mobile = customer.Customer_Mobile;
                            _Customer.Customer_MobileTwo = customer.Customer_MobileTwo;
                            _Customer.Customer_Fax = customer.Customer_Fax;
                            _Customer.Customer_USID = customer.Customer_USID;
                            _Customer.Customer_DateSet = customer.Customer_DateSet;
                            // The coding is overwritten after the old ledger account was looked up
                            // by the previous value, which is why that lookup came first.
                            _Customer.Customer_Coding = customer.Customer_Coding;
                            _Customer.Customer_EconomicCode = customer.Customer_EconomicCode;
                            _Customer.Customer_NationalNumber = customer.Customer_NationalNumber;
                            _Customer.Customer_RegisterNumber = customer.Customer_RegisterNumber;
                            // The recycle flag is copied from the incoming object as well, so the
                            // caller's customer object decides whether the row stays live.
                            _Customer.Customer_Recycle = customer.Customer_Recycle;
                            _Customer.Customer_CityZoneID = customer.Customer_CityZoneID;
                            _Customer.Customer_IsActive = customer.Customer_IsActive;
                            _Customer.Customer_SubscriptionCode = customer.Customer_SubscriptionCode;
                            _Customer.Customer_BongahMojodiMinus = customer.Customer_BongahMojodiMinus;
                            _Customer.Customer_PercentDiscount = customer.Customer_PercentDiscount;
                            _Customer.Customer_PriceListID = customer.Customer_PriceListID;
                           _Customer.Customer_OtherCustomer=customer.Customer_OtherCustomer;

                            // Each child list is linked to the tracked _Customer rather than to
                            // the incoming object, so the new child rows take their key from the
                            // stored row.
                            if (customerTell != null)
                                EditTell(_Customer, customerTell, dbCon);
                            if (customerAddress != null)
                                EditAddress(_Customer, customerAddress, dbCon);
                            if (staff != null)
                                EditStaff(_Customer, staff, dbCon);
                            if (sponsor != null)
                                EditSponsor(_Customer, sponsor, dbCon);
                            if (regent != null)
                                EditRegent(_Customer, regent, dbCon);
                            if (customerBank != null)
                                EditCustomerBank(_Customer, customerBank, dbCon);
                            if (accessuser != null)
                                EditCustomerAccessUser(_Customer, accessuser, dbCon);
                            // A positive _Coding_ID means the ledger account is rebuilt. The old
                            // account is deleted, and a new one is made under the same parent,
                            // with the same remaining balance and the new title and coding.
                            if (_Coding_ID > 0)
                            {
                                // The old account is removed on this context before the new one is
                                // saved, because the new account can carry the same coding number.
                                new InsertEditDeleteCoding().DeleteCoding(dbCon,coding.Coding_ID);
                                // The group is derived from the old account's parent, because the
                                // rebuilt account is placed under that same parent.
                                int Group = 1;
                              // Same first-digit rule as on insert: 1 to 5 give group 1, 6 to 8
                              // give group 2, and 9 gives group 3.
                              if (coding.Coding_Parent.ToString().Substring(0, 1) == "1" || coding.Coding_Parent.ToString().Substring(0, 1) == "2" || coding.Coding_Parent.ToString().Substring(0, 1) == "3" || coding.Coding_Parent.ToString().Substring(0, 1) == "4" || coding.Coding_Parent.ToString().Substring(0, 1) == "5")
                                {
                                    Group = 1;
                                }
                              else if (coding.Coding_Parent.ToString().Substring(0, 1) == "6" || coding.Coding_Parent.ToString().Substring(0, 1) == "7" || coding.Coding_Parent.ToString().Substring(0, 1) == "8")
                                {
                                    Group = 2;
                                }
                              else if (coding.Coding_Parent.ToString().Substring(0, 1) == "9")
                                {
                                    Group = 3;
                                }
                                // Coding_Remained is copied from the old account, so the balance
                                // carries over to the rebuilt account. Unlike on insert, no nature
                                // id is set here directly.
                                Coding objcoding = new Coding()
                                {
                                    Coding_USID = SharedClassStatic.USID,
                                    Coding_Company_ID = 1,
                                    Coding_Title = customer.Customer_Name + " " +customer.Customer_family,
                                    Coding_Coding = customer.Customer_Coding,
                                    Coding_Parent = coding.Coding_Parent,
                                    Coding_DateSet = _DateTime,
                                    Coding_Recycle = false,
                                    Coding_Type = _Type,
                                    Coding_GroupId = Group,
                                    Coding_Remained = coding.Coding_Remained
                                };
                                new InsertEditDeleteCoding().SetParentMahiAtAndGroup(dbCon, objcoding, objcoding.Coding_Parent.Value);
                                // When this returns false, IDCustomer still holds the ID set at
                                // the start, so the method's result does not change.
                                if (new InsertEditDeleteCoding().SaveCodingBase(dbCon, objcoding))
                                {
                                    dbCon.SubmitChanges();
                                    IDCustomer = _Customer.Customer_ID;
                                }
                                
                            }
                            else
                            {
                                // Without a rebuild, only the title of the existing ledger account
                                // follows the new name.
                                if (customer.Customer_Coding > 0)
                                {
                                    // The lookup uses the new coding. When no live Coding row has
                                    // it, OldCoding is null and the next line throws, which makes
                                    // the method return 0 with the scope rolled back.
                                    var OldCoding = dbCon.Codings.Where(w => w.Coding_Coding == customer.Customer_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                    OldCoding.Coding_Title = customer.Customer_Name + " " + customer.Customer_family;
                                    dbCon.SubmitChanges();
                                }
                            }
                            // The float-coding list replaces the stored one, so an empty list
                            // clears it.
                            IsSave=PrimeryFloatCodingInsert(dbCon, _lstfload,_Customer);
                            // This is reached only after the float-coding call has returned. That
                            // call catches its own errors, so the scope completes whether or not
                            // that call succeeded.
                            scope.Complete();
                        }
                    }

                    // The picture is written after the transaction, in the attachment database.
                    if (IDCustomer > 0)
                        if (_Image != null)
                            EditPictureCustomer(IDCustomer, _Image);
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                IDCustomer = 0;
            }
            // The caller gets the customer ID, or 0 when the edit was blocked or threw.
            return IDCustomer;
        }
        /// <summary>
        /// Inserts the picture when the customer has none, otherwise replaces only its bytes. At
        /// most one picture row is updated per customer.
        /// </summary>
        public void EditPictureCustomer(int EditCustomer_ID, CustomerPicture _CustomerPicture)
        {
            try
            {
                // Context 6 is the attachment database. It is separate from the accounting
                // context, so no accounting transaction covers this write.
                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    // Only the first picture row of the customer is read. Any further rows for the
                    // same customer are left as they are.
                    CustomerPicture CustomerPic = dbCon.CustomerPictures.Where(w => w.CustomerPicture_CustomerID == EditCustomer_ID).FirstOrDefault();
                    if (CustomerPic == null)
                    {
                        // The passed object is inserted as it is, after being bound to the
                        // customer ID.
                        _CustomerPicture.CustomerPicture_CustomerID = EditCustomer_ID;
                        dbCon.CustomerPictures.InsertOnSubmit(_CustomerPicture);
                        dbCon.SubmitChanges();
                    }
                    else
                    {
                        // The matched row already carries this ID. Only the picture bytes change.
                        CustomerPic.CustomerPicture_CustomerID = EditCustomer_ID;
                        CustomerPic.CustomerPicture_Picture = _CustomerPicture.CustomerPicture_Picture;
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Encodes the image as JPEG and inserts a new picture row. This always inserts and never
        /// replaces an existing picture.
        /// </summary>
        public void SaveCustomerPic(BitmapImage Image, int? _Customer_ID)
        {
            try
            {
                // A null image returns without opening a context, so no row is written.
                if (Image == null)
                    return;
                using (SharedAttachmentDataBaseDataContext dbCon = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    CustomerPicture CusPic = new CustomerPicture();
                    MemoryStream ms = new MemoryStream();
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    // BitmapFrame.Create wraps the image as a single frame. The JPEG encoder
                    // writes that frame into the memory stream.
                    encoder.Frames.Add(BitmapFrame.Create(Image));
                    encoder.Save(ms);
                    CusPic.CustomerPicture_Picture = ms.GetBuffer();
                    // The ID is nullable, so a picture row can be written without a customer link
                    // if null is passed.
                    CusPic.CustomerPicture_CustomerID = _Customer_ID;
                    dbCon.CustomerPictures.InsertOnSubmit(CusPic);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Posts an opening-debit document. The customer's coding is debited on row 1 and the
        /// opening-balance account is credited on row 2 with the same amount, so the document
        /// balances. For example, 500 gives debit 500 to the customer and credit 500 to the opening
        /// account. It uses the caller's context, so the document joins the caller's transaction.
        /// </summary>
        public void SaveBedFirst(decimal BedFirstAmount, long CodingEftetahie, long CustomerCoding, Customer _Customer, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // The opening-balance account is looked up as a live customer holding that coding,
                // because the credit row carries that customer's ID.
                var Eftetahie = dbCon.Customers.Where(c => c.Customer_Coding == CodingEftetahie && (c.Customer_Recycle == false || c.Customer_Recycle == null)).FirstOrDefault();

                // Document type 1, with today's date used as both the document date and the set
                // date. The document number is assigned by DocumentEngin1.Insert.
                AccountingDocument AccDoc = new AccountingDocument()
                {
                    AccountingDocument_USID = SharedClassStatic.USID,
                    AccountingDocument_ReferID = null,
                    AccountingDocument_DocumentType = 1,
                    AccountingDocument_DateDoc = DateTime.Now,
                    AccountingDocument_DateSet = DateTime.Now,
                    AccountingDocument_Recycle = false,
                };
                decimal result = 0;
                List<RowDoc> Deptors = new List<RowDoc>();
                List<RowDoc> Creditors = new List<RowDoc>();
                // Row 1 is the customer's debit. Its coding comes from the CustomerCoding
                // argument, and its Customer_ID from the customer object, which must already have
                // been submitted.
                Deptors.Add(new RowDoc()
                {

                    CodingID = CustomerCoding,
                    Description = "بدهی اول دوره",
                    DebtorAmount = BedFirstAmount,
                    Row = 1,
                    Customer_ID = _Customer.Customer_ID
                });

                // Row 2 is the matching credit on the opening-balance account. Because both rows
                // carry BedFirstAmount, the debit total equals the credit total.
                Creditors.Add(new RowDoc()
                {
                    CodingID = CodingEftetahie,
                    Description = "بدهی اول دوره",
                    CreditorAmount = BedFirstAmount,
                    Row = 2,
                    Customer_ID = Eftetahie.Customer_ID
                });
                int _NumberDocument;
                // The passed context makes DocumentEngin1 write through the caller's connection
                // inside the caller's scope. The document description is the localized label
                // followed by the customer's name and family.
                result = new DocumentEngin1().Insert(AccDoc, Deptors, Creditors, 0, new int?(), new decimal?(), DateTime.Now, DateTime.Now, (Lang.ChangLanguage("General.FirstDebtorAmount","بابت بدهی اول دوره")+" " + _Customer.Customer_Name + " " + _Customer.Customer_family), out _NumberDocument,null,1,dbCon);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Posts an opening-credit document, the mirror of SaveBedFirst. The customer is credited
        /// on row 1 and the opening-balance account is debited on row 2 with the same amount.
        /// </summary>
        public void SaveBesFirst(decimal BesFirstAmount, long CodingEftetahie, long CustomerCoding, Customer _Customer, AccountingDataContextDataContext dbCon)
        {
            try
            {
                    // It has the same header as the opening-debit document: type 1, with today's
                    // date and user.
                    AccountingDocument AccDoc = new AccountingDocument()
                    {
                        AccountingDocument_USID = SharedClassStatic.USID,
                        AccountingDocument_ReferID = null,
                        AccountingDocument_DocumentType = 1,
                        AccountingDocument_DateDoc = DateTime.Now,
                        AccountingDocument_DateSet = DateTime.Now,
                        AccountingDocument_Recycle = false,
                    };
                        decimal result = 0;
                        List<RowDoc> Deptors = new List<RowDoc>();
                        List<RowDoc> Creditors = new List<RowDoc>();

                        // Row 1 credits the customer with BesFirstAmount. For example, 300 gives
                        // credit 300 to the customer and debit 300 to the opening account.
                        Creditors.Add(new RowDoc()
                        {
                            CodingID = CustomerCoding,
                            Description = "طلب اول دوره",
                            CreditorAmount = BesFirstAmount,
                            Row = 1,
                            Customer_ID = _Customer.Customer_ID
                        });

                        // Unlike SaveBedFirst, this opening-account row carries no Customer_ID, so
                        // no customer lookup for the opening coding is needed here.
                        Deptors.Add(new RowDoc()
                        {

                            CodingID = CodingEftetahie,
                            Description = "طلب اول دوره",
                            DebtorAmount = BesFirstAmount,
                            Row = 2,
                        });
                        int _NumberDocument;
                        // It is written through the caller's context, like the debit case, so a
                        // failure here is logged and the caller's save continues.
                        result = new DocumentEngin1().Insert(AccDoc, Deptors, Creditors, 0, new int?(), new decimal?(), DateTime.Now, DateTime.Now, (Lang.ChangLanguage("General.FirstCreditorAmount","بابت طلب اول دوره")+" " + _Customer.Customer_Name + " " + _Customer.Customer_family), out _NumberDocument, null, 1, dbCon);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Soft-deletes a customer after the user confirms. Each dependency is checked in turn, and
        /// the first one found shows a warning and returns false. On success the customer is only
        /// marked recycled, and its ledger account and float coding are removed.
        /// </summary>
        public bool DeleteCustomer(int CustomerID,string Name,bool isFromBongah=false)
        {
            // This stays false. The only success path returns true directly from inside the
            // transaction.
            bool IsDelete = false;
            try
            {
                // Every check and change happens only when the user answers Yes. Any other answer
                // falls through to return false.
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo","آیا میخواهید")+" " + Name + " "+Lang.ChangLanguage("Message.Removed","را حذف کنید؟"),
                  Lang.ChangLanguage("Header.Message","پیام"),
                  System.Windows.MessageBoxButton.YesNo,
                  System.Windows.MessageBoxImage.Asterisk)
                  == System.Windows.MessageBoxResult.Yes)
                {
                    // These two checks run before the database transaction and use the repository
                    // service. The driver check is skipped when the call comes from the Bongah
                    // module.
                    SharedDLL.Model.Bongah.Bongah havale = new RepositoryService().GetAllHavaleBongah(CustomerID);
                    // A non-null result from the repository service means the customer is used in
                    // that module, so deletion stops before the accounting context is opened.
                    if (havale!=null)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonHaveCodeing","این شخص در ماژول بنگاه استفاده  شده است. برای حذف ابتدا حواله های مربوط به این شخص را حذف کنید"),Lang.ChangLanguage("Message.Warning","هشدار"),  MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                    if(!isFromBongah)
                    {
                        // This check is skipped when isFromBongah is true. In that case only the
                        // check above guards the Bongah module.
                        CarDriver car=new RepositoryService().GetCarDrivers(CustomerID);
                        if(car!=null)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonHaveCodeing","این شخص در ماژول بنگاه به عنوان راننده تعریف  شده است." + Environment.NewLine + " برای حذف ابتدا از قسمت ویرایش راننده این شخص را حذف کنید."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false; ;
                        }
                    }
                    // The accounting context is opened only after both repository checks pass, and
                    // everything after this point shares one scope.
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        using (TransactionScope scope = new TransactionScope())
                        {
                            // The customer is found by ID without a recycle filter. If no row
                            // exists, customerDel is null, a later dereference throws, and the
                            // catch returns false.
                            var customerDel = dbCon.Customers.Where(w => w.Customer_ID == CustomerID).FirstOrDefault();
                            // Bank operation details count only when their parent operation is not
                            // recycled.
                            var bankOpp = dbCon.BankOperationDetails.Where(w => (w.BankOperation.BankOperation_Recycle == false || w.BankOperation.BankOperation_Recycle == null) && w.BankOperationDetail_CustomerID == CustomerID).Any();
                            List<AccountingDocDetail> codingDel = dbCon.AccountingDocDetails.ToList();
                            // Any warning returns inside the scope without Complete, so nothing is
                            // changed.
                            if (bankOpp)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.BankingOperationAlreadyRegistered","عملیات بانکی قبلاً برای این شخص ثبت گردیده برای حذف ابتدا باید آن را حذف کنید")+" ", Lang.ChangLanguage("Message.Warning","هشدار"),  MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Checks that are not recycled and belong to this customer block
                            // deletion.
                            var check = dbCon.Checks.Where(w => (w.Check_Recycle == false || w.Check_Recycle == null) && w.Check_CustomerID == CustomerID).Any();
                            if (check)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ChequeOperationsAlreadyRegisteredPersonDoneEliminateRemove","عملیات ثبت چک قبلاً برای این شخص انجام شده برای حذف ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Invoices that are not recycled and belong to this customer block
                            // deletion.
                            var factor = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_CustomerID == CustomerID).Any();
                            if (factor)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.FactorRegistrationOperationAlreadyRegistered","عملیات ثبت فاکتور قبلاً برای این شخص انجام شده برای حذف ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Receipt and payment records that are not recycled block deletion in
                            // the same way.
                            var ResiveP = dbCon.RecivePayments.Where(w => (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_CustomerID == CustomerID).Any();
                            if (ResiveP)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ReceivedAndPaidOperationAlreadyRegistered","عملیات دریافت و پرداخت قبلاً برای این شخص ثبت گردیده برای حذف ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Pre-invoices already turned into an invoice, with a non-zero
                            // FactorID, do not block deletion.
                            var PF = dbCon.PishFactors.Where(a => (a.PishFactor_Recycle == false || a.PishFactor_Recycle == null) && a.PishFactor_CustomerID == CustomerID && (a.PishFactor_FactorID == 0 || a.PishFactor_FactorID == null)).Any();
                            // This blocks only for pre-invoices that are still open and have not
                            // become an invoice.
                            if (PF)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.InvoicesOrOrderPreviouslyAlreadyRegistered","پیش فاکتور یا سفارش قبلاً برای این شخص ثبت گردیده برای حذف ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Accounting rows are matched by the customer's ledger coding, not by
                            // customer ID.
                            var AcDoc = dbCon.AccountingDocDetails.Where(w => (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) && w.AccountingDocDetail_Coding == customerDel.Customer_Coding).Any();
                            // A match here means the customer's ledger account still has postings
                            // in live documents.
                            if (AcDoc)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.AccountingDocumentAlreadyRegistered","سند حسابداری قبلاً برای این شخص ثبت گردیده برای حذف ابتدا باید آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // Any code-config row pointing at this customer blocks deletion, with
                            // no recycle filter.
                            var codingConfig = dbCon.CodeConfigs.Where(y => y.CodeConfig_CustomerID == customerDel.Customer_ID).Any();
                            if (codingConfig)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.OrginalCodingAlreadyRegistered","کد اصلی برای این شخص ثبت گردیده برای حذف ابتدا باید آنرا حذف کنید."), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            var DocBegin = dbCon.DefinitionBeginingDocuments.Where(y => y.DefinitionBeginingDocument_CustomerID == customerDel.Customer_ID && (y.DefinitionBeginingDocument_Recycle == false || y.DefinitionBeginingDocument_Recycle == null)).Any();
                            if (DocBegin)
                            {

                            }
                            // Child customers are those whose ParentNum equals this customer's
                            // CustomerCode.
                            var Cust = dbCon.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ParentNum == customerDel.Customer_CustomerCode).Any();
                            // For example, a customer with CustomerCode 12 is blocked while a live
                            // customer has ParentNum 12.
                            if (Cust)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonIsASubgroup","این شخص دارای زیر گروه می باشد برای حذف ابتدا زیرگروههای آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // A live visitor record linked to this customer blocks deletion.
                            var Visitor = dbCon.Visitors.Where(a => a.Visitor_CustomerID == customerDel.Customer_ID && (a.Visitor_Recycle == false || a.Visitor_Recycle == null)).Any();
                            if (Visitor)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeletePersonFromVisitor","این شخص به عنوان ویزیتور تعریف شده و باید ابتدا از لیست ویزیتورها حذف شود"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            // A coding of 0 means the customer has no ledger account, so there are
                            // no sub-accounts to check.
                            if (customerDel.Customer_Coding != 0)
                            {
                                // Live ledger accounts whose parent is this customer's coding
                                // block deletion.
                                var _codingcustomer = dbCon.Codings.Where(w => w.Coding_Parent == customerDel.Customer_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).Any();
                                if (_codingcustomer)
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonHaveCodeing","این شخص دارای زیر گروه در قسمت کدینگ حسابداری می باشد برای حذف ابتدا آنها را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    return false;
                                }
                            }

                            // Only payroll personnel whose state is false or null block deletion.
                            var _payrollPersonal = dbCon.PayRollPersonals.Where(w => (w.Customer_ID == customerDel.Customer_ID) && (w.PERSONAL_STATE == false || w.PERSONAL_STATE == null)).Any();
                            // Payroll rows whose state is true do not block deletion.
                            if (_payrollPersonal)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonHaveCodeing","این شخص در جدول پرسنل شرکت تعریف شده است برای حذف ابتدا آن را حذف کنید"), Lang.ChangLanguage("Message.Warning","هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            if (customerDel != null)
                            {
                                if (!dbCon.AccountingDocDetails.Where(c => c.AccountingDocDetail_Coding == customerDel.Customer_Coding && (c.AccountingDocument.AccountingDocument_Recycle == false || c.AccountingDocument.AccountingDocument_Recycle == null)).Any())
                                {
                                    // This lookup matches only Coding_Recycle equal to false, so a
                                    // row whose flag is null is not found. If there is no match,
                                    // coding is null, the next line throws, and the catch returns
                                    // false with the scope not completed.
                                    if (customerDel.Customer_Coding != 0)
                                    {
                                        Coding coding = dbCon.Codings.Where(w => w.Coding_Coding == customerDel.Customer_Coding && w.Coding_Recycle == false).FirstOrDefault();
                                        new InsertEditDeleteCoding().DeleteCoding(dbCon, coding.Coding_ID);
                                    }

                                    // The row is kept and marked recycled, together with the user
                                    // who recycled it.
                                    customerDel.Customer_Recycle = true;
                                    // Recording the user who recycled the row goes with the flag.
                                    // Both are written by the submit inside
                                    // PrimeryFloatCodingDelete on the next line.
                                    customerDel.Customer_RecycleUSID = SharedClassStatic.USID;
                                    PrimeryFloatCodingDelete(dbCon, customerDel.Customer_ID);
                                    // Anything still pending, such as changes queued by
                                    // DeleteCoding, is written here before the scope is completed.
                                    dbCon.SubmitChanges();
                                    scope.Complete();
                                    // Returning inside the using blocks still disposes the scope,
                                    // and that Dispose commits the completed transaction.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            // Reached when the user says No, after a caught exception, or when the final delete
            // block is not entered.
            return IsDelete;
        }
        /// <summary>
        /// Queues deletion of every child row of the customer but does not submit. The caller must
        /// call SubmitChanges. The return value is always false.
        /// </summary>
        public bool DeleteCustomerComponent(AccountingDataContextDataContext dbCon, int CustomerID)
        {
            // This stays false on every path, so callers cannot tell from the result whether
            // anything was queued.
            bool IsDelete = false;
            try
            {
                // Each child table is read into a list of tracked rows. Deletion is queued only
                // when the list has rows. The order of tables does not matter, because nothing is
                // submitted here.
                var _CustomerBank = dbCon.CustomerBanks.Where(w => w.CustomerBank_Customer_ID == CustomerID).ToList();
                if (_CustomerBank.Count > 0)
                {
                    dbCon.CustomerBanks.DeleteAllOnSubmit(_CustomerBank);
                }
                var _CustomerSponsor = dbCon.Sponsors.Where(w => w.Sponsor_CustomerID == CustomerID).ToList();
                if (_CustomerSponsor.Count > 0)
                {
                    dbCon.Sponsors.DeleteAllOnSubmit(_CustomerSponsor);
                }
                var _CustomerReagent = dbCon.Reagents.Where(w => w.Reagent_CustomerID == CustomerID).ToList();
                if (_CustomerReagent.Count > 0)
                {
                    dbCon.Reagents.DeleteAllOnSubmit(_CustomerReagent);
                }
                var _CustomerAddress = dbCon.CustomerAddresses.Where(w => w.CustomerAddress_CustomerID == CustomerID).ToList();
                if (_CustomerAddress.Count > 0)
                {
                    dbCon.CustomerAddresses.DeleteAllOnSubmit(_CustomerAddress);
                }
                var _CustomerTell = dbCon.CustomerTells.Where(w => w.CustomerTell_CustomerID == CustomerID).ToList();
                if (_CustomerTell.Count > 0)
                {
                    dbCon.CustomerTells.DeleteAllOnSubmit(_CustomerTell);
                }
                var _CustomerStaffs = dbCon.Staffs.Where(w => w.Staff_CustomerID == CustomerID).ToList();
                if (_CustomerStaffs.Count > 0)
                {
                    dbCon.Staffs.DeleteAllOnSubmit(_CustomerStaffs);
                }

                // Access-user rows are cleared in the same way, so EditCustomerProfile can
                // reinsert them from the incoming list.
                var CA = dbCon.CustomerAccessUsers.Where(w => w.CustomerAccessUser_Customer_ID == CustomerID).ToList();
                if (CA.Count > 0)
                {
                    dbCon.CustomerAccessUsers.DeleteAllOnSubmit(CA);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsDelete;
        }

        /// <summary>
        /// Only inserts and links each row to the customer. Old rows are expected to have been
        /// cleared by DeleteCustomerComponent.
        /// </summary>
        public void EditTell(Customer EditCustomer, List<CustomerTell> _customerTell,AccountingDataContextDataContext dbCon)// ویرایش شماره تلفن شخص
        {
            try
            {
                // A null list throws here. The error is caught and logged, and nothing from this
                // list is queued. EditCustomerProfile checks for null before calling.
                foreach (var item in _customerTell)
                {
                    // Setting the Customer entity lets the insert take the key from the tracked
                    // customer when the caller submits.
                    item.Customer = EditCustomer;
                        dbCon.CustomerTells.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// This opens its own context and submits at once, so it is not part of any customer edit
        /// transaction.
        /// </summary>
        public void DeleteTell(int ID)// حذف شماره تلفن شخص
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _Telfon = dbCon.CustomerTells.Where(w => w.CustomerTell_ID == ID).FirstOrDefault();
                    // If no row has this ID, nothing is queued, and the submit below writes
                    // nothing.
                    if (_Telfon != null)
                        dbCon.CustomerTells.DeleteOnSubmit(_Telfon);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Insert-only, like EditTell. The caller clears old addresses first.
        /// </summary>
        public void EditAddress(Customer EditCustomer, List<CustomerAddress> _customerAddress,AccountingDataContextDataContext  dbCon)// ویرایش آدرس شخص
        {
            try
            {
                // Each address is linked to the customer and queued on the caller's context.
                // Nothing is written until the caller submits.
                foreach (var item in _customerAddress)
                {
                        item.Customer = EditCustomer;
                        dbCon.CustomerAddresses.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// This is a hard delete by ID in its own context. An unknown ID is a silent no-op.
        /// </summary>
        public void DeleteAddress(int ID)// حذف آدرس  شخص
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _Address = dbCon.CustomerAddresses.Where(w => w.CustomerAddress_ID == ID).FirstOrDefault();
                    if (_Address != null)
                        dbCon.CustomerAddresses.DeleteOnSubmit(_Address);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Insert-only. The caller clears old staff rows first.
        /// </summary>
        public void EditStaff(Customer EditCustomer, List<Staff> _customerStaff,AccountingDataContextDataContext dbCon)// ویرایش کارکهنان  شخص
        {
            try
            {
                // Each staff row is queued for insert under the customer. A null list throws, and
                // the error is logged.
                foreach (var item in _customerStaff)
                {

                        item.Customer = EditCustomer;
                        dbCon.Staffs.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// This removes one staff row by ID and commits right away.
        /// </summary>
        public void DeleteStaff(int ID)// حذف کارکهنان  شخص
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _CustomerStaff = dbCon.Staffs.Where(w => w.Staff_ID == ID).FirstOrDefault();
                    if (_CustomerStaff != null)
                        dbCon.Staffs.DeleteOnSubmit(_CustomerStaff);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Insert-only. The caller clears old sponsor rows first.
        /// </summary>
        public void EditSponsor(Customer EditCustomer, List<Sponsor> _customerSponsor,AccountingDataContextDataContext  dbCon)// ویرایش ضامن  شخص
        {
            try
            {
                // Each sponsor row is queued on the caller's context and written by the caller's
                // next submit.
                foreach (var item in _customerSponsor)
                {
                        item.Customer = EditCustomer;
                        dbCon.Sponsors.InsertOnSubmit(item);
                        
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// This removes one sponsor row by ID in its own context and submits even when none is
        /// found.
        /// </summary>
        public void DeleteSponsor(int ID)// حذف ضامن  شخص
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _CustomerSponsor = dbCon.Sponsors.Where(w => w.Sponsor_ID == ID).FirstOrDefault();
                    if (_CustomerSponsor != null)
                        dbCon.Sponsors.DeleteOnSubmit(_CustomerSponsor);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Insert-only. The caller clears old reagent rows first.
        /// </summary>
        public void EditRegent(Customer EditCustomer, List<Reagent> _customerReagent,AccountingDataContextDataContext dbCon)// ویرایش تجدید کننده  شخص
        {
            try
            {
                // Each reagent row is linked to the customer and queued. A null list throws, and
                // the error is logged.
                foreach (var item in _customerReagent)
                {
                        item.Customer = EditCustomer;
                        dbCon.Reagents.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// This removes one reagent row by ID and commits at once.
        /// </summary>
        public void DeleteRegent(int ID)// حذف تجدید کننده  شخص
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _CustomerReagent = dbCon.Reagents.Where(w => w.Reagent_ID == ID).FirstOrDefault();
                    if (_CustomerReagent != null)
                        dbCon.Reagents.DeleteOnSubmit(_CustomerReagent);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// The group is inserted as it was given. Its identity is filled in by the submit, but it
        /// is not returned.
        /// </summary>
        public void SaveVisitorGroup(VisitorGroup visitorgroup)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    dbCon.VisitorGroups.InsertOnSubmit(visitorgroup);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, "CDB1011"); }
        }
        /// <summary>
        /// This submits only when a bank row with this ID exists.
        /// </summary>
        public void DeleteCustomerBank(int ID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    CustomerBank CusBank = dbCon.CustomerBanks.Where(w => w.CustomerBank_ID == ID).FirstOrDefault();
                    if (CusBank != null)
                    {
                        dbCon.CustomerBanks.DeleteOnSubmit(CusBank);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// With an empty list, a blank bank row is queued for the customer.
        /// </summary>
        public void EditCustomerBank(List<CustomerBank> LstBank, Customer EditCustomer)// ویرایش حسابهای بانکی شخص
        {
            try
            {
                // This overload opens its own context, unlike the three-argument overload, which
                // works on the caller's context.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (LstBank.Count == 0)
                    {
                        CustomerBank _CustomerBank = new CustomerBank();
                        _CustomerBank.Customer = EditCustomer;
                        dbCon.CustomerBanks.InsertOnSubmit(_CustomerBank);
                    }
                    else
                    {
                        CustomerBank _CustomerBank = dbCon.CustomerBanks.Where(w => w.CustomerBank_ID == EditCustomer.Customer_ID).FirstOrDefault();
                       
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Insert-only. The caller clears old bank rows first.
        /// </summary>
        public void EditCustomerBank(Customer EditCustomer, List<CustomerBank> _customerBank, AccountingDataContextDataContext dbCon)// ویرایش حسابهای بانکی شخص
        {
            try
            {
                // Each bank row is queued for insert under the customer. Old rows are expected to
                // have been queued for deletion beforehand.
                foreach (var item in _customerBank)
                {
                        item.Customer = EditCustomer;
                        dbCon.CustomerBanks.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Every row is inserted and linked to the customer. Old rows are expected to have been
        /// cleared by DeleteCustomerComponent.
        /// </summary>
        public void EditCustomerAccessUser(Customer EditCustomer, List<CustomerAccessUser> _accessUser, AccountingDataContextDataContext dbCon)// ویرایش کاربران با دسترسی به فریش 
        {
            try
            {
                // Each access-user row is linked to the customer and queued on the caller's
                // context. A null list throws, and the error is logged.
                foreach (var item in _accessUser)
                {
                    item.Customer = EditCustomer;
                    dbCon.CustomerAccessUsers.InsertOnSubmit(item);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    
        /// <summary>
        /// Returns the ID of the customer with this mobile number, or creates one under the default
        /// parent customer from ConfigMosharekati. A missing or empty mobile always creates a new
        /// customer. Any error returns 0 without logging.
        /// </summary>
        public int InsertBellcenterCustomerServer(int visitorId,
            Customer _customer)
        {
            // This stays 0 on any exception. The catch below swallows the error without logging
            // it.
            int Customer_ID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Both null and the empty string count as no mobile number and go to the
                    // create branch.
                    if(_customer.Customer_Mobile != null && _customer.Customer_Mobile != "")
                    {
                        // The match is by mobile alone and includes recycled customers.
                        var customer = dbCon.Customers.Where(w => w.Customer_Mobile == _customer.Customer_Mobile ).FirstOrDefault();
                        // With no customer holding this mobile number, a new customer is built
                        // from the configured default parent.
                        if(customer == null)
                        {
                            // The default parent ID is read from the first configuration row. An
                            // empty table makes FirstOrDefault return null, the property read
                            // throws, and the method returns 0.
                            int? idCustomerPrent = dbCon.ConfigMosharekatis.FirstOrDefault().ConfigMosharekati_DefaultCustomerParentID;

                            // If the configured ID matches no customer, parentCU is null, the next
                            // query throws, and the method returns 0.
                            var parentCU = dbCon.Customers.Where(w => w.Customer_ID == idCustomerPrent).FirstOrDefault();

                            // The parent customer's own ledger account is fetched so its
                            // Coding_Parent can be used. The new account therefore sits beside the
                            // parent customer's account, not under it.
                            var coding = dbCon.Codings.Where(w => w.Coding_Coding == parentCU.Customer_Coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault();

                            // The new ledger coding is the next free one under the parent
                            // customer's parent account.
                            long codingCU = new csCustomerAutocode().Customer_Coding(coding.Coding_Parent);

                            // The auto code is computed from the parent's customer code as text.
                            var autoCode = new csCustomerAutocode().Get_Auto_Code(parentCU.Customer_CustomerCode.ToString());

                            // Setting ParentNum to the parent's CustomerCode is what
                            // DeleteCustomer later uses to find this customer as a child.
                            _customer.Customer_ParentNum = parentCU.Customer_CustomerCode;
                            // The customer code is the parent code followed by the auto code as
                            // digits. For example, parent 12 with auto code "005" gives 12005.
                            _customer.Customer_CustomerCode = long.Parse(parentCU.Customer_CustomerCode.ToString() + autoCode);
                            // The customer's coding and the ledger account created by
                            // SaveCustomerProfile share this number.
                            _customer.Customer_Coding = codingCU;

                            // Saved with its own ledger account (type 1, nature 3). The user
                            // defaults to 1 when the customer has none.
                            Customer_ID = new InsertEditDeleteCustomer().SaveCustomerProfile(_customer, null, null, null, null, null, null, null, null, null, codingCU, coding.Coding_Parent, DateTime.Now, 1, 0, true, _customer.Customer_USID ?? 1, 3);

                        }
                        else
                        {
                            // An existing customer is returned as it is. The fields of the passed
                            // _customer are not applied to it.
                            Customer_ID = customer.Customer_ID;
                        }
                        
                    }
                    else
                    {
                        // Without a mobile number, the same creation steps run with no lookup, so
                        // each such call creates a new customer.
                        int? idCustomerPrent = dbCon.ConfigMosharekatis.FirstOrDefault().ConfigMosharekati_DefaultCustomerParentID;

                        var parentCU = dbCon.Customers.Where(w => w.Customer_ID == idCustomerPrent).FirstOrDefault();

                        var coding = dbCon.Codings.Where(w => w.Coding_Coding == parentCU.Customer_Coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault();

                        long codingCU = new csCustomerAutocode().Customer_Coding(coding.Coding_Parent);

                        var autoCode = new csCustomerAutocode().Get_Auto_Code(parentCU.Customer_CustomerCode.ToString());

                        _customer.Customer_ParentNum = parentCU.Customer_CustomerCode;
                        // For example, parent code 12 with auto code "005" gives the string
                        // "12005", which is parsed to 12005.
                        _customer.Customer_CustomerCode = long.Parse(parentCU.Customer_CustomerCode.ToString() + autoCode);
                        _customer.Customer_Coding = codingCU;

                        // There are no child lists, picture or float coding. _rdbParent is true,
                        // so a ledger account is created. No context is passed, so
                        // SaveCustomerProfile opens its own. A duplicate-coding result of -10
                        // comes back unchanged as Customer_ID.
                        Customer_ID = new InsertEditDeleteCustomer().SaveCustomerProfile(_customer, null, null, null, null, null, null, null, null, null, codingCU, coding.Coding_Parent, DateTime.Now, 1, 0, true, _customer.Customer_USID ?? 1, 3);

                    }
                }
            }
            catch (Exception)
            {
            }
            // This is the new or existing customer ID, -10 from a coding clash, or 0 on any error.
            return Customer_ID;
        }
        /// <summary>
        /// Returns the top-level customer settings, where Refer is 0, leaving out the first-name
        /// and family-name entries.
        /// </summary>
        public List<csSettingsProduct> SearchSettingsCustomer()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The filter and the projection run as one query. Only the ID, row,
                    // description and active flag are copied into each result.
                    var res = dbCon.SettingsProductCustomers.Where(w => w.SettingsProductCustomer_Refer == 0 && w.SettingsProductCustomer_Description != "نام" && w.SettingsProductCustomer_Description != "نام خانوادگی").Select(c => new csSettingsProduct()
                    {
                        ID = c.SettingsProductCustomer_ID,
                        Row = c.SettingsProductCustomer_Row,
                        Description = c.SettingsProductCustomer_Description,
                        Active = c.SettingsProductCustomer_Active
                    }).ToList();
                    // The list is materialized by ToList before the context is disposed at the end
                    // of the using block.
                    return res;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); return new List<csSettingsProduct>(); }
        }


        /// <summary>
        /// This starts at -1 and becomes the identity filled in by the submit, so -1 means the
        /// insert threw.
        /// </summary>
        public int SaveCustomerType(CustomerType customertype)
        {
            int ID =
             -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The type is inserted without a duplicate check. CheckCustometDuplicate
                    // answers that separately.
                    dbCon.CustomerTypes.InsertOnSubmit(customertype);
                    dbCon.SubmitChanges();
                    ID = customertype.CustomerType_ID;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        public bool CheckCustometDuplicate(string TypeTitle)
        {
            bool IsDupli = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only the first match is loaded. Its presence alone decides the result.
                    var query = dbCon.CustomerTypes.Where(c => c.CustomerType_Title == TypeTitle).FirstOrDefault();
                    // The match is on the exact title, recycled or not.
                    IsDupli = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsDupli;
        }
        public bool CheckTypeInCustomer(int CustomerTypeID)
        {
            bool Is = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Counts customers whether or not they are recycled.
                    var query = dbCon.Customers.Where(c => c.Customer_CustomerType_ID == CustomerTypeID).FirstOrDefault();
                    Is = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Is;
        }
        /// <summary>
        /// This is a hard delete that does not check whether customers use the type. It returns the
        /// deleted ID, or -1 when none is found or on error.
        /// </summary>
        public int DeleteCustomerType(int idCustomertype)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.CustomerTypes.Where(c => c.CustomerType_ID == idCustomertype).FirstOrDefault();
                    if (select != null)
                    {
                        dbCon.CustomerTypes.DeleteOnSubmit(select);
                        dbCon.SubmitChanges();
                        ID = select.CustomerType_ID;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }

        /// <summary>
        /// It renames the type found by ID and returns that ID, or -1 when none is found.
        /// Uniqueness of the new title is not checked here.
        /// </summary>
        public int EditCustomerType(int CustomertypeID, string TitleNew)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var update = dbCon.CustomerTypes.Where(c => c.CustomerType_ID == CustomertypeID).FirstOrDefault();
                    if (update != null)
                    {
                        update.CustomerType_Title = TitleNew;
                        dbCon.SubmitChanges();
                        ID = update.CustomerType_ID;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }

        /// <summary>
        /// Unlike the type and postal-region checks, recycled groups are excluded, so a recycled
        /// group's title can be reused.
        /// </summary>
        public bool CheckCustomerGroupDuplicate(string GroupTitle)
        {
            bool IsDupli = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.CustomerGroups.Where(c => c.CustomerGroup_Title == GroupTitle && (c.CustomerGroup_Recycle == false || c.CustomerGroup_Recycle == null)).FirstOrDefault();
                    IsDupli = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsDupli;
        }
        /// <summary>
        /// A null title means insert the given group. Otherwise the group with CustomerGroup_ID
        /// gets the new title and description.
        /// </summary>
        public int SaveCustomerGroup(CustomerGroup customergroup, int? CustomerGroup_ID, string customergroup_Title, string customergroup_Description)// ذخیره گروه شخص
        {
            int ID =
             -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null title selects insert. Any non-null title, even an empty one, selects
                    // update by CustomerGroup_ID.
                    if (customergroup_Title == null)
                    {
                        dbCon.CustomerGroups.InsertOnSubmit(customergroup);
                        dbCon.SubmitChanges();
                        ID = customergroup.CustomerGroup_ID;

                    }
                    else
                    {
                        // If no group has this ID, update is null and the next line throws. The
                        // catch then leaves ID at -1.
                        var update = dbCon.CustomerGroups.Where(c => c.CustomerGroup_ID == CustomerGroup_ID).FirstOrDefault();
                        update.CustomerGroup_Title = customergroup_Title;
                        update.CustomerGroup_Description = customergroup_Description;
                        dbCon.SubmitChanges();
                        ID = update.CustomerGroup_ID;
                    }
                }
                // The result is taken from the passed-in group object on both paths.
                ID = customergroup.CustomerGroup_ID;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// Only live customers count, so a group used only by recycled customers reports as unused.
        /// </summary>
        public bool CheckGroupInCustomer(int CustomerGroupID)
        {
            bool Is = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.Customers.Where(c => c.Customer_Group_ID == CustomerGroupID && (c.Customer_Recycle == false || c.Customer_Recycle == null)).FirstOrDefault();
                    Is = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Is;
        }
        /// <summary>
        /// It returns the ID of the first live group with this exact title, or 0 when there is none
        /// or on error.
        /// </summary>
        public int GetCustomerGroupID(string CustomerGroup_Title)
        {
            int ID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.CustomerGroups.Where(c => c.CustomerGroup_Title == CustomerGroup_Title && (c.CustomerGroup_Recycle == false || c.CustomerGroup_Recycle == null)).FirstOrDefault();
                    if (query != null) ID = query.CustomerGroup_ID;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// Soft delete: the first live group with this title is marked recycled with the user and
        /// time.
        /// </summary>
        public int DeleteCustomerGroup(string CustomerGroupTitle)
        {
            // It returns the recycled group's ID, or -1 when no live group has this title.
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.CustomerGroups.Where(c => c.CustomerGroup_Title == CustomerGroupTitle && (c.CustomerGroup_Recycle == false || c.CustomerGroup_Recycle == null)).FirstOrDefault();
                    if (select != null)
                    {
                        ID = select.CustomerGroup_ID;
                        select.CustomerGroup_Recycle = true;
                        select.CustomerGroup_RecycleUSID = SharedClassStatic.USID;
                        select.CustomerGroup_RecycleDateSet = DateTime.Now;
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// It returns the first live group's description, or an empty string when none is found or
        /// on error.
        /// </summary>
        public string GetDescriptionCustomerGroup(string CustomerGroupTitle)
        {
            string Des = "";
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.CustomerGroups.Where(c => c.CustomerGroup_Title == CustomerGroupTitle && (c.CustomerGroup_Recycle == false || c.CustomerGroup_Recycle == null)).FirstOrDefault();
                    if (select != null)
                    {
                        Des = select.CustomerGroup_Description;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Des;
        }
        /// <summary>
        /// It finds the first live group by its old title and renames it, returning its ID or -1.
        /// </summary>
        public int EditCustomerGroup(string TitleOld, string TitleNew, string DescriptionNew)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var update = dbCon.CustomerGroups.Where(c => c.CustomerGroup_Title == TitleOld && (c.CustomerGroup_Recycle == false || c.CustomerGroup_Recycle == null)).FirstOrDefault();
                    if (update != null)
                    {
                        ID = update.CustomerGroup_ID;
                        update.CustomerGroup_Title = TitleNew;
                        update.CustomerGroup_Description = DescriptionNew;
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// It matches the exact title with no recycle filter. Postal regions have no soft delete in
        /// this code.
        /// </summary>
        public bool CheckPostalRegionDuplicate(string PostalRegion_Title)
        {
            bool IsDupli = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.PostalRegions.Where(c => c.PostalRegion_Title == PostalRegion_Title).FirstOrDefault();
                    IsDupli = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return IsDupli;
        }
        /// <summary>
        /// It inserts the region and returns the identity filled in by the submit, or -1 if the
        /// insert threw.
        /// </summary>
        public int SavePostalRegion(PostalRegion postalRegion)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    dbCon.PostalRegions.InsertOnSubmit(postalRegion);
                    dbCon.SubmitChanges();
                    ID = postalRegion.PostalRegion_ID;
                }
                ID = postalRegion.PostalRegion_ID;
            }

            catch (Exception ex) { ClassExceptions.exeption(ex, "CDB1014"); }
            return ID;
        }
        /// <summary>
        /// Counts customers whether or not they are recycled.
        /// </summary>
        public bool CheckPostalRegionInCustomer(int PostalRegion_ID)
        {
            bool Is = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only the first matching customer is loaded. Its presence decides whether the
                    // region is in use.
                    var query = dbCon.Customers.Where(c => c.Customer_PostalRegion_ID == PostalRegion_ID).FirstOrDefault();
                    Is = query == null ? false : true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Is;
        }
        /// <summary>
        /// It returns the ID of the first region with this title, or 0 when there is none.
        /// </summary>
        public int GetPostalRegion_ID(string RegionTitle)
        {
            int ID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.PostalRegions.Where(c => c.PostalRegion_Title == RegionTitle).FirstOrDefault();
                    if (query != null) ID = query.PostalRegion_ID;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// Hard delete of the first region with this title. It returns its ID, or -1 when none is
        /// found.
        /// </summary>
        public int DeletePostalRegion(string PostalRegion_Title)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.PostalRegions.Where(c => c.PostalRegion_Title == PostalRegion_Title).FirstOrDefault();
                    if (select != null)
                    {
                        ID = select.PostalRegion_ID;
                        dbCon.PostalRegions.DeleteOnSubmit(select);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// Returns the region value of the first match by title, or 0 when none is found.
        /// </summary>
        public double GetPostalRegion(string RegionTitle)
        {
            double PostalRegion = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var query = dbCon.PostalRegions.Where(c => c.PostalRegion_Title == RegionTitle).FirstOrDefault();
                    // When no region matches, the default of 0 is returned unchanged.
                    if (query != null)
                    {
                        PostalRegion = Convert.ToDouble(query.PostalRegion_Region);
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return PostalRegion;
        }
        /// <summary>
        /// It finds the first region by its old title and sets the new title and region value,
        /// returning its ID or -1. The new title is not checked for duplicates.
        /// </summary>
        public int EditPostalRegion(string OldTitle, string NewTitle, double Region)
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.PostalRegions.Where(c => c.PostalRegion_Title == OldTitle).FirstOrDefault();
                    if (select != null)
                    {
                        ID = select.PostalRegion_ID;
                        select.PostalRegion_Title = NewTitle;
                        select.PostalRegion_Region = Region;
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }

        /// <summary>
        /// A null ID means insert. Otherwise only the group title of the existing row is changed.
        /// </summary>
        public int SaveAcountGroup(AccountGroup acountgroup, int? acountgroup_Id, string account_Title) // ذخیره گروه حساب
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null ID inserts the given object. Any value updates the existing row found
                    // by that ID.
                    if (acountgroup_Id == null)
                    {
                        dbCon.AccountGroups.InsertOnSubmit(acountgroup);
                        dbCon.SubmitChanges();
                        ID = acountgroup.AccountGroup_ID;
                    }
                    else
                    {
                        // If no row has this ID, update is null and the next line throws. The
                        // catch leaves ID at -1.
                        var update = dbCon.AccountGroups.Where(c => c.AccountGroup_ID == acountgroup_Id).FirstOrDefault();
                        update.AccountGroup_Group = account_Title;
                        dbCon.SubmitChanges();
                        ID = update.AccountGroup_ID;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        public int DeleteAccountGroup(int AccountGroupID)// حذف گروه حساب
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Any customer, recycled or not, that uses this account group blocks deletion.
                    var ExistDel =dbCon.Customers.Where(w => w.Customer_Group_AccountNum == AccountGroupID).Any();
                    if (ExistDel)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseFillInTheBlankFields","این گروه حساب قبلاً مورد استفاده قرار گرفته و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        // Returning -1 here matches the not-found and error result, so callers
                        // cannot tell these cases apart by the value alone.
                        return -1;
                    }
                    var select = dbCon.AccountGroups.Where(w => w.AccountGroup_ID == AccountGroupID).FirstOrDefault();
                    if (select != null)
                    {
                        ID = select.AccountGroup_ID;
                        dbCon.AccountGroups.DeleteOnSubmit(select);
                        dbCon.SubmitChanges();

                    }

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// It renames the account group found by ID and returns that ID, or -1 when none is found.
        /// </summary>
        public int EditAccountGroup(int AccGroupID, string newGroup)// ویرایش گروه حساب
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var update = dbCon.AccountGroups.Where(w => w.AccountGroup_ID == AccGroupID).FirstOrDefault();
                    if (update != null)
                    {
                        update.AccountGroup_Group = newGroup;
                        dbCon.SubmitChanges();
                        ID = update.AccountGroup_ID;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// A null ID means insert. Otherwise only the type text of the existing row is changed.
        /// </summary>
        public int SaveAcountType(AccountType acounttype, int? AccountTypeID, string TypeNew)// ذخیره نوع حساب
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null ID inserts the given object. Any value updates the row found by that
                    // ID.
                    if (AccountTypeID == null)
                    {
                        dbCon.AccountTypes.InsertOnSubmit(acounttype);
                        dbCon.SubmitChanges();
                        ID = acounttype.AccountType_ID;
                    }
                    else
                    {
                        // If no row has this ID, update is null and the assignment throws. The
                        // catch then leaves ID at -1.
                        var update = dbCon.AccountTypes.Where(c => c.AccountType_ID == AccountTypeID).FirstOrDefault();
                        update.AccountType_Type = TypeNew;
                        dbCon.SubmitChanges();
                        ID = update.AccountType_ID;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        public int DeleteAccountType(int AccountTypeID)// حذف نوع حساب
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Any customer, recycled or not, that uses this account type blocks deletion.
                    var ExistDel=dbCon.Customers.Where(w => w.Customer_Acccount_Type == AccountTypeID).Any();
                    if(ExistDel)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.TheAccountIsAlreadyUsedThatRemoved", "نوع حساب قبلا استفاده شده است وقابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning","هشدار"),  MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return -1;
                    }

                    var select = dbCon.AccountTypes.Where(w => w.AccountType_ID == AccountTypeID).FirstOrDefault();
                    // An unknown ID returns -1 before anything is queued.
                    if (select == null)
                        return -1;
                    ID = select.AccountType_ID;
                    dbCon.AccountTypes.DeleteOnSubmit(select);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }

        /// <summary>
        /// Imports customers in one TransactionScope. For each one, a ledger account is created
        /// under the parent coding carried in Customer_RegisterNumber, and the customer is
        /// inserted. A missing parent aborts the whole import. It returns 0 in every case.
        /// </summary>
        public int SaveCustomerImport(List<Customer> lstcustomer,int _USID)
        {
            int isSave = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        // It is reassigned for each item, so the code used for one customer does
                        // not carry over to the next.
                        string ccode = "";
                        foreach (var item in lstcustomer)
                        {
                            var x = item.Customer_CustomerCode;
                            // Every item must have a CustomerCode, because Value is read directly.
                            ccode = x.Value.ToString();

                            // Customer_RegisterNumber holds the parent account coding during
                            // import. It is cleared below before the customer is stored.
                            long? Res_Coding = CustomerCoding(dbCon, item.Customer_Coding, Convert.ToInt64(item.Customer_RegisterNumber));

                            // Both null and 0 count as failure. After the message, the method
                            // leaves the scope, and the earlier items are undone as well.
                            if (Res_Coding == null || Res_Coding == 0)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser","انتقال اطلاعات انجام نشد. باید کدینگ جدید ایجاد نمایید"), Lang.ChangLanguage("Header.Message","پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                // Returning inside the scope rolls back every customer already
                                // imported in this call.
                                return 0; ;
                            }
                            var _customerExit = new Customer();

                            _customerExit = dbCon.Customers.Where(w => w.Customer_CustomerCode == item.Customer_CustomerCode && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                            // A customer code already used by a live customer is replaced with the
                            // item's ParentNum followed by the next auto code under it.
                            if (_customerExit != null)
                            {
                                // For example, ParentNum 12 with auto code "007" gives "12007",
                                // which replaces the clashing code.
                                ccode = item.Customer_ParentNum.ToString() + GetAutoCode(item.Customer_ParentNum.ToString());
                            }

                            // The group digit is taken from the parent coding that is still stored
                            // in Customer_RegisterNumber at this point.
                            int Group = 1;
                            // Same first-digit rule on the parent coding: 1 to 5 give group 1, 6
                            // to 8 give group 2, and 9 gives group 3.
                            if (item.Customer_RegisterNumber.ToString().Substring(0, 1) == "1" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "2" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "3" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "4" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "5")
                            {
                                Group= 1;
                            }
                            else if (item.Customer_RegisterNumber.ToString().Substring(0, 1) == "6" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "7" || item.Customer_RegisterNumber.ToString().Substring(0, 1) == "8" )
                            {
                                Group = 2;
                            }
                            else if (item.Customer_RegisterNumber.ToString().Substring(0, 1) == "9")
                            {
                                Group= 3;
                            }
                            // The account gets coding type 1 and today's date. Its parent is the
                            // number parsed from Customer_RegisterNumber.
                            var objcoding = new Coding()
                            {
                                Coding_USID = _USID,
                                Coding_Company_ID = 1,
                                Coding_Title = item.Customer_Name + " " + item.Customer_family,
                                Coding_Coding = Res_Coding,
                                Coding_Parent = Convert.ToInt64(item.Customer_RegisterNumber),
                                Coding_DateSet = DateTime.Now,
                                Coding_Recycle = false,
                                Coding_Type = 1,
                                Coding_GroupId = Group
                            };

                            // The customer keeps whatever coding CustomerCoding chose, which may
                            // differ from the one supplied in the import.
                            item.Customer_Coding = Res_Coding;

                            // A non-numeric ccode makes Convert.ToInt64 throw. The catch then ends
                            // the import, and the scope is not completed.
                            item.Customer_CustomerCode = Convert.ToInt64(ccode);

                            // This must come after the Coding object is built and the group is
                            // computed, because both read the parent from this field.
                            item.Customer_RegisterNumber = "";
                            new InsertEditDeleteCoding().SetParentMahiAtAndGroup(dbCon, objcoding, objcoding.Coding_Parent.Value);
                            // A customer is inserted only if its ledger account was saved.
                            if (new InsertEditDeleteCoding().SaveCodingBase(dbCon, objcoding))
                            {
                                dbCon.Customers.InsertOnSubmit(item);
                                // Submitting per item lets the lookups for the next item, inside
                                // the same transaction, see this item's coding and customer code.
                                dbCon.SubmitChanges();
                            }
                        }
                        // This flushes anything left pending. Complete then marks the whole import
                        // for a single commit when the scope is disposed.
                        dbCon.SubmitChanges();
                        scope.Complete();
                    }
                }
            }
            catch (Exception ex) {
                ClassExceptions.exeption(ex, ""); isSave = 0;
            }
            return isSave;
        }

        /// <summary>
        /// Chooses the ledger coding for an imported customer. A free coding is kept if its parent
        /// exists. If the parent is missing, it returns null. A coding already in use is replaced
        /// by the next auto coding derived from it.
        /// </summary>
        private long? CustomerCoding(AccountingDataContextDataContext dbCon, long? _coding, long? _codingparent)
        {
            try
            {
                // It checks whether a live Coding row already uses the requested coding number.
                var _Customer = dbCon.Codings.Where(w => w.Coding_Coding == _coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                if (_Customer == null)
                {
                    var _parentCoding = dbCon.Codings.Where(w => w.Coding_Coding == _codingparent && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                    if (_parentCoding != null) //exit parnet
                    {
                        // For example, requested coding 310105 is free and parent 3101 exists, so
                        // 310105 is kept.
                        return _coding;
                    }
                    else //not exit parnet
                    {
                        // A null result makes SaveCustomerImport show its message and abandon the
                        // whole import.
                        return null;
                    }
                }
                else
                {
                    // The replacement is computed from the occupied coding itself. The existence
                    // of the parent is not checked on this path.
                    long CustomerCoding = new GetFromSharedDLL.csCustomerAutocode().Customer_Coding(_coding);

                    return CustomerCoding;  
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            // An exception also yields null, which the importer treats the same as a missing
            // parent.
            return null;
        }

        /// <summary>
        /// Next auto customer code under the given parent, or an empty string on error.
        /// </summary>
        private string GetAutoCode(string _parent)
        {
            try
            {
                string _parent1 = "0";

                _parent1 = _parent;

                // It delegates to csCustomerAutocode with the parent code text. An exception is
                // logged, and the method returns an empty string.
                string resAutoCode = new GetFromSharedDLL.csCustomerAutocode().Get_Auto_Code(_parent1);
                return resAutoCode;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return "";
        }

        /// <summary>
        /// Updates the carrier with this ID and returns its ID, or -1 on error.
        /// </summary>
        public int EditHamel(int? _id, string _title, decimal? _size, decimal? _weight)
        {
            int Id = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // If no carrier has this ID, Hamel is null, the next line throws, and the
                    // method returns -1.
                    var Hamel = dbCon.Hamels.Where(c => c.Hamel_Id == _id).FirstOrDefault();
                    Hamel.Hamel_Title = _title;
                    Hamel.Hamel_Size = _size;
                    Hamel.Hamel_Wieght = _weight;
                    dbCon.SubmitChanges();
                    Id = Hamel.Hamel_Id;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Id;
        }
        /// <summary>
        /// It inserts the carrier and returns the identity set by the submit, or -1 if the insert
        /// threw.
        /// </summary>
        public int SaveHamel(Hamel hamel)// ذخیره حمل
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    dbCon.Hamels.InsertOnSubmit(hamel);
                    dbCon.SubmitChanges();
                    ID = hamel.Hamel_Id;
                }
                ID = hamel.Hamel_Id;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
        /// <summary>
        /// This is a hard delete by ID. It returns the removed ID, or -1 when none is found or on
        /// error.
        /// </summary>
        public int DeleteHamel(int HamelID)// حذف حمل
        {
            int ID = -1;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var select = dbCon.Hamels.Where(c => c.Hamel_Id == HamelID).FirstOrDefault();
                    if (select != null)
                    {
                        ID = select.Hamel_Id;
                        dbCon.Hamels.DeleteOnSubmit(select);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return ID;
        }
    }
}
