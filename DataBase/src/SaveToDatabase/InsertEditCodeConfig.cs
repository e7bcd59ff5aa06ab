/*
 * Updates a code-configuration row and adds or removes users' keyboard shortcuts. Each method uses
 * its own data context and a single SubmitChanges. All errors are caught and passed to
 * ClassExceptions.exeption, and the methods return nothing, so callers cannot tell whether a write
 * happened.
 */
using System;
using System.Linq;
using System.Windows;
using System.Transactions;
using AccountingDataContext;

using SharedDLL;


namespace DataBase.SaveToDatabase
{
    public class InsertEditCodeConfig
    {
        /// <summary>
        /// Overwrites both Coding and CustomerID of the row whose CodeConfig_ID equals ID. Null
        /// arguments are stored as null rather than skipped. If no row has that ID, the assignment
        /// throws and the catch only logs, so nothing is saved.
        /// </summary>
        public void UpdateCodeConfig(int ID, long? Codeing, int? CustomerID)
        {
            try
            {
                using (AccountingDataContextDataContext myqueri = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    CodeConfig myresult = myqueri.CodeConfigs.Where(w => w.CodeConfig_ID == ID).FirstOrDefault();
                    myresult.CodeConfig_Coding = Codeing;
                    myresult.CodeConfig_CustomerID = CustomerID;

                    myqueri.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");


            }
        }


        /// <summary>
        /// Adds a new ShortCutKey row on every call, without looking for an existing one for the
        /// same control and user. The stored control ID equals ControlID. Reading it from
        /// AllControls, though, means an unknown ControlID throws before the insert, and no row is
        /// added.
        /// </summary>
        public void SaveShortcut(int ControlID, int KeyCode, int ModifierKey, int UserID)
        {
            try
            {
                using (AccountingDataContextDataContext qsave = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ShortCutKey iinsert = new ShortCutKey();
                    iinsert.ShortCut_KeyCode = KeyCode;
                    iinsert.ShortCut_ModifyKey = ModifierKey;
                    iinsert.ShortCut_USID = UserID;
                    iinsert.ShortCut_ControlID = qsave.AllControls.Where(p => p.Control_ID == ControlID).FirstOrDefault().Control_ID;
                    qsave.ShortCutKeys.InsertOnSubmit(iinsert);
                    qsave.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Removes the shortcut row with the given ShortCut_ID in one submit. Any exception is
        /// logged and not rethrown.
        /// </summary>
        public void DeleteShortcut(int ShortCutID)
        {
            try
            {
                using (AccountingDataContextDataContext qdel = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ShortCutKey lst = qdel.ShortCutKeys.Where(x => x.ShortCut_ID == ShortCutID).FirstOrDefault();
                    qdel.ShortCutKeys.DeleteOnSubmit(lst);
                    qdel.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
    }
}
