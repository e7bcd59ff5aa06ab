/*
 * Pulls attendance log lines from a clock device, turns each into a ClassFillDevicePersonal,
 * matches it to a personnel list by card id and stores new punches in the PayRollDeviceEOCs table.
 * GetDataDevice drives the flow. It stores the personnel list and calls Initial to fill the shared
 * CUDP pool and start a UDP listener. It then calls GetLogData, which sends the request through
 * the next pool slot, and passes each returned line to SearchPerson. SearchPerson reads personald
 * and appends to listrecive, so GetDataDevice must set personald first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Globalization;
using System.Net.Sockets;
using SharedDLL;
using TimaxDev;
using DataBase;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Data.Linq;

namespace Clock.Class
{
    public class ClassReadTimaxTcpMinolin
    {
        /// <summary>
        /// Size of the static CUDP pool; GetLogData wraps its slot counter at this value.
        /// </summary>
        const int MaxConcurentTasks = 100;
        UdpClient Client;
        /// <summary>
        /// GetLogData increments this before use, so a new instance first uses slot 1; from 99 it
        /// steps to 100, which resets it to 0.
        /// </summary>
        public int CC = 0; // counter for UDPCommandArray  
        private void Initial()
        {
            try
            {
                // A null slot 0 means the static pool has never been filled, so the pool and
                // listener are set up only on the first call across all instances.
                if (UDPCommandArray[0] == null)
                {
                    for (int i = 0; i < MaxConcurentTasks; i++)
                    {
                        UDPCommandArray[i] = new CUDP();
                    }
                        // start a listener
                    #region Ports1000
                    UDPReceiver udpr = new UDPReceiver();
                    // Listens on port 999, one below the device port 1000 that GetDataDevice
                    // passes to GetLogData.
                    udpr.UDPListen(Convert.ToInt16(1000 - 1));
                    #endregion


                   
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        List<PayRollPersonal> personald = new List<PayRollPersonal>();//ارسال لیست پرسنل
        /// <summary>
        /// Results build up here across every GetDataDevice call on the same instance, since this
        /// class never clears the list; GetDataDevice returns this same list object.
        /// </summary>
        List<ClassFillDevicePersonal> listrecive = new List<ClassFillDevicePersonal>();//لیست نتیجه
        /// <summary>
        /// Used to build DatetimeIO when the device's year begins with "1".
        /// </summary>
        PersianCalendar ptc = new PersianCalendar();/// ایجاد تقویم شمسی
        /// <summary>
        /// Static, so every instance shares the same CUDP objects while each instance keeps its own
        /// CC.
        /// </summary>
        public static CUDP[] UDPCommandArray = new CUDP[MaxConcurentTasks];

        /// <summary>
        /// /گرفتن اطلاعات
        /// </summary>
        public List<ClassFillDevicePersonal> GetDataDevice(string IpDevice,List<PayRollPersonal> _personald, int startIndex,out int LastIndex)
        {
            // Must be set before parsing, because SearchPerson matches card ids against it.
            personald = _personald;
            Initial();
            LastIndex = 0;
            List<ClassFillDevicePersonal> ListGetdata = new List<ClassFillDevicePersonal>();
            List<string> recivelist;
            try
            {
                recivelist = new List<string>();
                // Blocking request to port 1000 with a 2000 timeout, starting from startIndex;
                // LastIndex gets whatever GetLogData reports, or 0 if it caught an exception.
                if (!GetLogData(IpDevice, Convert.ToInt16("1000"), true, 2000, startIndex, out LastIndex, out recivelist))
                {
                    // On failure the user sees a connection error box and the empty list is
                    // returned.
                    System.Windows.Forms.MessageBox.Show("خطا در اتصال");
                }
                else
                {
                    foreach (string item in recivelist)
                    {
                        string[] data;
                        
                        // After quotes are stripped, each line is comma-separated: field 0 is the
                        // card id, field 1 the time of day, field 2 the date.
                        string newitem = item.Replace("\"", "");
                        data = newitem.Split(',');
                        ClassFillDevicePersonal GetData = new ClassFillDevicePersonal();
                        GetData.CardId = long.Parse(data[0]);
                        string cc = data[2];
                        int month, day;
                        // The date text has a four-digit year at positions 0–3. If characters 5–6
                        // parse as a number, the month has two digits and the day starts at index
                        // 8, so "/10/05" gives month 10 and day 5. Otherwise, as with "/3/15",
                        // Substring(5,2) is "3/", so the month is the single digit at 5 and the
                        // day starts at 7.
                        bool resudltme = int.TryParse(cc.Substring(5, 2), out month);
                        if (resudltme)
                        {
                            month = int.Parse(cc.Substring(5, 2));
                            bool resultday = int.TryParse(cc.Substring(8), out day);
                            if (resultday)
                            {
                                day = int.Parse(cc.Substring(8));

                            }
                            else
                            {
                                day = int.Parse(cc.Substring(8));
                            }
                        }
                        else
                        {
                            month = int.Parse(cc.Substring(5, 1));
                            bool resultday = int.TryParse(cc.Substring(7), out day);
                            if (resultday)
                            {
                                day = int.Parse(cc.Substring(7));
                            }
                            else
                            {
                                day = int.Parse(cc.Substring(7));
                            }

                        }
                        // A year starting with "1" is read as a Persian calendar date through ptc
                        // and stored as the matching Gregorian DateTime; any other year is taken
                        // as Gregorian.
                        if (cc.Substring(0, 4).StartsWith("1"))
                        {
                            GetData.DatetimeIO = new DateTime(int.Parse(cc.Substring(0, 4)), month, day,ptc);
                        }
                        else
                        {
                            GetData.DatetimeIO = new DateTime(int.Parse(cc.Substring(0, 4)), month, day);
                        }
                      
                        // TimeSpan.Parse throws on malformed text, and any parse error in the loop
                        // ends the loop for all remaining lines.
                        TimeSpan ss = TimeSpan.Parse(data[1]);
                        TimeSpan gg = ss;
               
                        GetData.Time =ss;
                        GetData.IsMission = false;
                        GetData.IsLeaveOfAbsence = false;
                        GetData.RawData = item;
                        // SearchPerson appends its own copy to listrecive; this local GetData is
                        // not added itself.
                        SearchPerson(GetData);
                    }
                    // Reached only if every line parsed. If a line throws, the method returns the
                    // empty ListGetdata, although earlier records are already in listrecive and
                    // may already be in the database.
                    ListGetdata = listrecive;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return ListGetdata;
        }
        /// <summary>
        /// گرفتن دیتای مرحله اول
        /// </summary>
        public bool GetLogData(string DeviceIP, int DevicePort, bool IsBlocking, int BlockingTimeout,int startReciveIndex,out int LastReciveIndex, out List<string> data)
        {                                                                                                                                                         
            try
            {
                CC++;
                if (CC >= MaxConcurentTasks) CC = 0;                                                                                                                        
                // Each call reconfigures the chosen slot with the target device and timing before
                // sending; the final 10 is forwarded unchanged to GetAllInOutData.
                UDPCommandArray[CC].CommandCounter        = CC;                                                                                                                      
                UDPCommandArray[CC].IsBlocking            = IsBlocking;                                                                                                                      
                UDPCommandArray[CC].BlockingTimeout       = BlockingTimeout;      // 2 Sec   
                UDPCommandArray[CC].DeviceIP = DeviceIP;  
                UDPCommandArray[CC].DevicePort = DevicePort;   
                return UDPCommandArray[CC].GetAllInOutData(out data, startReciveIndex, out LastReciveIndex, 10);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Out parameters must be assigned before returning, so on an exception data
                // becomes an empty list and the index 0.
                data = new List<string>();
                LastReciveIndex = 0;
                return false;
            }
        }
        /// <summary>
        /// جستجوی  پرسنل و درج اطلاعات
        /// </summary>
        public void SearchPerson(ClassFillDevicePersonal item)
        {
            try
            {
                // Builds a new object instead of reusing item; fields not copied here, such as
                // Sequence, keep their defaults.
                ClassFillDevicePersonal GetData = new ClassFillDevicePersonal();
                    //کارت استفاده شده
             
                GetData.CardId = item.CardId;
                ///تاریخ   
                GetData.DatetimeIO = item.DatetimeIO;
                ///باشد ماموریت یا خیر
                GetData.IsMission = item.IsMission;
                ///اطلاعات که از دستگاه خونده شده
                GetData.RawData = item.RawData;
                /// ساعت 
                GetData.Time = item.Time;
                /// نوع پاس زدن
                GetData.TypeRecType1 = "00";
                /// حالت ورود یا خروج
                GetData.IORecType2 = "01";
                /// مجز بودن فرد
                GetData.IsLeaveOfAbsence = item.IsLeaveOfAbsence;

                // Takes the first personnel record with this card id; if several records share a
                // card, the others are ignored.
                var SearchPersonnel = personald.Where(w => w.PERSONAL_CARDID == item.CardId).FirstOrDefault();
                // اگر کارت  پرسنل یافت شود شرح داده شود
                if (SearchPersonnel != null)
            {
                GetData.EmployeeFamily = SearchPersonnel.PERSONAL_FAMILY;

                GetData.EmployeeName = SearchPersonnel.PERSONAL_NAME;
                /// کد
                GetData.personaCode = SearchPersonnel.PERSONAL_NPERSSONAL;
                ///ای دی
                GetData.PersonalId = SearchPersonnel.PERSONALID;
                GetData.stutus = false;
            }
            else                        /// در صورت یافت نشدن کارت شرح داده شود 
            {
                // Whatever ChangLanguage returns for the PayRoll.Anonymous key goes into both name
                // fields, and PersonalId stays 0.
                GetData.EmployeeFamily = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                GetData.EmployeeName = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                GetData.stutus = true;
            }
                /// درج اینکه دیتا از دستگاه خونده شده در جدول
                try
                {
       using (Gartevel_dbGartevel7 ctx = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
               // A punch counts as already stored when the card id, calendar date and time of day
               // all match, so reading the same device log twice adds no new rows.
               var search = ctx.PayRollDeviceEOCs.Where(w => w.DEVICE_CARDID==GetData.CardId
                   && w.DEVICE_DATETIME.Value.Date == GetData.DatetimeIO.Date
                   && w.DEVICE_Time.Value ==GetData.Time).FirstOrDefault();
                        if (search==null)
                        {
                          
                            PayRollDeviceEOC entityDevice = new PayRollDeviceEOC();
                          
                            entityDevice.DEVICE_DATESET = DateTime.Now;
                            entityDevice.DEVICE_DATETIME = GetData.DatetimeIO;
                            entityDevice.DEVICE_CARDID = GetData.CardId;
                            entityDevice.DEVICE_IsLeaveOfAbsence = GetData.IsLeaveOfAbsence;
                            entityDevice.DEVICE_IsMission = GetData.IsMission;
                            entityDevice.DEVICE_PersonalId = GetData.PersonalId;
                            entityDevice.DEVICE_RawData = GetData.RawData;
                            entityDevice.DEVICE_stutus = GetData.stutus;
                            entityDevice.DEVICE_Time = GetData.Time;
                            entityDevice.DEVICE_TYPEREC1 = "00";
                            entityDevice.DEVICE_TYPEREC2 = "01";
                            // New rows start with DEVICE_ISSAVE false and DEVICE_DATESET set to
                            // the local time of reading.
                            entityDevice.DEVICE_ISSAVE = false;
                            ctx.PayRollDeviceEOCs.InsertOnSubmit(entityDevice);
                            ctx.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                    return;
                }
                // Added whether or not an insert happened, so the result also includes punches
                // already in the database; a punch whose insert failed is reported and not added.
                listrecive.Add(GetData);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
    }
}
