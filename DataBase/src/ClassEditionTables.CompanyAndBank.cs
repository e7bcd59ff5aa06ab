/*
 * Saves the company profile and maintains the bank list. SaveCompany inserts or updates a Company
 * row through the shared ClassDataBaseAsan7.asan_dbAsan7 context and then logs event 336.
 * DeleteFactorRecive removes invoice–receipt links on that same context. The three bank methods
 * each open their own AccountingDataContext through GetContaxt().GetContaxta(1), dispose it when
 * done, and return the affected AllBank id or -1. Each method catches its exceptions and passes
 * them to the shared exception reporter, so callers never see a throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace DataBase
{
    /// <summary>
    /// Members of ClassEditionTables that the screens call, moved here unchanged from pieces
    /// kept out of the build with the older document engine (ClassEditionTables.cs,
    /// ClassEditionTables.3.cs, ClassEditionTables.8.cs). They use nothing of that engine.
    /// </summary>
    public partial class ClassEditionTables
    {
        /// <summary>
        /// An idCompany of 0 builds a new Company; any other value loads the existing row with that
        /// id, which the context then tracks for the update.
        /// </summary>
        public void SaveCompany(string Name, string Registerid, string CompanyType, string ActivityType,
            string ActivityIssiue, string EconomicCode, string Email, string CenterOfficeAddress,
            string ManufactorAddress, string Website, string Header1, string Header2, DateTime RegisterDate, object Image,
            string Tell1, string Tell2, string Tell3, int idCompany = 0, string NationalCode = "", string Postalcode = "")
        {

            try
            {
                Company Com;

                if (idCompany == 0)
                    Com = new Company();
                else
                    Com = ClassDataBaseAsan7.asan_dbAsan7.Companies.Where(w => w.Company_ID == idCompany).FirstOrDefault();

                MemoryStream ms = new MemoryStream();
                JpegBitmapEncoder encoderPng = new JpegBitmapEncoder();
                // Image is cast to BitmapImage, so any other object type throws. The image is
                // encoded as a single JPEG frame, and a null Image clears the stored logo.
                if (Image != null)
                {
                    encoderPng.Frames.Add(BitmapFrame.Create((BitmapImage)Image));
                    encoderPng.Save(ms);
                    Com.Company_LogoPicture = ms.GetBuffer();
                }
                else
                    Com.Company_LogoPicture = null;



                Com.Company_Name = Name;
                Com.Company_Register_ID = Registerid;
                Com.Company_Company_Type = CompanyType;
                Com.Company_Activity_Type = ActivityType;
                Com.Company_Activity_Issiue = ActivityIssiue;
                Com.Company_Economic_Code = EconomicCode;
                Com.Company_Email = Email;
                Com.Company_Central_Ofiice_Address = CenterOfficeAddress;
                Com.Company_Manufactor_Address = ManufactorAddress;
                Com.Company_WebSite = Website;
                Com.Company_Headertext1 = Header1;
                Com.Company_HeaderText2 = Header2;
                Com.Company_Register_Date = RegisterDate;
                Com.Company_Tell1 = Tell1;
                Com.Company_Tell2 = Tell2;
                Com.Company_Tell3 = Tell3;
                Com.Company_NationalCode = NationalCode;
                Com.Company_PostalCode = Postalcode;

                // Only a new row is queued for insert; an existing row is already tracked, so
                // SubmitChanges writes its changed fields.
                if (idCompany == 0)
                {
                    ClassDataBaseAsan7.asan_dbAsan7.Companies.InsertOnSubmit(Com);
                }
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                //----ا‌ضافه‌ کردن لاگ
                ClassSettings CS = new ClassSettings();
                // Runs after SubmitChanges, so the id written to the log is the one the row holds
                // after saving.
                CS.SaveLog(336, Com.Company_ID);



            }
            catch (Exception ex)
            {
                // The error is reported and swallowed, so the caller cannot tell a failed save
                // from a successful one.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Either id, or both, may be given; a value of 0 or less skips that filter. With both at
        /// 0, SubmitChanges runs with nothing queued.
        /// </summary>
        public void DeleteFactorRecive(int FactorID, int ReciveID)
        {
            try
            {
                if (FactorID > 0)
                {
                    // The matching rows are loaded first, so DeleteAllOnSubmit gets a concrete
                    // list; an empty list queues nothing.
                    var _LstFactori = ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.Where(w => w.FactorRecive_FactorID == FactorID).ToList();
                    if (_LstFactori.Count > 0)
                        ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.DeleteAllOnSubmit(_LstFactori);
                }
                if (ReciveID > 0)
                {
                    var _LstFactori = ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.Where(w => w.FactorRecive_ReciveID == ReciveID).ToList();
                    if (_LstFactori.Count > 0)
                        ClassDataBaseAsan7.asan_dbAsan7.FactorRecives.DeleteAllOnSubmit(_LstFactori);
                }
                ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Treats idCurrency as an AllBank id. It refuses to delete while operation details,
        /// cheques or receive/payment details still reference it. Otherwise it deletes the
        /// AccountStatus row with the same id and then the bank itself.
        /// </summary>
        public int Delete_All_Bank(int idCurrency, string CurrTitle)
        {
            int _AccountStatus = -1;
            try
            {
                // Uses its own context, opened and disposed here, separate from
                // ClassDataBaseGartevel7.gartevel_dbGartevel7.
                using (AccountingDataContext.AccountingDataContextDataContext _conn = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    // Any one of the three references is enough to block the delete; the user gets
                    // a warning and the method returns -1 without touching anything.
                    if (_conn.BankOperationDetails.Where(c => c.BankOperationDetail_BankID == idCurrency).Any() || _conn.Checks.Where(c => c.Check_AllBankID == idCurrency).Any() || _conn.RecivePaymentDetails.Where(c => c.RecivePaymentDetail_BankID == idCurrency).Any())
                    {
                      SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.AccountIsAlreadyInUseCanNotRemoved", "وضعیت حساب قبلا استفاده شده است وقابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning","هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                      return -1;
                    }


                    // The AccountStatus row is submitted on its own, so its delete is already
                    // saved even if the later AllBank delete fails.
                    AccountingDataContext.AccountStatus _ActStatus = _conn.AccountStatus.Where(w => w.AccountStatus_ID == idCurrency).FirstOrDefault();
                    if (_ActStatus != null)
                    {
                        _AccountStatus = _ActStatus.AccountStatus_ID;
                        _conn.AccountStatus.DeleteOnSubmit(_ActStatus);
                        _conn.SubmitChanges();
                    }




                    AccountingDataContext.AllBank _PBank = _conn.AllBanks.Where(w => w.AllBank_ID == idCurrency).FirstOrDefault();
                    if (_PBank != null)
                    {
                        _PBank.AllBank_Name = CurrTitle;
                        _conn.AllBanks.DeleteOnSubmit(_PBank);
                        _conn.SubmitChanges();
                        // Both rows carry the same id, so when either is found the result is
                        // idCurrency. When neither exists, the result stays -1.
                        _AccountStatus = _PBank.AllBank_ID;
                    }


                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
            return _AccountStatus;

        }
        /// <summary>
        /// Renames the bank with the given id and returns that id, or -1 when no such bank exists
        /// or the save fails.
        /// </summary>
        public int EditCustomerBank(int idCurrency, string CurrTitle)
        {
            int _AccountStatus = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _conn = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {



                    AccountingDataContext.AllBank _PBank = _conn.AllBanks.Where(w => w.AllBank_ID == idCurrency).FirstOrDefault();
                    if (_PBank != null)
                    {
                        _PBank.AllBank_Name = CurrTitle;

                        _conn.SubmitChanges();
                        _AccountStatus = _PBank.AllBank_ID;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
            return _AccountStatus;

        }
        /// <summary>
        /// Inserts a bank with the given name and returns the id the row holds after SubmitChanges,
        /// or -1 if any step throws.
        /// </summary>
        public int SaveCustomerBank(string Title)
        {
            int _AccountStatus = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _conn = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    AccountingDataContext.AllBank _PBank = new AccountingDataContext.AllBank();
                    _PBank.AllBank_Name = Title;
                    _conn.AllBanks.InsertOnSubmit(_PBank);
                    _conn.SubmitChanges();
                    _AccountStatus = _PBank.AllBank_ID;
                }

            }
            catch (Exception ex)
            {
                ex.exeption("");
            }



            return _AccountStatus;
        }

    }
}
