/*
 * Copies the contents of one financial period's database into a new period's database, step by
 * step, and posts opening documents there. TransferPayAll first points the shared
 * ClassDataBaseAsan7 context at the old period and requires an opening customer id. It then runs,
 * in order: loan names and employer groups, users, settings, the general legal status, devices,
 * two customer and coding passes, the customer balance document and leave balances.
 * TransferPayRollData runs a subset of those steps without the opening check. Source rows come
 * from the shared context or from contexts opened with an empty connection string, and target rows
 * are written through contexts opened with the new connection string. TransferSetting,
 * TransferUser, TransferLeaveRemain, statuspublic, BeginingCustumerDocument and TransferPersonal
 * log and swallow their own errors, while FillLoanName, FillShiftAndDevice and FillPersonalLoan
 * let them propagate to their caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Report.Class;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;
using SharedDLL.DocumentEngine.OperationLoad;
using ReportPayroll.Class.ClassFillMyFormSp;
using ReportPayroll.Class.ClassParoll;
using SharedDLL.DocumentEngine;
using DataBase.GetFromDatabase;
using System.Data.Linq;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DatabaseContext;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_Settings.fld_Period
{
    public partial class csTransferPayRollBegining
    {
        /// <summary>
        /// Language helper; here it supplies the caption of the warning shown when the opening
        /// customer id is 0.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Target connection string. Both public transfer methods overwrite it on entry and pass it
        /// to each step they run.
        /// </summary>
        private string ConnectionStringNew = "";
        /// <summary>
        /// Source connection string. TransferPayAll sets it and builds the shared old-period
        /// context from it, and both transfer methods write it back into
        /// SharedClassStatic.BaseConnection when they finish normally.
        /// </summary>
        private string ConnectionStringOld = "";
        /// <summary>
        /// Stored hokm flag. Besides gating statuspublic in both transfer methods, it is read by
        /// TransferPersonal to decide whether the private legal status, insurance and tax rows are
        /// copied.
        /// </summary>
        private bool transferHokm = true;
        /// <summary>
        /// Gates TransferSetting in both transfer methods.
        /// </summary>
        private bool transferSetting = true;
        /// <summary>
        /// Stored with null read as true. The leave step in both transfer methods is decided by the
        /// raw argument rather than by this field.
        /// </summary>
        private bool transferLeav = true;
        /// <summary>
        /// Stored with null read as true. TransferPayAll decides the balance document step from the
        /// raw argument rather than from this field.
        /// </summary>
        private bool transferRemain = true;
        /// <summary>
        /// Gates FillLoanName, and with it the copy of employer groups.
        /// </summary>
        private bool transferLoan = true;
        /// <summary>
        /// Optional progress display. Each call to it is guarded by a null check, so passing null
        /// runs the transfer without progress output.
        /// </summary>
        private SharedDLL.fld_Control.UcProgressbar ucprogressBar = null;
        /// <summary>
        /// Opening customer id read from the code configuration by TransferPayAll; a value of 0
        /// there stops the transfer before any write.
        /// </summary>
        private int CustomerEftetahieh = 0;
        /// <summary>
        /// Customer id whose coding receives the balancing line built by BeginingCustumerDocument.
        /// </summary>
        private int CustomerEftetahiehNew = 0;
        /// <summary>
        /// Cut-off date handed to Getleavesummary in TransferLeaveRemain; each transfer call resets
        /// it, defaulting to the current time.
        /// </summary>
        private DateTime dtpDate = DateTime.Now;

        /// <summary>
        /// Runs the full period transfer. Returns false when the opening customer id is 0 or an
        /// exception reaches the catch, and true otherwise, even if steps with their own catch
        /// logged failures along the way. lstCoding is handed unchanged to both customer and coding
        /// passes.
        /// </summary>
        public bool TransferPayAll(string _ConnectionStringNew, string _ConnectStringOld, bool? _transferHokm = true, bool? _transferSetting = true, bool? _transferLeav = true,
             bool? _transferRemain = true, SharedDLL.fld_Control.UcProgressbar _ucprogressBar = null, bool? _transferLoan = true, DateTime? _dtpDate = null, List<csCoding> lstCoding = null)
        {
            // The new string is kept in the field and also passed explicitly to each step below.
            ConnectionStringNew = _ConnectionStringNew;
            ConnectionStringOld = _ConnectStringOld;
            // Null flag arguments become true in the fields, matching the parameter defaults.
            transferHokm = _transferHokm ?? true;
            transferSetting = _transferSetting ?? true;
            transferLeav = _transferLeav ?? true;
            transferRemain = _transferRemain ?? true;
            transferLoan = _transferLoan ?? true;
            // A null bar is stored as null; every progress call below checks for it.
            ucprogressBar = _ucprogressBar;
            dtpDate = _dtpDate ?? DateTime.Now;
            // Everything below shares one catch. Steps that swallow their own errors let the run
            // go on, but an exception from FillLoanName or FillShiftAndDevice skips every later
            // step, including the restore of the base connection, and the method returns false.
            try
            {
                // This replaces the shared global context with the old period. Every later read
                // through ClassDataBaseAsan7 in this class takes its data from the old database.
                ClassDataBaseAsan7.asan_dbAsan7 = new Asan_dbAsan7(ConnectionStringOld);
                var codeconfigID = new GetBeginingDocument().GetCodeConfigCustomerID();
                // A null id is not rejected here; it passes and becomes 0 below. Only an explicit
                // 0 stops the transfer, before anything is written.
                if (codeconfigID ==0)
                {
                    // Warns the user with an OK-only message whose caption comes from Lang, and
                    // then returns false. The shared context stays pointed at the old period.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        "برای ذخیره ابتدا باید افتتاحیه را در قسمت کدهای اصلی مشخص کنید" +Environment.NewLine +"افتتاحیه باید حتما شخص باشد",
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Asterisk);
                    return false;

                }
                CustomerEftetahieh = codeconfigID ?? 0;

                // FillLoanName also copies employer groups, so unticking loans skips the employer
                // groups as well.
                if (transferLoan)
                {
                    // Runs first, so the employer groups, which keep their ids, are already in the
                    // new database when later steps copy personnel rows that refer to them by id.
                    FillLoanName(ConnectionStringNew);
                }
                // Users are always copied, whatever the flags.
                TransferUser(ConnectionStringNew);
          
                // Skipped only when the settings flag is false; a null argument was turned into
                // true above.
                if (transferSetting)
                {
                    TransferSetting(ConnectionStringNew);
              
                }
               
                // The same flag also gates the per-person legal status rows copied in
                // TransferPersonal.
                if ( transferHokm)
                {
                    // Deletes the first general legal status row in the new database and inserts a
                    // copy of the first active one from the source.
                    statuspublic(ConnectionStringNew);
                   
                }
               
                // Runs on every call, whatever the flags. Device rows are read from the shared
                // context, which at this point holds the old period.
                FillShiftAndDevice(ConnectionStringNew);
                // The customer and coding step runs twice with the same coding list, first with
                // true and then with false. Both passes come before the balance document, which
                // reads customers back from the new database.
                TransferCustomerAndCoding(ConnectionStringNew, lstCoding,true);
                TransferCustomerAndCoding(ConnectionStringNew, lstCoding, false);
                // This tests the argument, not the stored flag. A null argument skips this step,
                // whereas the stored flags default null to true.
                if (_transferRemain == true)
                {
                    // Builds one opening document from the customer balances found in the new
                    // database, so it has to run after the customer passes above.
                    BeginingCustumerDocument(ConnectionStringNew);

                }
                // Same rule as the balance document: only an explicit true runs the leave
                // transfer.
                if (_transferLeav == true)
                {
                    // Adds one leave balance row per summarised person to the new database.
                    TransferLeaveRemain(ConnectionStringNew);

                }

               

                // The base connection is pointed back at the old period after the new one has been
                // filled.
                SharedClassStatic.BaseConnection.ConnectionString = ConnectionStringOld;
                // Reports completion with progress 0. It is reached only when no exception escaped
                // the steps above.
                if (ucprogressBar != null) ucprogressBar.SetProgress(0, "اتمام", true, 1);
                return true;

            }
            catch (Exception ex)
            {
                // Steps already run are committed in the new database and are not rolled back. The
                // method then returns false.
                ClassExceptions.exeption(ex, "");
            }
            // Reached only through the catch, after the error was logged.
            return false;
        }

        private void Introduce_Eftetahie(int? codeconfigID,string _connectionstring)
        {
            using (var db = new GetContaxt().GetContaxta(4, _connectionstring) as PayRollDataContext.PayRollDataContextDataContext)
            {

            }

        }
// ****************************** TRANSFER PAYROLL DATA ************************************************
        public bool TransferPayRollData(string _ConnectionStringNew, bool? _transferHokm = true, bool? _transferSetting = true, bool? _transferLeav = true,
             SharedDLL.fld_Control.UcProgressbar _ucprogressBar = null, bool? _transferLoan = true, DateTime? _dtpDate = null, List<csCoding> lstCoding = null)
        {
            // ConnectionStringOld is not set here. It keeps the value left by an earlier
            // TransferPayAll call, or an empty string if there was none, and that value is
            // restored below.
            ConnectionStringNew = _ConnectionStringNew;
            // Runs the payroll-only subset: loan names and employer groups, settings, general
            // legal status, devices and leave balances. Users, customers, codings and the balance
            // document are not touched, and there is no opening-customer check. ClassDataBaseAsan7
            // is not re-pointed here, so steps that read the shared context use whatever database
            // it already holds.
            transferHokm = _transferHokm ?? true;
            transferSetting = _transferSetting ?? true;
            transferLeav = _transferLeav ?? true;
            transferLoan = _transferLoan ?? true;
            ucprogressBar = _ucprogressBar;
            dtpDate = _dtpDate ?? DateTime.Now;
            try
            {
                // Same gating as in TransferPayAll: a null flag counts as true.
                if (transferLoan)
                {
                    FillLoanName(ConnectionStringNew);
                }

             

                if (transferSetting)
                {
                    TransferSetting(ConnectionStringNew);

                }

                if (transferHokm)
                {
                    statuspublic(ConnectionStringNew);

                }

                // Runs on every call. A failure here skips the leave step and the connection
                // restore, and the method returns false.
                FillShiftAndDevice(ConnectionStringNew);
                // Decided by the raw argument, as in TransferPayAll.
                if (_transferLeav == true)
                {
                    TransferLeaveRemain(ConnectionStringNew);

                }

                // The base connection is restored to whatever old string this instance holds.
                SharedClassStatic.BaseConnection.ConnectionString = ConnectionStringOld;
                // Completion is reported only on the normal path. The catch below logs and returns
                // false without touching the bar.
                if (ucprogressBar != null) ucprogressBar.SetProgress(0, "اتمام", true, 1);
                return true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return false;
        }
// ********************************** LOAD CUSTOMER PAYROLL ************************************************
        public List<PersonalTableNew> LoadCustomer()
        {
            // Builds the personnel list with each person's loan remainder. Everything is read
            // through the shared context, so the result depends on which database it currently
            // points at.
            List<PersonalTableNew> list = new List<PersonalTableNew>();

            try
            {
                // Only personnel whose PERSONAL_STATE is false are listed. A missing customer id
                // becomes 0.
                list = (from p in ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals
                        where p.PERSONAL_STATE == false
                        select new PersonalTableNew
                        {
                            // Name, family and personnel number are copied. SumLeave stays null,
                            // and LOAN_REMIND is filled in the loop below.
                            PERSONAL_NAME = p.PERSONAL_NAME,
                            PERSONAL_FAMILY = p.PERSONAL_FAMILY,
                            PERSONAL_NPERSSONAL = p.PERSONAL_NPERSSONAL,
                            PERSONALID = p.Customer_ID ?? 0,
                            SumLeave = null
                        }).ToList();

                // Rows whose recycle flag is null or false count as active, both here and for
                // codings.
                var customer = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Recycle == null || w.Customer_Recycle == false).ToList();

                // Both lookups are loaded once into memory, so the loop below matches in memory
                // instead of querying per person.
                var coding = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Recycle == null || w.Coding_Recycle == false).ToList();

                // For each person, the customer is found by id, and its coding code selects the
                // coding whose remainder becomes the loan remainder.
                foreach (var item in list)
                {
                    // When the customer or coding is not found, the next dereference throws. The
                    // catch then returns the list built so far, with later LOAN_REMIND values
                    // unset.
                    var cu = customer.Where(w => w.Customer_ID == item.PERSONALID).FirstOrDefault();
                    var co = coding.Where(w => w.Coding_Coding == cu.Customer_Coding).FirstOrDefault();
                    // The remainder goes through its text form into a double, with null read as 0.
                    // For example, a remainder of 1500 gives 1500.0.
                    item.LOAN_REMIND =double.Parse((co.Coding_Remained??0).ToString());
                 
                 }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return list;
        }
// ********************************** معین اشخاص ********************************
        public void BeginingCustumerDocument(string _ConnectionStringNew)
        {
            // Posts one opening document in the new database that carries every active customer's
            // remainder, plus a balancing line from GetBeginingDocument. Any exception is logged
            // and swallowed.
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Keeps customers whose recycle flag is null or false. The query stays
                    // deferred and is reused below to find the balancing customer's coding.
                    var Customer = db.Customers.Where(w=>w.Customer_Recycle==null || w.Customer_Recycle==false).Where(c=>c.Customer_Recycle==null || c.Customer_Recycle==false);
                    var lstAccontcoding = (from c in Customer
                                           select new SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding
                                           {
                                               // Each line takes the customer's coding code as its
                                               // account and first and last name, joined by a
                                               // space, as its title.
                                               Coding = c.Customer_Coding,
                                               CodingAccont = c.Customer_Name + ' ' + c.Customer_family,
                                               CustomerCode = c.Customer_CustomerCode,
                                               CustomerID = c.Customer_ID,
                                               DeptorAmount = c.Customer_Remained > 0 ? c.Customer_Remained ?? 0 : (decimal)0,
                                               CreditorAmount = c.Customer_Remained < 0 ? -(c.Customer_Remained ?? 0) : (decimal)0,
                                          

                                           }).ToList();
                    // A positive balance is a debit and a negative one a credit, so this is the net
                    // of all balances, debits minus credits. For example 300 - 500 = -200. It is
                    // passed together with the next row number to build the balancing row.
                    decimal IDCode = lstAccontcoding.Sum(w=>w.DeptorAmount) - lstAccontcoding.Sum(w=>w.CreditorAmount);
                    // Max over an empty sequence of nullable values returns null, so an empty
                    // customer list yields 0.
                    var MaxRow = lstAccontcoding.Max(w => w.Row) ?? 0;

                    SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding accont = new GetBeginingDocument().GetCodeConfig(IDCode, MaxRow);
                    if (accont != null)
                    {
                        // The balancing row is posted to the coding of the customer whose id is
                        // CustomerEftetahiehNew. If no such customer exists, the coding is left
                        // null.
                        accont.Coding = Customer.Where(w => w.Customer_ID == CustomerEftetahiehNew).Select(w => w.Customer_Coding).FirstOrDefault();
                        // Appended after the customer lines, so the same loop below places it on
                        // the debit or credit side.
                        lstAccontcoding.Add(accont);
                    }
                    // dtl collects debit rows and dtc credit rows, and the document engine
                    // receives them as separate lists.
                    var dtl = new List<SharedDLL.DocumentEngine.RowDoc>();
                    var dtc = new List<SharedDLL.DocumentEngine.RowDoc>();
                    if (lstAccontcoding != null)
                    {
                        foreach (var item in lstAccontcoding)
                        {
                            // A row with both amounts zero is posted to neither side. Both debit
                            // and credit rows are made positive with Math.Abs.
                            if (item.DeptorAmount != 0)
                            {
                                // A missing currency becomes id 0 with rate 1, and a missing float
                                // id becomes 0. The customer id travels with the row.
                                dtl.Add(new SharedDLL.DocumentEngine.RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = item.Coding,
                                    Description = item.Description,
                                    Row = item.Row,
                               
                                    DebtorAmount = Math.Abs(item.DeptorAmount),
                                    DebtorAmountShow = Math.Abs(item.DeptorAmount),
                                    CreditorAmount = 0,
                                    CreditorAmountShow = 0,
                                    Count = 0,
                                    CurrencyID = item.CurrencyID ?? 0,
                                    Currencyfee = item.Currencyfee ?? 1,
                                    FloatID = item.FloatID ?? 0,
                                    Customer_ID = item.CustomerID

                                });
                            }
                            else if (item.CreditorAmount != 0)
                            {
                                // Because of the else, a line with a non-zero debit is posted only
                                // as a debit, whatever its credit amount.
                                dtc.Add(new SharedDLL.DocumentEngine.RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = item.Coding,
                                    Description = item.Description,
                                    Row = item.Row,
                                    CreditorAmount = Math.Abs(item.CreditorAmount),
                                    CreditorAmountShow = Math.Abs(item.CreditorAmount),
                                    DebtorAmount = 0,
                                    DebtorAmountShow = 0,
                                    Count = 0,
                                    CurrencyID = item.CurrencyID ?? 0,
                                    Currencyfee = item.Currencyfee ?? 1,
                                    FloatID = item.FloatID ?? 0,
                                    Customer_ID = item.CustomerID,

                                });
                            }

                        }
                        // The next document number is read from the new database before the
                        // opening document is inserted into it.
                        var lastDocNumber = new GetDocumentAccountSaveAndLoad().Load_Accounting_Documents_Registeration(db);
             
                        // The header records the current user and the current time for both the
                        // document date and the set date, and it is not recycled.
                        var pp = new AccountingDataContext.AccountingDocument();
                        pp.AccountingDocument_USID = SharedClassStatic.USID;
                        pp.AccountingDocument_ReferID = 0;
                        // Type 1 with refer id 0 marks this as the opening document, not a
                        // document tied to another record.
                        pp.AccountingDocument_DocumentType = 1;
                        pp.AccountingDocument_DateDoc = DateTime.Now;
                        pp.AccountingDocument_DateSet = DateTime.Now;
                        pp.AccountingDocument_Recycle = false;
                        // The header and both row lists go to the document engine on db, together
                        // with the document number read above. The returned result and the new
                        // document id are not used afterwards.
                        var queryResult = new DocumentEngin1().InsertDocumentDirect(pp, dtl, dtc, 0, null, lastDocNumber, DateTime.Now, DateTime.Now, "سند افتتاحیه مانده حساب اشخاص", out int AccDocID, null,
                                1,db);

                    }




                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
// ************************* STATUS PUBLIC ***************************
        public void statuspublic(string _ConnectionStringNew)
        {
            // The empty connection string is used the same way as in the other methods that read
            // the source period.
            using (var dbOld = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // Both contexts stay open together while the row is copied, and both are disposed
                // when the method ends.
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    try
                    {
                        // Only the first existing row is removed before the copy, so the new
                        // period ends with one general legal status row when it started with at
                        // most one.
                        var currentSatus = db.PayRollLegalStatusPublics.FirstOrDefault();
                        // The delete is committed at once, before the source row is read, so it
                        // stands even when the copy below fails.
                        if (currentSatus != null)
                        {
                            db.PayRollLegalStatusPublics.DeleteOnSubmit(currentSatus);
                            db.SubmitChanges();
                        }

                        // A new entity is built and filled column by column, because an entity
                        // loaded through dbOld cannot be inserted through another LINQ to SQL
                        // context.
                        var rowold = new AccountingDataContext.PayRollLegalStatusPublic();
                        // With no active row in the old period, old is null, and the copy throws
                        // and is logged. By then the existing row has already been deleted.
                        var old = dbOld.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                        // LEGALSTATUSPUBLIC_Recycle is not assigned, so the new row keeps the
                        // entity's default for it.
                        rowold.LEGALSTATUSPUBLIC_DATESET = old.LEGALSTATUSPUBLIC_DATESET;
                        rowold.LEGALSTATUSPUBLIC_BRWORKRS = old.LEGALSTATUSPUBLIC_BRWORKRS;
                        rowold.LEGALSTATUSPUBLIC_NAOVERTIME = old.LEGALSTATUSPUBLIC_NAOVERTIME;
                        rowold.LEGALSTATUSPUBLIC_FAOVERTIME = old.LEGALSTATUSPUBLIC_FAOVERTIME;
                        rowold.LEGALSTATUSPUBLIC_ANWORK = old.LEGALSTATUSPUBLIC_ANWORK;
                        rowold.LEGALSTATUSPUBLIC_AMISSION = old.LEGALSTATUSPUBLIC_AMISSION;
                        rowold.LEGALSTATUSPUBLIC_ATDEDUCTED = old.LEGALSTATUSPUBLIC_ATDEDUCTED;
                        rowold.LEGALSTATUSPUBLIC_APLEAVE = old.LEGALSTATUSPUBLIC_APLEAVE;
                        rowold.LEGALSTATUSPUBLIC_MEXTRA = old.LEGALSTATUSPUBLIC_MEXTRA;
                        rowold.LEGALSTATUSPUBLIC_MEABSENTEEISM = old.LEGALSTATUSPUBLIC_MEABSENTEEISM;
                        rowold.LEGALSTATUSPUBLIC_MREWARD = old.LEGALSTATUSPUBLIC_MREWARD;
                        rowold.LEGALSTATUSPUBLIC_MFEE = old.LEGALSTATUSPUBLIC_MFEE;
                        rowold.LEGALSTATUSPUBLIC_NSWHOURS = old.LEGALSTATUSPUBLIC_NSWHOURS;
                        rowold.LEGALSTATUSPUBLIC_NEWHOURS = old.LEGALSTATUSPUBLIC_NEWHOURS;
                        rowold.LEGALSTATUSPUBLIC_AHOUSING = old.LEGALSTATUSPUBLIC_AHOUSING;
                        rowold.LEGALSTATUSPUBLIC_AFOOD = old.LEGALSTATUSPUBLIC_AFOOD;
                        rowold.LEGALSTATUSPUBLIC_TBTHURSDAY = old.LEGALSTATUSPUBLIC_TBTHURSDAY;
                        rowold.LEGALSTATUSPUBLIC_TETHURSDAY = old.LEGALSTATUSPUBLIC_TETHURSDAY;
                        rowold.LEGALSTATUSPUBLIC_ALUNCH = old.LEGALSTATUSPUBLIC_ALUNCH;
                        rowold.LEGALSTATUSPUBLIC_CRAMOUNT = old.LEGALSTATUSPUBLIC_CRAMOUNT;
                        rowold.LEGALSTATUSPUBLIC_ADRINSURANCE = old.LEGALSTATUSPUBLIC_ADRINSURANCE;
                        rowold.LEGALSTATUSPUBLIC_MLOAN = old.LEGALSTATUSPUBLIC_MLOAN;
                        rowold.LEGALSTATUSPUBLIC_ABSENTPERCENT = old.LEGALSTATUSPUBLIC_ABSENTPERCENT;
                        rowold.LEGALSTATUSPUBLIC_AHPMOUNTH = old.LEGALSTATUSPUBLIC_AHPMOUNTH;
                        rowold.LEGALSTATUSPUBLIC_YEARS = old.LEGALSTATUSPUBLIC_YEARS;
                        rowold.LEGALSTATUSPUBLIC_AGIFT = old.LEGALSTATUSPUBLIC_AGIFT;
                        rowold.LEGALSTATUSPUBLIC_STNSHIFT = old.LEGALSTATUSPUBLIC_STNSHIFT;
                        rowold.LEGALSTATUSPUBLIC_ETNSHIFT = old.LEGALSTATUSPUBLIC_ETNSHIFT;
                        rowold.LEGALSTATUSPUBLIC_ASHIFT = old.LEGALSTATUSPUBLIC_ASHIFT;
                        rowold.LEGALSTATUSPUBLIC_EFFICIENCY = old.LEGALSTATUSPUBLIC_EFFICIENCY;
                        rowold.LEGALSTATUSPUBLIC_PERSUASIVE = old.LEGALSTATUSPUBLIC_PERSUASIVE;
                        rowold.LEGALSTATUSPUBLIC_MADVANCE = old.LEGALSTATUSPUBLIC_MADVANCE;
                        rowold.LEGALSTATUSPUBLIC_BON = old.LEGALSTATUSPUBLIC_BON;
                        rowold.LEGALSTATUSPUBLIC_TRANSPORTATION = old.LEGALSTATUSPUBLIC_TRANSPORTATION;
                        rowold.LEGALSTATUSPUBLIC_YEARS = old.LEGALSTATUSPUBLIC_YEARS;
                        rowold.LEGALSTATUSPUBLIC_YEARS_DAY = old.LEGALSTATUSPUBLIC_YEARS_DAY;
                        rowold.LEGALSTATUSPUBLIC_FESTIVE_DAY = old.LEGALSTATUSPUBLIC_FESTIVE_DAY;
                        rowold.LEGALSTATUSPUBLIC_AGIFT = old.LEGALSTATUSPUBLIC_AGIFT;
                        rowold.LEGALSTATUSPUBLIC_FAMILYFAVORATES = old.LEGALSTATUSPUBLIC_FAMILYFAVORATES;

                        // Committed in its own SubmitChanges. An error here is logged below and
                        // leaves the new period without a general row.
                        db.PayRollLegalStatusPublics.InsertOnSubmit(rowold);
                        db.SubmitChanges();



                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }

                }
            }
        }

        // ********************** انتقال پرسنل ***************************
        public void TransferPersonal(int _CustomerId, long _CustomerCode, int oldCustomerID, string _ConnectionStringNew)
        {
            // Copies one person from the old period into the new one. It copies the personnel row
            // under the customer id and code supplied by the caller, then person details, picture,
            // phones, employment, clearing cycles, sponsors, dependants, legal status rows and
            // open loans. oldCustomerID locates the source row, and every detail is looked up by
            // the old PERSONALID and written against the new one.
            using (var dbOld = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    try
                    {
                        // These initial values are placeholders. The queries below replace them,
                        // and those queries may return null or empty lists.
                        AccountingDataContext.PayRollPerson Person = new AccountingDataContext.PayRollPerson();
                        AccountingDataContext.PayRollPersonal Personalold = new AccountingDataContext.PayRollPersonal();
                        AccountingDataContext.PayRollEmployment Employmentold = new AccountingDataContext.PayRollEmployment();
                        List<AccountingDataContext.PayRollClearCycle> ClearCyclelold = new List<AccountingDataContext.PayRollClearCycle>();

                        AccountingDataContext.PayRollPicture Pictureold = new AccountingDataContext.PayRollPicture();
                        AccountingDataContext.PayRollLegalStatusPrivate LegalStatusPrivateold = new AccountingDataContext.PayRollLegalStatusPrivate();
                        List<AccountingDataContext.PayRollTell> Tellold = new List<AccountingDataContext.PayRollTell>();
                        List<AccountingDataContext.PayRollMobile> Mobileold = new List<AccountingDataContext.PayRollMobile>();
                        List<AccountingDataContext.PayRollReagentAndTheSponsor> ReagentAndTheSponserold = new List<AccountingDataContext.PayRollReagentAndTheSponsor>();
                        List<AccountingDataContext.PayRollDependence> PayRollDependenceold = new List<AccountingDataContext.PayRollDependence>();
                        List<AccountingDataContext.PayRollTaxPrivate> PayRollTaxPrivateold = new List<AccountingDataContext.PayRollTaxPrivate>();
                        AccountingDataContext.PayRollBIMEHPRIVATE bimehPrivate = new AccountingDataContext.PayRollBIMEHPRIVATE();

                        // A customer without a personnel row in the old period is skipped, and
                        // nothing is written.
                        Personalold = dbOld.PayRollPersonals.Where(w => w.Customer_ID == oldCustomerID).FirstOrDefault();
                        if (Personalold != null)
                        {

                            // Single rows use FirstOrDefault and may be null. Each later section
                            // skips its copy when its single source row is null.
                            Person = dbOld.PayRollPersons.Where(w => w.PERSONALID == Personalold.PERSONALID).FirstOrDefault();
                            Employmentold = dbOld.PayRollEmployments.Where(w => w.PERSONALID == Personalold.PERSONALID).FirstOrDefault();
                            Tellold = dbOld.PayRollTells.Where(w => w.PERSONALID == Personalold.PERSONALID).ToList();
                            Mobileold = dbOld.PayRollMobiles.Where(w => w.PERSONALID == Personalold.PERSONALID).ToList();
                            PayRollDependenceold = dbOld.PayRollDependences.Where(w => w.PERSONALID == Personalold.PERSONALID).ToList();
                            ReagentAndTheSponserold = dbOld.PayRollReagentAndTheSponsors.Where(w => w.PERSONALID == Personalold.PERSONALID).ToList();
                            Pictureold = dbOld.PayRollPictures.Where(w => w.PERSONALID == Personalold.PERSONALID).FirstOrDefault();
                            // Only an active private legal status is taken, the first one if
                            // several match.
                            LegalStatusPrivateold = dbOld.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == Personalold.PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle == null || w.LEGALSTATUSPRIVATE_Recycle == false)).FirstOrDefault();
                            bimehPrivate = dbOld.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == Personalold.PERSONALID).FirstOrDefault();

                            // Clearing cycles are filtered by recycle flag. Phones, mobiles,
                            // dependants, sponsors, picture, employment, insurance and tax rows
                            // are taken without any recycle filter.
                            ClearCyclelold = dbOld.PayRollClearCycles.Where(w => w.PERSONALID == Personalold.PERSONALID && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null)).ToList();
                            PayRollTaxPrivateold = dbOld.PayRollTaxPrivates.Where(w => w.PERSONALID == Personalold.PERSONALID).ToList();

                        }
                        else
                        {
                            return;
                        }
                        //**************************************************انتقال اطلاعات پرسنلی******************
                        AccountingDataContext.PayRollPerson p = new AccountingDataContext.PayRollPerson();
                        AccountingDataContext.PayRollPersonal prp = new AccountingDataContext.PayRollPersonal();
                        AccountingDataContext.PayRollEmployment PayRollEmployment = new AccountingDataContext.PayRollEmployment();
                        AccountingDataContext.PayRollPicture Picture = new AccountingDataContext.PayRollPicture();
                        List<AccountingDataContext.PayRollClearCycle> ClearCycles = new List<AccountingDataContext.PayRollClearCycle>();
                        try
                        {
                            prp.PERSONAL_EmployeGroup = Personalold.PERSONAL_EmployeGroup;
                            prp.PERSONAL_NPERSSONAL = Personalold.PERSONAL_NPERSSONAL;
                            prp.PERSONAL_NAME = Personalold.PERSONAL_NAME;
                            prp.PERSONAL_FAMILY = Personalold.PERSONAL_FAMILY;
                            prp.PERSONAL_A1NUMBER = Personalold.PERSONAL_A1NUMBER;
                            prp.PERSONAL_A2NUMBER = Personalold.PERSONAL_A2NUMBER;
                            prp.PERSONAL_INSNUMBER = Personalold.PERSONAL_INSNUMBER;
                            prp.PERSONAL_JOB = Personalold.PERSONAL_JOB;
                            prp.PERSONAL_JOBCODE = Personalold.PERSONAL_JOBCODE;
                            prp.PERSONAL_GNAME = Personalold.PERSONAL_GNAME;
                            prp.PERSONAL_ENTERPRISE = Personalold.PERSONAL_ENTERPRISE;
                            // The customer id and code come from the caller, which ties the new
                            // personnel row to the customer in the new period rather than the old
                            // one.
                            prp.Customer_ID = _CustomerId;
                            prp.Customer_CustomerCode = _CustomerCode;
                            prp.PERSONAL_TINSURANCE = Personalold.PERSONAL_TINSURANCE;
                            prp.PERSONAL_TTAX = Personalold.PERSONAL_TTAX;
                            prp.PERSONAL_WORKHOUSE = Personalold.PERSONAL_WORKHOUSE;
                            prp.PERSONAL_PPAYMENT = Personalold.PERSONAL_PPAYMENT;
                            prp.PERSONAL_SematJob = Personalold.PERSONAL_SematJob;
                            prp.PERSONAL_TCOOPERATION = Personalold.PERSONAL_TCOOPERATION;
                            prp.PERSONAL_STATE = Personalold.PERSONAL_STATE;
                            prp.PERSONAL_CARDID = Personalold.PERSONAL_CARDID;
                            prp.PERSONAL_WBDATE = Personalold.PERSONAL_WBDATE;
                            prp.PERSONAL_DATESET = Personalold.PERSONAL_DATESET;
                            prp.USID = Personalold.USID;

                            db.PayRollPersonals.InsertOnSubmit(prp);
                            // This is submitted on its own first so that the generated PERSONALID
                            // exists. The legal status and tax rows below set PERSONALID from it
                            // directly, not through the navigation property.
                            db.SubmitChanges();

                        }
                        catch (Exception ex)
                        {
                            // If the personnel insert fails, nothing else for this person is
                            // attempted.
                            ClassExceptions.exeption(ex, "خطا در ثبت جدول پرسنل");
                            return;
                        }

                        //**************************************************انتقال اطلاعات پایه پرسنل******************
                        if (Person != null)
                        {
                            // Skipped when the old period has no person row for this PERSONALID;
                            // the rest of the copy carries on without it.
                            try
                            {
                                // Child rows attach through the PayRollPersonal navigation
                                // property, so they get the new key when submitted.
                                p.PayRollPersonal = prp;
                                p.PERSON_NCODE = Person.PERSON_NCODE;
                                p.PERSON_IDNUM = Person.PERSON_IDNUM;
                                p.PERSON_FNAME = Person.PERSON_FNAME;
                                p.PERSON_BDATE = Person.PERSON_BDATE;
                                p.PERSON_RELIGION = Person.PERSON_RELIGION;
                                p.PERSON_GILDER = Person.PERSON_GILDER;
                                p.PERSON_NATIONALITY = Person.PERSON_NATIONALITY;
                                p.PERSON_GENDER = Person.PERSON_GENDER;
                                p.PERSON_PLACEB = Person.PERSON_PLACEB;
                                p.PERSON_PLACEBD = Person.PERSON_PLACEBD;
                                p.PERSON_ADDRESS = Person.PERSON_ADDRESS;
                                p.PERSON_EMAIL = Person.PERSON_EMAIL;
                                p.PERSON_EDU = Person.PERSON_EDU;
                                p.PERSON_PCODE = Person.PERSON_PCODE;
                                p.PERSON_NCHILDEREN = Person.PERSON_NCHILDEREN;
                                p.PERSON_EDUAS = Person.PERSON_EDUAS;
                                p.PERSON_MSTATUS = Person.PERSON_MSTATUS;
                                p.PERSON_MARITAL = Person.PERSON_MARITAL;
                                p.PERSON_HSTATUS = Person.PERSON_HSTATUS;
                                p.PERSON_PGRADUATION = Person.PERSON_PGRADUATION;
                                p.PERSON_ARANK = Person.PERSON_ARANK;
                                // Only queued here. The row is written by the next SubmitChanges
                                // on db, either inside SaveTasvieh or in the final submit.
                                db.PayRollPersons.InsertOnSubmit(p);

                            }
                            catch (Exception ex)
                            {
                                ClassExceptions.exeption(ex, "خطا در ثبت جدول person");
                                return;
                            }
                        }
                        //**************************************************انتقال اطلاعات عکس پرسنل******************
                        try
                        {

                            // Only the first picture of the old person is copied, with just the
                            // image column and the link to the new personnel row.
                            if (Pictureold != null)
                            {

                                Picture.PICTURE_PICTURE = Pictureold.PICTURE_PICTURE;
                                Picture.PayRollPersonal = prp;

                                db.PayRollPictures.InsertOnSubmit(Picture);

                            }
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "خطا در ثبت عکس");
                            return;
                        }
                        //**************************************************انتقال اطلاعات تماس پرسنل******************
                        try
                        {
                            // Every phone and mobile row is queued; an empty list queues nothing.
                            foreach (var item in Tellold)
                            {
                                AccountingDataContext.PayRollTell tel = new AccountingDataContext.PayRollTell();
                                tel.TELL_TELL = item.TELL_TELL;
                                tel.PayRollPersonal = prp;
                                db.PayRollTells.InsertOnSubmit(tel);
                            }

                            foreach (var item in Mobileold)
                            {
                                AccountingDataContext.PayRollMobile mobile = new AccountingDataContext.PayRollMobile();
                                mobile.MOBILE_MOBILE = item.MOBILE_MOBILE;
                                mobile.PayRollPersonal = prp;
                                db.PayRollMobiles.InsertOnSubmit(mobile);
                            }

                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                            return;
                        }
                        //**************************************************انتقال اطلاعات شغلی پرسنل******************
                        if (Employmentold != null)
                        {
                            // Copied only when the old person has an employment row; the first
                            // match is used.
                            try
                            {

                                PayRollEmployment.EMPLOYMENT_DOINTERVIEW = Employmentold.EMPLOYMENT_DOINTERVIEW;
                                PayRollEmployment.EMPLOYMENT_EMPLOYMENT_DATE = Employmentold.EMPLOYMENT_EMPLOYMENT_DATE;
                                PayRollEmployment.EMPLOYMENT_WOWTIME = Employmentold.EMPLOYMENT_WOWTIME;
                                PayRollEmployment.EMPLOYMENT_TRECORDS = Employmentold.EMPLOYMENT_TRECORDS;
                                PayRollEmployment.EMPLOYMENT_ERECORDS = Employmentold.EMPLOYMENT_ERECORDS;
                                PayRollEmployment.EMPLOYMENT_ASAID = Employmentold.EMPLOYMENT_ASAID;
                                PayRollEmployment.EMPLOYMENT_RSALARY = Employmentold.EMPLOYMENT_RSALARY;
                                PayRollEmployment.EMPLOYMENT_STAPPEAL = Employmentold.EMPLOYMENT_STAPPEAL;
                                PayRollEmployment.EMPLOYMENT_HINTRODUCTION = Employmentold.EMPLOYMENT_HINTRODUCTION;
                                PayRollEmployment.PayRollPersonal = prp;
                                db.PayRollEmployments.InsertOnSubmit(PayRollEmployment);
                            }
                            catch (Exception ex)
                            {
                                ClassExceptions.exeption(ex, "خطا در ثبت مشخصات کاریemploy");
                                return;
                            }
                        }

                        // Skipped when the person has no active clearing cycles.
                        if (ClearCyclelold != null && ClearCyclelold.Count > 0)
                        {
                            try
                            {
                                // Only clearing types 1, 2 and 3 are copied, and other types are
                                // dropped. Each SaveTasvieh call submits the context, which also
                                // commits the person, picture, phone and employment rows already
                                // queued above.
                                foreach (var item in ClearCyclelold)
                                {
                                    //***********تسویه سنوات*****

                                    if (item.CLEARCYCLE_TYPE == 1)
                                    {
                                        // SaveTasvieh copies CLEARCYCLE_TYPE from the source row,
                                        // so the new row keeps the same type.
                                        SaveTasvieh(item, 510, db, prp, "تسویه سنوات");
                                    }

                                    //***********تسویه عیدی*****
                                    if (item.CLEARCYCLE_TYPE == 2)
                                    {
                                        SaveTasvieh(item, 508, db, prp, "تسویه عیدی");
                                    }

                                    //***********تسویه مرخصی*****
                                    if (item.CLEARCYCLE_TYPE == 3)
                                    {
                                        SaveTasvieh(item, 527, db, prp, "تسویه مرخصی");
                                    }

                                }

                            }
                            catch (Exception ex)
                            {
                                ClassExceptions.exeption(ex, "خطا در ثبت مشخصات کاریemploy");
                                return;
                            }
                        }

                        //******************************************* جانشین مرجع********************
                        try
                        {
                            // One sponsor row is queued per source row and linked to the new
                            // personnel row through the navigation property.
                            foreach (var lst in ReagentAndTheSponserold)
                            {

                                AccountingDataContext.PayRollReagentAndTheSponsor rs = new AccountingDataContext.PayRollReagentAndTheSponsor();
                                rs.REAGENTANDTHESPONSOR_NAME = lst.REAGENTANDTHESPONSOR_NAME;
                                rs.REAGENTANDTHESPONSOR_FAMILY = lst.REAGENTANDTHESPONSOR_FAMILY;
                                rs.REAGENTANDTHESPONSOR_TELL = lst.REAGENTANDTHESPONSOR_TELL;
                                rs.REAGENTANDTHESPONSOR_TITLE = lst.REAGENTANDTHESPONSOR_TITLE;
                                rs.PayRollPersonal = prp;
                                db.PayRollReagentAndTheSponsors.InsertOnSubmit(rs);


                            }
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                            return;
                        }

                        //***************************************************مشخصات اله تحت تکفل********
                        try
                        {


                            // One dependant row is queued per source row, with its identity, birth
                            // and dependency fields.
                            foreach (var item in PayRollDependenceold)
                            {
                                AccountingDataContext.PayRollDependence d = new AccountingDataContext.PayRollDependence();
                                d.DEPENDENCE_NCODE = item.DEPENDENCE_NCODE;
                                d.DEPENDENCE_NAME = item.DEPENDENCE_NAME;
                                d.DEPENDENCE_FAMILY = item.DEPENDENCE_FAMILY;
                                d.DEPENDENCE_IDNUM = item.DEPENDENCE_IDNUM;
                                d.DEPENDENCE_FNAME = item.DEPENDENCE_FNAME;
                                d.DEPENDENCE_BDATE = item.DEPENDENCE_BDATE;
                                d.DEPENDENCE_GENDER = item.DEPENDENCE_GENDER;
                                d.DEPENDENCE_BPLACE = item.DEPENDENCE_BPLACE;
                                d.DEPENDENCE_DEPEND = item.DEPENDENCE_DEPEND;
                                d.PayRollPersonal = prp;
                                db.PayRollDependences.InsertOnSubmit(d);
                            }

                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                            return;
                        }



                        // Private legal status, its insurance row and the tax rows are copied only
                        // when the person has an active legal status in the old period and the
                        // hokm flag is set.
                        if (LegalStatusPrivateold != null)
                        {
                            //**************************************** احکام قانونی**********************************
                            if (transferHokm == true)
                            {
                                AccountingDataContext.PayRollLegalStatusPrivate LegalStatusPrivate = new AccountingDataContext.PayRollLegalStatusPrivate();
                                LegalStatusPrivate.PERSONALID = prp.PERSONALID;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_BRWORKRS = LegalStatusPrivateold.LEGALSTATUSPRIVATE_BRWORKRS;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_NAOVERTIME = LegalStatusPrivateold.LEGALSTATUSPRIVATE_NAOVERTIME;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FLAGABSENTMODEL = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FLAGABSENTMODEL;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_MEABSENTEEISM = LegalStatusPrivateold.LEGALSTATUSPRIVATE_MEABSENTEEISM;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_DaylyFee = LegalStatusPrivateold.LEGALSTATUSPRIVATE_DaylyFee;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FAOVERTIME = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FAOVERTIME;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FLAGNightMODEL = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FLAGNightMODEL;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ANWORK = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ANWORK;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER = LegalStatusPrivateold.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_Negahbani = LegalStatusPrivateold.LEGALSTATUSPRIVATE_Negahbani;
                                LegalStatusPrivate.HOLYDAYHOURLYAMOUNT_MoaserCalc = LegalStatusPrivateold.HOLYDAYHOURLYAMOUNT_MoaserCalc;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_NobatKari = LegalStatusPrivateold.LEGALSTATUSPRIVATE_NobatKari;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AddTaxToReword = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AddTaxToReword;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AddInsuranceToReword = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AddInsuranceToReword;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_DaylyYearsAmount = LegalStatusPrivateold.LEGALSTATUSPRIVATE_DaylyYearsAmount;


                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AMISSION = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AMISSION;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_APLEAVE = LegalStatusPrivateold.LEGALSTATUSPRIVATE_APLEAVE;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_MREWARD = LegalStatusPrivateold.LEGALSTATUSPRIVATE_MREWARD;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_EFFICIENCY = LegalStatusPrivateold.LEGALSTATUSPRIVATE_EFFICIENCY;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AHOUSING = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AHOUSING;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AFOOD = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AFOOD;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ALUNCH = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ALUNCH;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_CRAMOUNT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_CRAMOUNT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ADRINSURANCE = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ADRINSURANCE;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ABSENTPERCENT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ABSENTPERCENT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_YEARS = LegalStatusPrivateold.LEGALSTATUSPRIVATE_YEARS;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AGIFT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AGIFT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_STNSHIFT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_STNSHIFT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ETNSHIFT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ETNSHIFT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly = LegalStatusPrivateold.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_PERSUASIVE = LegalStatusPrivateold.LEGALSTATUSPRIVATE_PERSUASIVE;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_MADVANCE = LegalStatusPrivateold.LEGALSTATUSPRIVATE_MADVANCE;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_BON = LegalStatusPrivateold.LEGALSTATUSPRIVATE_BON;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_TRANSPORTATION = LegalStatusPrivateold.LEGALSTATUSPRIVATE_TRANSPORTATION;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_YEARS_DAY = LegalStatusPrivateold.LEGALSTATUSPRIVATE_YEARS_DAY;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FESTIVE_DAY = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FESTIVE_DAY;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES = LegalStatusPrivateold.LEGALSTATUSPRIVATE_FAMILYFAVORATES;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_STATICWORKING = LegalStatusPrivateold.LEGALSTATUSPRIVATE_STATICWORKING;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_BimehBroWork = LegalStatusPrivateold.LEGALSTATUSPRIVATE_BimehBroWork;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount = LegalStatusPrivateold.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_RefahAndAngize = LegalStatusPrivateold.LEGALSTATUSPRIVATE_RefahAndAngize;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_OTHERS = LegalStatusPrivateold.LEGALSTATUSPRIVATE_OTHERS;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_ASHIFT = LegalStatusPrivateold.LEGALSTATUSPRIVATE_ASHIFT;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_DLAW = LegalStatusPrivateold.LEGALSTATUSPRIVATE_DLAW;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AAD = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AAD;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_TBTHURSDAY = LegalStatusPrivateold.LEGALSTATUSPRIVATE_TBTHURSDAY;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_TETHURSDAY = LegalStatusPrivateold.LEGALSTATUSPRIVATE_TETHURSDAY;
                                LegalStatusPrivate.LEGALSTATUSPRIVATE_AverageDaylyKarkard = LegalStatusPrivateold.LEGALSTATUSPRIVATE_AverageDaylyKarkard;


                                // Queued along with the insurance and tax rows below, and written
                                // by the final submit after the dependants.
                                db.PayRollLegalStatusPrivates.InsertOnSubmit(LegalStatusPrivate);

                                /*******************احکام قانونی بیمه******/
                                if (bimehPrivate != null)
                                {
                                    // Created when the old person has an insurance row. Each plain
                                    // column and its tax counterpart are copied.
                                    AccountingDataContext.PayRollBIMEHPRIVATE bp = new AccountingDataContext.PayRollBIMEHPRIVATE();

                                    bp.BIMEHPRIVATE_BRWORKRS = bimehPrivate.BIMEHPRIVATE_BRWORKRS;
                                    bp.BIMEHPRIVATE_NAOVERTIME = bimehPrivate.BIMEHPRIVATE_NAOVERTIME;
                                    bp.BIMEHPRIVATE_FAOVERTIME = bimehPrivate.BIMEHPRIVATE_FAOVERTIME;
                                    bp.BIMEHPRIVATE_ANWORK = bimehPrivate.BIMEHPRIVATE_ANWORK;
                                    bp.BIMEHPRIVATE_AMISSION = bimehPrivate.BIMEHPRIVATE_AMISSION;
                                    bp.BIMEHPRIVATE_MREWARD = bimehPrivate.BIMEHPRIVATE_MREWARD;
                                    bp.BIMEHPRIVATE_EFFICIENCY = bimehPrivate.BIMEHPRIVATE_EFFICIENCY;
                                    bp.BIMEHPRIVATE_AHOUSING = bimehPrivate.BIMEHPRIVATE_AHOUSING;
                                    bp.BIMEHPRIVATE_AFOOD = bimehPrivate.BIMEHPRIVATE_AFOOD;
                                    bp.BIMEHPRIVATE_ALUNCH = bimehPrivate.BIMEHPRIVATE_ALUNCH;
                                    bp.BIMEHPRIVATE_CRAMOUNT = bimehPrivate.BIMEHPRIVATE_CRAMOUNT;
                                    bp.BIMEHPRIVATE_PERSUASIVE = bimehPrivate.BIMEHPRIVATE_PERSUASIVE;
                                    bp.BIMEHPRIVATE_BON = bimehPrivate.BIMEHPRIVATE_BON;
                                    bp.BIMEHPRIVATE_TRANSPORTATION = bimehPrivate.BIMEHPRIVATE_TRANSPORTATION;
                                    bp.BIMEHPRIVATE_FAMILYFAVORATES = bimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES;
                                    bp.BIMEHPRIVATE_OTHERS = bimehPrivate.BIMEHPRIVATE_OTHERS;
                                    bp.BIMEHPRIVATE_ASHIFT = bimehPrivate.BIMEHPRIVATE_ASHIFT;
                                    bp.BIMEHPRIVATE_DLAW = bimehPrivate.BIMEHPRIVATE_DLAW;
                                    bp.BIMEHPRIVATE_AAD = bimehPrivate.BIMEHPRIVATE_AAD;
                                    bp.BIMEHPRIVATE_RefahAndAngize = bimehPrivate.BIMEHPRIVATE_RefahAndAngize;

                                    bp.BIMEHPRIVATE_BRWORKRStax = bimehPrivate.BIMEHPRIVATE_BRWORKRStax;
                                    bp.BIMEHPRIVATE_NAOVERTIMEtax = bimehPrivate.BIMEHPRIVATE_NAOVERTIMEtax;
                                    bp.BIMEHPRIVATE_FAOVERTIMEtax = bimehPrivate.BIMEHPRIVATE_FAOVERTIMEtax;
                                    bp.BIMEHPRIVATE_ANWORKtax = bimehPrivate.BIMEHPRIVATE_ANWORKtax;
                                    bp.BIMEHPRIVATE_AMISSIONtax = bimehPrivate.BIMEHPRIVATE_AMISSIONtax;
                                    bp.BIMEHPRIVATE_MREWARDtax = bimehPrivate.BIMEHPRIVATE_MREWARDtax;
                                    bp.BIMEHPRIVATE_EFFICIENCYtax = bimehPrivate.BIMEHPRIVATE_EFFICIENCYtax;
                                    bp.BIMEHPRIVATE_AHOUSINGtax = bimehPrivate.BIMEHPRIVATE_AHOUSINGtax;
                                    bp.BIMEHPRIVATE_AFOODtax = bimehPrivate.BIMEHPRIVATE_AFOODtax;
                                    bp.BIMEHPRIVATE_ALUNCHtax = bimehPrivate.BIMEHPRIVATE_ALUNCHtax;
                                    bp.BIMEHPRIVATE_CRAMOUNTtax = bimehPrivate.BIMEHPRIVATE_CRAMOUNTtax;
                                    bp.BIMEHPRIVATE_PERSUASIVEtax = bimehPrivate.BIMEHPRIVATE_PERSUASIVEtax;
                                    bp.BIMEHPRIVATE_BONtax = bimehPrivate.BIMEHPRIVATE_BONtax;
                                    bp.BIMEHPRIVATE_TRANSPORTATIONtax = bimehPrivate.BIMEHPRIVATE_TRANSPORTATIONtax;
                                    bp.BIMEHPRIVATE_FAMILYFAVORATEStax = bimehPrivate.BIMEHPRIVATE_FAMILYFAVORATEStax;
                                    bp.BIMEHPRIVATE_OTHERStax = bimehPrivate.BIMEHPRIVATE_OTHERStax;
                                    bp.BIMEHPRIVATE_ASHIFTtax = bimehPrivate.BIMEHPRIVATE_ASHIFTtax;
                                    bp.BIMEHPRIVATE_DLAWtax = bimehPrivate.BIMEHPRIVATE_DLAWtax;
                                    bp.BIMEHPRIVATE_AADtax = bimehPrivate.BIMEHPRIVATE_AADtax;
                                    bp.BIMEHPRIVATE_RefahAndAngizetax = bimehPrivate.BIMEHPRIVATE_RefahAndAngizetax;

                                    db.PayRollBIMEHPRIVATEs.InsertOnSubmit(bp);
                                }


                                //******************************احکام قانونی مالیات ثابت*****************
                                foreach (var item in PayRollTaxPrivateold)
                                {
                                    // Every tax row of the old person is copied with its amount,
                                    // percent, user and date; only PERSONALID changes.
                                    AccountingDataContext.PayRollTaxPrivate PayRollTaxPrivatenew = new AccountingDataContext.PayRollTaxPrivate();

                                    PayRollTaxPrivatenew.TAXPRIVATE_FROMAMOUNT = item.TAXPRIVATE_FROMAMOUNT;
                                    PayRollTaxPrivatenew.TAXPRIVATE_PERSENT = item.TAXPRIVATE_PERSENT;
                                    PayRollTaxPrivatenew.USERID = item.USERID;
                                    PayRollTaxPrivatenew.DETESET = item.DETESET;
                                    PayRollTaxPrivatenew.PERSONALID = prp.PERSONALID;

                                    db.PayRollTaxPrivates.InsertOnSubmit(PayRollTaxPrivatenew);
                                }
                            }


                        }

                       // One submit commits every child queued since the last submit. The early
                       // returns above leave the personnel row committed without its children.
                       db.SubmitChanges();

                        //*******************FillPersonalLoan*************************//
                         FillPersonalLoan(prp,Personalold.PERSONALID, dbOld, db);


                    }
                    catch (Exception ex)
                    {
                        // Also receives exceptions from FillPersonalLoan, which has no catch. By
                        // then the personnel row and its queued children are committed.
                        ClassExceptions.exeption(ex, " خطای ثبت");
                    }
                }
            }
        }

        // **************************انتقال تنظیمات *********************************

        public void TransferSetting(string _ConnectionStringNew)
        {
            // Copies active system settings from the shared context into the new database, one row
            // at a time. Any error is logged, and the calling transfer moves on.
            try
            {
                // Each step reports 10 on the progress bar; the finishing call sets it back to 0
                // with the finished text.
                if (ucprogressBar != null) ucprogressBar.SetProgress(10, "انتقال تنظیمات", false, 1);
                // In TransferPayAll the shared context points at the old period here. In
                // TransferPayRollData it points wherever it did before the call.
                var PayRollSettingSystems = ClassDataBaseAsan7.asan_dbAsan7.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_Recycle == null || w.SETTINGSYSTEM_Recycle == false).ToList();
                using (PayRollDataContext.PayRollDataContextDataContext db = new GetContaxt().GetContaxta(4, _ConnectionStringNew) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    foreach (var item in PayRollSettingSystems)
                    {
                        // Code, names, flag, SETTINGSYSTEM_SHARH and date value are copied, and
                        // the recycle flag is left at its default.
                        AccountingDataContext.PayRollSettingSystem p = new AccountingDataContext.PayRollSettingSystem();

                        p.SETTINGSYSTEM_Code = item.SETTINGSYSTEM_Code;
                        p.SETTINGSYSTEM_DateValue = item.SETTINGSYSTEM_DateValue;
                        p.SETTINGSYSTEM_ENGLISHNAME = item.SETTINGSYSTEM_ENGLISHNAME;
                        p.SETTINGSYSTEM_FLAG = item.SETTINGSYSTEM_FLAG;
                        p.SETTINGSYSTEM_PERSIANNAME = item.SETTINGSYSTEM_PERSIANNAME;
                        p.SETTINGSYSTEM_SHARH = item.SETTINGSYSTEM_SHARH;
                        db.PayRollSettingSystems.InsertOnSubmit(p);
                        // Each setting is committed on its own, so a failure part way leaves the
                        // earlier rows in place.
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        // ****************************انتقال مانده مانده ********************************

        public void TransferLeaveRemain(string _ConnectionStringNew)
        {
            try
            {
                // Leave balances are summarised as of dtpDate, which defaults to the time of the
                // call.
                List<LeaveSummary> list = new ClassSp().Getleavesummary(null, dtpDate, false, true);
                // One row is written per summary entry; an empty summary writes nothing.
                using (PayRollDataContext.PayRollDataContextDataContext db = new GetContaxt().GetContaxta(4, _ConnectionStringNew) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    foreach (var item in list)
                    {
                        AccountingDataContext.PayRoll_TalabMorkhasi_In_Min pay = new AccountingDataContext.PayRoll_TalabMorkhasi_In_Min();
                        // PersonalID is stored as the summary returns it, with no mapping to the
                        // personnel ids created in the new database.
                        pay.TalabMorkhasi_PersonalID = item.PersonalID;
                        // A null balance in minutes is stored as 0, so every summarised person
                        // gets a row.
                        pay.TalabMorkhasi_Minute = Convert.ToDecimal(item.Real_Talab_Morkhasi_in_min ?? 0);
                        db.PayRoll_TalabMorkhasi_In_Mins.InsertOnSubmit(pay);
                        // Each row is committed separately, so rows written before a failure
                        // remain.
                        db.SubmitChanges();
                    }
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        // **************************** انتقال کاربران  ********************************

        public void TransferUser(string _connectionstring)
        {
            // Copies users and their access rows from the shared context into the target through
            // SaveUsers, one user at a time.
            try
            {
                if (ucprogressBar != null) ucprogressBar.SetProgress(10, "انتقال کاربران", false, 1);
                // Users with ids 1 and 2 are not copied, and neither are access rows whose USID is
                // 1 or 2.
                var users = ClassDataBaseAsan7.asan_dbAsan7.Users.Where(w => w.Users_ID > 2).ToList();
                // Access rows are loaded once and split per user in the loop, so each user is
                // saved with their own list.
                var access = ClassDataBaseAsan7.asan_dbAsan7.AccessUsers.Where(w => w.AccessUsers_USID > 2).ToList();
                foreach (var item in users)
                {
                    // Each copied user receives only the access rows of that user. The cast
                    // throws on a null no-access type.
                    var accesslist = (from a in access
                                      where a.AccessUsers_USID == item.Users_ID
                                      select new csAccessUsers
                                      {
                                          // Only event id, key name, no-access type and tab name
                                          // are carried into the saved access list.
                                          EventID = a.AccessUsers_EventID,
                                          KeyName = a.AccessUsers_KeyName,
                                          noAccesstype = (int)a.AccessUsers_NoAccesstype,
                                          TabName = a.AccessUsers_TabName
                                      }).ToList();
                    // The returned id is not used further.
                    int id = new DataBase.SaveToDatabase.InsertEditUsers().SaveUsers(item.Users_GroupID, item.Users_UserName, item.Users_Name, item.Users_Family,
                          item.Users_Email, item.Users_Tell, item.Users_Password, accesslist, _connectionstring);

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        // ************************** دستگاه ********************************************

        public void FillShiftAndDevice(string _ConnectionStringNew)
        {
            // This method has no catch, so a failure propagates to the caller's handler and ends
            // the whole transfer.
            if (ucprogressBar != null) ucprogressBar.SetProgress(10, "انتقال دستگاه", false, 1);

            // Every device row is taken from the shared context, with no recycle filter.
            List<AccountingDataContext.PayRollIpAddress> ip = ClassDataBaseAsan7.asan_dbAsan7.PayRollIpAddresses.ToList();
            using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
            {

                foreach (var item in ip)
                {
                    // Code, IP, name and last received index are copied; any other column keeps
                    // its default.
                    AccountingDataContext.PayRollIpAddress i = new AccountingDataContext.PayRollIpAddress();
                    i.IPADDRESS_Code = item.IPADDRESS_Code;
                    i.IPADDRESS_IP = item.IPADDRESS_IP;
                    i.IPADDRESS_LastIndexRecive = item.IPADDRESS_LastIndexRecive;
                    i.IPADDRESS_NAME = item.IPADDRESS_NAME;
                    db.PayRollIpAddresses.InsertOnSubmit(i);
                    // Each device is committed on its own, and the last received index is carried
                    // over unchanged.
                    db.SubmitChanges();
                }
            }
        }

        //*******************FillLoanName**********************//
        public void FillLoanName(string _connectionstring)
        {
            // The empty connection string reads loan names and employer groups from the source
            // period.
            using (PayRollDataContext.PayRollDataContextDataContext dbold = new GetContaxt().GetContaxta(4, "") as PayRollDataContext.PayRollDataContextDataContext)
            {
                // Both source lists are read fully into memory before the target context is
                // opened.
                var payrollLoanName = dbold.PayRollLoanNames.ToList();
                var EmployerGroup = dbold.PayRollEmployerGroups.ToList();


                using (PayRollDataContext.PayRollDataContextDataContext db = new GetContaxt().GetContaxta(4, _connectionstring) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    // Loan names get new ids in the new database and are committed together in one
                    // submit.
                    if (payrollLoanName.Count > 0)
                    {
                        // Only name and description are copied.
                        foreach (var item in payrollLoanName)
                        {
                            AccountingDataContext.PayRollLoanName loanname = new AccountingDataContext.PayRollLoanName();
                            loanname.LOAN_NAME = item.LOAN_NAME;
                            loanname.LOAN_NAME_DESCRIPTION = item.LOAN_NAME_DESCRIPTION;

                            db.PayRollLoanNames.InsertOnSubmit(loanname);

                        }
                        db.SubmitChanges();
                    }

                    // Employer groups are committed one by one, unlike loan names, which share a
                    // single submit.
                    foreach (var item in EmployerGroup)
                    {
                        AccountingDataContext.PayRollEmployerGroup EmployerGroup2 = new AccountingDataContext.PayRollEmployerGroup();

                        EmployerGroup2.EmployerGroup_Name = item.EmployerGroup_Name;
                        // Employer group ids are copied explicitly, so PERSONAL_EmployeGroup
                        // values copied with personnel keep pointing at the same groups.
                        EmployerGroup2.EmployeGroup_Id = item.EmployeGroup_Id;

                        db.PayRollEmployerGroups.InsertOnSubmit(EmployerGroup2);
                        db.SubmitChanges();


                    }

                }
            }

        }
// ********************** انتقال وام ********************************
        public void FillPersonalLoan(AccountingDataContext.PayRollPersonal Personal,int oldPersonalid, AccountingDataContext.AccountingDataContextDataContext dbOld, AccountingDataContext.AccountingDataContextDataContext dbConNew)
        {
            // Reopens each unpaid loan of one person in the new period and posts a document for
            // its remainder. Personal is the already submitted new personnel row. oldPersonalid
            // selects the source loans and payments, which are read once through dbOld and matched
            // to each loan by loan id. Writes go through dbConNew and are submitted per loan.
            var payrollLoan = dbOld.PayRollLoans.Where(w => w.PERSONALID == oldPersonalid).ToList();
            var payrollLoanpay = dbOld.PayRollPayLoans.Where(w => w.PERSONALID == oldPersonalid).ToList();

            foreach (var loan in payrollLoan)
            {

                // Only payments whose loan id matches this loan count, and a missing payment
                // amount adds 0.
                var list = payrollLoanpay.Where(w => w.PAYLOAN_LOAN_ID == loan.ID).ToList();
                double? count = loan.LOAN_LAMOUNT;
                double kol = list.Count > 0 ? list.Sum(w => w.PAYLOAN_AMOUNT ?? 0) : 0;
                double? mandeh = count == null ? null : (count - kol);

                // A null loan amount makes mandeh null, and a lifted comparison with null is
                // false. Such loans are skipped, along with fully or over-repaid ones. For example
                // 1,000,000 lent minus payments of 400,000 and 250,000 leaves 350,000, which is
                // carried over.
                if (mandeh > 0)
                {
                    // Set by one of the two branches below: a new sub-account, or the account of a
                    // loan already in the new database.
                    int idcoding = 0;
                    long codingtree = 0;
                    // If the new database already holds a loan for this person, its coding account
                    // is reused. A person with several open loans therefore shares one loan
                    // account, and the account is created only for the first one.
                    var item = dbConNew.PayRollLoans.Where(w => w.PERSONALID == Personal.PERSONALID).FirstOrDefault();
                    // Supplies the name for the new account and for the document. A null customer
                    // throws when the name is built.
                    var customer = dbConNew.Customers.Where(w => w.Customer_ID == Personal.Customer_ID).FirstOrDefault();
                    // The loan parent is read from the old period's code configuration, then
                    // looked up by its code in the new period's chart.
                    // FirstOrDefault().CodeConfig_Coding throws when the config row is absent.
                    long codingParentLoan = dbOld.CodeConfigs.Where(p => p.CodeConfig_ID == (int)Enum_CodeConfig.Pis_Loan).FirstOrDefault().CodeConfig_Coding ?? 0;
                    // Parent row in the new chart, used for the new sub-account's nature, group
                    // and row order. Only active rows match.
                    var codingItemParentLoan = dbConNew.Codings.Where(p => p.Coding_Coding == codingParentLoan && (p.Coding_Recycle == false || p.Coding_Recycle == null)).FirstOrDefault();

                    if (item == null)
                    {
                        // The next free child code is the largest existing code whose digits start
                        // with the parent's digits, plus one. For example, with parent 1203 and
                        // existing 120301 and 120302, the new code is 120303. The match is on the
                        // text prefix, not on the parent link.
                        var codings = dbConNew.Codings.Where(p => p.Coding_Coding.ToString().StartsWith(codingParentLoan.ToString()) && p.Coding_Coding != codingParentLoan).ToList();
                        if (codings.Any())
                        {
                            var max = codings.Max(p => p.Coding_Coding);
                            codingtree = max.Value + 1;
                        }
                        else
                        {
                            // With no existing children, the first child code is made by appending
                            // digits that depend on the parent code's length: 3 digits get "01", 5
                            // get "00001", and 9 or 13 get "0001". For example 120 becomes 12001.
                            // Any other length leaves codingtree at 0.
                            switch (codingParentLoan.ToString().Length)
                            {
                                case 3:
                                    codingtree = long.Parse(codingParentLoan + "01");
                                    break;
                                case 5:
                                    codingtree = long.Parse(codingParentLoan + "00001");
                                    break;
                                case 9:
                                    codingtree = long.Parse(codingParentLoan + "0001");
                                    break;
                                case 13:
                                    codingtree = long.Parse(codingParentLoan + "0001");
                                    break;
                            }


                        }

                        // The new sub-account takes its nature, group and row order from the loan
                        // parent. It is named after the customer linked to the personnel row.
                        idcoding = new InsertEditDeleteCoding().SaveCoding((int)FirstCoding_Enum.BaseCoding, (int)TypeCoding_Enum.SubCoding, "وام " + customer.Customer_Name + ' ' + customer.Customer_family, codingtree, codingParentLoan, DateTime.Now,
                                        codingItemParentLoan.Coding_MahiatId, codingItemParentLoan.Coding_GroupId, codingItemParentLoan.Coding_RowOrder, null, 0, dbConNew, false);

                    }
                    else
                    {
                        // A null coding id on the existing loan becomes 0.
                        idcoding = item.LOAN_CodingID ?? 0;
                        // The account code is read back from the reused coding id so that the
                        // debit row below posts to that account.
                        codingtree = dbConNew.Codings.Where(w => w.Coding_ID == idcoding).FirstOrDefault().Coding_Coding ?? 0;
                    }
                    //  *******Save
                    AccountingDataContext.PayRollLoan newLoan = new AccountingDataContext.PayRollLoan();
                    // The set date is the moment of transfer, while LOAN_INSBDATE and LOAN_LRDATE
                    // are kept from the old loan.
                    newLoan.LOAN_DATESET = DateTime.Now;
                    // Linked to the new personnel id, and below to the customer id of the new
                    // personnel row.
                    newLoan.PERSONALID = Personal.PERSONALID;
                    newLoan.LOAN_INSAMOUNT = loan.LOAN_INSAMOUNT;
                    // Installment count is the remaining balance over the installment amount,
                    // rounded to the nearest whole number with banker's rounding. For example
                    // 350,000 / 100,000 = 3.5 rounds to 4, and 250,000 / 100,000 = 2.5 rounds to
                    // 2.
                    newLoan.LOAN_INSANUMBER = int.Parse((Math.Round(((mandeh ?? 0.0) / (loan.LOAN_INSAMOUNT ?? 0.0)), 0)).ToString());
                    newLoan.LOAN_INSBDATE = loan.LOAN_INSBDATE;
                    // The new loan starts at the unpaid remainder, not the original amount.
                    // Payment history is not copied.
                    newLoan.LOAN_LAMOUNT = mandeh;
                    newLoan.LOAN_LRDATE = loan.LOAN_LRDATE;
                    // LOAN_NAMEID is copied exactly as stored in the old loan.
                    newLoan.LOAN_NAMEID = loan.LOAN_NAMEID;
                    newLoan.LOAN_CodingID = idcoding;
                    newLoan.LOAN_CustomerId = Personal.Customer_ID;
                    newLoan.USID = "1";

                    dbConNew.PayRollLoans.InsertOnSubmit(newLoan);
                    // Committed before the document is built, so the loan row stays even if
                    // posting fails.
                    dbConNew.SubmitChanges();

                    /****************************صدور سند**************/

                    var codingLoan = dbOld.CodeConfigs.Where(q => q.CodeConfig_ID == (int)Enum_CodeConfig.Receivable).Select(q => q.CodeConfig_Coding).FirstOrDefault();
                    var codingPersonalID = dbOld.CodeConfigs.Where(q => q.CodeConfig_ID == (int)Enum_CodeConfig.Receivable).Select(q => q.CodeConfig_CustomerID).FirstOrDefault();

                    // dtl takes the debit row and dtc the credit row, one of each.
                    var dtl = new List<SharedDLL.DocumentEngine.RowDoc>();
                    var dtc = new List<SharedDLL.DocumentEngine.RowDoc>();

                    // The credit goes to the Receivable code from the old configuration, and the
                    // matching debit goes to the person's loan account. Both rows carry the same
                    // mandeh, so the document balances.
                    dtc.Add(new SharedDLL.DocumentEngine.RowDoc
                    {
                        CodingID = codingLoan,
                        CreditorAmount = decimal.Parse(mandeh.ToString()),
                        Description = " وام پرسنلی"

                    });
                    dtl.Add(new SharedDLL.DocumentEngine.RowDoc
                    {
                        CodingID = codingtree,
                        DebtorAmount = decimal.Parse(mandeh.ToString()),
                        Description = " وام پرسنلی"

                    });

                    // Rows of zero are dropped before posting. Because mandeh > 0 is checked
                    // above, both rows always survive here.
                    dtl = dtl.Where(w => w.DebtorAmount > 0).ToList();
                    dtc = dtc.Where(w => w.CreditorAmount > 0).ToList();

                    // Both header dates are the moment of transfer, and the description names the
                    // loan holder from the customer row.
                    var pp = new AccountingDataContext.AccountingDocument();
                    pp.AccountingDocument_DateSet = DateTime.Now;
                    pp.AccountingDocument_DateDoc = DateTime.Now;
                    pp.AccountingDocument_Description = "وام پرسنلی " + customer.Customer_Name + ' ' + customer.Customer_family;
                    // Refer id 57 is also passed to the document engine below. The old loan id is
                    // used both as the document number and as the reference.
                    pp.AccountingDocument_ReferID = 57;
                    pp.AccountingDocument_USID =1;
                    pp.AccountingDocument_Number = loan.ID;
                    // Posted on dbConNew, so the document lands in the new period beside the loan.
                    // The result and the new document id are not used afterwards.
                    var queryResult = new DocumentEngin1().InsertDocumentDirect(pp, dtl, dtc, 57,
                                      loan.ID, 0, DateTime.Now, DateTime.Now, "وام پرسنلی " + customer.Customer_Name + ' ' + customer.Customer_family, out int AccDocID, null, 1, dbConNew);

                }

            }

        }
// ************************ شماره صدور سند *************************
        decimal GetIDCode(AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            // The next id code is the largest existing one plus one. For example, with 41 and 57
            // present the result is 58. An empty table, or any exception, gives 1.
            decimal returnvalue = 1;
            try
            {
                // Every id code is loaded into memory, and the maximum is taken there.
                var ln = dbCon.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                if (ln.Count > 0)
                {
                    // If every id code is null, Max gives null, and the result is 0 + 1 = 1.
                    returnvalue = ln.Max() ?? 0;
                    returnvalue++;
                }
                else
                    returnvalue = 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return returnvalue;
        }

// ***************** SaveTasvieh *********************

        private void SaveTasvieh(AccountingDataContext.PayRollClearCycle clearcycle, int type, AccountingDataContext.AccountingDataContextDataContext db,
                                 AccountingDataContext.PayRollPersonal personal, string desc)
        {
            try
            {
                // The copy keeps the source recycle flag, type and dates, and is attached to the
                // new personnel id.
                var cleNew = new AccountingDataContext.PayRollClearCycle();
                cleNew.CLEARCYCLE_ALLAMOUNT = clearcycle.CLEARCYCLE_ALLAMOUNT;
                cleNew.CLEARCYCLE_DATEEND = clearcycle.CLEARCYCLE_DATEEND;
                cleNew.CLEARCYCLE_DATESTART = clearcycle.CLEARCYCLE_DATESTART;
                cleNew.CLEARCYCLE_DAYINYEAR = clearcycle.CLEARCYCLE_DAYINYEAR;
                cleNew.CLEARCYCLE_DAYLYFEE = clearcycle.CLEARCYCLE_DAYLYFEE;
                cleNew.CLEARCYCLE_DAYMASHMOL = clearcycle.CLEARCYCLE_DAYMASHMOL;
                cleNew.CLEARCYCLE_DEFINATION = clearcycle.CLEARCYCLE_DEFINATION;
                cleNew.CLEARCYCLE_Recycle = clearcycle.CLEARCYCLE_Recycle;
                cleNew.CLEARCYCLE_TYPE = clearcycle.CLEARCYCLE_TYPE;
                cleNew.DATESET = clearcycle.DATESET;
                // PERSONALID comes from the personnel row submitted earlier in TransferPersonal,
                // so it is already the new key.
                cleNew.PERSONALID = personal.PERSONALID;
                cleNew.USID = clearcycle.USID;
                db.PayRollClearCycles.InsertOnSubmit(cleNew);
                // Each clearing row is committed immediately, together with anything else pending
                // on the shared context.
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so the loop in TransferPersonal goes on
                // with the next clearing row.
                ClassExceptions.exeption(ex, "");
            }

        }


    }
}
