/*
 * Sends one sale to a serial Ingenico card terminal through the Kiccc PcPos library and returns
 * the device's reply text. sendDataPos builds a new device object from the caller's port name,
 * serial number, acceptor ID and terminal ID, starts its service, runs the sale and disposes it.
 * Any exception is reported through ClassExceptions and gives an empty result. The nested event
 * types let subscribers receive status strings through OnUpdateStatus.
 */
using System;
using System.Windows;
using Kiccc.Ing.PcPos.Serial;
using Kiccc.Ing.PcPos;

namespace SharedDLL.CereditCardBank
{
    public class BankSaderat
    {
        #region دستورات مورد نیاز در اینترفیس های گرافیکی
         

        # region دریافت داده ها و موارد نیاز دستگاه و ارسال به دستگاه
        public string sendDataPos(string _BankPayment, string comportname, string PosSerialNo,string AcceptorId,string TerminalId)
        {

                string Result = "";

          try
          {              
             
              // Line settings are fixed at 115200 baud, 8 data bits, no parity and one stop bit;
              // only the port name and the identifiers come from the caller.
              SerialIngenico Device = new SerialIngenico();
              Device.AcceptorId = AcceptorId;
              Device.BaudRate = 115200;
              Device.ComPort = comportname;
              Device.DataBits = 8;
              Device.Parity = SerialPortParity.None;
              Device.SerialNo = PosSerialNo;
              Device.StopBit = SerialPortStopBit.One;
              Device.TerminalId = TerminalId;
              Device.TimeOut = 200;
              // The service is started only after every property is set, and Sale then receives
              // the amount string unchanged.
              Device.InitiateService();


              string resultInfo = Device.Sale(_BankPayment);
              Result = resultInfo.ToString();
              Device.Dispose();

          }

          catch (Exception ex)
          {
              ClassExceptions.exeption(ex, "");
              // An empty string is how the caller tells a failed sale from a device reply.
              Result = "";
          }
          return Result;
         
         
        }
        #endregion دریافت داده ها و موارد نیاز دستگاه و ارسال به دستگاه
        #endregion دستورات مورد نیاز در اینترفیس های گرافیکی

        #region Events and Delegates
        public class ProgressEventArgs : System.EventArgs
        {
            public string Status { get; private set; }
            public ProgressEventArgs(string status)
            {
                Status = status;
            }
        }
        public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);
        public event StatusUpdateHandler OnUpdateStatus;
        private void UpdateStatus(string status)
        {
            // With no subscribers the event is null, so the method returns instead of invoking it.
            if (OnUpdateStatus == null) return;
            ProgressEventArgs args = new ProgressEventArgs(status);
            OnUpdateStatus(this, args);
        }
        #endregion
    }
}
