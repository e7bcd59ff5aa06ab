/*
 * Copies payroll data from the database behind dbCon into the database behind dbConNew. Transfer
 * runs the steps in a fixed order: shared lookup rows (loan names, employer groups, system
 * settings, the public legal status), then every personnel record with its dependent rows and any
 * loan balance still owed, then device IP addresses, and finally leave balances as of DateSet.
 * Most steps open their own data contexts from the new database's connection string and dispose
 * them when done, while the two stored contexts are used for lookups. Personnel must be copied
 * before leave balances, because leave rows find the new personnel IDs through the shared customer
 * ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ReportPayroll.Class;
using SharedDLL;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using AccountingDataContext;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.ComponentModel;
using DataBase;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// Holds the source and target contexts plus the closing date, and copies payroll data from one
    /// to the other through Transfer; the other public methods can also be called on their own with
    /// a target connection string.
    /// </summary>
    class BastanHesab_payroll
    {
        /// <summary>
        /// Source context. It supplies the personnel list, customer codings, the CodeConfigs rows
        /// read by FillPersonalLoan, and the old personal IDs looked up by TransferLeaveRemain.
        /// </summary>
        private AccountingDataContext.AccountingDataContextDataContext dbCon;
        /// <summary>
        /// Target context. Its connection string opens the per-step contexts that do the writing,
        /// and TransferLeaveRemain also reads newly written personnel rows through it.
        /// </summary>
        private AccountingDataContext.AccountingDataContextDataContext dbConNew;
        /// <summary>
        /// Read only by TransferLeaveRemain, as the date passed to the leave summary.
        /// </summary>
        private DateTime DateSet;//تاریخ بستن حقوق
        /// <summary>
        /// Stores the two contexts and the date without checking them; nothing is read or written
        /// until Transfer runs.
        /// </summary>
        public BastanHesab_payroll(AccountingDataContext.AccountingDataContextDataContext dbCon,AccountingDataContext.AccountingDataContextDataContext dbConNew,DateTime _DateSet)
        {
            this.dbCon = dbCon;
            this.dbConNew = dbConNew;
            this.DateSet = _DateSet;
        }

        /// <summary>
        /// Entry point. One catch wraps every step, so an exception that escapes a step skips all
        /// later steps. TransferSetting, statuspublic and TransferLeaveRemain catch their own
        /// errors, but FillLoanName and FillShiftAndDevice do not.
        /// </summary>
        public void Transfer()
        {
            try
            {
                // With no personnel rows in the source, nothing is copied at all, including the
                // lookup tables.
                if (dbCon.PayRollPersonals.Any())
                {
                    // Loan names and employer groups come first, before any personnel or loan rows
                    // that might refer to them.
                    FillLoanName(dbConNew.Connection.ConnectionString);
                    TransferSetting(dbConNew.Connection.ConnectionString);
                    statuspublic(dbConNew.Connection.ConnectionString);
                    // Must run before TransferLeaveRemain, which skips any leave row whose person
                    // has no copied personnel row yet.
                    TransferALLPersonal();
                    FillShiftAndDevice(dbConNew.Connection.ConnectionString);
                    TransferLeaveRemain(dbConNew.Connection.ConnectionString);
                }
            }
            catch (Exception ex)
            {
                // Logs the failure with an empty message; later steps have already been skipped at
                // this point.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies personnel one by one. Each TransferPersonal call opens and disposes its own pair
        /// of contexts, so a failure inside one person's copy is logged there and the loop moves
        /// on.
        /// </summary>
        private void TransferALLPersonal()
        {
            foreach (var item in dbCon.PayRollPersonals)
            {
                // Expects a Customer row for every personnel row. A missing one makes the next
                // line throw, which leaves this loop and ends Transfer's remaining steps through
                // its catch.
                var code = dbCon.Customers.FirstOrDefault(p => p.Customer_ID == item.Customer_ID);                
                // The same customer ID is passed both as the new row's customer and as the key for
                // finding the old row, so the copied personnel row keeps its customer ID. A null
                // customer ID becomes 0, which then finds no old row and returns early.
                TransferPersonal(item.Customer_ID ?? 0, code.Customer_Coding ?? 0, item.Customer_ID ?? 0, dbConNew.Connection.ConnectionString);
            }
        }
      

        /// <summary>
        /// Copies one personnel record and its dependent rows. The person row, picture, phones,
        /// mobiles, employment, sponsors and dependents are linked through the PayRollPersonal
        /// reference. Legal status, insurance and tax rows set PERSONALID directly. Clear cycles go
        /// through SaveTasvieh, and remaining loans are copied by FillPersonalLoan after the final
        /// submit. Each block catches its own error, logs it and returns, so rows queued since the
        /// last submit are dropped with the disposed context while rows already submitted stay.
        /// </summary>
        public void TransferPersonal(int _CustomerId,long _CustomerCode, int oldCustomerID, string _ConnectionStringNew)
        {
            // _dbOld is read from and _dbConNew, opened with the target connection string,
            // receives every insert. Both are disposed when the method returns; an exception while
            // creating them is outside the inner try and reaches the caller.
            using (AccountingDataContext.AccountingDataContextDataContext _dbOld = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                using (AccountingDataContext.AccountingDataContextDataContext _dbConNew = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    try
                    {

                    #region pol old

                    AccountingDataContext.PayRollPerson person = new AccountingDataContext.PayRollPerson();
                    AccountingDataContext.PayRollPersonal personalold = new AccountingDataContext.PayRollPersonal();
                    AccountingDataContext.PayRollEmployment employ = null;
                    List<AccountingDataContext.PayRollClearCycle> clearcycle = new List<PayRollClearCycle>();
                    AccountingDataContext.PayRollPicture picture = null;
                    AccountingDataContext.PayRollLegalStatusPrivate legalstatus = null;
                    List<AccountingDataContext.PayRollTell> tell = new List<AccountingDataContext.PayRollTell>();
                    List<AccountingDataContext.PayRollMobile> mobile = new List<AccountingDataContext.PayRollMobile>();
                    List<AccountingDataContext.PayRollReagentAndTheSponsor> reagent = new List<AccountingDataContext.PayRollReagentAndTheSponsor>();
                    List<AccountingDataContext.PayRollDependence> depend = new List<AccountingDataContext.PayRollDependence>();
                    List<AccountingDataContext.PayRollTaxPrivate> tax = new List<AccountingDataContext.PayRollTaxPrivate>();
                    AccountingDataContext.PayRollBIMEHPRIVATE insurance = new AccountingDataContext.PayRollBIMEHPRIVATE();

                    // The old row is found by customer ID. Every dependent table is then read by
                    // its PERSONALID. Legal status and clear cycles skip rows flagged as recycled
                    // (a null flag counts as not recycled). Lists start empty and single rows
                    // start null or new, so absent data copies nothing.
                    personalold = _dbOld.PayRollPersonals.Where(w => w.Customer_ID == oldCustomerID).FirstOrDefault();

                    // With no old personnel row for this customer, the method returns before
                    // anything is written.
                    if (personalold != null)
                    {
                        //person
                        person = _dbOld.PayRollPersons.Where(w => w.PERSONALID == personalold.PERSONALID).FirstOrDefault();

                        //employ
                        employ = _dbOld.PayRollEmployments.Where(w => w.PERSONALID == personalold.PERSONALID).FirstOrDefault();
                        //tell
                        tell = _dbOld.PayRollTells.Where(w => w.PERSONALID == personalold.PERSONALID).ToList();
                        //mobile
                        mobile = _dbOld.PayRollMobiles.Where(w => w.PERSONALID == personalold.PERSONALID).ToList();
                        //depend
                        depend = _dbOld.PayRollDependences.Where(w => w.PERSONALID == personalold.PERSONALID).ToList();
                        //reagent
                        reagent = _dbOld.PayRollReagentAndTheSponsors.Where(w => w.PERSONALID == personalold.PERSONALID).ToList();
                        //picture
                        picture = _dbOld.PayRollPictures.Where(w => w.PERSONALID == personalold.PERSONALID).FirstOrDefault();
                        //legalstatus
                        legalstatus = _dbOld.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalold.PERSONALID && (w.LEGALSTATUSPRIVATE_Recycle == null || (bool)w.LEGALSTATUSPRIVATE_Recycle == false)).FirstOrDefault();
                        //insurance
                        insurance = _dbOld.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalold.PERSONALID).FirstOrDefault();
                        //clearcycle
                        clearcycle = _dbOld.PayRollClearCycles.Where(w => w.PERSONALID == personalold.PERSONALID && ((bool)w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null)).ToList();
                        //tax
                        tax = _dbOld.PayRollTaxPrivates.Where(w => w.PERSONALID == personalold.PERSONALID).ToList();
                    }
                    else
                    {
                        return;
                    }
                    #endregion

                    #region pol new

                    // Fresh entities for the target; none carries over an ID from the source.
                    AccountingDataContext.PayRollPerson personnew = new AccountingDataContext.PayRollPerson();
                    AccountingDataContext.PayRollPersonal Personal = new AccountingDataContext.PayRollPersonal();
                    AccountingDataContext.PayRollEmployment employnew = new AccountingDataContext.PayRollEmployment();
                    AccountingDataContext.PayRollPicture picturenew = new AccountingDataContext.PayRollPicture();
                    List<AccountingDataContext.PayRollClearCycle> clearcyclenew = new List<PayRollClearCycle>();
                    
                    try
                    {
                        // Field-by-field copy. The old PERSONALID is not copied, so the new row
                        // gets its own ID and the old one is kept only in personalold for the loan
                        // lookup.
                        Personal.PERSONAL_EmployeGroup = personalold.PERSONAL_EmployeGroup;
                        Personal.PERSONAL_NPERSSONAL = personalold.PERSONAL_NPERSSONAL;
                        Personal.PERSONAL_NAME = personalold.PERSONAL_NAME;
                        Personal.PERSONAL_FAMILY = personalold.PERSONAL_FAMILY;
                        Personal.PERSONAL_A1NUMBER = personalold.PERSONAL_A1NUMBER;
                        Personal.PERSONAL_A2NUMBER = personalold.PERSONAL_A2NUMBER;
                        Personal.PERSONAL_INSNUMBER = personalold.PERSONAL_INSNUMBER;
                        Personal.PERSONAL_JOB = personalold.PERSONAL_JOB;
                        Personal.PERSONAL_JOBCODE = personalold.PERSONAL_JOBCODE;
                        Personal.PERSONAL_GNAME = personalold.PERSONAL_GNAME;
                        Personal.PERSONAL_ENTERPRISE = personalold.PERSONAL_ENTERPRISE;
                        // These two come from the caller, not from the old row; the code is the
                        // Customer_Coding found in TransferALLPersonal.
                        Personal.Customer_ID = _CustomerId;
                        Personal.Customer_CustomerCode = _CustomerCode;
                        Personal.PERSONAL_TINSURANCE = personalold.PERSONAL_TINSURANCE;
                        Personal.PERSONAL_TTAX = personalold.PERSONAL_TTAX;
                        Personal.PERSONAL_WORKHOUSE = personalold.PERSONAL_WORKHOUSE;
                        Personal.PERSONAL_PPAYMENT = personalold.PERSONAL_PPAYMENT;
                        Personal.PERSONAL_SematJob = personalold.PERSONAL_SematJob;
                        Personal.PERSONAL_TCOOPERATION = personalold.PERSONAL_TCOOPERATION;
                        Personal.PERSONAL_STATE = personalold.PERSONAL_STATE;
                        Personal.PERSONAL_CARDID = personalold.PERSONAL_CARDID;
                        Personal.PERSONAL_WBDATE = personalold.PERSONAL_WBDATE;
                        Personal.PERSONAL_DATESET = personalold.PERSONAL_DATESET;
                        Personal.USID = personalold.USID;

                        _dbConNew.PayRollPersonals.InsertOnSubmit(Personal);
                        // Personal is submitted on its own first so the new database assigns its
                        // PERSONALID. The legal status, insurance and tax rows set PERSONALID directly
                        // and need that value, while the other child rows are linked through the
                        // PayRollPersonal reference.
                        _dbConNew.SubmitChanges();
                    }
                    catch (Exception ex)
                    {
                        // If the personnel row cannot be saved, nothing else for this person is
                        // attempted.
                        ClassExceptions.exeption(ex, "خطا در ثبت جدول پرسنل");
                        return;
                    }
                    // The person row is optional; with none in the source, the copy goes on
                    // without it.
                    if (person != null)
                    {
                        try
                        {
                            // Linking through the reference lets the context fill in the personnel
                            // ID when these rows are submitted.
                            personnew.PayRollPersonal = Personal;
                            personnew.PERSON_NCODE = person.PERSON_NCODE;
                            personnew.PERSON_IDNUM = person.PERSON_IDNUM;
                            personnew.PERSON_FNAME = person.PERSON_FNAME;
                            personnew.PERSON_BDATE = person.PERSON_BDATE;
                            personnew.PERSON_RELIGION = person.PERSON_RELIGION;

                            personnew.PERSON_GILDER = person.PERSON_GILDER;
                            personnew.PERSON_NATIONALITY = person.PERSON_NATIONALITY;
                            personnew.PERSON_GENDER = person.PERSON_GENDER;
                            personnew.PERSON_PLACEB = person.PERSON_PLACEB;
                            personnew.PERSON_PLACEBD = person.PERSON_PLACEBD;
                            personnew.PERSON_ADDRESS = person.PERSON_ADDRESS;
                            personnew.PERSON_EMAIL = person.PERSON_EMAIL;
                            personnew.PERSON_EDU = person.PERSON_EDU;
                            personnew.PERSON_PCODE = person.PERSON_PCODE;
                            personnew.PERSON_NCHILDEREN = person.PERSON_NCHILDEREN;
                            personnew.PERSON_EDUAS = person.PERSON_EDUAS;
                            personnew.PERSON_MSTATUS = person.PERSON_MSTATUS;
                            personnew.PERSON_MARITAL = person.PERSON_MARITAL;
                            personnew.PERSON_HSTATUS = person.PERSON_HSTATUS;
                            personnew.PERSON_PGRADUATION = person.PERSON_PGRADUATION;
                            personnew.PERSON_ARANK = person.PERSON_ARANK;

                            // Only queued here. It is written by the next SubmitChanges on
                            // _dbConNew, which may be the one inside SaveTasvieh or the final one.
                            _dbConNew.PayRollPersons.InsertOnSubmit(personnew);
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "خطا در ثبت جدول person");
                            return;
                        }
                    }
                    try
                    {
                        // A picture is copied only when the source has one; picturenew stays
                        // unused otherwise.
                        if (picture != null)
                        {
                            picturenew.PICTURE_PICTURE = picture.PICTURE_PICTURE;
                            picturenew.PayRollPersonal = Personal;
                            _dbConNew.PayRollPictures.InsertOnSubmit(picturenew);
                        }
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "خطا در ثبت عکس");
                        return;
                    }
                    try
                    {
                        // One new row per old phone and mobile entry, keeping only the number and
                        // the owner link.
                        foreach (var item in tell)
                        {
                            AccountingDataContext.PayRollTell oldnewtell = new PayRollTell();
                            oldnewtell.TELL_TELL = item.TELL_TELL;
                            oldnewtell.PayRollPersonal = Personal;
                            _dbConNew.PayRollTells.InsertOnSubmit(oldnewtell);
                        }
                        foreach (var item in mobile)
                        {
                            AccountingDataContext.PayRollMobile m = new PayRollMobile();
                            m.MOBILE_MOBILE = item.MOBILE_MOBILE;
                            m.PayRollPersonal = Personal;
                            _dbConNew.PayRollMobiles.InsertOnSubmit(m);
                        }
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                        return;
                    }

                    #region Employ

                    // Employment details are copied only when the source has an employment row.
                    if (employ != null )
                    {
                        try
                        {
                            employnew.EMPLOYMENT_DOINTERVIEW = employ.EMPLOYMENT_DOINTERVIEW;
                            employnew.EMPLOYMENT_EMPLOYMENT_DATE = employ.EMPLOYMENT_EMPLOYMENT_DATE;
                            employnew.EMPLOYMENT_WOWTIME = employ.EMPLOYMENT_WOWTIME;
                            employnew.EMPLOYMENT_TRECORDS = employ.EMPLOYMENT_TRECORDS;
                            employnew.EMPLOYMENT_ERECORDS = employ.EMPLOYMENT_ERECORDS;
                            employnew.EMPLOYMENT_ASAID = employ.EMPLOYMENT_ASAID;
                            employnew.EMPLOYMENT_RSALARY = employ.EMPLOYMENT_RSALARY;
                            employnew.EMPLOYMENT_STAPPEAL = employ.EMPLOYMENT_STAPPEAL;
                            employnew.EMPLOYMENT_HINTRODUCTION = employ.EMPLOYMENT_HINTRODUCTION;
                            employnew.PayRollPersonal = Personal;
                            _dbConNew.PayRollEmployments.InsertOnSubmit(employnew); 

                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "خطا در ثبت مشخصات کاریemploy");
                            return;
                        }
                    }
                    #endregion

                    #region clear cycle
                    // Only non-recycled cycles reach this point, but CLEARCYCLE_Recycle is still
                    // copied onto each new row by SaveTasvieh.
                    if(clearcycle != null && clearcycle.Count > 0)
                    {
                        try
                        {
                            foreach (var item in clearcycle)
                            {
                                // Only types 1, 2 and 3 are copied; a cycle with any other type,
                                // or a null type, is skipped. SaveTasvieh submits immediately, so
                                // all rows queued earlier for this person are written at the first
                                // matching cycle.
                                if (item.CLEARCYCLE_TYPE == 1)
                                {
                                    SaveTasvieh(item, 510, _dbConNew, Personal, "تسویه سنوات");
                                }
                                if (item.CLEARCYCLE_TYPE == 2)
                                {
                                    SaveTasvieh(item, 508, _dbConNew, Personal, "تسویه عیدی");
                                }
                                if (item.CLEARCYCLE_TYPE == 3)
                                {
                                    SaveTasvieh(item, 527, _dbConNew, Personal, "تسویه مرخصی");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // SaveTasvieh catches its own errors, so this handler sees only
                            // failures in the loop itself.
                            ClassExceptions.exeption(ex, "خطا در ثبت مشخصات کاریemploy");
                            return;
                        }
                    }
                    #endregion

                    
                    #region Reagent
                    try
                    {
                        // Sponsor rows are copied with name, family, phone and title only.
                        foreach (var item in reagent)
                        {
                            AccountingDataContext.PayRollReagentAndTheSponsor Reagrnt = new AccountingDataContext.PayRollReagentAndTheSponsor();
                            Reagrnt.REAGENTANDTHESPONSOR_NAME = item.REAGENTANDTHESPONSOR_NAME;
                            Reagrnt.REAGENTANDTHESPONSOR_FAMILY = item.REAGENTANDTHESPONSOR_FAMILY;
                            Reagrnt.REAGENTANDTHESPONSOR_TELL = item.REAGENTANDTHESPONSOR_TELL;
                            Reagrnt.REAGENTANDTHESPONSOR_TITLE = item.REAGENTANDTHESPONSOR_TITLE;
                            Reagrnt.PayRollPersonal = Personal;
                            _dbConNew.PayRollReagentAndTheSponsors.InsertOnSubmit(Reagrnt);
                        }
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                        return;
                    }
                    #endregion

                    #region Depend
                    try
                    {
                        // Dependents are copied field by field and linked to the new personnel
                        // row.
                        foreach (var item in depend)
                        {
                            AccountingDataContext.PayRollDependence dep = new AccountingDataContext.PayRollDependence();
                            dep.DEPENDENCE_NCODE = item.DEPENDENCE_NCODE;
                            dep.DEPENDENCE_NAME = item.DEPENDENCE_NAME;
                            dep.DEPENDENCE_FAMILY = item.DEPENDENCE_FAMILY;
                            dep.DEPENDENCE_IDNUM = item.DEPENDENCE_IDNUM;
                            dep.DEPENDENCE_FNAME = item.DEPENDENCE_FNAME;
                            dep.DEPENDENCE_BDATE = item.DEPENDENCE_BDATE;
                            dep.DEPENDENCE_GENDER = item.DEPENDENCE_GENDER;
                            dep.DEPENDENCE_BPLACE = item.DEPENDENCE_BPLACE;
                            dep.DEPENDENCE_DEPEND = item.DEPENDENCE_DEPEND;
                            dep.PayRollPersonal = Personal;
                            _dbConNew.PayRollDependences.InsertOnSubmit(dep);
                        }
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                        return;
                    }
                    #endregion

                    #region legalstatus
                        // Insurance and tax rows are copied only inside this block, so a person
                        // without a non-recycled legal status gets neither, even if the source has
                        // them.
                        if (legalstatus != null)
                        {
                            AccountingDataContext.PayRollLegalStatusPrivate legal = new AccountingDataContext.PayRollLegalStatusPrivate();
                            // Uses the ID from the earlier personnel submit. Before that submit it
                            // would not yet hold the new database's value.
                            legal.PERSONALID = Personal.PERSONALID;
                            legal.LEGALSTATUSPRIVATE_BRWORKRS = legalstatus.LEGALSTATUSPRIVATE_BRWORKRS;
                            legal.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL = legalstatus.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL;
                            legal.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT = legalstatus.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT;
                            legal.LEGALSTATUSPRIVATE_NAOVERTIME = legalstatus.LEGALSTATUSPRIVATE_NAOVERTIME;
                            legal.LEGALSTATUSPRIVATE_FLAGABSENTMODEL = legalstatus.LEGALSTATUSPRIVATE_FLAGABSENTMODEL;
                            legal.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT = legalstatus.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT;
                            legal.LEGALSTATUSPRIVATE_MEABSENTEEISM = legalstatus.LEGALSTATUSPRIVATE_MEABSENTEEISM;
                            legal.LEGALSTATUSPRIVATE_DaylyFee = legalstatus.LEGALSTATUSPRIVATE_DaylyFee;
                            legal.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL = legalstatus.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL;
                            legal.LEGALSTATUSPRIVATE_FAOVERTIME = legalstatus.LEGALSTATUSPRIVATE_FAOVERTIME;
                            legal.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT = legalstatus.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT;
                            legal.LEGALSTATUSPRIVATE_FLAGNightMODEL = legalstatus.LEGALSTATUSPRIVATE_FLAGNightMODEL;
                            legal.LEGALSTATUSPRIVATE_ANWORK = legalstatus.LEGALSTATUSPRIVATE_ANWORK;
                            legal.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT = legalstatus.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT;
                            legal.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER = legalstatus.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER;
                            legal.LEGALSTATUSPRIVATE_Negahbani = legalstatus.LEGALSTATUSPRIVATE_Negahbani;
                            legal.HOLYDAYHOURLYAMOUNT_MoaserCalc = legalstatus.HOLYDAYHOURLYAMOUNT_MoaserCalc;
                            legal.LEGALSTATUSPRIVATE_NobatKari = legalstatus.LEGALSTATUSPRIVATE_NobatKari;
                            legal.LEGALSTATUSPRIVATE_AddTaxToReword = legalstatus.LEGALSTATUSPRIVATE_AddTaxToReword;
                            legal.LEGALSTATUSPRIVATE_AddInsuranceToReword = legalstatus.LEGALSTATUSPRIVATE_AddInsuranceToReword;
                            legal.LEGALSTATUSPRIVATE_DaylyYearsAmount = legalstatus.LEGALSTATUSPRIVATE_DaylyYearsAmount;
                            legal.LEGALSTATUSPRIVATE_AMISSION = legalstatus.LEGALSTATUSPRIVATE_AMISSION;
                            legal.LEGALSTATUSPRIVATE_APLEAVE = legalstatus.LEGALSTATUSPRIVATE_APLEAVE;
                            legal.LEGALSTATUSPRIVATE_MREWARD = legalstatus.LEGALSTATUSPRIVATE_MREWARD;
                            legal.LEGALSTATUSPRIVATE_EFFICIENCY = legalstatus.LEGALSTATUSPRIVATE_EFFICIENCY;
                            legal.LEGALSTATUSPRIVATE_AHOUSING = legalstatus.LEGALSTATUSPRIVATE_AHOUSING;
                            legal.LEGALSTATUSPRIVATE_AFOOD = legalstatus.LEGALSTATUSPRIVATE_AFOOD;
                            legal.LEGALSTATUSPRIVATE_ALUNCH = legalstatus.LEGALSTATUSPRIVATE_ALUNCH;
                            legal.LEGALSTATUSPRIVATE_CRAMOUNT = legalstatus.LEGALSTATUSPRIVATE_CRAMOUNT;
                            legal.LEGALSTATUSPRIVATE_ADRINSURANCE = legalstatus.LEGALSTATUSPRIVATE_ADRINSURANCE;
                            legal.LEGALSTATUSPRIVATE_ABSENTPERCENT = legalstatus.LEGALSTATUSPRIVATE_ABSENTPERCENT;
                            legal.LEGALSTATUSPRIVATE_YEARS = legalstatus.LEGALSTATUSPRIVATE_YEARS;
                            legal.LEGALSTATUSPRIVATE_AGIFT = legalstatus.LEGALSTATUSPRIVATE_AGIFT;
                            legal.LEGALSTATUSPRIVATE_STNSHIFT = legalstatus.LEGALSTATUSPRIVATE_STNSHIFT;
                            legal.LEGALSTATUSPRIVATE_ETNSHIFT = legalstatus.LEGALSTATUSPRIVATE_ETNSHIFT;
                            legal.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly = legalstatus.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly;
                            legal.LEGALSTATUSPRIVATE_PERSUASIVE = legalstatus.LEGALSTATUSPRIVATE_PERSUASIVE;
                            legal.LEGALSTATUSPRIVATE_MADVANCE = legalstatus.LEGALSTATUSPRIVATE_MADVANCE;
                            legal.LEGALSTATUSPRIVATE_BON = legalstatus.LEGALSTATUSPRIVATE_BON;
                            legal.LEGALSTATUSPRIVATE_TRANSPORTATION = legalstatus.LEGALSTATUSPRIVATE_TRANSPORTATION;
                            legal.LEGALSTATUSPRIVATE_YEARS_DAY = legalstatus.LEGALSTATUSPRIVATE_YEARS_DAY;
                            legal.LEGALSTATUSPRIVATE_FESTIVE_DAY = legalstatus.LEGALSTATUSPRIVATE_FESTIVE_DAY;
                            legal.LEGALSTATUSPRIVATE_FAMILYFAVORATES = legalstatus.LEGALSTATUSPRIVATE_FAMILYFAVORATES;
                            legal.LEGALSTATUSPRIVATE_STATICWORKING = legalstatus.LEGALSTATUSPRIVATE_STATICWORKING;
                            legal.LEGALSTATUSPRIVATE_BimehBroWork = legalstatus.LEGALSTATUSPRIVATE_BimehBroWork;
                            legal.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount = legalstatus.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount;
                            legal.LEGALSTATUSPRIVATE_RefahAndAngize = legalstatus.LEGALSTATUSPRIVATE_RefahAndAngize;
                            legal.LEGALSTATUSPRIVATE_OTHERS = legalstatus.LEGALSTATUSPRIVATE_OTHERS;
                            legal.LEGALSTATUSPRIVATE_ASHIFT = legalstatus.LEGALSTATUSPRIVATE_ASHIFT;
                            legal.LEGALSTATUSPRIVATE_DLAW = legalstatus.LEGALSTATUSPRIVATE_DLAW;
                            legal.LEGALSTATUSPRIVATE_AAD = legalstatus.LEGALSTATUSPRIVATE_AAD;
                            legal.LEGALSTATUSPRIVATE_TBTHURSDAY = legalstatus.LEGALSTATUSPRIVATE_TBTHURSDAY;
                            legal.LEGALSTATUSPRIVATE_TETHURSDAY = legalstatus.LEGALSTATUSPRIVATE_TETHURSDAY;
                            legal.LEGALSTATUSPRIVATE_AverageDaylyKarkard = legalstatus.LEGALSTATUSPRIVATE_AverageDaylyKarkard;

                            _dbConNew.PayRollLegalStatusPrivates.InsertOnSubmit(legal);

                            #region insurance
                            // At most one insurance row is copied, the first found for the old
                            // personnel ID.
                            if (insurance != null)
                            {
                                AccountingDataContext.PayRollBIMEHPRIVATE bimeh = new AccountingDataContext.PayRollBIMEHPRIVATE();                                
                                bimeh.PERSONALID = Personal.PERSONALID;
                                bimeh.BIMEHPRIVATE_BRWORKRS = insurance.BIMEHPRIVATE_BRWORKRS;
                                bimeh.BIMEHPRIVATE_NAOVERTIME = insurance.BIMEHPRIVATE_NAOVERTIME;
                                bimeh.BIMEHPRIVATE_FAOVERTIME = insurance.BIMEHPRIVATE_FAOVERTIME;
                                bimeh.BIMEHPRIVATE_ANWORK = insurance.BIMEHPRIVATE_ANWORK;
                                bimeh.BIMEHPRIVATE_AMISSION = insurance.BIMEHPRIVATE_AMISSION;
                                bimeh.BIMEHPRIVATE_MREWARD = insurance.BIMEHPRIVATE_MREWARD;
                                bimeh.BIMEHPRIVATE_EFFICIENCY = insurance.BIMEHPRIVATE_EFFICIENCY;
                                bimeh.BIMEHPRIVATE_AHOUSING = insurance.BIMEHPRIVATE_AHOUSING;
                                bimeh.BIMEHPRIVATE_AFOOD = insurance.BIMEHPRIVATE_AFOOD;
                                bimeh.BIMEHPRIVATE_ALUNCH = insurance.BIMEHPRIVATE_ALUNCH;
                                bimeh.BIMEHPRIVATE_CRAMOUNT = insurance.BIMEHPRIVATE_CRAMOUNT;
                                bimeh.BIMEHPRIVATE_PERSUASIVE = insurance.BIMEHPRIVATE_PERSUASIVE;
                                bimeh.BIMEHPRIVATE_BON = insurance.BIMEHPRIVATE_BON;
                                bimeh.BIMEHPRIVATE_TRANSPORTATION = insurance.BIMEHPRIVATE_TRANSPORTATION;
                                bimeh.BIMEHPRIVATE_FAMILYFAVORATES = insurance.BIMEHPRIVATE_FAMILYFAVORATES;
                                bimeh.BIMEHPRIVATE_OTHERS = insurance.BIMEHPRIVATE_OTHERS;
                                bimeh.BIMEHPRIVATE_ASHIFT = insurance.BIMEHPRIVATE_ASHIFT;
                                bimeh.BIMEHPRIVATE_DLAW = insurance.BIMEHPRIVATE_DLAW;
                                bimeh.BIMEHPRIVATE_AAD = insurance.BIMEHPRIVATE_AAD;
                                bimeh.BIMEHPRIVATE_RefahAndAngize = insurance.BIMEHPRIVATE_RefahAndAngize;
                                bimeh.BIMEHPRIVATE_BRWORKRStax = insurance.BIMEHPRIVATE_BRWORKRStax;
                                bimeh.BIMEHPRIVATE_NAOVERTIMEtax = insurance.BIMEHPRIVATE_NAOVERTIMEtax;
                                bimeh.BIMEHPRIVATE_FAOVERTIMEtax = insurance.BIMEHPRIVATE_FAOVERTIMEtax;
                                bimeh.BIMEHPRIVATE_ANWORKtax = insurance.BIMEHPRIVATE_ANWORKtax;
                                bimeh.BIMEHPRIVATE_AMISSIONtax = insurance.BIMEHPRIVATE_AMISSIONtax;
                                bimeh.BIMEHPRIVATE_MREWARDtax = insurance.BIMEHPRIVATE_MREWARDtax;
                                bimeh.BIMEHPRIVATE_EFFICIENCYtax = insurance.BIMEHPRIVATE_EFFICIENCYtax;
                                bimeh.BIMEHPRIVATE_AHOUSINGtax = insurance.BIMEHPRIVATE_AHOUSINGtax;
                                bimeh.BIMEHPRIVATE_AFOODtax = insurance.BIMEHPRIVATE_AFOODtax;
                                bimeh.BIMEHPRIVATE_ALUNCHtax = insurance.BIMEHPRIVATE_ALUNCHtax;
                                bimeh.BIMEHPRIVATE_CRAMOUNTtax = insurance.BIMEHPRIVATE_CRAMOUNTtax;
                                bimeh.BIMEHPRIVATE_PERSUASIVEtax = insurance.BIMEHPRIVATE_PERSUASIVEtax;
                                bimeh.BIMEHPRIVATE_BONtax = insurance.BIMEHPRIVATE_BONtax;
                                bimeh.BIMEHPRIVATE_TRANSPORTATIONtax = insurance.BIMEHPRIVATE_TRANSPORTATIONtax;
                                bimeh.BIMEHPRIVATE_FAMILYFAVORATEStax = insurance.BIMEHPRIVATE_FAMILYFAVORATEStax;
                                bimeh.BIMEHPRIVATE_OTHERStax = insurance.BIMEHPRIVATE_OTHERStax;
                                bimeh.BIMEHPRIVATE_ASHIFTtax = insurance.BIMEHPRIVATE_ASHIFTtax;
                                bimeh.BIMEHPRIVATE_DLAWtax = insurance.BIMEHPRIVATE_DLAWtax;
                                bimeh.BIMEHPRIVATE_AADtax = insurance.BIMEHPRIVATE_AADtax;
                                bimeh.BIMEHPRIVATE_RefahAndAngizetax = insurance.BIMEHPRIVATE_RefahAndAngizetax;

                                _dbConNew.PayRollBIMEHPRIVATEs.InsertOnSubmit(bimeh);
                            }


                            #endregion
                            #region tax
                            // Every tax row of the old person is copied, keeping its original
                            // USERID and DETESET values.
                            foreach (var t in tax)
                            {
                                AccountingDataContext.PayRollTaxPrivate taxnew = new PayRollTaxPrivate();
                                taxnew.TAXPRIVATE_FROMAMOUNT = t.TAXPRIVATE_FROMAMOUNT;
                                taxnew.TAXPRIVATE_PERSENT = t.TAXPRIVATE_PERSENT;
                                taxnew.USERID = t.USERID;
                                taxnew.DETESET = t.DETESET;
                                taxnew.PERSONALID = Personal.PERSONALID;
                                _dbConNew.PayRollTaxPrivates.InsertOnSubmit(taxnew);
                            }
                            #endregion

                        }

                    #endregion

                    #endregion
                    // Writes everything still queued for this person. FillPersonalLoan runs only
                    // after this succeeds, because it searches the target for loans already stored
                    // for this person.
                    _dbConNew.SubmitChanges();
                    // The old PERSONALID is passed so the loans can be found in the source; the
                    // new row supplies the target ID and customer.
                    FillPersonalLoan(Personal, personalold.PERSONALID, _dbOld, _dbConNew);

                    } catch (Exception ex)
                    {
                        // Any error not handled above, including one from FillPersonalLoan, is
                        // logged here and does not reach TransferALLPersonal.
                        ClassExceptions.exeption(ex, " خطای ثبت");
                    }
                }
            }       

        }

        /// <summary>
        /// Copies loan names and employer groups. The source context comes from GetContaxta(4, "")
        /// and the target is opened with the given connection string. No try block is used, so an
        /// exception here reaches Transfer and stops every later step.
        /// </summary>
        public void FillLoanName(string _connectionstring)
        {

            // The same factory as the other steps, with the first argument 4 producing the context
            // cast to PayRollDataContext here.
            using (PayRollDataContext.PayRollDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(4, "") as PayRollDataContext.PayRollDataContextDataContext)
            {


                // Both lists are read fully before the target context is opened.
                List<AccountingDataContext.PayRollLoanName> loanname = _db.PayRollLoanNames.ToList();
                List<AccountingDataContext.PayRollEmployerGroup> EmploerGroupName = _db.PayRollEmployerGroups.ToList();
                using (PayRollDataContext.PayRollDataContextDataContext _dbConNew = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(4, _connectionstring) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    // Loan names are queued together and written in a single submit. Their IDs are
                    // not copied.
                    if (loanname.Count > 0)
                    {
                        foreach (AccountingDataContext.PayRollLoanName item in loanname)
                        {
                            AccountingDataContext.PayRollLoanName l = new AccountingDataContext.PayRollLoanName();
                            l.LOAN_NAME = item.LOAN_NAME;
                            l.LOAN_NAME_DESCRIPTION = item.LOAN_NAME_DESCRIPTION;
                            _dbConNew.PayRollLoanNames.InsertOnSubmit(l);
                        }
                        _dbConNew.SubmitChanges();
                    }
                    // Employer groups keep their EmployeGroup_Id value and are submitted one row
                    // at a time, so a failure leaves the rows before it already written.
                    foreach (AccountingDataContext.PayRollEmployerGroup item in EmploerGroupName)
                    {
                        AccountingDataContext.PayRollEmployerGroup p = new AccountingDataContext.PayRollEmployerGroup();
                        p.EmployerGroup_Name = item.EmployerGroup_Name;
                        p.EmployeGroup_Id = item.EmployeGroup_Id;
                        _dbConNew.PayRollEmployerGroups.InsertOnSubmit(p);
                        _dbConNew.SubmitChanges();
                    }                                            
                }
            }

        }



        /// <summary>
        /// Copies each loan that still has an unpaid balance as a new loan for the remaining
        /// amount. It gives the person a loan account coding, created on first need, and records an
        /// accounting document debiting that coding and crediting the coding configured as
        /// CodeConfig 26. CodeConfigs are read from the stored source context dbCon, while codings,
        /// customers and loans are read from and written to dbConNew.
        /// </summary>
        public void FillPersonalLoan(AccountingDataContext.PayRollPersonal Personal,int oldPersonalid , AccountingDataContext.AccountingDataContextDataContext dbOld
            , AccountingDataContext.AccountingDataContextDataContext dbConNew)
        {
            // Both lists are keyed by the old personal ID; payments are then matched to their loan
            // in memory.
            List<AccountingDataContext.PayRollLoan> loanListold = dbOld.PayRollLoans.Where(w => w.PERSONALID == oldPersonalid).ToList();
            List<AccountingDataContext.PayRollPayLoan> payloanOldList = dbOld.PayRollPayLoans.Where(w => w.PERSONALID == oldPersonalid).ToList();
            foreach (var loan in loanListold)
            {
                // Payments belong to a loan when PAYLOAN_LOAN_ID equals that loan's ID.
                List<AccountingDataContext.PayRollPayLoan> payloanForLoan = payloanOldList.Where(w => w.PAYLOAN_LOAN_ID == loan.ID).ToList();
                // Remaining balance is the loan amount minus the sum of its payments, with a null
                // payment counted as 0. For example, 10,000,000 with payments of 3,000,000 and
                // 2,000,000 leaves 5,000,000. A null loan amount makes the result null.
                double? resualmoney = loan.LOAN_LAMOUNT - (payloanForLoan.Count > 0 ? payloanForLoan.Sum(w => w.PAYLOAN_AMOUNT ?? 0) : 0);
                // Fully paid loans (0 or less) and loans with a null amount are skipped; a null
                // compares as false here.
                if (resualmoney > 0)
                {
                    int idcoding = 0;
                    long codingLoan = 0;
                    // A loan already stored for this person in the target means the loan coding
                    // already exists. After the first copied loan is submitted below, later loans
                    // of the same person take the reuse branch.
                    AccountingDataContext.PayRollLoan l = dbConNew.PayRollLoans.Where(w => w.PERSONALID == Personal.PERSONALID).FirstOrDefault();

                    // Expects the customer to exist in the target; its name and family go into the
                    // coding title and document description.
                    AccountingDataContext.Customer cus = dbConNew.Customers.Where(w => w.Customer_ID == Personal.Customer_ID).FirstOrDefault();
                    // The parent coding number comes from CodeConfig 534 in the source; a null
                    // coding becomes 0.
                    long codingParrentLoan = dbCon.CodeConfigs.FirstOrDefault(p => p.CodeConfig_ID == 534).CodeConfig_Coding ?? 0;
                    // The parent must be a non-recycled coding in the target. Its type, group and
                    // row order are reused for the new child coding.
                    AccountingDataContext.Coding parrentcodingLoan = dbConNew.Codings.FirstOrDefault(p => p.Coding_Coding == codingParrentLoan && (p.Coding_Recycle == false || p.Coding_Recycle == null));
                    if (l == null)
                    {
                        // The prefix test matches every coding whose digits begin with the
                        // parent's, at any depth, so the next number is one more than the largest
                        // of all of them.
                        List<AccountingDataContext.Coding> loanCodingList = dbConNew.Codings.Where(p => p.Coding_Coding.ToString().StartsWith(codingParrentLoan.ToString()) && p.Coding_Coding != codingParrentLoan).ToList();
                        if (loanCodingList.Any())
                        {
                            // For example, with parent 12345 and existing codings 1234500001 and
                            // 1234500003, the new coding is 1234500004.
                            long? maxCodingLoan = loanCodingList.Max(p => p.Coding_Coding);
                            codingLoan = maxCodingLoan.Value + 1;
                        }
                        else
                        {
                            // With no existing child, the first child number is made by appending
                            // a suffix chosen by the parent's digit count. Any other length leaves
                            // codingLoan at 0.
                            switch (codingParrentLoan.ToString().Length)
                            {
                                case 3:
                                    codingLoan = long.Parse(codingParrentLoan.ToString() + "01");
                                    break;
                                // For example, parent 12345 has five digits, so the first child is
                                // 1234500001. A three-digit parent 123 would give 12301.
                                case 5:
                                    codingLoan = long.Parse(codingParrentLoan.ToString() + "00001");
                                    break;
                                case 9:
                                    codingLoan = long.Parse(codingParrentLoan.ToString() + "0001");
                                    break;
                                case 13:
                                    codingLoan = long.Parse(codingParrentLoan.ToString() + "0001");
                                    break;

                            }
                        }

                        // Creates the coding in the target through dbConNew and returns its ID,
                        // which the new loan stores as LOAN_CodingID.
                        SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCoding insertcoding = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCoding();
                        idcoding = insertcoding.SaveCoding(1, 1, "وام " + cus.Customer_Name + " " + cus.Customer_family, codingLoan
                            , codingParrentLoan, DateTime.Now, parrentcodingLoan.Coding_MahiatId, parrentcodingLoan.Coding_GroupId
                            , parrentcodingLoan.Coding_RowOrder, null, 0, dbConNew);
                    }
                    else
                    {
                        // Reuses the coding of the existing loan: the ID comes from LOAN_CodingID
                        // and the number from that coding row.
                        idcoding = dbConNew.Codings.Where(w => w.Coding_ID == l.LOAN_CodingID).FirstOrDefault().Coding_ID;
                        codingLoan = dbConNew.Codings.Where(w => w.Coding_ID == idcoding).FirstOrDefault().Coding_Coding.Value;
                    }
                    #region وام

                    // The new loan carries the remaining balance as its full amount, with today's
                    // date as its set date.
                    AccountingDataContext.PayRollLoan loan1 = new PayRollLoan();
                    loan1.LOAN_DATESET = DateTime.Now;
                    loan1.PERSONALID = Personal.PERSONALID;
                    loan1.LOAN_INSAMOUNT = loan.LOAN_INSAMOUNT;
                    // Installment count is the remaining balance divided by the installment
                    // amount, rounded; a missing or zero installment gives 0. For example,
                    // 5,000,000 / 1,200,000 = 4.17 gives 4. Math.Round with no mode rounds halves
                    // to even, so 4.5 gives 4.
                    loan1.LOAN_INSANUMBER = (loan.LOAN_INSAMOUNT ?? 0) > 0 ? int.Parse(Math.Round((resualmoney ?? 0) / (loan.LOAN_INSAMOUNT ?? 0), 0).ToString()) : 0;
                    loan1.LOAN_INSBDATE = loan.LOAN_INSBDATE;
                    loan1.LOAN_LAMOUNT = resualmoney;
                    loan1.LOAN_LRDATE = loan.LOAN_LRDATE;
                    loan1.LOAN_NAMEID = loan.LOAN_NAMEID;
                    loan1.LOAN_CodingID = idcoding;
                    loan1.LOAN_CustomerId = Personal.Customer_ID;
                    // The user ID is fixed at "1" rather than copied from the old loan.
                    loan1.USID = "1";
                    dbConNew.PayRollLoans.InsertOnSubmit(loan1);
                    // Submitted at once, so the next remaining loan of this person finds it at the
                    // lookup above and reuses its coding.
                    dbConNew.SubmitChanges();
                    #endregion

                    #region سند
                    // The credit side uses the coding from CodeConfig 26 in the source, and a
                    // missing row throws here.
                    long? codingparentLoan = dbCon.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 26).CodeConfig_Coding;                    
                    List<SharedDLL.DocumentEngine.RowDoc> DocumentRowList1 = new List<SharedDLL.DocumentEngine.RowDoc>();
                    List<SharedDLL.DocumentEngine.RowDoc> DocumentRowList2 = new List<SharedDLL.DocumentEngine.RowDoc>();
                    // Credit row for the full remaining balance. The amount passes through a
                    // string on its way to decimal.
                    DocumentRowList2.Add(new SharedDLL.DocumentEngine.RowDoc
                    {
                        CodingID = codingparentLoan,
                        CreditorAmount = decimal.Parse(resualmoney.ToString()),
                        Description = " وام پرسنلی"
                    });


                    // Debit row on the person's loan coding for the same amount, so the document
                    // balances.
                    DocumentRowList1.Add(new SharedDLL.DocumentEngine.RowDoc
                    {
                        CodingID = codingLoan,
                        DebtorAmount = decimal.Parse(resualmoney.ToString()),
                        Description = " وام پرسنلی"
                    });
                    // Rows with a zero amount are dropped. Here the balance is always above 0, so
                    // both rows stay.
                    DocumentRowList1 = DocumentRowList1.Where(w => w.DebtorAmount > 0).ToList();
                    DocumentRowList2 = DocumentRowList2.Where(w => w.CreditorAmount > 0).ToList();

                    // Document header dated now. It uses reference 57 and the old loan's ID as its
                    // number, which links the document back to the source loan.
                    AccountingDataContext.AccountingDocument document = new AccountingDataContext.AccountingDocument();
                    document.AccountingDocument_DateSet = DateTime.Now;

                    document.AccountingDocument_DateDoc = DateTime.Now;
                    document.AccountingDocument_Description = "وام پرسنلی " + cus.Customer_Name + " " + cus.Customer_family;
                    document.AccountingDocument_ReferID = 57;
                    document.AccountingDocument_USID = 1;
                    document.AccountingDocument_Number = loan.ID;
                    SharedDLL.DocumentEngine.DocumentEngin1 _saveDocument = new SharedDLL.DocumentEngine.DocumentEngin1();
                    // idcoding is reused as the out argument. loan1 already holds the coding ID,
                    // so the overwrite does not reach it.
                    _saveDocument.InsertDocumentDirect(document, DocumentRowList1, DocumentRowList2, 57, loan.ID, 0, DateTime.Now, DateTime.Now,
                         "وام پرسنلی " + cus.Customer_Name + " " + cus.Customer_family, out idcoding, sent: 1, dbCon: dbConNew);
                    #endregion

                }
            }
        }

        /// <summary>
        /// Copies only non-recycled system settings, one submit per row. Any exception here is
        /// logged, and the later steps still run.
        /// </summary>
        public void TransferSetting(string _ConnectionStringNew)
        {
            try
            {
                // Reads from the shared ClassDataBaseAsan7.asan_dbAsan7 context, not from dbCon.
                List<AccountingDataContext.PayRollSettingSystem> pay = ClassDataBaseAsan7.asan_dbAsan7.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_Recycle == null || w.SETTINGSYSTEM_Recycle == false).ToList();
                using (PayRollDataContext.PayRollDataContextDataContext _dbConNew = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(4, _ConnectionStringNew) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    foreach (var item in pay)
                    {
                        AccountingDataContext.PayRollSettingSystem p = new AccountingDataContext.PayRollSettingSystem();
                        p.SETTINGSYSTEM_Code = item.SETTINGSYSTEM_Code;
                        p.SETTINGSYSTEM_DateValue = item.SETTINGSYSTEM_DateValue;
                        p.SETTINGSYSTEM_ENGLISHNAME = item.SETTINGSYSTEM_ENGLISHNAME;
                        p.SETTINGSYSTEM_FLAG = item.SETTINGSYSTEM_FLAG;
                        p.SETTINGSYSTEM_PERSIANNAME = item.SETTINGSYSTEM_PERSIANNAME;
                        p.SETTINGSYSTEM_SHARH = item.SETTINGSYSTEM_SHARH;
                        _dbConNew.PayRollSettingSystems.InsertOnSubmit(p);
                        // Submitting per row means a failure part way through leaves the earlier
                        // settings already written.
                        _dbConNew.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Replaces the public legal status in the target with the first non-recycled one from the
        /// source. Errors are logged and not rethrown, so Transfer continues.
        /// </summary>
        public void statuspublic(string _ConnectionStringNew)
        {
            using (AccountingDataContext.AccountingDataContextDataContext _dbOld = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                using (AccountingDataContext.AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    try
                    {
                        // Only the first existing row is removed. Any further rows already in the
                        // target stay.
                        AccountingDataContext.PayRollLegalStatusPublic pub = _db.PayRollLegalStatusPublics.FirstOrDefault();
                        if (pub != null)
                        {
                            // The delete is submitted before the source row is read, so if the
                            // copy then fails, the target is left without the deleted row.
                            _db.PayRollLegalStatusPublics.DeleteOnSubmit(pub);
                            _db.SubmitChanges();
                        }

                        AccountingDataContext.PayRollLegalStatusPublic p = new AccountingDataContext.PayRollLegalStatusPublic();
                        // Takes the first non-recycled source row, a null flag counting as not
                        // recycled. If none exists, the next line throws and the handler logs it.
                        var oldpub = _dbOld.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                        p.LEGALSTATUSPUBLIC_DATESET = oldpub.LEGALSTATUSPUBLIC_DATESET;
                        p.LEGALSTATUSPUBLIC_BRWORKRS = oldpub.LEGALSTATUSPUBLIC_BRWORKRS;
                        p.LEGALSTATUSPUBLIC_NAOVERTIME = oldpub.LEGALSTATUSPUBLIC_NAOVERTIME;
                        p.LEGALSTATUSPUBLIC_FAOVERTIME = oldpub.LEGALSTATUSPUBLIC_FAOVERTIME;
                        p.LEGALSTATUSPUBLIC_ANWORK = oldpub.LEGALSTATUSPUBLIC_ANWORK;
                        p.LEGALSTATUSPUBLIC_AMISSION = oldpub.LEGALSTATUSPUBLIC_AMISSION;
                        p.LEGALSTATUSPUBLIC_ATDEDUCTED = oldpub.LEGALSTATUSPUBLIC_ATDEDUCTED;
                        p.LEGALSTATUSPUBLIC_APLEAVE = oldpub.LEGALSTATUSPUBLIC_APLEAVE;
                        p.LEGALSTATUSPUBLIC_MEXTRA = oldpub.LEGALSTATUSPUBLIC_MEXTRA;
                        p.LEGALSTATUSPUBLIC_MEABSENTEEISM = oldpub.LEGALSTATUSPUBLIC_MEABSENTEEISM;
                        p.LEGALSTATUSPUBLIC_MREWARD = oldpub.LEGALSTATUSPUBLIC_MREWARD;
                        p.LEGALSTATUSPUBLIC_MFEE = oldpub.LEGALSTATUSPUBLIC_MFEE;
                        p.LEGALSTATUSPUBLIC_NSWHOURS = oldpub.LEGALSTATUSPUBLIC_NSWHOURS;
                        p.LEGALSTATUSPUBLIC_NEWHOURS = oldpub.LEGALSTATUSPUBLIC_NEWHOURS;
                        p.LEGALSTATUSPUBLIC_AHOUSING = oldpub.LEGALSTATUSPUBLIC_AHOUSING;
                        p.LEGALSTATUSPUBLIC_AFOOD = oldpub.LEGALSTATUSPUBLIC_AFOOD;
                        p.LEGALSTATUSPUBLIC_TBTHURSDAY = oldpub.LEGALSTATUSPUBLIC_TBTHURSDAY;
                        p.LEGALSTATUSPUBLIC_TETHURSDAY = oldpub.LEGALSTATUSPUBLIC_TETHURSDAY;
                        p.LEGALSTATUSPUBLIC_ALUNCH = oldpub.LEGALSTATUSPUBLIC_ALUNCH;
                        p.LEGALSTATUSPUBLIC_CRAMOUNT = oldpub.LEGALSTATUSPUBLIC_CRAMOUNT;
                        p.LEGALSTATUSPUBLIC_ADRINSURANCE = oldpub.LEGALSTATUSPUBLIC_ADRINSURANCE;
                        p.LEGALSTATUSPUBLIC_MLOAN = oldpub.LEGALSTATUSPUBLIC_MLOAN;
                        p.LEGALSTATUSPUBLIC_ABSENTPERCENT = oldpub.LEGALSTATUSPUBLIC_ABSENTPERCENT;
                        p.LEGALSTATUSPUBLIC_AHPMOUNTH = oldpub.LEGALSTATUSPUBLIC_AHPMOUNTH;
                        p.LEGALSTATUSPUBLIC_YEARS = oldpub.LEGALSTATUSPUBLIC_YEARS;
                        p.LEGALSTATUSPUBLIC_AGIFT = oldpub.LEGALSTATUSPUBLIC_AGIFT;
                        p.LEGALSTATUSPUBLIC_STNSHIFT = oldpub.LEGALSTATUSPUBLIC_STNSHIFT;
                        p.LEGALSTATUSPUBLIC_ETNSHIFT = oldpub.LEGALSTATUSPUBLIC_ETNSHIFT;
                        p.LEGALSTATUSPUBLIC_ASHIFT = oldpub.LEGALSTATUSPUBLIC_ASHIFT;
                        p.LEGALSTATUSPUBLIC_EFFICIENCY = oldpub.LEGALSTATUSPUBLIC_EFFICIENCY;
                        p.LEGALSTATUSPUBLIC_PERSUASIVE = oldpub.LEGALSTATUSPUBLIC_PERSUASIVE;
                        p.LEGALSTATUSPUBLIC_MADVANCE = oldpub.LEGALSTATUSPUBLIC_MADVANCE;
                        p.LEGALSTATUSPUBLIC_BON = oldpub.LEGALSTATUSPUBLIC_BON;
                        p.LEGALSTATUSPUBLIC_TRANSPORTATION = oldpub.LEGALSTATUSPUBLIC_TRANSPORTATION;
                        p.LEGALSTATUSPUBLIC_YEARS = oldpub.LEGALSTATUSPUBLIC_YEARS;
                        p.LEGALSTATUSPUBLIC_YEARS_DAY = oldpub.LEGALSTATUSPUBLIC_YEARS_DAY;
                        p.LEGALSTATUSPUBLIC_FESTIVE_DAY = oldpub.LEGALSTATUSPUBLIC_FESTIVE_DAY;
                        p.LEGALSTATUSPUBLIC_AGIFT = oldpub.LEGALSTATUSPUBLIC_AGIFT;
                        p.LEGALSTATUSPUBLIC_FAMILYFAVORATES = oldpub.LEGALSTATUSPUBLIC_FAMILYFAVORATES;
                        // Inserted and submitted as a single new row.
                        _db.PayRollLegalStatusPublics.InsertOnSubmit(p);
                        _db.SubmitChanges();


                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }

                }
            }
        }
        /// <summary>
        /// Copies device IP address rows from the shared ClassDataBaseAsan7.asan_dbAsan7 context.
        /// No try block is used, so an error ends Transfer before leave balances are copied.
        /// </summary>
        public void FillShiftAndDevice(string _ConnectionStringNew)
        {
            // Every row is copied, with no recycle filter.
            List<AccountingDataContext.PayRollIpAddress> ipaddres = ClassDataBaseAsan7.asan_dbAsan7.PayRollIpAddresses.ToList();
            using (AccountingDataContext.AccountingDataContextDataContext _dbConNew = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
            {
                foreach (var item in ipaddres)
                {
                    AccountingDataContext.PayRollIpAddress i = new AccountingDataContext.PayRollIpAddress();
                    i.IPADDRESS_Code = item.IPADDRESS_Code;
                    i.IPADDRESS_IP = item.IPADDRESS_IP;
                    i.IPADDRESS_LastIndexRecive = item.IPADDRESS_LastIndexRecive;
                    i.IPADDRESS_NAME = item.IPADDRESS_NAME;
                    _dbConNew.PayRollIpAddresses.InsertOnSubmit(i);
                    // One submit per row, so rows before a failing one stay written.
                    _dbConNew.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Writes each person's remaining leave, in minutes, into the target. Balances are computed
        /// as of DateSet and attached to the copied personnel rows. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void TransferLeaveRemain(string _ConnectionStringNew)
        {
            try
            {
                // The personal IDs come from the leave summary and are mapped to the new
                // database's personal IDs through the customer ID.
                List<ReportPayroll.Class.ClassParoll.LeaveSummary> l = new ReportPayroll.Class.ClassFillMyFormSp.ClassSp().Getleavesummary(null, DateSet, false, true);
                // Only the inserts go through this context; the personnel lookups below use the
                // stored dbCon and dbConNew.
                using (PayRollDataContext.PayRollDataContextDataContext c = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(4, _ConnectionStringNew) as PayRollDataContext.PayRollDataContextDataContext)
                {
                    foreach (ReportPayroll.Class.ClassParoll.LeaveSummary i in l)
                    {
                        AccountingDataContext.PayRoll_TalabMorkhasi_In_Min m = new AccountingDataContext.PayRoll_TalabMorkhasi_In_Min();
                        // Summary rows whose personal ID is not in the source, or whose customer
                        // has no copied personnel row in the target, are skipped.
                        var oldPersonal = dbCon.PayRollPersonals.FirstOrDefault(p => p.PERSONALID == i.PersonalID);
                        var newPersonal = oldPersonal == null ? null : dbConNew.PayRollPersonals.FirstOrDefault(p => p.Customer_ID == oldPersonal.Customer_ID);
                        if (newPersonal == null)
                            continue;
                        m.TalabMorkhasi_PersonalID = newPersonal.PERSONALID;
                        // A null remaining value is stored as 0 minutes.
                        m.TalabMorkhasi_Minute = Convert.ToDecimal(i.Real_Talab_Morkhasi_in_min ?? 0);
                        c.PayRoll_TalabMorkhasi_In_Mins.InsertOnSubmit(m);
                        // Submitted per row, so an error part way through keeps the rows already
                        // written and skips the rest.
                        c.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Copies one clear-cycle row onto the new personnel row and submits at once. The submit
        /// also writes anything else already queued on db. Errors are logged here and not rethrown,
        /// so the caller's loop goes on with the next cycle.
        /// </summary>
        private void SaveTasvieh(PayRollClearCycle clearcycle, int type,
            AccountingDataContext.AccountingDataContextDataContext db,AccountingDataContext.PayRollPersonal personal, string desc)
        {
            try
            {
                // Every field is copied as it stands, including the recycle flag and type; only
                // PERSONALID changes.
                PayRollClearCycle newclearcycle = new PayRollClearCycle();
                newclearcycle.CLEARCYCLE_ALLAMOUNT = clearcycle.CLEARCYCLE_ALLAMOUNT;
                newclearcycle.CLEARCYCLE_DATEEND = clearcycle.CLEARCYCLE_DATEEND;
                newclearcycle.CLEARCYCLE_DATESTART = clearcycle.CLEARCYCLE_DATESTART;
                newclearcycle.CLEARCYCLE_DAYINYEAR = clearcycle.CLEARCYCLE_DAYINYEAR;
                newclearcycle.CLEARCYCLE_DAYLYFEE = clearcycle.CLEARCYCLE_DAYLYFEE;
                newclearcycle.CLEARCYCLE_DAYMASHMOL = clearcycle.CLEARCYCLE_DAYMASHMOL;
                newclearcycle.CLEARCYCLE_DEFINATION = clearcycle.CLEARCYCLE_DEFINATION;
                newclearcycle.CLEARCYCLE_Recycle = clearcycle.CLEARCYCLE_Recycle;
                newclearcycle.CLEARCYCLE_TYPE = clearcycle.CLEARCYCLE_TYPE;
                newclearcycle.DATESET = clearcycle.DATESET;
                // Relies on the personnel row having been submitted already, so this is the
                // target's ID.
                newclearcycle.PERSONALID = personal.PERSONALID;
                newclearcycle.USID = clearcycle.USID;

                db.PayRollClearCycles.InsertOnSubmit(newclearcycle);
                db.SubmitChanges();

            }
            catch (Exception ex)
            {
                // Logs with an empty message; the caller cannot tell that this cycle was not
                // saved.
                ClassExceptions.exeption(ex, "");
            }
        }

    }


}
