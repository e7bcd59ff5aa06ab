using System;
using System.Linq;
using System.Windows.Controls;
using Design.Classes;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    public partial class UcCashBankBeginingDocument : UserControl
    {
        /// <summary>
        /// Brings the bank accounts of the previous version (at AsanAddress) over as banks of this
        /// database: each one not yet here by name gets the next code under the bank group
        /// (BankCoding), a coding row of that code and a bank row. The grid is reloaded after.
        /// </summary>
        private void ConvertBankCoding()
        {
            try
            {
                lstBank6 = Asan.Bank.GetBank(AsanAddress).ToList();
                lstOwnBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                foreach (Asan.Bank item in lstBank6)
                {
                    if (lstOwnBank7.Any(a => a.Bank_Name == item.Name && a.Bank_Recycle != true))
                        continue;
                    // Each bank is stored before the next code is taken, so BankCoding sees it.
                    long coding = BankCoding();
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.Codings.InsertOnSubmit(new AccountingDataContext.Coding
                    {
                        Coding_Coding = coding,
                        Coding_Parent = (int)CodingEnum.BankGroup,
                        Coding_Title = item.Name,
                        Coding_USID = SharedClassStatic.USID,
                        Coding_DateSet = DateTime.Now,
                        Coding_Recycle = false
                    });
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.InsertOnSubmit(new AccountingDataContext.Bank
                    {
                        Bank_Name = item.Name,
                        Bank_Coding = coding,
                        Bank_CurrencyID = 1,
                        Bank_Recycle = false
                    });
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                LoadPage();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
