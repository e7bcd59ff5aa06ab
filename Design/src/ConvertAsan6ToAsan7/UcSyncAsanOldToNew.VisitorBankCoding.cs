namespace Design.ConvertAsan6ToAsan7
{
    using System;
    using System.Linq;
    using DataBase;
    using SharedDLL.DocumentEngine.InsertOperation;
    using SharedDLL.fld_Control;

    public partial class UcSyncAsanOldToNew
    {
        /// <summary>
        /// Converts the old version's visitors (lstVisitor6) into visitors of the new database.
        /// Each one becomes a person under the person picked in ucParentVisitor (CodeCu), with the
        /// next free code CalcutevisAutoCode gives and the parent's account, and a visitor row of
        /// that person, as the visitor definition screen makes one. The cached person and visitor
        /// lists are reloaded at the end, like convertPersons does.
        /// </summary>
        void ConvertVisitor(UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(1, "تبدیل ویزیتورهای آسان 6 به آسان 7", false, 1);
                AccountingDataContext.Customer parent = ucParentVisitor.CustomerCode;
                foreach (Asan.Visitor visitor6 in lstVisitor6)
                {
                    CalcutevisAutoCode();
                    AccountingDataContext.Customer customer = new AccountingDataContext.Customer
                    {
                        Customer_Name = visitor6.Name,
                        Customer_CustomerCode = long.Parse(CodeCu + CustomerCode),
                        Customer_ParentNum = CodeCu == "" ? 0 : long.Parse(CodeCu),
                        Customer_Coding = parent.Customer_Coding,
                        Customer_USID = ClassDataBaseAsan7.USID,
                        Customer_DateSet = DateTime.Now,
                        Customer_Recycle = false
                    };
                    ClassDataBaseAsan7.asan_dbAsan7.Customers.InsertOnSubmit(customer);
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    ClassDataBaseAsan7.asan_dbAsan7.Visitors.InsertOnSubmit(new AccountingDataContext.Visitor
                    {
                        Visitor_CustomerID = customer.Customer_ID,
                        Visitor_Name = customer.Customer_Name,
                        Visitor_Recycle = false
                    });
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                }
                lstCustomerAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList();
                lstVisitotAsan7 = ClassDataBaseAsan7.asan_dbAsan7.Visitors.ToList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Converts the old version's banks (lstBank6) into banks of the new database before the
        /// receipts, payments, documents and cheques, which find their bank by the old bank number
        /// (Bank_54ID, Bank_AssignAsanCode). A bank already converted is kept. A new one gets an
        /// account under the parent account of the banks already defined, numbered after the last
        /// one (parent 10201 gives 1020100001, 1020100002, ...), made as the bank definition screen
        /// makes it.
        /// </summary>
        void ConvertBankCoding(UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(1, "تبدیل بانک های آسان 6 به آسان 7", false, 1);
                AccountingDataContext.AccountingDataContextDataContext db = ClassDataBaseAsan7.asan_dbAsan7;
                long? bankCoding = db.Banks.Where(w => w.Bank_Recycle == false || w.Bank_Recycle == null).Select(s => s.Bank_Coding).FirstOrDefault();
                long? parent = db.Codings.Where(w => w.Coding_Coding == bankCoding).Select(s => s.Coding_Parent).FirstOrDefault();
                if (parent == null)
                    return;
                long? lastCode = db.Codings.Where(w => w.Coding_Parent == parent).Max(m => m.Coding_Coding);
                long code = lastCode ?? long.Parse(parent + "00000");
                foreach (Asan.Bank bank6 in lstBank6)
                {
                    if (db.Banks.Any(w => w.Bank_54ID == bank6.Code && (w.Bank_Recycle == false || w.Bank_Recycle == null)))
                        continue;
                    code++;
                    if (!Design.DefinitionsWindows.fld_Definitions.csDefinitionSave.SaveNewCoding(db, ClassDataBaseAsan7.USID, bank6.Name, code, parent.Value))
                        return;
                    db.Banks.InsertOnSubmit(new AccountingDataContext.Bank
                    {
                        Bank_Name = bank6.Name,
                        Bank_54ID = bank6.Code,
                        Bank_AssignAsanCode = bank6.Code,
                        Bank_Coding = code,
                        Bank_Recycle = false
                    });
                    db.SubmitChanges();
                }
                lstOwnBank7 = db.Banks.ToList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
