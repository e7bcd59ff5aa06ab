/*
 * Finds a cheque's most decisive performance state and turns it into a code, a message and an edit
 * permission level. The cheque's non-recycled performance records are loaded, and their refer IDs
 * are checked against a fixed priority order. The result tells callers which fields of the cheque
 * may still be edited.
 */
using System;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System.Linq;

namespace DataBase.GetFromDatabase
{
    public class csChequeSetting
    {
        /// <summary>
        /// تعریف کدهای خطای چک
        /// </summary>
        public enum ErrorMessageCode
        {
            /// <summary>
            /// Each value is the negative of the refer ID that triggers it in GetChequeStat. For
            /// example, refer ID 24 yields -24.
            /// </summary>
            OwnChequePassed=-24,
            OwnChequeReturn =-27,
            CustomerChequeVosol=-25,
            CustomerChequeToAcount=-23,
            CustomerChequeVagouzari=-21,
            CustomerChequeReturn = -26,

        }

        /// <summary>
        /// تعریف جعوز برای نتیجه بررسی
        /// </summary>
        public enum EditeChequPermission
        {
            /// <summary>
            /// The levels rise with restriction: 0 allows full editing, 1 locks the amount, and 2
            /// locks both the amount and the date.
            /// </summary>
            Editable=0,
            DoNotEditAmount = 1,
            DoNotEditAmountAndDate = 2,
        }



        /// <summary>
        /// وضعیت چک 
        /// خروجی 3 عدد 
        ///1عدد خطا است
        ///2 نام پیغام خطا
        ///3   تعریف جعبوز برا سطوح دسترسی به چک
        /// </summary>
        /// <param name="chequeId"></param>
        /// <returns></returns>
        public Tuple<int,string,int> GetChequeStat(int? chequeId)
        {
            // These defaults are returned unchanged when the ID is null or not positive, or when
            // no listed state is found: (0, "", Editable).
            var msg = "";
            int ret = 0;
            int editPer = (int)EditeChequPermission.Editable;
            using (var context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // A lifted comparison with a null ID is false, so a null ID skips the query and
                // keeps the defaults.
                if (chequeId > 0 && chequeId != null )
                {
                    // ToList runs the database query once. Each Where below then scans this
                    // in-memory list again rather than the database.
                    var states =
                        (from w in context.CheckPerformances
                            where w.CheckPerformance_CheckID == chequeId && ( w.CheckPerformance_Recycle==null  || w.CheckPerformance_Recycle==false )
                            select w).ToList().Select(w => w.CheckPerformance_ReferID);

                    // The checks form a priority order: 24, 27, 25, 23, 21, 26. A cheque with
                    // records 21 and 24 takes the first match, 24, and returns (-24, message, 2).
                    if (states.Where(w => w == 24).FirstOrDefault() != null) //پاس شده
                    {
                        msg = "این چک پاس گردیده است . تاریخ و مبلغ غیر قابل تغییر می باشد";
                        ret = (int) ErrorMessageCode.OwnChequePassed;
                        editPer = (int) EditeChequPermission.DoNotEditAmountAndDate;
                    }
                    else
                    if (states.Where(w => w == 27).FirstOrDefault() != null) //برگشت چک ازبانک
                    {
                        msg = "این چک برگشتی است . مبلغ غیر قابل تغییر می باشد";
                        ret = (int)ErrorMessageCode.OwnChequeReturn;
                        editPer = (int)EditeChequPermission.DoNotEditAmount;
                    }
                    else
                    if (states.Where(w => w == 25).FirstOrDefault() != null) // وصول چک مشتری
                    {
                        msg = "چک مشتری وصول گردیده است . تاریخ و مبلغ غیر قابل تغییر می باشد";
                        editPer = (int)EditeChequPermission.DoNotEditAmountAndDate;
                        ret = (int)ErrorMessageCode.CustomerChequeVosol;
                    }
                    else
                    if (states.Where(w => w == 23).FirstOrDefault() != null) // به حساب گذاشته شده
                    {
                        msg = "این چک به حساب گذاشته شده است . مبلغ غیر قابل تغییر می باشد";
                        editPer = (int)EditeChequPermission.DoNotEditAmount;
                        ret = (int)ErrorMessageCode.CustomerChequeToAcount;
                    }
                    else
                    if (states.Where(w => w == 21).FirstOrDefault() != null) // واگذار شده
                    {
                        msg = "این چک واگذار گردیده است . مبلغ غیر قابل تغییر می باشد";
                        editPer = (int)EditeChequPermission.DoNotEditAmount;
                        ret = (int)ErrorMessageCode.CustomerChequeVagouzari;
                    }
                    else
                    if (states.Where(w => w == 26).FirstOrDefault() != null) // برگشت چک از کاربر
                    {
                        msg = "این چک برگشتی است . مبلغ غیر قابل تغییر می باشد";
                        editPer = (int)EditeChequPermission.DoNotEditAmount;
                        ret = (int)ErrorMessageCode.CustomerChequeReturn;
                    }
                }
            }

            // The tuple order is error code, message, then permission level as an int.
            return new Tuple<int, string,int>(ret, msg, editPer);
        }
    }




}
