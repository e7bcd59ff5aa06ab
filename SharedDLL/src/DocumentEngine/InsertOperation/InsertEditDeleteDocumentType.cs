/*
 * Inserts, renames and deletes document type rows, each through its own data context and in a
 * single submit. InsertDocumentType returns the generated ID, or 0 when an exception is logged.
 * EditDocumentType returns the row's ID, or -1 when the ID is not found or the save fails.
 * DeleteDocumentType removes the row only when no live accounting document uses the type;
 * otherwise it shows a localized message box and returns false.
 */
using System;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteDocumentType
    {
        /// <summary>
        /// Used only to build the localized text of the delete-blocked message.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public int InsertDocumentType(AccountingDataContext.DocumentType newDocumentType)
        {
            int id = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1,""))
                {
                    dbCon.DocumentTypes.InsertOnSubmit(newDocumentType);
                    dbCon.SubmitChanges();
                    // SubmitChanges fills in the generated key on the passed entity, so the
                    // caller's object also carries the new ID afterwards.
                    id = newDocumentType.DocumentType_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                id = 0;
            }
            return id;
        }

        public int EditDocumentType(string _title, int id)
        {
            int TypeID = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1,""))
                {
                    AccountingDataContext.DocumentType data = dbCon.DocumentTypes.FirstOrDefault(c => c.DocumentType_ID == id);
                    // A missing ID leaves data null, and the exception thrown here is logged, so
                    // the method returns -1.
                    data.DocumentType_Title = _title;
                    dbCon.SubmitChanges();
                    TypeID = data.DocumentType_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return TypeID;
        }

        public bool DeleteDocumentType(int id)
        {
            bool _return = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1,""))
                {
                    // Documents whose recycle flag is false or null both count as live and block
                    // the delete; only recycled documents are ignored.
                    if (!dbCon.AccountingDocuments.Any(w => w.AccountingDocument_DocumentType == id && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)))
                    {
                        AccountingDataContext.DocumentType data = dbCon.DocumentTypes.FirstOrDefault(c => c.DocumentType_ID == id);
                        // This is a hard delete, unlike the rule recycling elsewhere; an unknown
                        // ID gives null here, which ends up in the catch block, and the method
                        // returns false.
                        dbCon.DocumentTypes.DeleteOnSubmit(data);
                        dbCon.SubmitChanges();
                        _return = true;
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "قبلا سندی از این نوع ثبت شده است. ابتدا باید سند را حذف کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _return;
        }
    }
}
