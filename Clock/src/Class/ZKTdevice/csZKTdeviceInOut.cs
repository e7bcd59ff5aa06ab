/*
 * Pulls attendance log records from a networked device through the CZKEM object axCZKEM1 and turns
 * each into a ClassFillDevicePersonal. ZkTGetNETFile clears bIsConnected, connects through
 * ConnectTest, disables the device, reads the whole log into SDK memory, walks it record by
 * record, then enables the device again. bIsConnected is the state the two methods share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using SharedDLL;
using zkemkeeper;

namespace Clock.Class.ZKTdevice
{
    public class csZKTdeviceInOut
    {

        #region CZKEM Initial

        public CZKEM axCZKEM1 = new CZKEM();

        // Flag for SDK connection successful/fail 
        private bool bIsConnected = false;

        // For SDK use, Machine Number currently is 1 
        private int iMachineNumber = 1;

        #endregion CZKEM Initial





        /// <summary>
        /// Returns true only when this call makes a new connection; if bIsConnected is already true
        /// it skips connecting and returns false. _Port is not used, as port 4370 is always passed.
        /// Exceptions are logged and give false.
        /// </summary>
        public bool ConnectTest(string _IP, string _Port)
        {
            bool isconnect = false;
            try
            {
                if (!bIsConnected)
                {
                    // Disconnect before connecting the clockid 
                    axCZKEM1.Disconnect();

                    // Connect to the device over the network
                    bool isConnectedNow = axCZKEM1.Connect_Net(_IP, 4370);

                    if (isConnectedNow)
                    {
                        isconnect = true;
                        bIsConnected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return isconnect;
            }

            return isconnect;
        }








     /// <summary>
     /// Returns an empty list when the connection fails, leaving ConnectError false; ConnectError
     /// becomes true once connected. A later exception is logged and the records gathered before it
     /// are still returned.
     /// </summary>
     public  List<ClassFillDevicePersonal> ZkTGetNETFile(string _IP, string _Port, out bool ConnectError)
        {

            List<ClassFillDevicePersonal> SQLData1 = new List<ClassFillDevicePersonal>();
            
            ConnectError = false;
            bool deviceDisabled = false;
            try
            {
                //first test iP  and con to device
                bIsConnected = false;
                // bIsConnected is reset first because ConnectTest returns false when it believes a
                // connection already exists.
                if (!ConnectTest(_IP, _Port))
                {
                    return new List<ClassFillDevicePersonal>();
                }
                else
                {
                    ConnectError = true;
                }

                int idwErrorCode = 0;
                string sdwEnrollNumber = "";
                int idwTMachineNumber = 0;
                int idwEMachineNumber = 0;
                int idwVerifyMode = 0;
                int idwInOutMode = 0;
                int idwYear = 0;
                int idwMonth = 0;
                int idwDay = 0;
                int idwHour = 0;
                int idwMinute = 0;
                int idwSecond = 0;
                int idwWorkcode = 0;
                int records = 0;
                int records2 = 0;

                // deviceDisabled tracks this step so the catch enables the device again only when
                // it was disabled.
                axCZKEM1.EnableDevice(iMachineNumber, false);
                deviceDisabled = true;

                if (axCZKEM1.ReadGeneralLogData(iMachineNumber))//read all the attendance records to the memory
                {

                    while (axCZKEM1.SSR_GetGeneralLogData(iMachineNumber, out sdwEnrollNumber, out idwVerifyMode,
                                out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))//get records from the memory
                    {
                        ClassFillDevicePersonal CFDP = new ClassFillDevicePersonal();
                        // long.Parse throws on an enroll number that is not a plain integer, as
                        // new DateTime does on invalid parts; either ends the loop through the
                        // catch.
                        CFDP.CardId = long.Parse(sdwEnrollNumber);
                        CFDP.DatetimeIO = new DateTime(idwYear,idwMonth,idwDay,idwHour,idwMinute,idwSecond);
                        // Time repeats the clock time of DatetimeIO: hour 8, minute 5, second 0
                        // gives 08:05:00. Each record gets the fixed codes "1" and "0" below,
                        // whatever idwInOutMode holds.
                        CFDP.Time = new TimeSpan(idwHour,idwMinute,idwSecond);
                        CFDP.IORecType2 = "1";
                        CFDP.TypeRecType1 = "0";
                        SQLData1.Add(CFDP);

                        records2++;
                    }
                }
                else
                {
                    // On a failed read the SDK's error code is fetched, and the method still
                    // enables the device and returns an empty list.
                    axCZKEM1.GetLastError(ref idwErrorCode);
                }

                // If an exception is thrown above, the catch re-enables the device instead.
                deviceDisabled = false;
                axCZKEM1.EnableDevice(iMachineNumber, true);//enable the device
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                if (deviceDisabled)
                {
                    try
                    {
                        axCZKEM1.EnableDevice(iMachineNumber, true);//enable the device
                    }
                    catch (Exception exp2)
                    {
                        ClassExceptions.exeption(exp2, "");
                    }
                }
            }

            return SQLData1;
        }


    }


}
