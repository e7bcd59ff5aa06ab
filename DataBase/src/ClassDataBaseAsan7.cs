/*
 * Holds static state shared across the process: user and account names, SMS settings, connection
 * objects and the two data contexts built on them, language, font and option lists. Every member
 * is static, so all callers share one copy and each write replaces the value for everyone.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace DataBase
{
    public partial class ClassDataBaseAsan7
    {
        public static int USID = 1;

        public static string UserName { get; set; }
        public static string AccountName { get; set; }

        #region Sms

        public static string smsLine { get; set; }
        public static string smsUserName { get; set; }
        public static string smsPassword { get; set; }
        public static string smsActive { get; set; }

        public static int? smsReadTime { get; set; }

        public static bool? smsSingle { get; set; }
      
        public static bool? smsAutoReadTime { get; set; }
       
        public static bool? smsAlarmAuto { get; set; }
       
        #endregion

		  public static DateTime dateTime;
        public static int CustomerHeaderTemp = 0;
        public static int ProductHeaderTemp = 0;
        public static string AutoPersonal;
        public static string AutoName;
        public static string AutoFamily;
        public static int IDPersonal;
        public static int ManyOfAbsent1;
        public static int ManyOfOverTime1;
        public static int ManyOfAbsent2;
        public static int ManyOfOverTime2;
        public static string DispalyBinding;
        public static string jobcodef;
        public static string jobnamef;
        public static int CompanyID { get; set; } // تعریف شماره شرکت 
        public static Asan_dbAsan7 asan_dbAsan7_EventLog;
        // معرفی اشیا ارتباطی

        public static System.Data.SqlClient.SqlConnection BaseConnection = new System.Data.SqlClient.SqlConnection("");
        /// <summary>
        /// The connection given to the attachment context that Attachment_DataBase builds when none
        /// has been assigned.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection BaseConnectionAttach = new System.Data.SqlClient.SqlConnection("");

        // ارتباط براي  سجام و اتوماسيون و آسان درستي
        private static Asan_dbAsan7 _asan_dbAsan7;
        /// <summary>
        /// Returns the assigned context if one is set; otherwise each read builds a new
        /// Asan_dbAsan7 over BaseConnection and keeps none, so separate reads get separate contexts
        /// that do not share tracked changes.
        /// </summary>
        public static Asan_dbAsan7 asan_dbAsan7
        {
            get
            {
                return _asan_dbAsan7 == null  ? new Asan_dbAsan7(BaseConnection) : _asan_dbAsan7;
            }
            set { _asan_dbAsan7 = value; }
        }
        
        // ارتباط براي  براي ثبت ضميمه
        private static Asan_dbAttachmentDataContext _Attachment_DataBase;
        /// <summary>
        /// Follows the same pattern as asan_dbAsan7, building over BaseConnectionAttach when
        /// nothing has been assigned.
        /// </summary>
        public static Asan_dbAttachmentDataContext Attachment_DataBase
        {
            get
            {
                return _Attachment_DataBase == null ? new Asan_dbAttachmentDataContext(BaseConnectionAttach) : _Attachment_DataBase;
            }
            set { _Attachment_DataBase = value; }
        }


        public static int? LanguageId { get; set; } // زبان با شماره 0 انگليسي و زبان با شماره 1 فارسي
        public static int SoftWareType { get; set; } // شماره نرم افزار

        /// <summary>
        /// Read when the class is first used, so a WPF Application must already exist by then; the
        /// dictionary is the application's own, not a copy.
        /// </summary>
        public static ResourceDictionary resources = Application.Current.Resources;

        public static string FontNameP { get; set; }
        public static double FontSizeP { get; set; }

        public static List<UserOptionDetail> lstUserOptionDetail { get; set; }

        /// <summary>
        /// Each entry pairs a customer id with its coding, as held by csLimiteUsers.
        /// </summary>
        public static List<csLimiteUsers> lstNoAccessCustomer { get; set; }

        public static string ConnectionString { get; set; }
        public static string Password { get; set; }
        public static string Office { get; set; }
        public static string ConnectionAttach { get; set; }
    }
   
    /// <summary>
    /// Pairs an int customer id with a long coding value; lstNoAccessCustomer holds a list of
    /// these.
    /// </summary>
    public class csLimiteUsers
    {
        public int Customerid { get; set; }
        public long  CustomerCoding { get; set; }
    }
}
