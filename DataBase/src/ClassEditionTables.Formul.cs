/*
 * Stores formula records through the shared LINQ to SQL context in ClassDataBaseGartevel7.
 * Creating a formula returns its generated ID, the two update methods change the title or the
 * formula text of an existing row, and deleting only flags the row as recycled. Every method
 * reports exceptions to ClassExceptions.exeption instead of rethrowing. Each one calls
 * SubmitChanges on the shared context, so any other pending changes on that context are saved at
 * the same time.
 */
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;

namespace DataBase
{
    public partial class ClassEditionTables
    {
        private csLanguageManage Lang = new csLanguageManage();

        public class csDeliverDetail
        {
            public int FactorDetailID { get; set; }
            public int OrderDetailID { get; set; }
        }

        private sealed class fj
        {
            public int ReferFactor;
            public int FactorGroupID;
        }

        /// <summary>
        /// Pairs a FactorGroup entity with an fj instance.
        /// </summary>
        private sealed class fk
        {
            public FactorGroup facGroup;
            public fj bba;
        }

        /// <summary>
        /// Returns the database-generated Formul_ID, which is filled in by SubmitChanges, or 0 when
        /// the insert fails, so callers must treat 0 as failure.
        /// </summary>
        public int SaveFormul(string Title)
        {
            Formul f = new Formul();
            try
            {
                f.Formul_DateSet = DateTime.Now;
                f.Formul_Recycle = false;
                f.Formul_Title = Title;
                f.Formul_USID = ClassDataBaseGartevel7.USID;
                ClassDataBaseGartevel7.gartevel_dbGartevel7.Formuls.InsertOnSubmit(f);
                ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                return f.Formul_ID;
            }
            catch (Exception w)
            {
                // If the insert is still pending, it is withdrawn so that a later SubmitChanges on
                // the shared context does not retry the failed row.
                if (ClassDataBaseGartevel7.gartevel_dbGartevel7.GetChangeSet().Inserts.Contains(f))
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Formuls.DeleteOnSubmit(f);
                ClassExceptions.exeption(w);
                return 0;
            }
        }

        public void UpdateFormulTitle(int idFormul, string titlenew)
        {
            try
            {
                // An unknown ID is silently ignored and nothing is saved.
                Formul f = ClassDataBaseGartevel7.gartevel_dbGartevel7.Formuls
                   .Where(w => w.Formul_ID == idFormul).FirstOrDefault();
                if (f != null)
                {
                    f.Formul_Title = titlenew;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w);
            }
        }

        public void UpdateFormul(int idFormul, string FormulStr)
        {
            try
            {
                Formul f = ClassDataBaseGartevel7.gartevel_dbGartevel7.Formuls
                   .Where(w => w.Formul_ID == idFormul).FirstOrDefault();
                if (f != null)
                {
                    f.Formul_Formul = FormulStr;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w);
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table and is only marked as recycled, with the time
        /// and the current user.
        /// </summary>
        public void DeleteFormul(int idFormul)
        {
            try
            {
                Formul f = ClassDataBaseGartevel7.gartevel_dbGartevel7.Formuls
                   .Where(w => w.Formul_ID == idFormul).FirstOrDefault();
                if (f != null)
                {
                    f.Formul_Recycle = true;
                    f.Formul_RecycleDateSet = DateTime.Now;
                    f.Formul_RecycleUSID = ClassDataBaseGartevel7.USID;
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w);
            }
        }

        /// <summary>
        /// Static, so a single instance is shared by every ClassEditionTables object.
        /// </summary>
        public static Coding CodingStatic = new Coding();
        public static BankOperation bankoperation = new BankOperation();
        public static Product product = new Product();
    }
    /// <summary>
    /// Plain holder for one bank operation line; the constructor only copies its arguments into the
    /// properties.
    /// </summary>
    public class BankOperationDetailss
    {
        public decimal Amount { get; set; }
        public string TransactionNumbert { get; set; }
        public string Description { get; set; }
        public int CashID { get; set; }
        public long Coding { get; set; }

        public BankOperationDetailss() { }
        public BankOperationDetailss(decimal _Amount, string _TransactionNumbert, string _Description,
            int _CashID, long _Coding)
        {
            Amount = _Amount;
            TransactionNumbert = _TransactionNumbert;
            Description = _Description;
            CashID = _CashID;
            Coding = _Coding;
        }
    }
}
