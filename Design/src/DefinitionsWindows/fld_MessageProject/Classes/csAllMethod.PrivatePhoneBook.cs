/*
 * Reads phone-book groups from the accounting database and saves new contacts into them. LoadGroup
 * and LoadPrivatePhoneBook each open their own data context, hide groups whose recycle flag is
 * true, and attach a per-group contact count: one builds grid rows, the other builds combo-box
 * items whose Tag holds the group id. SavePrivatePhoneBook1 inserts one contact, submits it, then
 * writes a log entry for the new row. Each method reports exceptions through ClassExceptions and
 * returns null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        public List<csManageMessage> LoadGroup()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // This query is deferred and is composed into the projection below, so the
                    // user-name lookup runs inside the same query. A group whose user is recycled
                    // or missing gets a null UserName.
                    var user = dbCon.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    // A null recycle flag counts as not recycled, so only rows explicitly flagged
                    // true are hidden. ToList runs the query before the context is disposed. The
                    // contact count has no recycle filter, so recycled contacts are still counted.
                    return dbCon.GroupPhoneBookMessages.Where(p => p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null).
                        Select(a => new csManageMessage
                        {
                            Title = a.PhoneBookGroup_GroupName,
                            Id = a.PhoneBookGroup_Id,
                            ActiveNumber = ((from p in dbCon.ContactMessages where p.PhoneBook_GroupID == a.PhoneBookGroup_Id select p).Count()).ToString() ?? "0",
                            UserName = ((from p in user where p.Users_ID == a.PhoneBookGroup_UserId select p.Users_Name).FirstOrDefault()),
                            DateSet = a.PhoneBookGroup_DateSet,
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                // Null means the load failed, while an empty list means no visible groups, so
                // callers must tell the two apart.
                return null;
            }
        }

        public List<ComboBoxItem> LoadPrivatePhoneBook()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                  // A group with 3 contacts gets a tooltip made of the translated count word, then
                  // "3", then the translated sub-group word, joined by spaces.
                  return dbCon.GroupPhoneBookMessages.Where(p => p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null).
                        Select(a =>new ComboBoxItem
                        {
                            Content = a.PhoneBookGroup_GroupName,
                            Tag = a.PhoneBookGroup_Id,
                            ToolTip = Lang.ChangLanguage("General.Count", "تعداد") + " " + (dbCon.ContactMessages.Where(p => p.PhoneBook_GroupID == a.PhoneBookGroup_Id).Count()).ToString() + " " + Lang.ChangLanguage("Message.SubGroup", "زیر گروه")
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }


        public bool SavePrivatePhoneBook1(string _Adreess, DateTime? _dtpStart, string _Email, string _Fax, int _GroupID, int _JenderId, string _Mob, string _Mob2, string _Name, string _PostalCode, string _Tell, string _Web)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var _ContactMessage = new ContactMessage
                    {
                        PhoneBook_Address = _Adreess,
                        PhoneBook_BirthDate = _dtpStart,
                        PhoneBook_DateSet = DateTime.Now,
                        PhoneBook_Email = _Email,
                        PhoneBook_Fax = _Fax,
                        PhoneBook_GroupID = _GroupID,
                        PhoneBook_JenderId = _JenderId,
                        PhoneBook_Mob1 = _Mob,
                        PhoneBook_Mob2 = _Mob2,
                        PhoneBook_Name = _Name,
                        PhoneBook_PostallCode = _PostalCode,
                        PhoneBook_Recycle = false,
                        PhoneBook_Tell = _Tell,
                        PhoneBook_UserId = ClassDataBaseGartevel7.USID,
                        PhoneBook_WebSite = _Web,
                    };

                    dbCon.ContactMessages.InsertOnSubmit(_ContactMessage);
                    // SubmitChanges must run before SaveLog, because the log reads PhoneBook_id
                    // from the contact after the insert has been stored.
                    dbCon.SubmitChanges();
                    new ClassSettings().SaveLog(527, _ContactMessage.PhoneBook_id,null,null,null,null,dbCon);
                    
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                // False is also returned when only the log call fails, even though the contact has
                // already been saved by then.
                return false;
            }
        }
    }
}
