/*
 * Converts receive and pay records from Asan 6 data into the Asan 7 database. The public entry
 * point first makes sure every bank used by an Asan 6 cheque exists in the Asan 7 bank table. It
 * then splits journal rows by whether the person ID starts with 986 and passes each group to its
 * own converters in this partial class. The 986 group is split again by whether the row has a
 * nonzero Factor. A helper turns compact year-month-day strings into DateTime values.
 */
using Asan;
using DataBase;
using FarsiLibrary.Utils;
using SharedDLL;
using SharedDLL.fld_Control;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.ConvertAsan6ToAsan7.ConvertClass
{
   public  partial class csRecivePayConvert
    {
          /// <summary>
          /// Both entry methods set this before any converter runs.
          /// </summary>
          UcSyncAsanOldToNew ucasanconvert;

       /// <summary>
       /// تاریخ هجری شمسی را به تاریخ میلادی تبدیل می کند
       /// </summary>
       /// <param name="_datetimest">تاریخ به صورت رشته 13921201</param>
       /// <returns>تاریخ میلادی</returns>
        private DateTime? DateTimeConvert(string _datetimest)
        {
            // Strings of any length other than 6 or 8 return this default DateTime, which is
            // non-null and not a real date.
            DateTime? dt=new DateTime?(new DateTime());
            if (_datetimest.Length == 6)
            {
                // Only the 6-character form is adjusted. Day 30 of month 12 becomes day 29 so the
                // calendar-based constructor does not reject it in years where that month has 29
                // days.
                if (_datetimest.Substring(2) == "1230") 
                    _datetimest = _datetimest.Substring(0, 2) + "1229";

                // Adds the century, so "921230" becomes year 1392, month 12, day 29 in pcal.
                // Non-digit text makes int.Parse throw.
                dt = new DateTime(int.Parse("13" +_datetimest.Substring(0, 2)), int.Parse(_datetimest.Substring(2, 2)), int.Parse(_datetimest.Substring(4, 2)),pcal);
            }
            else if (_datetimest.Length == 8)
            {
                dt = new DateTime(int.Parse(_datetimest.Substring(0, 4)), int.Parse(_datetimest.Substring(4, 2)), int.Parse(_datetimest.Substring(6,2)), pcal);
            }
            return dt;
        }

        public void ConvertPayAnsReciveNew(UcSyncAsanOldToNew _ucasanconvert,List<RoznameDescription> lstSescriptionAll, List<Cheque> lstcheque6, List<AllBank> lstAllBank7,List<Rozname> lstRozname,List<Customer> lstCustomerAsan7,UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(1, "دریافت چک ها از آسان 6", false, 1);
                ucasanconvert = _ucasanconvert;

                // Gets the distinct bank IDs, so each missing bank is queued only once.
                var bnk6 = from p in lstcheque6 group p by p.BankID into s select s.Key;
                bool IsInsert = false;
                foreach (var item in bnk6)
                {
                    var bnk7 =lstAllBank7.Where(w=>w.AllBank_ID  == item).FirstOrDefault();
                    if (bnk7 == null)
                    {
                        IsInsert = true;
                        AllBank allbank = new AllBank();
                        allbank.AllBank_ID  = item;
                        // The bank name has no source here, so the ID's text is used as the name.
                        allbank.AllBank_Name   = item.ToString();
                        DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(allbank);
                    }
                }
                // Saves all new banks in one batch, then reloads the list so the converters below
                // find the new rows.
                if (IsInsert)
                {
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }

                // Person IDs starting with 986 are left out of these calls and handled only by the
                // 986 path below.
                convertRecive(lstSescriptionAll,lstcheque6, lstAllBank7, lstRozname.Where(w => !w.PersonID .ToString ().StartsWith ("986")).ToList (),lstCustomerAsan7, pb);
                convertPay(lstSescriptionAll,lstcheque6, lstAllBank7, lstRozname.Where(w => !w.PersonID.ToString().StartsWith("986")).ToList(), lstCustomerAsan7,pb);

                ConvertPayAnsReciveNew986(_ucasanconvert,lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname.Where(w =>  w.PersonID.ToString().StartsWith("986")).ToList(), lstCustomerAsan7, pb);
            }
            catch (Exception ex)
            {
                // Any exception ends the whole conversion, so converters after the failing step do
                // not run.
                ClassExceptions.exeption(ex, "");
            }
            
        }
        private void ConvertPayAnsReciveNew986(UcSyncAsanOldToNew _ucasanconvert, List<RoznameDescription> lstSescriptionAll, List<Cheque> lstcheque6, List<AllBank> lstAllBank7, List<Rozname> lstRozname, List<Customer> lstCustomerAsan7, UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(1, "آغاز تبدیل دریافت و پرداخت 986 ", false, 1);
                ucasanconvert = _ucasanconvert;

                // Repeats the bank check because this method can be called on its own. After the
                // reload in the caller, this usually finds nothing missing.
                var bnk6 = from p in lstcheque6 group p by p.BankID into s select s.Key;
                bool IsInsert = false;
                foreach (var item in bnk6)
                {
                    var bnk7 = lstAllBank7.Where(w => w.AllBank_ID == item).FirstOrDefault();
                    if (bnk7 == null)
                    {
                        IsInsert = true;
                        AllBank allbank = new AllBank();
                        allbank.AllBank_ID = item;
                        allbank.AllBank_Name = item.ToString();
                        DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.InsertOnSubmit(allbank);
                    }
                }
                if (IsInsert)
                {
                    DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                    lstAllBank7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllBanks.ToList();
                }
                //پرداخت ودریافتهایی که فاکتور دارند
                convertRecive986Factor(lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname.Where(w =>  w.Factor != 0).ToList(), lstCustomerAsan7, pb);
                // Rows with a nonzero Factor go to these converters, and rows with Factor 0 go to
                // the next pair. Each row is handled by exactly one pair.
                convertPay986Factor(lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname.Where(w =>  w.Factor != 0).ToList(), lstCustomerAsan7, pb);

                //پرداخت ودریافتهایی که فاکتور ندارند
                convertRecive986(lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname.Where(w => w.Factor == 0).ToList(), lstCustomerAsan7, pb);
                convertPay986(lstSescriptionAll, lstcheque6, lstAllBank7, lstRozname.Where(w =>  w.Factor == 0).ToList(), lstCustomerAsan7, pb);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
