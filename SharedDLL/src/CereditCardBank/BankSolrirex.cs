/*
 * Talks to a serial card terminal with tag-length-value messages. sendDataPos nests the payment
 * entries inside an RQ entry, prefixes the text with its length as four digits, and writes it over
 * a 19200-baud port. Before the first write on a port, it opens the port and starts a background
 * listener thread. The listener waits on the shared lock kk until ReplyPending marks its port. It
 * then reads a length-prefixed reply, parses it into children, and raises OnUpdateStatus with the
 * third entry's value. Afterwards it closes the port and clears ComStatus, so the next send
 * reopens the port and starts a new listener.
 */
using System;
using System.Windows;
using Intek.PcPosLibrary;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;

namespace SharedDLL.CereditCardBank
{
    public class BankSolrirex
    {
        #region دستورات مورد نیاز در اینترفیس های گرافیکی
         

        # region دریافت داده ها و موارد نیاز دستگاه و ارسال به دستگاه

        #region SendData

        /// <summary>
        /// Per port number, true while the port is open and a listener is running; Coms holds the
        /// SerialPort created for that number.
        /// </summary>
        Dictionary<int, bool> ComStatus = new Dictionary<int, bool>();
        Dictionary<int, SerialPort> Coms = new Dictionary<int, SerialPort>();


        public bool IsSuccessTransact = false;
        public string ReturnMessage = "";

        private string _transaction;
        public string sendDataPos(string _BankPayment, int comport,string comportname)
        {
            BTLV btlv = new BTLV();
            // The payment string goes under tag AM; BTLV.ToString gives the text that becomes the
            // value of the outer RQ entry.
            btlv.AddEntry("PR", "000000");
            btlv.AddEntry("AM", _BankPayment);
            btlv.AddEntry("CU", "364");

            btlv.AddEntry("R1", "");
            btlv.AddEntry("R2", "");
            btlv.AddEntry("T1", "");
            btlv.AddEntry("T2", "");
            btlv.AddEntry("SV", "");
            btlv.AddEntry("SG", "");
            btlv.AddEntry("AD", "");
            btlv.AddEntry("PD", "1");

            string rq = btlv.ToString();

            btlv = new BTLV();
            btlv.AddEntry("RQ", rq);
            byte[] buffer;


            // Framing: if the outer text is 57 characters, the bytes sent are "0057" followed by
            // those characters, encoded with code page 1256.
            buffer = System.Text.Encoding.GetEncoding(1256).GetBytes(btlv.ToString().Length.ToString().PadLeft(4, '0') + btlv.ToString());


            // The first call for a port number creates a 19200-baud, 8-data-bit, no-parity,
            // one-stop-bit port and marks it as not yet listening.
            if (!ComStatus.ContainsKey(comport))
            {
                ComStatus[comport] = false;
                Coms[comport] = new SerialPort(
                   comportname,
                    19200,
                    Parity.None,
                    8,
                    StopBits.One) ;
            }


            try
            {
                // Open throws on a port that is already open, so it is closed first. The listener
                // is started before the write, and it blocks until ReplyPending is set.
                if (!ComStatus[comport])
                {
                    Coms[comport].Close();
                    Coms[comport].Open();


                    Thread th = new Thread(checkRcv) { IsBackground = true };
                    th.SetApartmentState(ApartmentState.STA);
                    th.Start(comport);
                }
                Coms[comport].RtsEnable = false;
                Coms[comport].DtrEnable = false;
            
            ComStatus[comport] = true;
            }
            catch (Exception ex)
            {
                // The port is shown to the user counting from 1. The method returns whatever
                // ReturnMessage held before, without writing anything.
                MessageBox.Show("پورت شماره : " + (comport + 1) + " نمیتواند باز شود.\n" + ex.Message, "Alert", MessageBoxButton.OK, MessageBoxImage.Hand);

                return ReturnMessage;
            }


            try
            {
                buffer = System.Text.Encoding.GetEncoding(1256).GetBytes(btlv.ToString().Length.ToString().PadLeft(4, '0') + btlv.ToString());
            
                // Stale bytes are cleared so the listener reads only the reply to this request.
                Coms[comport].DiscardInBuffer();
                Coms[comport].DiscardOutBuffer();

                // The listener's reads wait up to 120000 ms; a timeout throws inside checkRcv,
                // where it is swallowed and the port is closed.
                Coms[comport].ReadTimeout = 120000;
                Coms[comport].Write(buffer, 0, buffer.Length);
             
                // PulseAll wakes every waiting listener, and each one goes back to waiting unless
                // its own port is flagged.
                lock (kk)
                {
                    ReplyPending[comport] = true;
                    Monitor.PulseAll(kk);
                }
            }
            catch
            {
                    MessageBox.Show("پورت شماره :  " + (comport + 1)+ "داده ست نشده است", "توجه", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Returns ReturnMessage as it stands at this point; the reply is stored later by the
            // listener thread.
            return ReturnMessage;
        }

        /// <summary>
        /// The lock object is static, so listeners of all instances share it, while ReplyPending
        /// belongs to each instance.
        /// </summary>
        static object kk = new object();

        // Set under kk when a request is written to a port; cleared by that port's listener.
        Dictionary<int, bool> ReplyPending = new Dictionary<int, bool>();

        List<BTLV> children = new List<BTLV>();

        /// <summary>
        /// Handles one reply, then ends; the next open of the port starts a new listener. Timeout
        /// and parse errors are swallowed, and the port is closed after every attempt.
        /// </summary>
        void checkRcv(object C)
        {
           
            int port = (int)C;
            {
                lock (kk)
                {
                    // The loop re-checks the flag after each wakeup, because a pulse for another
                    // port also wakes this thread.
                    while (!(ReplyPending.ContainsKey(port) && ReplyPending[port]))
                        Monitor.Wait(kk);
                    // Clearing the flag marks this request as taken.
                    ReplyPending[port] = false;
                }

                byte[] length = new byte[4];
                byte[] rb = new byte[500];
                try
                {
                    Coms[port].ReceivedBytesThreshold = 4;
                    int bRead = 0;


                    // Read can return fewer bytes than asked, so the loop continues until all four
                    // length digits have arrived.
                    while (true)
                    {
                        int job = Coms[port].Read(length, bRead, 4 - bRead);
                        bRead += job;
                        if (bRead == 4)
                            break;
                    }
                    // A prefix that is not four decimal digits makes int.Parse throw, which ends
                    // this listener through the catch.
                    Coms[port].ReceivedBytesThreshold = int.Parse(System.Text.Encoding.ASCII.GetString(length));
                    rb = new byte[int.Parse(System.Text.Encoding.ASCII.GetString(length))];
                    bRead = 0;
                    while (true)
                    {
                        int bRcv = Coms[port].Read(rb, bRead, int.Parse(System.Text.Encoding.ASCII.GetString(length)) - bRead);
                        bRead += bRcv;
                        if (bRead == int.Parse(System.Text.Encoding.ASCII.GetString(length)))
                            break;
                    }
                    // The reply is kept in ReturnMessage so callers can read it after the event
                    // fires.
                    ReturnMessage = System.Text.Encoding.GetEncoding(1256).GetString(rb);
                    children.Clear();
                    // The first five characters are skipped, which is the size of one
                    // tag-and-length header as Interpreter reads them.
                    Interpreter(ReturnMessage.Substring(5));
                    // If the reply parses into fewer than three entries, the index throws and no
                    // status is raised.
                    UpdateStatus(children[2].Value);
                }




                catch (Exception )
                {

                }
                finally
                {
                    // Closing here makes the next sendDataPos reopen the port and start a new
                    // listener.
                    Coms[port].Close();
                    ComStatus[port] = false;
                }
            }
        }

        private delegate void startreceive(int g);

        /// <summary>
        /// Each entry is a two-character tag, a three-digit length and the value. For example,
        /// "AM003100PD0011" gives AM = "100" and PD = "1". A length of zero leaves Value unset.
        /// </summary>
        public void Interpreter(string d)
        {
            while (d.Length != 0)
            {
                BTLV result = new BTLV();
                result.Tag = d.Substring(0, 2);
                int length = int.Parse(d.Substring(2, 3));
                if (length > 0)
                    result.Value = d.Substring(5, length);
                d = d.Substring(5 + length, d.Length - 5 - length);
                children.Add(result);
            }
        }



        #endregion SendData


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
            if (OnUpdateStatus == null) return;
            ProgressEventArgs args = new ProgressEventArgs(status);
            OnUpdateStatus(this, args);
        }

        public string TransactionNumber
        {
            get
            {
                return _transaction;
            }
            set
            {
                _transaction = value;
                // Assigning a transaction number also raises OnUpdateStatus with that value.
                UpdateStatus(value);
            }
            
        }
        #endregion
    }
}
