/*
 * Reads and writes the messaging module's phone-book contacts and contact groups through a LINQ to
 * SQL context from GetContaxt().GetContaxta(1). Each public method opens its own context in a
 * using block, makes its query or changes, calls SubmitChanges at most once, and then disposes the
 * context, so no database state carries over between calls. Exceptions go to
 * ClassExceptions.exeption and become a false or null result instead of propagating to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Threading;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Data.Linq;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System.Data;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using System.Data.Linq.SqlClient;
using RestSharp;
using Newtonsoft.Json;
using Design.DefinitionsWindows.fld_MessageProject;
namespace Design.DefinitionsWindows.fld_MessageProject
{
    namespace Classes
    {
        public partial class csAllMethod
        {
            /// <summary>
            /// These fields are static, so this timer and the lists, counter, dates and flags below
            /// belong to the class and are shared by every csAllMethod instance.
            /// </summary>
            static DispatcherTimer dispatcherTimerReciveMessage = new DispatcherTimer();
            static public List<csManageMessage> lstWizard = new List<csManageMessage>();
            static int row = 0;
            static public List<Nullable<int>> lstProductid = null;
            static public DateTime? StartDate = null;
            static public DateTime? EndDate = null;
            static public int? TimeSend = null;
            static public bool? DaOrYesterDaypb = null;
            string SMSCount = "";
            /// <summary>
            /// Each instance has its own language helper, which LoadCsvEnter uses for the localized
            /// words around the contact count in each group tooltip.
            /// </summary>
            csLanguageManage Lang = new csLanguageManage();
            System.Windows.Forms.NotifyIcon ni = new System.Windows.Forms.NotifyIcon();
            SendSMSRahyab sms = new SendSMSRahyab();
            /// <summary>
            /// Overwrites every editable field of the contact whose PhoneBook_id equals _ID and
            /// clears its recycle flag. It also stamps PhoneBook_DeleteDateSet and
            /// PhoneBook_DeleteUserID with the current time and user. Returns true once the change
            /// is saved and logged, and false on any exception.
            /// </summary>
            public bool UpdatePrivatePhoneBook(string _Adreess, DateTime? _dtpStart, string _Email, string _Fax, int _GroupID, int _JenderId, string _Mob, string _Mob2, string _Name, string _PostalCode, string _Tell, string _Web, int? _ID)
            {
                try
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // FirstOrDefault yields null when no contact has this id; the first
                        // assignment below then throws, and the catch returns false.
                        ContactMessage c = dbCon.ContactMessages.Where(p => p.PhoneBook_id == _ID).FirstOrDefault();
                        c.PhoneBook_Address = _Adreess;
                        c.PhoneBook_BirthDate = _dtpStart;
                        c.PhoneBook_DeleteDateSet = DateTime.Now;
                        c.PhoneBook_Email = _Email;
                        c.PhoneBook_Fax = _Fax;
                        c.PhoneBook_GroupID = _GroupID;
                        c.PhoneBook_JenderId = _JenderId;
                        c.PhoneBook_Mob1 = _Mob;
                        c.PhoneBook_Mob2 = _Mob2;
                        c.PhoneBook_Name = _Name;
                        c.PhoneBook_PostallCode = _PostalCode;
                        c.PhoneBook_Recycle = false;
                        c.PhoneBook_Tell = _Tell;
                        c.PhoneBook_DeleteUserID = ClassDataBaseAsan7.USID;
                        c.PhoneBook_WebSite = _Web;
                        dbCon.SubmitChanges();
                        // Logging runs only after SubmitChanges succeeds and uses the same
                        // context. A null _ID is logged as 0.
                        new ClassSettings().SaveLog(528, _ID ?? 0, null, c.PhoneBook_id, null, null, dbCon);
                        return true;
                    }
                }
                catch (Exception ex) { ClassExceptions.exeption(ex, ""); return false; }


            }
            /// <summary>
            /// Builds one ComboBoxItem per group. The content is the group name, the Tag is the
            /// group id, and the tooltip shows how many contacts carry that group id. Returns null
            /// if the query or projection throws.
            /// </summary>
            public List<ComboBoxItem> LoadCsvEnter()
            {
                try
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {

                        // Only groups whose recycle flag is false or null are kept. The count runs
                        // as a subquery per group and ignores the contacts' own recycle flag, so a
                        // group with three contacts, one of them recycled, shows 3.
                        var res = dbCon.GroupPhoneBookMessages.Where(p => p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null).Select
                           (a =>
                               new ComboBoxItem
                               {
                                   Content = a.PhoneBookGroup_GroupName,
                                   Tag = (int?)a.PhoneBookGroup_Id,
                                   ToolTip = Lang.ChangLanguage("General.Count", "تعداد") + " " + dbCon.ContactMessages.Where(p => p.PhoneBook_GroupID == a.PhoneBookGroup_Id).Count() + " " + Lang.ChangLanguage("Message.SubGroup", "زیر گروه"),
                               }).ToList();
                        return res;

                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
                return null;

            }
            /// <summary>
            /// Inserts one new contact per item of _Result, all in group _GroupID with JenderId 1
            /// and the current time and user. All inserts go out in a single SubmitChanges call. An
            /// empty list returns true with nothing written, and a null list or any failure returns
            /// false.
            /// </summary>
            public bool SaveAddCsvEnter(List<csManageMessage> _Result, int? _GroupID)
            {
                try
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        foreach (csManageMessage s in _Result)
                        {
                            ContactMessage tb = new ContactMessage();
                            tb.PhoneBook_Address = s.CustomerAddress;
                            tb.PhoneBook_BirthDate = s.CustomerBirthDate;
                            tb.PhoneBook_DateSet = DateTime.Now;
                            tb.PhoneBook_Email = s.CustomerEmail;
                            tb.PhoneBook_Fax = s.CustomerFaxNumber;
                            tb.PhoneBook_GroupID = _GroupID;
                            tb.PhoneBook_JenderId = 1;
                            tb.PhoneBook_Mob1 = s.Mobile;
                            tb.PhoneBook_Mob2 = s.CustomerMob2;
                            tb.PhoneBook_Name = s.CustomerName;
                            tb.PhoneBook_PostallCode = s.CustomerPostallCode;
                            tb.PhoneBook_Recycle = false;
                            tb.PhoneBook_UserId = ClassDataBaseAsan7.USID;
                            tb.PhoneBook_Tell = s.CustomerTell;
                            tb.PhoneBook_WebSite = s.WebSiteCustomer;
                            dbCon.ContactMessages.InsertOnSubmit(tb);
                        }
                        dbCon.SubmitChanges();

                        return true;

                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                    return false;
                }



            }
        }

    }

}
