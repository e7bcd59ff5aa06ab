/*
 * Saves one outgoing email with its content, recipients and attachments to the Attachment_DataBase
 * context in a single SubmitChanges call, returning true on success. The send record takes its
 * attachment count from the list, the current time as send date, and its user id from
 * ClassDataBaseAsan7.USID. Every row is created with its recycle flag false and linked to the same
 * send record. On any exception, including a null list, the error is logged, pending inserts are
 * withdrawn, and false is returned.
 */
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Email;
using System;
using System.Collections.Generic;

namespace Design.Classes
{
    public class CsEmailAttachment
    {
        #region Methods
        public Boolean saveEmail(string TitleEmail, List<csEmailAttach> lstAttachment, List<CsCustomerEmail> lstCustomeremail ,string DataContent)
        {



            try
            {

                AccountingDataContext.EmailSend _EmailAttachment = new EmailSend();
                _EmailAttachment.EmailSend_AttachFileCount = lstAttachment.Count;
                _EmailAttachment.EmailSend_Recycle = false;
                _EmailAttachment.EmailSend_SendDate = DateTime.Now;
                _EmailAttachment.EmailSend_Title = TitleEmail;
                _EmailAttachment.EmailSend_UserId = ClassDataBaseAsan7.USID;

                AccountingDataContext.EmailContent _EmailContent = new EmailContent();
                _EmailContent.EmailContent_Content = DataContent;
                _EmailContent.EmailSend = _EmailAttachment;
                _EmailContent.EmailContent_Recycle = false;


                // One recipient row is queued per entry, so a customer listed twice is stored
                // twice.
                for (int i = 0; i < lstCustomeremail.Count; i++)
                {
                    AccountingDataContext.EmailRecivePerson _EmailRecivePerson = new EmailRecivePerson();
                    _EmailRecivePerson.EmailRecivePerson_CustomerId = lstCustomeremail[i].CustomerId;
                    _EmailRecivePerson.EmailSend = _EmailAttachment;
                    _EmailRecivePerson.EmailRecivePerson_Recyle = false;
                    ClassDataBaseAsan7.Attachment_DataBase.EmailRecivePersons.InsertOnSubmit(_EmailRecivePerson);

                }

                // File bytes, extension and name are copied from each attachment, and each
                // attachment becomes one queued row.
                for (int i = 0; i < lstAttachment.Count; i++)
                {
                    AccountingDataContext.EmailAttachment _EmailAttachments = new EmailAttachment();
                    _EmailAttachments.EmailAttachment_AttachmentFile = lstAttachment[i].FileBinary;
                    _EmailAttachments.EmailSend = _EmailAttachment;
                    _EmailAttachments.EmailAttachment_FileExtention = lstAttachment[i].FileExtention;
                    _EmailAttachments.EmailAttachment_FileName =  lstAttachment[i].FileName;
                    _EmailAttachments.EmailAttachment_Recycle = false;
                    ClassDataBaseAsan7.Attachment_DataBase.EmailAttachments.InsertOnSubmit(_EmailAttachments);
                   
                }

                // Nothing reaches the database before this single call, so a failure writes none
                // of the queued rows.
                ClassDataBaseAsan7.Attachment_DataBase.SubmitChanges();
                return true;

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                // The context is shared, so pending inserts are removed here; otherwise a later
                // SubmitChanges on it would try them again.
                foreach (object _Pending in ClassDataBaseAsan7.Attachment_DataBase.GetChangeSet().Inserts)
                    ClassDataBaseAsan7.Attachment_DataBase.GetTable(_Pending.GetType()).DeleteOnSubmit(_Pending);
                return false;

            }



        }
        #endregion

    }
}
