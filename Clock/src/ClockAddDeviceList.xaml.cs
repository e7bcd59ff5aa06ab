/*
 * Imports attendance punches into the PayRollDeviceEOCs table from several kinds of time clock and
 * export file, and lists them in the dtgDevice grid. The constructor caches recent punches.
 * UserControl_Loaded_1 fills the device combo and the active-personnel list that every import uses
 * to attach names to card numbers. Choosing a device sets ipset and IPADDRESS_Codeq, which pick
 * the input panel to show and decide what the shared test, read and stop buttons talk to. Each
 * reader or file parser turns its input into ClassFillDevicePersonal items and passes them one at
 * a time to a SearchPerson method, which inserts the row and appends it to listrecive, the list
 * bound to the grid. PrintSet sends that grid list, optionally filtered by date, to a report
 * template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Clock.Class;
using EosClocks;
using Clock.Class.ZKTdevice;
using Clock.Class.STPRO;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Threading;
using DataBase;
using Microsoft.Win32;
using SharedDLL;
using GartevelMessageBox = SharedDLL.GartevelMessageBox;
using Stimulsoft.Report;

namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockAddDeviceList.xaml
    /// </summary>

    public partial class ClockAddDeviceList : UserControl
    {
        /// <summary>
        /// The clock object for device type code 1. Creatclock and Creatclock1 replace it on every
        /// call. StartGetRecords, Preview and btnStop_Click use whichever instance was built last,
        /// so one of the create methods must run before them.
        /// </summary>
        private EosClocks.Clock _clock = null;
        /// <summary>
        /// Start/stop switch for the clock read loop. btnGetFromDevice_Click flips it,
        /// StartGetRecords tests it before each record, and the loop clears it on the way out.
        /// </summary>
        private bool _continueGetRecords;
        private bool _continuePcChecking;
        private bool _continueReservePcChecking;
        /// <summary>
        /// The face device for type code 6, built by CreatStFaceclock. This class only tests and
        /// disconnects it. The punches for this type come from the external reader program, not
        /// from this object.
        /// </summary>
        private StFace face;
        /// <summary>
        /// Rows shown in the grid. Every SearchPerson method appends to it and rebinds it, and the
        /// type 8 read replaces it with a new list. It is not emptied when another device is
        /// chosen, so rows from an earlier import show again once the next import binds it.
        /// </summary>
        List<ClassFillDevicePersonal> listrecive = new List<ClassFillDevicePersonal>();
        /// <summary>
        /// Active personnel loaded in UserControl_Loaded_1 and searched by PERSONAL_CARDID. While
        /// it is still empty, every card is stored and shown as anonymous.
        /// </summary>
        private List<AccountingDataContext.PayRollPersonal> personald = new List<AccountingDataContext.PayRollPersonal>();
        /// <summary>
        /// Filled once by the constructor and read only by SearchPerson for its duplicate test.
        /// </summary>
        private List<PayRollDeviceEOC> GetlistinOut = new List<PayRollDeviceEOC>();
        private Class.ConvertorDateAndTime DTconvert = new Class.ConvertorDateAndTime();
        private Boolean flagisForlag = false;
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        bool continueCalculating = false;
        long num = 3;
        bool NotAPrime = false;
        string dd = "";
        bool seriallport = true;
        /// <summary>
        /// Every device row from PayRollIpAddresses, in the same order as the combo entries.
        /// SetDeviceIpOrType finds the selected row here by ID, and the number of rows decides
        /// whether the IP box is shown.
        /// </summary>
        private List<PayRollIpAddress> listdevice = new List<PayRollIpAddress>();
        /// <summary>
        /// Result of the latest connection test. Creatclock, Creatclock1 and CreatStFaceclock share
        /// it, and btnGetFromDevice_Click reads it. Several failing paths leave it unchanged, so it
        /// can still be true from an earlier successful connection.
        /// </summary>
        private Boolean flagCon = false;
        private List<ClassGetDeviceContent> listDevice = new List<ClassGetDeviceContent>();
        private List<PayRollSetShiftPrivate> prshift = new List<PayRollSetShiftPrivate>();
        private PayRollSetShiftPublic pubShift = new PayRollSetShiftPublic();
        /// <summary>
        /// Type code of the selected device row. Code 1 sends the shared buttons to the clock
        /// library and code 6 to the face device. At its starting value of 0, the test, read and
        /// stop buttons do nothing.
        /// </summary>
        private int IPADDRESS_Codeq = 0;
        /// <summary>
        /// The selected device row. It starts as an empty row and becomes null when
        /// SetDeviceIpOrType finds no row with the selected ID. In that case the connect methods
        /// throw when they read its IP, and the error ends in a catch block.
        /// </summary>
        private PayRollIpAddress ipset = new PayRollIpAddress();
        /// <summary>
        /// Reader for the type 8 device. Only btnGetFromDeviceTimax_Click uses it.
        /// </summary>
        private Class.ClassReadTimaxTcpMinolin getMinolinTiMaxtcp = new Class.ClassReadTimaxTcpMinolin();

        /// <summary>
        /// Only the last 5000 stored punches are loaded here, once. Personnel and devices are
        /// loaded later in UserControl_Loaded_1.
        /// </summary>
        public ClockAddDeviceList(bool _flagisForlag = false, DateTime? datestartv = null,
            bool flagTypeShift = false, int _idEdite = 0)
        {
            // The time the control was created, kept in a public field for callers.
            dateTimeset = System.DateTime.Now;
            idEdite = _idEdite;
            flagisForlag = _flagisForlag;
            // Named controls such as dtgDevice exist only after InitializeComponent, so nothing
            // that touches them may run before this line.
            InitializeComponent();
            // The data context lives only as long as the query. ToList materializes the rows
            // inside the using block, so the cached list is still usable after the context is
            // disposed.
            using (Gartevel_dbGartevel7 channelObj = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Keeps the newest 5000 punches in memory. SearchPerson uses them to skip punches
                // that were already stored. An older punch read from a clock again will not be
                // found here.
                GetlistinOut = (from w in channelObj.PayRollDeviceEOCs
                    select w).OrderByDescending(w => w.DEVICE_DATETIME).Take(5000).ToList();
            }
        }

        /// <summary>
        /// Stores one record read from the clock and shows it in the grid. It drops the punch when
        /// the cached list already has the same card at the same date and time. Otherwise it builds
        /// a display row, resolves the card to a person, inserts a PayRollDeviceEOC row and appends
        /// the display row to listrecive. StartGetRecords is the only caller in this class and
        /// calls it once per record.
        /// </summary>
        public void SearchPerson(ClassGetDeviceContent item)
        {
            try
            {
                // Duplicates are found only in the in-memory list loaded by the constructor, which
                // holds the 5000 newest punches by DEVICE_DATETIME. The match needs the exact same
                // date-time and card. Rows inserted by this method are not added to that list, so
                // the check never sees them.
                var twinner = GetlistinOut.Where(w => w.DEVICE_DATETIME.Value == item.DatetimeIO && w.DEVICE_CARDID == item.CardId)
                    .FirstOrDefault();
                // A duplicate adds nothing to the database or the grid list, but the grid is still
                // rebound and refreshed below.
                if (twinner == null)
                {
                    ClassFillDevicePersonal ClassFillDevicePersonal = new ClassFillDevicePersonal();
                    ClassFillDevicePersonal.CardId = item.CardId;
                    ClassFillDevicePersonal.DatetimeIO = item.DatetimeIO;
                    ClassFillDevicePersonal.IsMission = item.IsMission;
                    ClassFillDevicePersonal.RawData = item.RawData;
                    // Time is the time of day from the clock's own timestamp, so it keeps any
                    // seconds the clock reported. Several file importers build Time from hour and
                    // minute alone.
                    ClassFillDevicePersonal.Time = item.DatetimeIO.TimeOfDay;
                    ClassFillDevicePersonal.TypeRecType1 = item.TypeRecType1;
                    ClassFillDevicePersonal.IORecType2 = item.IORecType2;
                    ClassFillDevicePersonal.IsLeaveOfAbsence = item.IsLeaveOfAbsence;
                    // If two loaded people share a card number, the first one found is used.
                    PayRollPersonal p = personald.Where(w => w.PERSONAL_CARDID == item.CardId).FirstOrDefault();
                    if (p != null)
                    {
                        ClassFillDevicePersonal.EmployeeFamily = p.PERSONAL_FAMILY;
                        ClassFillDevicePersonal.EmployeeName = p.PERSONAL_NAME;
                        ClassFillDevicePersonal.personaCode = p.PERSONAL_NPERSSONAL;
                        ClassFillDevicePersonal.PersonalId = p.PERSONALID;
                        // stutus false marks a punch that matched a person. It is saved as
                        // DEVICE_stutus on the stored row.
                        ClassFillDevicePersonal.stutus = false;
                    }
                    else
                    {
                        // Both name fields get the same translated anonymous text. PersonalId and
                        // personaCode keep their default values, so the stored row carries no
                        // person ID.
                        ClassFillDevicePersonal.EmployeeFamily = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس");
                        ClassFillDevicePersonal.EmployeeName = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                        ClassFillDevicePersonal.stutus = true;
                    }

                    try
                    {
                        using (Gartevel_dbGartevel7 channelOb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                        {
                            // Every new row starts with DEVICE_ISSAVE false, and DEVICE_DATESET
                            // holds the moment of import, not the punch time.
                            PayRollDeviceEOC D = new PayRollDeviceEOC();
                            D.DEVICE_DATESET = DateTime.Now;
                            D.DEVICE_DATETIME = ClassFillDevicePersonal.DatetimeIO;
                            D.DEVICE_CARDID = ClassFillDevicePersonal.CardId;
                            D.DEVICE_IsLeaveOfAbsence = ClassFillDevicePersonal.IsLeaveOfAbsence;
                            D.DEVICE_IsMission = ClassFillDevicePersonal.IsMission;
                            D.DEVICE_PersonalId = ClassFillDevicePersonal.PersonalId;
                            D.DEVICE_RawData = ClassFillDevicePersonal.RawData;
                            D.DEVICE_stutus = ClassFillDevicePersonal.stutus;
                            D.DEVICE_Time = ClassFillDevicePersonal.Time;
                            D.DEVICE_TYPEREC1 = ClassFillDevicePersonal.TypeRecType1;
                            D.DEVICE_TYPEREC2 = ClassFillDevicePersonal.IORecType2;
                            D.DEVICE_ISSAVE = false;

                            channelOb.PayRollDeviceEOCs.InsertOnSubmit(D);
                            // Each punch is submitted on its own. A failure affects only this
                            // punch, and rows stored before it stay stored.
                            channelOb.SubmitChanges();
                        }

                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "خطا در ورود به دیتابیس");
                        // Returning here keeps a punch that was not stored out of the grid list.
                        // It also skips the rebind below.
                        return;
                    }
                    // Only punches that passed the duplicate test and were written to the database
                    // reach the grid list.
                    listrecive.Add(ClassFillDevicePersonal);
                }

                // The same list instance is bound every time. A List raises no change events, so
                // Items.Refresh is what makes the new row appear.
                this.dtgDevice.ItemsSource = listrecive;
                dtgDevice.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Always offers COM1 to COM9, whatever ports the machine has.
        /// </summary>
        private void PrepareSerialPorts()
        {
            // Clearing first keeps repeated calls, one per device selection, from piling up
            // duplicate entries. It also leaves nothing selected, so SelectedIndex becomes -1.
            cmbPortsName.Items.Clear();
            // i runs from 1 to 9, giving nine entries. Each entry's index is one less than its
            // port number, which is the offset the serial branches add back.
            for (int i = 1; i < 10; i++)
                cmbPortsName.Items.Add("COM" + i);
        }

        /// <summary>
        /// Handles the test button for the two network types. Any other type code falls through
        /// both branches and does nothing.
        /// </summary>
        private void btntestDevice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
                if (IPADDRESS_Codeq == 1)
                {
                    // Creatclock1 reports its own result in a message box. The test below then
                    // checks the connection a second time, so a good connection shows two
                    // messages. If Creatclock1 returned early, _clock is whatever instance an
                    // earlier call left, or null.
                    Creatclock1();
                    if (_clock.TestConnection())
                    {
                        StringBuilder version = new StringBuilder();
                        GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Connected","اتصال برقرار شد"), "", MessageBoxButton.OK);
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.CheckConnections", "اتصال را بررسی کنید"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else if (IPADDRESS_Codeq== 6)
                {
                    // CreatStFaceclock shows its own success or failure message. Nothing more is
                    // done here.
                    CreatStFaceclock();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Connects and shows the model, firmware and clock time. Used by the connection test
        /// button.
        /// </summary>
        public void Creatclock1()
        {
            try
            {
                Connection connection;
                string ip = "";
                // The address comes from the selected device row, not from the txtTcpIp box. Text
                // typed into that box does not change where this method connects.
                ip = ipset.IPADDRESS_IP;
                // A serial connection is used only when the device row has an empty IP and a port
                // is chosen. Any IP takes the TCP branch.
                if (cmbPortsName.SelectedIndex != -1 && ip == "")
                {
                    // The combo lists COM1 to COM9 in order, so index 0 maps to port number 1.
                    connection = ConnectionFactory.CreateSerialConnection(
                        cmbPortsName.SelectedIndex + 1, Convert.ToInt32(9600), Parity.None, Convert.ToInt32(1000), Convert.ToInt32(500), Convert.ToInt32(0));

                    /*  portIndex, baudRate, parity, timeOut, pollDelay, attempts        */
                    _clock = new EosClocks.Clock(connection, ProtocolType.chubb, Convert.ToInt32(1), ProtocolType.UNKNOWN);
                }
                else if (ip != "")
                {
                    // The TCP connection uses port 1001 with the lantronix protocol first.
                    connection = ConnectionFactory.CreateTCPIPConnection(
                        ip, 1001, 1000, 500, 0);
                    // Only the first protocol is named here, and the second is left UNKNOWN. The
                    // retry below names chubb for both.
                    _clock = new EosClocks.Clock(connection, ProtocolType.lantronix, Convert.ToInt32(1), ProtocolType.UNKNOWN);
                }
                else
                {
                    // With neither a port nor an IP, the user is told that no reader is chosen.
                    // _clock and flagCon keep their earlier values.
                    GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.NoCardReader", "دستگاه کارت خوان انتخاب نشده است") + " \n " +
                                                         SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"),
                                                           SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // A failed test on the serial branch falls through with no retry and no message,
                // so flagCon keeps its earlier value in that case.
                if (_clock.TestConnection())
                {
                    StringBuilder version = new StringBuilder();
                    // Each line puts the value first and its translated label after it. All three
                    // values are read from the device, so each one is another exchange with it.
                    version.AppendLine(_clock.GetModel() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Model", "مدل"));
                    version.AppendLine(_clock.GetFirmwareVersion() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.VersionTheDevice", "ورژن دستگاه"));
                    version.AppendLine(_clock.GetDateTime() + @" : " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.DateTime", "ساعت و تاریخ"));
                    GartevelMessageBox.csGartevelMessageBox.Show(version.ToString(),"", MessageBoxButton.OK);

                    flagCon = true;

                }
                else
                {
                    // If lantronix does not answer, the same IP and port are retried with the
                    // chubb protocol on both sides. flagCon records which outcome won.
                    if (ip != "")
                    {
                        connection = ConnectionFactory.CreateTCPIPConnection(
                            ip, 1001, 1000, 500, 0);
                        // The retry keeps the same host, port and timeouts and changes only the
                        // protocols.
                        _clock = new EosClocks.Clock(connection, ProtocolType.chubb, Convert.ToInt32(1), ProtocolType.chubb);
                        if (_clock.TestConnection())
                        {
                            StringBuilder version = new StringBuilder();
                            version.AppendLine(_clock.GetModel() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Model", "مدل"));
                            version.AppendLine(_clock.GetFirmwareVersion() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.VersionTheDevice", "ورژن دستگاه"));
                            version.AppendLine(_clock.GetDateTime() + @" : " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.DateTime", "ساعت و تاریخ"));
                            GartevelMessageBox.csGartevelMessageBox.Show(version.ToString(),"", MessageBoxButton.OK);

                            flagCon = true;
                        }
                        else
                        {
                            GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.ConnectionError",
                                "خطا در اتصال"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            // flagCon becomes false only when both TCP attempts fail.
                            flagCon = false;
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                ClassExceptions.exeption(ex2, "");
            }
        }

        /// <summary>
        /// Same connection logic as Creatclock1, but quiet on success. btnGetFromDevice_Click
        /// relies on it to set flagCon before reading records.
        /// </summary>
        public void Creatclock()
        {
            try
            {
                Connection connection;
                string ip = "";
                ip = ipset.IPADDRESS_IP;
                // Uses the same selection rule as Creatclock1. A chosen port with an empty IP
                // means serial at 9600 baud, and any IP means TCP on port 1001.
                if (cmbPortsName.SelectedIndex != -1 && ip == "")
                {
                    connection = ConnectionFactory.CreateSerialConnection(
                        cmbPortsName.SelectedIndex + 1, Convert.ToInt32(9600), Parity.None, Convert.ToInt32(1000), Convert.ToInt32(500), Convert.ToInt32(0));

                    /*  portIndex, baudRate, parity, timeOut, pollDelay, attempts        */
                    _clock = new EosClocks.Clock(connection, ProtocolType.chubb, Convert.ToInt32(1), ProtocolType.UNKNOWN);
                }
                else if (ip != "")
                {
                    connection = ConnectionFactory.CreateTCPIPConnection(
                        ip, 1001, 1000, 500, 0);
                    // lantronix is tried first. The chubb retry below runs only when this one
                    // fails its test.
                    _clock = new EosClocks.Clock(connection, ProtocolType.lantronix, Convert.ToInt32(1), ProtocolType.UNKNOWN);
                }
                else
                {
                    // With no port and no IP, flagCon keeps its previous value. The caller may
                    // still start reading if an earlier connection succeeded.
                    return;
                }

                if (_clock == null)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.TheTimeHasNotBeenCreated","ساعت ایجاد نگردیده است"), "",MessageBoxButton.OK);
                    return;
                }
                if (_clock.TestConnection())
                {
                    // Success here shows nothing, so the caller goes straight to reading.
                    flagCon = true;
                }
                else
                {
                    if (ip != "")
                    {
                        connection = ConnectionFactory.CreateTCPIPConnection(
                            ip, 1001, 1000, 500, 0);
                        // Same retry as in Creatclock1: chubb on both sides over the same address
                        // and port.
                        _clock = new EosClocks.Clock(connection, ProtocolType.chubb, Convert.ToInt32(1), ProtocolType.chubb);
                        if (_clock.TestConnection())
                        {
                            flagCon = true;
                        }
                        else
                        {
                            // Only the failure of both TCP attempts is reported. A failing serial
                            // test ends the method with no message.
                            GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.ConnectionError", "خطا در اتصال"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            flagCon = false;
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                ClassExceptions.exeption(ex2, "");
            }
        }

        /// <summary>
        /// Both branches build a TCP connection from ipset's IP on port 1001. When the IP is empty,
        /// the first branch connects to an empty host.
        /// </summary>
        public void CreatStFaceclock()
        {
            // The connection is built directly, with 500 and 500 as its last two values, not
            // through ConnectionFactory. Both branches use TCP, so this type has no serial path.
            EosClocks.TCPIPConnection connection;
            string ip = "";
            ip = ipset.IPADDRESS_IP;
            if (cmbPortsName.SelectedIndex != -1 && ip == "")
            {
                connection = new EosClocks.TCPIPConnection(
                    ip, 1001, 500, 500);
                // face is replaced on each call that gets past the checks. The earlier instance is
                // not disconnected here.
                face = new StFace(connection);
            }
            else if (ip != "")
            {
                connection = new EosClocks.TCPIPConnection(
                    ip, 1001, 500, 500);
                face = new StFace(connection);
            }
            else
            {
                GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.NoCardReader", "دستگاه کارت خوان انتخاب نشده است") + " \n " +
                                                         SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"),
                                                           SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                // face and flagCon keep their earlier values.
                return;
            }

            // This method has no catch of its own. A connection error goes to the caller's
            // handler, which in btnGetFromDevice_Click shows the raw exception message.
            if (face.TestConnection())
            {
                StringBuilder version = new StringBuilder();
                version.AppendLine(face.GetModel() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Model", "مدل"));
                version.AppendLine(face.GetFirmwareVersion() + @": " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.VersionTheDevice", "ورژن دستگاه"));
                version.AppendLine(face.GetDateTime() + @" : " + SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.DateTime", "ساعت و تاریخ"));
                // This message also appears when the read button calls this method, so every read
                // of this type starts by showing the device details.
                GartevelMessageBox.csGartevelMessageBox.Show(version.ToString(), "",MessageBoxButton.OK);
                
                flagCon = true;

            }
            else
            {
                GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.ConnectionError", "خطا در اتصال"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                flagCon = false;
            }
        }

        /// <summary>
        /// Reads a face device by running an external program and then importing the text file it
        /// leaves behind. It writes the IP to Ip.txt, starts DeviceRead.exe, waits for it to exit,
        /// archives txtfilestface.txt and parses it through StfaceTxtGet. Every path is built from
        /// the current directory, so that directory must hold the program and receive its output.
        /// </summary>
        private void StartStFacecGetRecords()
        {
            // The button turns green while reading. This method does not set it back.
            btnGetFromDevice.Background = new SolidColorBrush(Colors.LightGreen);
            // The external DeviceRead.exe reads its target address from Ip.txt in the working
            // directory. This file must be written before the process starts.
            StreamWriter writer = new StreamWriter(System.Environment.CurrentDirectory + "\\Ip.txt", false, System.Text.Encoding.Default);
            // The IP comes from the txtTcpIp box. SetDeviceIpOrType filled it from the selected
            // row, but the user may have edited it while it was visible.
            writer.WriteLine(txtTcpIp.Text);
            writer.Close();
            System.Diagnostics.Process proc;
            proc = System.Diagnostics.Process.Start(System.Environment.CurrentDirectory + "\\DeviceRead.exe");

            // Blocks the UI thread until the reader exits, because the text file it produces is
            // parsed right after.
            proc.WaitForExit();
            // If the reader left no output file, nothing is imported and no message appears.
            if (System.IO.File.Exists(System.Environment.CurrentDirectory + "\\txtfilestface.txt"))
            {
                // Each dump is archived under FileAllDevice with the current tick count in its
                // name, so repeated reads never overwrite an earlier copy.
                if (System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\FileAllDevice"))

                    System.IO.File.Copy(System.Environment.CurrentDirectory + "\\txtfilestface.txt", System.Environment.CurrentDirectory + "\\FileAllDevice\\txtfilestface" + DateTime.Now.Ticks + ".txt");
                else
                {
                    // The folder is created only when it is missing. The copy that follows is the
                    // same in both branches.
                    System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + "\\FileAllDevice");
                    System.IO.File.Copy(System.Environment.CurrentDirectory + "\\txtfilestface.txt", System.Environment.CurrentDirectory + "\\FileAllDevice\\txtfilestface" + DateTime.Now.Ticks + ".txt");
                }

                // The working copy txtfilestface.txt is parsed in place. The archived copy is not
                // read again.
                StfaceTxtGet(System.Environment.CurrentDirectory + "\\txtfilestface.txt");
                // The message appears once parsing ends, however many lines were stored, were
                // duplicates or stopped the parse.
                System.Windows.MessageBox.Show("دستگاه تخلیه گردید ");
            }

        }
        /// <summary>
        /// Refreshes the grid. Every importer queues one call per record at Normal priority, so the
        /// grid repaints while a long import runs whenever the dispatcher gets a chance.
        /// </summary>
        public void CheckNextNumber()
        {
            // Re-queues itself at SystemIdle only while continueCalculating is true. Otherwise
            // each call does a single grid refresh.
            if (continueCalculating)  // should we continue?
            {       // if so, call the same method again
                // using the dispatcher with a slight lower priority than Input
                dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle,
                    new NextPrimeDelegate(CheckNextNumber));
            }
            // The refresh happens on every call, whether or not another call was queued above.
            dtgDevice.Items.Refresh();
        }
        /// <summary>
        /// Parameterless delegate type used to queue CheckNextNumber on the dispatcher.
        /// </summary>
        public delegate void NextPrimeDelegate();
        /// <summary>
        /// Drains the clock one record at a time. Each pass checks for empty, reads and converts
        /// the record to ClassGetDeviceContent, stores it through SearchPerson, queues a refresh
        /// and advances the device cursor. It expects Creatclock to have connected _clock first.
        /// </summary>
        private void StartGetRecords()
        {
            btnGetFromDevice.Background = new SolidColorBrush(Colors.LightGreen);
            // This loop runs on the UI thread. It ends when the clock reports empty, when
            // _continueGetRecords becomes false, or when the connection drops.
            while (_continueGetRecords)
            {
                // IsEmpty is checked before every read. A clock that is empty at the start shows
                // the message at once and reads nothing.
                if (_clock.IsEmpty())
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.ApparatusWasEvacuated", "دستگاه تخلیه گردید"), "", MessageBoxButton.OK);
                    break;
                }

                try
                {
                    // GetRecord returns an object that is cast to ClockRecord. A failed cast lands
                    // in the catch below, and that record is skipped.
                    ClockRecord record = (ClockRecord)_clock.GetRecord();
                    ClassGetDeviceContent item = new ClassGetDeviceContent();
                    item.CardId = record.ID;
                    item.DatetimeIO = record.DateTime;
                    item.IORecType2 = record.RecType2;
                    item.IsLeaveOfAbsence = record.IsLeaveOfAbsence;
                    item.IsMission = record.IsMission;
                    item.RawData = record.RawData;
                    item.TypeRecType1 = record.RecType1;
                    // SearchPerson catches its own errors, so a storage failure does not reach the
                    // catch below and does not stop the loop.
                    SearchPerson(item);
                    // Each record queues one grid refresh at Normal priority. The refresh runs
                    // when the dispatcher is next pumped.
                    dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                    // The device cursor is advanced only after the record has been handed to
                    // SearchPerson. A failure in between still advances it in the catch below, so
                    // a bad record cannot stall the loop.
                    _clock.NextRecord();

                }
                catch
                {
                    // A record that fails to read or convert is skipped, not retried. This keeps
                    // the loop from reading the same record forever.
                    _clock.NextRecord();
                }
                // Invoking an empty delegate at Background priority lets the dispatcher run the
                // queued input and render work. Without it the grid would not repaint, and a Stop
                // click would not be handled until the loop ends.
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(delegate { }));
            }
            // The flag is cleared on every exit, so the next click starts a new read instead of
            // counting as a stop.
            _continueGetRecords = false;

            // Pink marks that the loop has finished, whether the clock emptied or the user stopped
            // it.
            btnGetFromDevice.Background = new SolidColorBrush(Colors.LightPink);
        }

        /// <summary>
        /// Counts the records between the clock's read and write pointers, then dumps them with one
        /// Dump call that starts at the read pointer. A finish message is shown after that. The
        /// wrap size used for the count depends on the model name, and errors go to
        /// ClassExceptions.
        /// </summary>
        public void Preview()
        {
            try
            {
                // An empty clock ends the method with a message before any pointer is read.
                if (_clock.IsEmpty())
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.TimeIsEmpty", "ساعت خالی است"), "", MessageBoxButton.OK);
                    return;
                }
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(delegate { }));
                string model = _clock.GetModel();
                // Models whose name contains "ST-SH" use the larger wrap size below. Every other
                // model uses 19500.
                bool flag1 = model.IndexOf("ST-SH") >= 0;
                // Both values are record positions in the clock's circular buffer. The read
                // pointer marks the oldest unread record and the write pointer the next free slot.
                var first = _clock.GetReadPointer();
                var last = _clock.GetWritePointer();
                // num is the record count passed to Dump. On an ST-SH model with first 253000 and
                // last 100, the wrap branch gives 253579 - 253000 + 100 = 679. On any other model
                // with first and last both 500, it gives 19500.
                int num;

                // When first equals last, this takes the wrap branch and counts a full buffer
                // rather than zero.
                if (first < last)
                    num = last - first;
                else
                {
                    // The read pointer is past the write pointer, so the clock's record buffer has
                    // wrapped. Count to the end of the buffer, then from its start to the write
                    // pointer. Example on a non-ST-SH model: first 19000 and last 300 give 19500 -
                    // 19000 + 300 = 800 records.
                    if (flag1)
                        num = 253579 - first + last;
                    else
                        num = 19500 - first + last;
                }

                List<string> rawData = null;
                // Dump gets the start position and the count worked out above. rawData starts as
                // null and is passed by reference.
                List<ClockRecord> records = _clock.Dump(first, num, ref rawData);

                GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.Finish", "اتمام"), "", MessageBoxButton.OK);
                return;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Starts or stops reading for the two network types. Both paths connect first and act only
        /// when flagCon is true afterwards, so a failed connection leaves _continueGetRecords
        /// unchanged.
        /// </summary>
        private void btnGetFromDevice_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IPADDRESS_Codeq == 1)
                {
                    // A stop click reaches this handler again while StartGetRecords is pumping the
                    // dispatcher. Creatclock therefore runs again and rebuilds _clock before the
                    // flag is turned off.
                    Creatclock();
                    if (flagCon)
                    {
                        // The same button both starts and stops reading. A second click while
                        // reading clears the flag, and StartGetRecords checks it each pass.
                        _continueGetRecords = !_continueGetRecords;
                        if (_continueGetRecords)
                        {
                            StartGetRecords();

                        }
                    }
                }
                else if (IPADDRESS_Codeq == 6)
                {
                    // For the face type the whole read finishes inside this call, because
                    // StartStFacecGetRecords waits for the external program to exit.
                    CreatStFaceclock();
                    if (flagCon)
                    {
                        _continueGetRecords = !_continueGetRecords;
                        if (_continueGetRecords)
                        {
                            try
                            {
                                StartStFacecGetRecords();
                            }
                            finally
                            {
                                // The finally clears the flag even when the read throws, so the
                                // next click always starts a new read.
                                _continueGetRecords = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from this handler are shown as a plain message box, not passed to
                // ClassExceptions.
                MessageBox.Show(ex.Message, "");
            }
        }

        /// <summary>
        /// Runs when the control loads. It fills the device combo from PayRollIpAddresses, selects
        /// the first device and loads active personnel. The personnel list must be in place before
        /// any import, because each SearchPerson method resolves names from it.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 channelObj = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // All device rows are loaded with no filter. listdevice and the combo then
                    // hold them in the same order.
                    var listinOut = channelObj.PayRollIpAddresses.ToList();
                    listdevice = listinOut;

                    foreach (PayRollIpAddress item in listinOut)
                    {
                        ComboBoxItem cmb = new ComboBoxItem();
                        // The entry text is the device name and its IP joined by a colon.
                        cmb.Content = item.IPADDRESS_NAME + @" : " + item.IPADDRESS_IP; ;
                        // The row ID goes in Tag so that SetDeviceIpOrType can find the row again
                        // without reading the entry text.
                        cmb.Tag = item.ID;
                        cmbElmosanatlistDevice.Items.Add(cmb);
                    }
                    // Selecting the first entry raises SelectionChanged, which already calls
                    // SetDeviceIpOrType. The explicit call below runs it a second time.
                    cmbElmosanatlistDevice.SelectedIndex = 0;
                    SetDeviceIpOrType();
                    // Only personnel with PERSONAL_STATE false are loaded. Cards of anyone else
                    // are shown and stored as anonymous.
                    var listMinolinPersonal = channelObj.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    personald = listMinolinPersonal;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Applies the selected device row. It stores the row in ipset, clears the grid binding,
        /// shows the one input panel for the row's type code, copies the IP into the boxes that use
        /// it, records the type in IPADDRESS_Codeq and refills the port list. It runs on every
        /// selection change and once more from UserControl_Loaded_1.
        /// </summary>
        private void SetDeviceIpOrType()
        {
            try
            {
                // The combo item's Tag holds the device row ID set in UserControl_Loaded_1. It is
                // parsed back to find the matching PayRollIpAddress.
                ipset = listdevice.Where(w => w.ID == int.Parse((cmbElmosanatlistDevice.SelectedItem as ComboBoxItem).Tag.ToString())).FirstOrDefault();


                if (ipset != null)
                {
                    // Clears the grid and hides every input panel before showing the one for the
                    // selected device type. This stops panels from an earlier selection staying
                    // visible.
                    dtgDevice.ItemsSource = null;
                    grdElmosanat.Visibility = Visibility.Collapsed;
                    grdMinolinAfzar.Visibility = Visibility.Collapsed;
                    grdJahangostarv800.Visibility = Visibility.Collapsed;
                    grdStFaceTxt.Visibility = Visibility.Collapsed;
                    grdBodePanjom.Visibility = Visibility.Collapsed;
                    grdZKTFileTxt.Visibility = Visibility.Collapsed;
                    grdMinolinTcpTimax.Visibility = Visibility.Collapsed;
                    grdJahangostar_2v800.Visibility = Visibility.Collapsed;
                    grdElmoSanat_STPRO_File.Visibility = Visibility.Collapsed;


                    // The IP is copied for every type, including types whose panel does not show
                    // txtTcpIp.
                    txtTcpIp.Text = ipset.IPADDRESS_IP;

                    // Codes 1 and 6 share the network panel. IPADDRESS_Codeq below then decides
                    // whether the test, read and stop buttons drive the clock library or the face
                    // device.
                    if (ipset.IPADDRESS_Code == 1 || ipset.IPADDRESS_Code == 6)
                    {
                        grdElmosanat.Visibility = Visibility.Visible;
                        // The port list is hidden, and PrepareSerialPorts below refills it with
                        // nothing selected. The connect methods therefore take the TCP branch
                        // whenever the row has an IP.
                        cmbPortsName.Visibility = Visibility.Collapsed;
                        // The IP box is shown only when there is exactly one device row. With
                        // several rows the address comes from the selected row.
                        if (listdevice.Count > 1)
                        {
                            txtTcpIp.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            txtTcpIp.Visibility = Visibility.Visible;
                        }

                    }
                    else if (ipset.IPADDRESS_Code == 2)
                    {
                        grdMinolinAfzar.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 3)
                    {
                        grdJahangostarv800.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 11)
                    {
                        grdJahangostar_2v800.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 4)
                    {
                        grdStFaceTxt.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 5)
                    {
                        grdBodePanjom.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 7)
                    {
                        grdZKTFileTxt.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 8)
                    {
                        // Code 8 has its own IP box, and the type 8 read button takes the address
                        // from there.
                        txtTcpIpTimax.Text = ipset.IPADDRESS_IP;
                        grdMinolinTcpTimax.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 9)
                    {
                        // Code 9 has its own IP box, which ZKTNetworkGet reads when the user asks
                        // for a network read.
                        txtTcpIpZKT.Text = ipset.IPADDRESS_IP;
                        grdNetworkZKT.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 10)
                    {
                        grdFaraVision.Visibility = Visibility.Visible;
                    }
                    else if (ipset.IPADDRESS_Code == 12)
                    {
                        grdElmoSanat_STPRO_File.Visibility = Visibility.Visible;
                    }

                    // Stored so that the shared button handlers know which protocol to use without
                    // reading ipset again.
                    IPADDRESS_Codeq = (int)ipset.IPADDRESS_Code;
                }
                else
                {
                    // A missing row clears the IP box but leaves the panels and the type code as
                    // they were.
                    txtTcpIp.Text = "";
                }



                // The port list is rebuilt on every selection, whatever the type.
                PrepareSerialPorts();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }

        #region Palizafzar

        private void GetPaliAfzar()
        {
            try
            {
                FileStream aFile = File.OpenRead(txtAddressTxt.Text);
                StreamReader sr = new StreamReader(aFile);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    String text = sr.EndOfStream ? "" : ",";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Imports a comma-separated file, named in txtAddressTxt, one punch per line. Each punch
        /// goes to SearchPersonMinolin, followed by a queued grid refresh. Two date layouts are
        /// accepted, told apart by whether the date field contains a slash.
        /// </summary>
        private void MinolinAfzarTxtGet()
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    // The path is the box content as it stands. btnGetFromTxt_Click checks that
                    // the file exists before calling.
                    using (StreamReader aFile = new StreamReader(txtAddressTxt.Text))
                    {
                        string line;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                            String[] subs = line.Split(',');
                            // Comma-separated lines. Field 0 is the card, field 1 the time and
                            // field 2 the date. Quotes are stripped from each field.
                            sth.CardId = long.Parse(subs[0].Replace("\"", ""));

                            string tarikhevorod = subs[2].Replace("\"", "");
                            string subsb = subs[1].Replace("\"", "");
                            // A date with slashes is a four-digit Persian year: "1402/05/09" gives
                            // year 1402, month 5, day 9. The time field is parsed as written.
                            if (tarikhevorod.Contains("/"))
                            {
                                // DatetimeIO carries only the date here. The time of day lives in
                                // Time, and the duplicate check compares both separately.
                                sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                    int.Parse(tarikhevorod.Substring(5, 2)), int.Parse(tarikhevorod.Substring(8, 2)),
                                    myPC);
                                sth.Time = TimeSpan.Parse(subs[1].Replace("\"", ""));
                            }
                            else
                            {

                                // Otherwise the date is six digits "yyMMdd" and the century is
                                // fixed at 13. For example, "020509" becomes 1402/05/09, and time
                                // "0830" becomes 08:30.
                                sth.DatetimeIO = new DateTime(
                                    int.Parse("13" + tarikhevorod.Substring(0, 2)),
                                    int.Parse(tarikhevorod.Substring(2, 2)), int.Parse(tarikhevorod.Substring(4, 2)),
                                    myPC);
                                sth.Time = TimeSpan.Parse(subsb.Substring(0, 2) + ":" + subsb.Substring(2, 2));
                            }

                            // File punches never carry mission or leave flags.
                            sth.IsMission = false;
                            sth.IsLeaveOfAbsence = false;
                            // The whole source line is kept as RawData on the stored row.
                            sth.RawData = line;

                            SearchPersonMinolin(sth);
                            dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first line that fails to parse stops the import with its message. Lines
                    // before it are already stored and listed.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region BODEPANJOM

        /// <summary>
        /// Imports a tab-separated file named in txtbodPanjom. Blank lines are skipped, and every
        /// other line is stored through SearchPersonMinolin. Field 1 carries both date and time,
        /// and whether it contains a dash decides which layout is read.
        /// </summary>
        private void BodPanjomTxtGet()
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    using (StreamReader aFile = new StreamReader(txtbodPanjom.Text))
                    {
                        string line;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                            // A blank line creates no punch and queues no refresh.
                            if (line != "")
                            {
                                // Tab-separated. Date and time share field 1, so tarikhevorod and
                                // zamanevorod start from the same text.
                                var subs = line.Split('\t');
                                sth.CardId = long.Parse(subs[0].Replace("\"",""));

                                string tarikhevorod = subs[1].Replace("\"", "");
                                string zamanevorod = subs[1].Replace("\"", "");
                                if (tarikhevorod.Contains("-"))
                                {
                                    // A year starting with 1 is taken as Persian, anything else as
                                    // Gregorian. For example, "1402-05-09 08:30" goes to the
                                    // Persian calendar and "2023-07-31 08:30" to the Gregorian
                                    // one. The time begins at character 11.
                                    if (tarikhevorod.Substring(0, 4).StartsWith("1"))
                                    {
                                        // For "1402-05-09 08:30", Time becomes 08:30. The hour and
                                        // minute also go into DatetimeIO, with seconds set to
                                        // zero.
                                        sth.Time = TimeSpan.Parse(subs[1].Substring(11));
                                        sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                            int.Parse(tarikhevorod.Substring(5, 2)),
                                            int.Parse(tarikhevorod.Substring(8, 2)), sth.Time.Hours, sth.Time.Minutes, 0, myPC);

                                    }
                                    else
                                    {
                                        sth.Time = TimeSpan.Parse(subs[1].Substring(11));
                                        // The plain DateTime constructor uses the Gregorian
                                        // calendar, so "2023-07-31 08:30" gives 31 July 2023 at
                                        // 08:30.
                                        sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                            int.Parse(tarikhevorod.Substring(5, 2)),
                                            int.Parse(tarikhevorod.Substring(8, 2)), sth.Time.Hours, sth.Time.Minutes, 0);

                                    }

                                }
                                else
                                {
                                    // Without a dash the field starts with "HHmm", and the same
                                    // text is read as "yyMMdd" for the date. Both readings use the
                                    // first characters of one string.
                                    sth.Time = TimeSpan.Parse(zamanevorod.Substring(0, 2) + ":" + zamanevorod.Substring(2, 2));
                                    sth.DatetimeIO = new DateTime(int.Parse("13" + tarikhevorod.Substring(0, 2)),
                                        int.Parse(tarikhevorod.Substring(2, 2)), int.Parse(tarikhevorod.Substring(4, 2)),
                                        sth.Time.Hours, sth.Time.Minutes, 0, myPC);
                                }
                                sth.IsMission = false;
                                sth.IsLeaveOfAbsence = false;
                                sth.RawData = line;
                                SearchPersonMinolin(sth);
                                dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));

                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first line that fails stops the import with its message. Earlier lines
                    // stay stored.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Stores a file-sourced punch unless the database already has a row with the same card,
        /// calendar date and time of day. Record types are always "00" and "01". As in
        /// SearchPerson, a failed insert is reported and the row is not added to the grid.
        /// </summary>
        public void SearchPersonMinolin(ClassFillDevicePersonal item)
        {

            try
            {
                ClassFillDevicePersonal ClassFillDevicePersonal = new ClassFillDevicePersonal();
                ClassFillDevicePersonal.CardId = item.CardId;
                ClassFillDevicePersonal.DatetimeIO = item.DatetimeIO;
                ClassFillDevicePersonal.IsMission = item.IsMission;
                ClassFillDevicePersonal.RawData = item.RawData;
                ClassFillDevicePersonal.Time = item.Time;
                // File punches always get these record types. Any types in the source line are
                // ignored.
                ClassFillDevicePersonal.TypeRecType1 = "00";
                ClassFillDevicePersonal.IORecType2 = "01";
                ClassFillDevicePersonal.IsLeaveOfAbsence = item.IsLeaveOfAbsence;

                // Same card lookup as SearchPerson: the first loaded person with that card, or
                // anonymous if none.
                PayRollPersonal p = personald.Where(w => w.PERSONAL_CARDID == item.CardId).FirstOrDefault();
                if (p != null)
                {
                    ClassFillDevicePersonal.EmployeeFamily = p.PERSONAL_FAMILY;
                    ClassFillDevicePersonal.EmployeeName = p.PERSONAL_NAME;
                    ClassFillDevicePersonal.personaCode = p.PERSONAL_NPERSSONAL;
                    ClassFillDevicePersonal.PersonalId = p.PERSONALID;
                    ClassFillDevicePersonal.stutus = false;
                }
                else
                {
                    ClassFillDevicePersonal.EmployeeFamily = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                    ClassFillDevicePersonal.EmployeeName = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                    ClassFillDevicePersonal.stutus = true;
                }
                try
                {
                    using (Gartevel_dbGartevel7 channelOb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        // This duplicate check runs against the database, not the cached list.
                        // Re-importing the same file adds nothing, as long as Time is set the same
                        // way each time.
                        var twinner = channelOb.PayRollDeviceEOCs
                            .Where(w => w.DEVICE_CARDID == ClassFillDevicePersonal.CardId
                                        && w.DEVICE_DATETIME.Value.Date == ClassFillDevicePersonal.DatetimeIO.Date
                                        && w.DEVICE_Time.Value == ClassFillDevicePersonal.Time)
                            .FirstOrDefault();
                        // Unlike SearchPerson, a duplicate still goes to the grid list below. Only
                        // the insert is skipped.
                        if (twinner == null)
                        {
                            PayRollDeviceEOC D = new PayRollDeviceEOC();
                            // DEVICE_DATESET records when the import ran, not when the punch
                            // happened.
                            D.DEVICE_DATESET = DateTime.Now;
                            D.DEVICE_DATETIME = ClassFillDevicePersonal.DatetimeIO;
                            D.DEVICE_CARDID = ClassFillDevicePersonal.CardId;
                            D.DEVICE_IsLeaveOfAbsence = ClassFillDevicePersonal.IsLeaveOfAbsence;
                            D.DEVICE_IsMission = ClassFillDevicePersonal.IsMission;
                            D.DEVICE_PersonalId = ClassFillDevicePersonal.PersonalId;
                            D.DEVICE_RawData = ClassFillDevicePersonal.RawData;
                            D.DEVICE_stutus = ClassFillDevicePersonal.stutus;
                            D.DEVICE_Time = ClassFillDevicePersonal.Time;
                            D.DEVICE_TYPEREC1 = "00";
                            D.DEVICE_TYPEREC2 = "01";
                            D.DEVICE_ISSAVE = false;

                            channelOb.PayRollDeviceEOCs.InsertOnSubmit(D);
                            // One submit per punch, so each stored line stays stored if a later
                            // one fails.
                            channelOb.SubmitChanges();
                        }

                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "خطا در ورود به دیتابیس");
                    return;
                }
                // Runs for new and duplicate punches alike. Only a failed database call keeps a
                // punch out of the grid.
                listrecive.Add(ClassFillDevicePersonal);
                this.dtgDevice.ItemsSource = listrecive;
                dtgDevice.Items.Refresh();
            }
            catch (Exception ex)
            {
                // Errors outside the database block are shown as a plain message box.
                MessageBox.Show(ex.Message, "");
            }
        }

        /// <summary>
        /// Handles the type 2 panel. A filled-in path is imported, and an empty one opens a file
        /// dialog.
        /// </summary>
        private void btnGetFromTxt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first click with an empty path only fills in the chosen file name. A second
                // click is needed to import it.
                if (txtAddressTxt.Text.Trim() != "")
                {
                    // A typed path that does not exist does nothing and shows no message.
                    if (File.Exists(txtAddressTxt.Text))
                    {
                        MinolinAfzarTxtGet();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    // The dialog offers .txt and .dat files, with an all-files choice as well.
                    openFileDialog.Filter = "Text Files (*.txt ; *.dat)|*.txt;*.dat|All Files (*.*)|*.*"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        // The path is only filled in. Importing it takes another click.
                        txtAddressTxt.Text = filename;

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region GETJAHANGOSTARTXT

        private void GetJahanGostar()
        {
            try
            {
                FileStream aFile = File.OpenRead(txtAddressTxt.Text);
                StreamReader sr = new StreamReader(aFile);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    String text = sr.EndOfStream ? "" : ",";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Imports a space-separated file named in txtJahangostarv800 through SearchJahanGostar,
        /// one punch per line. The long and short date layouts are told apart by length. The time
        /// in field 2 is always read as "HH:mm".
        /// </summary>
        private void JahanGostarTxtGet()
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    using (StreamReader aFile = new StreamReader(txtJahangostarv800.Text))
                    {
                        string line;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                            // Space-separated: card, date, time.
                            var subs = line.Split(' ');
                            // The first field must be a whole number once quotes are removed, or
                            // the import stops at this line.
                            sth.CardId = long.Parse(subs[0].Replace("\"", ""));

                            string tarikhevorod = subs[1].Replace("\"", "");
                            string zamanevorod = subs[2].Replace("\"", "");
                            // A date longer than 8 characters is "yyyy/MM/dd" in the Persian
                            // calendar. The time field is read as in the short form.
                            if (tarikhevorod.Length > 8)
                            {
                                sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                    int.Parse(tarikhevorod.Substring(5, 2)),
                                    int.Parse(tarikhevorod.Substring(8, 2)), myPC);
                                // Hours come from characters 0 and 1 and minutes from 3 and 4, so
                                // any seconds are dropped. For example, "08:30:15" gives 08:30.
                                sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)),int.Parse(zamanevorod.Substring(3, 2)),0);
                            }
                            else
                            {
                                // A short date is "yy/MM/dd" with the century fixed at 13. For
                                // example, "02/05/09" becomes 1402/05/09, and "08:30" gives an
                                // 8:30 time.
                                var tarikh = "13" + tarikhevorod.Substring(0, 2) + tarikhevorod.Substring(3, 2) +
                                             tarikhevorod.Substring(6, 2);

                                var ssdd = tarikh;
                                // For example, "99/05/09" gives Persian year 1399, month 5 and day
                                // 9. The time is not folded into DatetimeIO.
                                sth.DatetimeIO = new DateTime(
                                    int.Parse("13" + tarikhevorod.Substring(0, 2)),
                                    int.Parse(tarikhevorod.Substring(3, 2)),
                                    int.Parse(tarikhevorod.Substring(6, 2)),
                                    myPC);
                                sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)),int.Parse(zamanevorod.Substring(3, 2)),0);
                            }

                            sth.IsMission = false;
                            sth.IsLeaveOfAbsence = false;
                            sth.RawData = line;
                            SearchJahanGostar(sth);
                            dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first failing line stops the import with its message. Earlier lines stay
                    // stored.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Shared by the JahanGostar and StFace importers. It behaves like SearchPersonMinolin, but
        /// the anonymous name goes through the translation lookup.
        /// </summary>
        public void SearchJahanGostar(ClassFillDevicePersonal item)
        {

            try
            {
                ClassFillDevicePersonal ClassFillDevicePersonal = new ClassFillDevicePersonal();
                ClassFillDevicePersonal.CardId = item.CardId;
                ClassFillDevicePersonal.DatetimeIO = item.DatetimeIO;
                ClassFillDevicePersonal.IsMission = item.IsMission;
                ClassFillDevicePersonal.RawData = item.RawData;
                ClassFillDevicePersonal.Time = item.Time;
                ClassFillDevicePersonal.TypeRecType1 = "00";
                ClassFillDevicePersonal.IORecType2 = "01";
                ClassFillDevicePersonal.IsLeaveOfAbsence = item.IsLeaveOfAbsence;
                PayRollPersonal p = personald.Where(w => w.PERSONAL_CARDID == item.CardId).FirstOrDefault();
                if (p != null)
                {
                    ClassFillDevicePersonal.EmployeeFamily = p.PERSONAL_FAMILY;
                    ClassFillDevicePersonal.EmployeeName = p.PERSONAL_NAME;
                    ClassFillDevicePersonal.personaCode = p.PERSONAL_NPERSSONAL;
                    ClassFillDevicePersonal.PersonalId = p.PERSONALID;
                    ClassFillDevicePersonal.stutus = false;
                }
                else
                {
                    ClassFillDevicePersonal.EmployeeFamily = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                    ClassFillDevicePersonal.EmployeeName = SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.Anonymous", "ناشناس"); ;
                    ClassFillDevicePersonal.stutus = true;
                }
                try
                {
                    using (Gartevel_dbGartevel7 channelOb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        var twinner = channelOb.PayRollDeviceEOCs
                            .Where(w => w.DEVICE_CARDID == ClassFillDevicePersonal.CardId
                                        && w.DEVICE_DATETIME.Value.Date == ClassFillDevicePersonal.DatetimeIO.Date
                                        && w.DEVICE_Time.Value == ClassFillDevicePersonal.Time)
                            .FirstOrDefault();
                        // A match in the database skips only the insert. The punch still reaches
                        // the grid list below.
                        if (twinner == null)
                        {
                            PayRollDeviceEOC D = new PayRollDeviceEOC();
                            D.DEVICE_DATESET = DateTime.Now;
                            D.DEVICE_DATETIME = ClassFillDevicePersonal.DatetimeIO;
                            D.DEVICE_CARDID = ClassFillDevicePersonal.CardId;
                            D.DEVICE_IsLeaveOfAbsence = ClassFillDevicePersonal.IsLeaveOfAbsence;
                            D.DEVICE_IsMission = ClassFillDevicePersonal.IsMission;
                            D.DEVICE_PersonalId = ClassFillDevicePersonal.PersonalId;
                            D.DEVICE_RawData = ClassFillDevicePersonal.RawData;
                            D.DEVICE_stutus = ClassFillDevicePersonal.stutus;
                            D.DEVICE_Time = ClassFillDevicePersonal.Time;
                            D.DEVICE_TYPEREC1 = "00";
                            D.DEVICE_TYPEREC2 = "01";
                            D.DEVICE_ISSAVE = false;

                            channelOb.PayRollDeviceEOCs.InsertOnSubmit(D);
                            channelOb.SubmitChanges();
                        }

                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "خطا در ورود به دیتابیس");
                    return;
                }

                // Runs for new and duplicate punches alike.
                listrecive.Add(ClassFillDevicePersonal);
                this.dtgDevice.ItemsSource = listrecive;
                dtgDevice.Items.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }
        /// <summary>
        /// Imports a tab-separated file named in txtJahangostar_2v800 through SearchJahanGostar.
        /// Each line is trimmed before it is split. A line that fails to parse is skipped without a
        /// message instead of ending the import.
        /// </summary>
        private void JahanGostarTxtGet2()
        {
            try
            {
                try
                {

                    using (StreamReader aFile = new StreamReader(txtJahangostar_2v800.Text))
                    {
                        string line;
                        // Trim is applied through ?. so that end of file still yields null and
                        // ends the loop.
                        while ((line = aFile.ReadLine()?.Trim()) != null)
                        {
                            // Each line has its own catch, so a malformed line is skipped and the
                            // import continues.
                            try
                            {
                                ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                                var subs = line.Split('\t');
                                // The card must be a whole number. Otherwise the line is skipped
                                // by the per-line catch.
                                sth.CardId = long.Parse(subs[0].Replace("\"", ""));

                                string tarikhevorod = subs[1].Replace("\"", "");
                                string zamanevorod = subs[2].Replace("\"", "");
                                if (tarikhevorod.Length > 8)
                                {
                                    // The long form here is a Gregorian "yyyy-MM-dd HH:mm" in
                                    // field 1. The time is the part after the space.
                                    sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                        int.Parse(tarikhevorod.Substring(5, 2)),
                                        int.Parse(tarikhevorod.Substring(8, 2)), new GregorianCalendar());

                                    // For field 1 "2023-07-31 08:30", Time is the part after the
                                    // space, 08:30. Field 2 is not used in this branch.
                                    sth.Time = TimeSpan.Parse(subs[1].Split(' ')[1]);
                                }
                                else
                                {
                                    // The short form is parsed with the current culture's
                                    // calendar. Field 2 holds "HH:mm".
                                    sth.DatetimeIO = DateTime.Parse(tarikhevorod);
                                    // Field 2 is read as "HH:mm" at fixed offsets, so any seconds
                                    // are dropped.
                                    sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)),
                                        int.Parse(zamanevorod.Substring(3, 2)), 0);
                                }

                                sth.IsMission = false;
                                sth.IsLeaveOfAbsence = false;
                                sth.RawData = line;
                                SearchJahanGostar(sth);
                                dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                            }
                            catch (Exception ex)
                            {


                            }


                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Handles the type 11 panel, with the same two-click pattern as btnGetFromTxt_Click. The
        /// dialog lists only .txt files.
        /// </summary>
        private void btnGetFromgrdJahangostar_2v800_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtJahangostar_2v800.Text.Trim() != "")
                {
                    if (File.Exists(txtJahangostar_2v800.Text))
                    {
                        JahanGostarTxtGet2();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    openFileDialog.Filter = "Text documents (.txt)|*.txt"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtJahangostar_2v800.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        /// <summary>
        /// Handles the type 3 panel, with the same two-click pattern as btnGetFromTxt_Click. The
        /// dialog lists only .txt files.
        /// </summary>
        private void btnGetFromgrdJahangostarv800_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtJahangostarv800.Text.Trim() != "")
                {
                    if (File.Exists(txtJahangostarv800.Text))
                    {
                        JahanGostarTxtGet();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    openFileDialog.Filter = "Text documents (.txt)|*.txt"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtJahangostarv800.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region STFace

        private void GetStfaceTxt()
        {
            try
            {
                FileStream aFile = File.OpenRead(txtStFaceTxt.Text);
                StreamReader sr = new StreamReader(aFile);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    String text = sr.EndOfStream ? "" : ",";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Parses a face device dump. That is either the file produced by StartStFacecGetRecords or
        /// one chosen on the type 4 panel. Each kept line is space-separated: a date with a
        /// five-character prefix, a time, and a card number with a three-character prefix. Parsed
        /// punches go through SearchJahanGostar.
        /// </summary>
        private void StfaceTxtGet(String _Address)
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    using (StreamReader aFile = new StreamReader(_Address))
                    {
                        string line;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                            // Splitting on a single space means two spaces in a row give an empty
                            // token and shift the later fields.
                            var subs = line.Split(' ');
                            // Skips header and trailer lines, and any whose first token is shorter
                            // than two characters.
                            if (subs[0].Contains("Return") || subs[0].Length < 2 || subs[0].Contains("First"))
                                continue;

                            // The card number is the third space-separated token minus its first
                            // three characters.
                            sth.CardId = long.Parse(subs[2].Substring(3).Replace("\"", ""));

                            // The first five characters of the first token are dropped before the
                            // date is read.
                            string tarikhevorod = subs[0].Substring(5).Replace("\"", "");
                            string zamanevorod = subs[1].Replace("\"", "");
                            // No dash in the first four characters means a four-digit year.
                            if (!tarikhevorod.Substring(0, 4).Contains("-"))
                            {
                                int month;
                                int day;
                                // If the two characters after the year separator are not a number,
                                // the month is one digit and the day starts one position earlier.
                                // For example, "1402/5/9" gives month 5 and day 9.
                                if (int.TryParse(tarikhevorod.Substring(5, 2), out month))
                                {
                                    // TryParse has already put the same value in month, so this
                                    // parse gives the same result.
                                    month = int.Parse(tarikhevorod.Substring(5, 2));
                                    // In the two-digit-month branch, the day is everything from
                                    // offset 8 to the end of the token. For example, "1402/05/09"
                                    // gives month 5 and day 9.
                                    if (int.TryParse(tarikhevorod.Substring(8), out day))
                                    {
                                        day = int.Parse(tarikhevorod.Substring(8));
                                    }
                                    else
                                    {
                                        day = int.Parse(tarikhevorod.Substring(8));
                                    }
                                }
                                else
                                {
                                    month = int.Parse(tarikhevorod.Substring(5, 1));
                                    if (int.TryParse(tarikhevorod.Substring(7), out day))
                                    {
                                        day = int.Parse(tarikhevorod.Substring(7));
                                    }
                                    else
                                    {
                                        day = int.Parse(tarikhevorod.Substring(7));
                                    }
                                }


                                // A year starting with 1 uses the Persian calendar, and any other
                                // year the Gregorian one.
                                if (tarikhevorod.Substring(0, 4).StartsWith("1"))
                                {
                                    sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)), month, day, myPC);
                                    // The time takes "HH" and the two characters at offset 3, so
                                    // "08:30:15" gives 08:30.
                                    sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)), int.Parse(zamanevorod.Substring(3, 2)), 0);
                                }
                                else
                                {


                                    // A year not starting with 1 is Gregorian. For example,
                                    // "2023/07/31" gives 31 July 2023.
                                    sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)), month, day);
                                    sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)), int.Parse(zamanevorod.Substring(3, 2)), 0);
                                }
                            }
                            else
                            {
                                // A two-digit year with the century fixed at 13. The month and day
                                // offsets shift by two from the branch above.
                                int month;
                                int day;
                                // In the two-digit-year layout, "99-05-09" gives month "05" from
                                // offset 3, day "09" from offset 6 and Persian year 1399.
                                if (int.TryParse(tarikhevorod.Substring(3, 2), out month))
                                {
                                    month = int.Parse(tarikhevorod.Substring(3, 2));
                                    if (int.TryParse(tarikhevorod.Substring(6), out day))
                                    {
                                        day = int.Parse(tarikhevorod.Substring(6));
                                    }
                                    else
                                    {
                                        day = int.Parse(tarikhevorod.Substring(6));
                                    }
                                }
                                else
                                {
                                    // A one-digit month moves the day one place earlier. For
                                    // example, "99-5-9" gives month 5 and day 9 from offset 5.
                                    month = int.Parse(tarikhevorod.Substring(3, 1));
                                    if (int.TryParse(tarikhevorod.Substring(5), out day))
                                    {
                                        day = int.Parse(tarikhevorod.Substring(5));
                                    }
                                    else
                                    {
                                        day = int.Parse(tarikhevorod.Substring(5));
                                    }
                                }
                                sth.DatetimeIO = new DateTime(
                                    int.Parse("13" + tarikhevorod.Substring(0, 2)), month, day,
                                    myPC);
                                sth.Time = new TimeSpan(int.Parse(zamanevorod.Substring(0, 2)), int.Parse(zamanevorod.Substring(3, 2)), 0); ;
                            }
                            sth.IsMission = false;
                            sth.IsLeaveOfAbsence = false;
                            sth.RawData = line;


                            // StFace lines are stored through SearchJahanGostar, whose rules are
                            // the same apart from how the anonymous name is produced.
                            SearchJahanGostar(sth);

                            dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first failing line stops the parse with its message. Earlier lines stay
                    // stored.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same storage rules as SearchJahanGostar, with the anonymous name written directly
        /// instead of through the translation lookup.
        /// </summary>
        public void SearchStfaceTxt(ClassFillDevicePersonal item)
        {

            try
            {
                ClassFillDevicePersonal ClassFillDevicePersonal = new ClassFillDevicePersonal();
                ClassFillDevicePersonal.CardId = item.CardId;
                ClassFillDevicePersonal.DatetimeIO = item.DatetimeIO;
                ClassFillDevicePersonal.IsMission = item.IsMission;
                ClassFillDevicePersonal.RawData = item.RawData;
                ClassFillDevicePersonal.Time = item.Time;
                ClassFillDevicePersonal.TypeRecType1 = "00";
                ClassFillDevicePersonal.IORecType2 = "01";
                ClassFillDevicePersonal.IsLeaveOfAbsence = item.IsLeaveOfAbsence;

                PayRollPersonal p = personald.Where(w => w.PERSONAL_CARDID == item.CardId).FirstOrDefault();
                if (p != null)
                {
                    ClassFillDevicePersonal.EmployeeFamily = p.PERSONAL_FAMILY;
                    ClassFillDevicePersonal.EmployeeName = p.PERSONAL_NAME;
                    ClassFillDevicePersonal.personaCode = p.PERSONAL_NPERSSONAL;
                    ClassFillDevicePersonal.PersonalId = p.PERSONALID;
                    ClassFillDevicePersonal.stutus = false;
                }
                else
                {
                    // The anonymous text here is a fixed literal, so it does not follow the
                    // interface language.
                    ClassFillDevicePersonal.EmployeeFamily = "ناشناس";
                    ClassFillDevicePersonal.EmployeeName = "ناشناس";
                    ClassFillDevicePersonal.stutus = true;
                }
                try
                {
                    using (Gartevel_dbGartevel7 channelOb = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        var twinner = channelOb.PayRollDeviceEOCs
                            .Where(w => w.DEVICE_CARDID == ClassFillDevicePersonal.CardId
                                        && w.DEVICE_DATETIME.Value.Date == ClassFillDevicePersonal.DatetimeIO.Date
                                        && w.DEVICE_Time.Value == ClassFillDevicePersonal.Time)
                            .FirstOrDefault();
                        if (twinner == null)
                        {
                            PayRollDeviceEOC D = new PayRollDeviceEOC();
                            D.DEVICE_DATESET = DateTime.Now;
                            D.DEVICE_DATETIME = ClassFillDevicePersonal.DatetimeIO;
                            D.DEVICE_CARDID = ClassFillDevicePersonal.CardId;
                            D.DEVICE_IsLeaveOfAbsence = ClassFillDevicePersonal.IsLeaveOfAbsence;
                            D.DEVICE_IsMission = ClassFillDevicePersonal.IsMission;
                            D.DEVICE_PersonalId = ClassFillDevicePersonal.PersonalId;
                            D.DEVICE_RawData = ClassFillDevicePersonal.RawData;
                            D.DEVICE_stutus = ClassFillDevicePersonal.stutus;
                            D.DEVICE_Time = ClassFillDevicePersonal.Time;
                            D.DEVICE_TYPEREC1 = "00";
                            D.DEVICE_TYPEREC2 = "01";
                            D.DEVICE_ISSAVE = false;

                            channelOb.PayRollDeviceEOCs.InsertOnSubmit(D);
                            channelOb.SubmitChanges();
                        }

                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "خطا در ورود به دیتابیس");
                    return;
                }


                // Runs for new and duplicate punches alike.
                listrecive.Add(ClassFillDevicePersonal);
                this.dtgDevice.ItemsSource = listrecive;
                dtgDevice.Items.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }
        /// <summary>
        /// Handles the type 4 panel with the usual two-click pattern. It passes the chosen path to
        /// StfaceTxtGet.
        /// </summary>
        private void btnGetFromgrdStfaceTxt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtStFaceTxt.Text.Trim() != "")
                {
                    if (File.Exists(txtStFaceTxt.Text))
                    {
                        StfaceTxtGet(txtStFaceTxt.Text);
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    openFileDialog.Filter = "Text documents (.txt)|*.txt"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtStFaceTxt.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Handles the type 5 panel with the usual two-click pattern.
        /// </summary>
        private void btnGetFromTxtBodPanjom_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtbodPanjom.Text.Trim() != "")
                {
                    if (File.Exists(txtbodPanjom.Text))
                    {
                        BodPanjomTxtGet();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    // The filter pattern is *.dat, so the dialog lists only .dat files even though
                    // its label mentions .txt.
                    openFileDialog.Filter = "Text documents *.txt |*.dat"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtbodPanjom.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            // Stop acts only on the device types read through the network panel. Other types
            // ignore it.
            if (IPADDRESS_Codeq == 6)
            {
                // Disconnecting does not change _continueGetRecords. This handler only closes the
                // device link.
                face?.Disconnect();
            }
            else if (IPADDRESS_Codeq == 1)
            {
                _clock?.Disconnect();
            }
        }

        /// <summary>
        /// Handles the type 7 panel with the usual two-click pattern.
        /// </summary>
        private void btnGetFromZKTFileTxt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtZKTFileAddress.Text.Trim() != "")
                {
                    if (File.Exists(txtZKTFileAddress.Text))
                    {
                        ZKTTxtGet();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    openFileDialog.Filter = "Text Files (*.txt ; *.dat)|*.txt;*.dat|All Files (*.*)|*.*"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtZKTFileAddress.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region ZKT
        private void GetFromZKT()
        {
            try
            {
                FileStream aFile = File.OpenRead(txtZKTFileAddress.Text);
                StreamReader sr = new StreamReader(aFile);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    String text = sr.EndOfStream ? "" : ",";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Imports a tab-separated file named in txtZKTFileAddress through SearchPersonMinolin.
        /// Field 1 splits on a space into date and time. The date is always read as a Persian year
        /// at fixed offsets.
        /// </summary>
        private void ZKTTxtGet()
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    using (StreamReader aFile = new StreamReader(txtZKTFileAddress.Text))
                    {
                        string line;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                            // Tab-separated. Field 1 holds the date and time separated by a space.
                            var subs = line.Split('\t');
                            sth.CardId = long.Parse(subs[0].Replace("\"", ""));

                            // The date and time must be separated by exactly one space, or the
                            // indexes below pick the wrong part.
                            var tarirkh = subs[1].Split(' ');
                            string zamanevorod = tarirkh[1].Replace("\"", "");
                            string tarikhevorod = tarirkh[0].Replace("\"", "");
                            if (tarikhevorod.Contains("/"))
                            {
                                sth.DatetimeIO = new DateTime(int.Parse(tarikhevorod.Substring(0, 4)),
                                    int.Parse(tarikhevorod.Substring(5, 2)), int.Parse(tarikhevorod.Substring(8, 2)),
                                    myPC);
                                // TimeSpan.Parse keeps seconds when they are present, so
                                // "08:30:15" stays 08:30:15. The other branch drops them.
                                sth.Time = TimeSpan.Parse(zamanevorod);
                            }
                            else
                            {

                                // Both branches read a four-digit Persian year at fixed offsets 0,
                                // 5 and 8. They differ only in how the time is parsed.
                                sth.DatetimeIO = new DateTime(
                                    int.Parse(tarikhevorod.Substring(0, 4)),
                                    int.Parse(tarikhevorod.Substring(5, 2)), int.Parse(tarikhevorod.Substring(8, 2)),
                                    myPC);
                                // For date "1402-05-09" and time "08:30:15", this branch gives
                                // 1402/05/09 and Time 08:30.
                                sth.Time = TimeSpan.Parse(zamanevorod.Substring(0, 2) + ":" + zamanevorod.Substring(3, 2));
                            }

                            sth.IsMission = false;
                            sth.IsLeaveOfAbsence = false;
                            sth.RawData = line;
                            SearchPersonMinolin(sth);
                            dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first failing line stops the import with its message. Earlier lines stay
                    // stored.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads punches straight from a type 9 network device at the address in txtTcpIpZKT. Each
        /// punch is stored through SearchPersonMinolin, with a grid refresh queued after it.
        /// </summary>
        private void ZKTNetworkGet()
        {
            try
            {
                bool flag;
                Class.ZKTdevice.csZKTdeviceInOut zKTdeviceInOut = new Class.ZKTdevice.csZKTdeviceInOut();
                // flag reports whether the device answered. The returned list is only used when it
                // did.
                var list = zKTdeviceInOut.ZkTGetNETFile(txtTcpIpZKT.Text, "", out flag);
                if (flag)
                {
                    foreach (var item in list)
                    {
                        // The items are already ClassFillDevicePersonal. SearchPersonMinolin
                        // stores them with record types "00" and "01", whatever the reader set.
                        SearchPersonMinolin(item);
                        dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                    }
                }
                else
                {
                    // Shown when the device did not answer. Nothing is stored.
                    MessageBox.Show("ارتباط بر قرار نشد");
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region TIMAX



        /// <summary>
        /// Reads the type 8 device over the network through getMinolinTiMaxtcp and shows what it
        /// returns. The rows are not passed through any SearchPerson method here. Afterwards the
        /// device's read position is saved so the next read continues from it.
        /// </summary>
        private void btnGetFromDeviceTimax_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                int newIndex = 0;
                // The read resumes from the last index saved for this device, or 0 if none is
                // saved. The result replaces the grid list instead of adding to it.
                listrecive = getMinolinTiMaxtcp.GetDataDevice(txtTcpIpTimax.Text, personald, ipset.IPADDRESS_LastIndexRecive ?? 0, out newIndex);
                // Clearing the binding first makes the grid drop the old rows before the new list
                // is bound.
                dtgDevice.ItemsSource = null;
                dtgDevice.ItemsSource = listrecive;
                // The in-memory row is updated too, so a second read in the same session continues
                // from the new index.
                ipset.IPADDRESS_LastIndexRecive = newIndex;

                // The index is written back only when it advanced past zero, so a failed read
                // keeps the saved position.
                if (newIndex > 0)
                {
                    using (Gartevel_dbGartevel7 channelObj = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {
                        // The device row is read again in a new context, so only its index column
                        // is changed and submitted.
                        var u=  channelObj.PayRollIpAddresses
                            .Where(w => w.ID == ipset.ID).FirstOrDefault();
                        u.IPADDRESS_LastIndexRecive = newIndex;
                        channelObj.SubmitChanges();
                    }
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "خطا");
            }
        }
        #endregion

        /// <summary>
        /// Runs SetDeviceIpOrType for every new selection, including the one made in
        /// UserControl_Loaded_1.
        /// </summary>
        private void cmbElmosanatlistDevice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SetDeviceIpOrType();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Starts the type 9 network read. ZKTNetworkGet catches its own errors, so this catch is
        /// reached only in rare cases.
        /// </summary>
        private void btnGetFromZKTVF600_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                ZKTNetworkGet();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region FaraVision

        /// <summary>
        /// Handles the type 10 panel with the usual two-click pattern.
        /// </summary>
        private void btnFaraVisionTXT_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtFaraVision.Text.Trim() != "")
                {
                    if (File.Exists(txtFaraVision.Text))
                    {
                        FaraVisionTxtGet();
                    }
                }
                else
                {
                    Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                    openFileDialog.DefaultExt = ".txt";
                    openFileDialog.Filter = "Text Files (*.txt ; *.dat)|*.txt;*.dat|All Files (*.*)|*.*"; // Filter files by extension

                    // Show open file dialog box
                    bool? result = openFileDialog.ShowDialog();

                    // Process open file dialog box results
                    if (result == true)
                    {
                        // Open document
                        string filename = openFileDialog.FileName;
                        txtFaraVision.Text = filename;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Imports a tab-separated file named in txtFaraVision. It skips the header line, takes the
        /// card from field 2 and the date and time from field 9, and stores each punch through
        /// SearchPersonMinolin. The date is always read as a Persian year.
        /// </summary>
        private void FaraVisionTxtGet()
        {
            try
            {
                try
                {
                    PersianCalendar myPC = new PersianCalendar();
                    using (StreamReader aFile = new StreamReader(txtFaraVision.Text))
                    {
                        string line;
                        int count = 0;
                        while ((line = aFile.ReadLine()) != null)
                        {
                            count++;
                            // The first line is a header and is skipped.
                            if (count > 1)
                            {
                                ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                                var subs = line.Split('\t');
                                // The card is in field 2 in this layout, not field 0 as in the
                                // other files.
                                sth.CardId = long.Parse(subs[2].Replace("\"", ""));

                                // Field 9 holds the date and time separated by two or more spaces.
                                // For example, "1402-05-09  08:30" becomes date "14020509" and
                                // time "0830", which gives 1402/05/09 at 08:30.
                                var arrTimeSplit = Regex.Split(subs[9], @"\s{2,}");

                                var tarikhevorod = arrTimeSplit[0].Replace("-", ""); ;
                                // With seconds, "08:30:15" becomes "083015", and only its first
                                // four digits are used below.
                                var zamanevorod = arrTimeSplit[1].Replace(":", "");

                                sth.DatetimeIO = new DateTime(
                                    int.Parse(tarikhevorod.Substring(0, 4)),
                                    int.Parse(tarikhevorod.Substring(4, 2)), int.Parse(tarikhevorod.Substring(6, 2)),
                                    myPC);
                                sth.Time = TimeSpan.Parse(zamanevorod.Substring(0, 2) + ":" + zamanevorod.Substring(2, 2));

                                sth.IsMission = false;
                                sth.IsLeaveOfAbsence = false;
                                sth.RawData = line;

                                SearchPersonMinolin(sth);
                                dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The first failing line stops the import with its message. Earlier lines stay
                    // stored.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }





        #endregion

        /// <summary>
        /// Print button. Any error from building or showing the report goes to ClassExceptions.
        /// </summary>
        private void ButtonPrint_OnClick(object sender, RoutedEventArgs e)
        {

            try
            {
                PrintSet();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows bound to the grid with the Devicelist.mrt template, after filtering by
        /// the start and end pickers when either one is set. The device combo text goes into the
        /// report header. Nothing is printed while the grid is unbound, which is the case after a
        /// device change until the next import.
        /// </summary>
        public void PrintSet()
        {
            StiReport report = new StiReport();
            // Nothing is printed unless the PrintPayRoll folder with the Devicelist.mrt template
            // exists under the working directory.
            if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
            {

                // The cast gives null when the grid has no list bound, and nothing is printed.
                var list = dtgDevice.ItemsSource as List<ClassFillDevicePersonal>;
                if (list != null)
                {
                    // The filter runs when either date is set. Both bounds are inclusive and
                    // compare calendar dates only.
                    if (DtpStart?.SelectedDateTime != null || DtpEnd?.SelectedDateTime != null)
                    {
                        list = list.Where(a => (DtpStart?.SelectedDateTime == null || a.DatetimeIO.Date >= DtpStart.SelectedDateTime.Value.Date) &&
                                                (DtpEnd?.SelectedDateTime == null || a.DatetimeIO.Date <= DtpEnd.SelectedDateTime.Value.Date)).ToList();
                    }
                    else
                    {
                        // With no dates chosen, the report gets a copy of the full grid list.
                        list = ((List<ClassFillDevicePersonal>)dtgDevice.ItemsSource).ToList();
                    }

                    // The header carries a fixed title and the selected device's combo text.
                    var headerReport = new SharedDLL.Payroll.HeaderReport("تخلیه دستگاه", cmbElmosanatlistDevice.Text);

                    report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\Devicelist.mrt");
                    // The template reads the header through the name "HeaderRep" and the rows
                    // through the name "Devicelist". Renaming either breaks the report bindings.
                    report.RegBusinessObject("HeaderRep", "HeaderRep", "HeaderRep", headerReport);
                    report.RegBusinessObject("Devicelist", list);
                    // The template is compiled before it is shown, so its expressions must match
                    // the two objects registered above.
                    report.Compile();
                    report.Show();
                }
            }
        }


        /// <summary>
        /// Imports a file for type 12 as soon as it is chosen. The other file panels need a second
        /// click instead. Each line is comma-separated: card, "HHmm" time and "yyMMdd" date.
        /// </summary>
        private void btnGetFromgrdElmoSanat_STPRO_File_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.DefaultExt = ".txt";
                openFileDialog.Filter = "Text Files (*.txt ; *.dat)|*.txt;*.dat|All Files (*.*)|*.*"; // Filter files by extension

                // Show open file dialog box
                bool? result = openFileDialog.ShowDialog();

                // Process open file dialog box results
                if (result == true)
                {
                    // Open document
                    string filename = openFileDialog.FileName;
                    txtElmoSanat_STPRO_File.Text = filename;
                    PersianCalendar myPC = new PersianCalendar();
                    // Checked again even though the dialog has just returned the path.
                    if (File.Exists(filename))
                    {
                        using (StreamReader aFile = new StreamReader(txtElmoSanat_STPRO_File.Text))
                        {
                            string line;
                            while ((line = aFile.ReadLine()) != null)
                            {
                                ClassFillDevicePersonal sth = new ClassFillDevicePersonal();
                                // Empty lines are skipped. Any other malformed line aborts the
                                // rest of the file through the outer catch.
                                if (line != "")
                                {
                                    var subs = line.Split(',');
                                    sth.CardId = long.Parse(subs[0].Replace("\"", ""));

                                    string zamanevorod = subs[1].Replace("\"", "");
                                    string zamanevorod1 = subs[1].Replace("\"", "");

                                    string tarikhevorod = subs[2].Replace("\"", "");

                                    // Dates are "yyMMdd" with the century fixed at 1300. For
                                    // example, "020509" becomes 1402/05/09.
                                    int year = 1300 + int.Parse(tarikhevorod.Substring(0, 2));
                                    int month = int.Parse(tarikhevorod.Substring(2, 2));
                                    int day = int.Parse(tarikhevorod.Substring(4, 2));


                                    // Time is "HHmm" from field 1. For example, "0830" becomes
                                    // 08:30, and it is also folded into DatetimeIO with seconds
                                    // set to zero.
                                    sth.Time = TimeSpan.Parse(zamanevorod1.Substring(0, 2) + ":" + zamanevorod1.Substring(2, 2));
                                    // Here DatetimeIO includes the time too. In the type 2
                                    // importer it holds only the date.
                                    sth.DatetimeIO = new DateTime(year, month, day, sth.Time.Hours, sth.Time.Minutes, 0, myPC);
                                    sth.IsMission = false;
                                    sth.IsLeaveOfAbsence = false;
                                    sth.RawData = line;
                                    SearchPersonMinolin(sth);
                                    // Any line that fails to parse ends the rest of the import
                                    // through the outer catch. Lines before it stay stored.
                                    dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                                }

                            }

                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads records over a serial port through csClockSTPRO. Each record is stored through
        /// SearchPersonMinolin, with a grid refresh queued after it, and a completion message
        /// follows. A port number that is not a whole number throws before any read.
        /// </summary>
        private void btnElmoSanatSTPRO_COM_Read_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                csClockSTPRO csClockSTPRO = new csClockSTPRO();
                // The port number is typed as a plain integer, not a COM name.
                List<ClockRecord> records = csClockSTPRO.getRecod(int.Parse(txtElmoSanatSTPRO_COM_Number.Text));
                PersianCalendar myPC = new PersianCalendar();
                foreach (var item in records)
                {
                    ClassFillDevicePersonal ClassFillDevicePersonal = new ClassFillDevicePersonal();
                    ClassFillDevicePersonal.CardId = item.ID;
                    // Built from hour and minute only, so seconds are dropped. This keeps Time
                    // comparable with file imports in the duplicate check.
                    ClassFillDevicePersonal.Time = TimeSpan.Parse(item.DateTime.Hour + ":" + item.DateTime.Minute);
                    // DatetimeIO keeps the device time as given. The duplicate check compares its
                    // date together with the minute-level Time above.
                    ClassFillDevicePersonal.DatetimeIO = item.DateTime;
                    ClassFillDevicePersonal.IsMission = false;
                    ClassFillDevicePersonal.RawData = item.RawData;
                    ClassFillDevicePersonal.IsLeaveOfAbsence = false;


                    // SearchPersonMinolin gives the stored row record types "00" and "01", because
                    // this loop sets none.
                    SearchPersonMinolin(ClassFillDevicePersonal);
                    dtgDevice.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new NextPrimeDelegate(CheckNextNumber));
                }
                // Shown after the loop, however many records were new or duplicates.
                MessageBox.Show("اتمام عملیات!!");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shared by both date pickers.
        /// </summary>
        private void DatePickerStart_SelectedDateTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try
            {
                // Only a warning. The chosen dates are kept, and a reversed range makes the print
                // filter return no rows.
                if (DtpStart?.SelectedDateTime > DtpEnd?.SelectedDateTime)
                {
                    // A lifted comparison with a null side is false, so this warning appears only
                    // when both pickers have a date.
                    GartevelMessageBox.csGartevelMessageBox.Show("تاریخ شروع از تاریخ پایان نمی تواند بزرگتر باشد", "",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public enum DataMode
        {
            Text = 0,
        }

        public enum LogMsgType
        {
            Incoming = 0,
            Outgoing = 1,
            Normal = 2,
            Warning = 3,
            Error = 4,
        }
    }
}
