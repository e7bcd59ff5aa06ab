/*
 * Reads pending attendance records from a clock on a serial port through the EosClocks library.
 * getRecod opens the connection, builds an EosClocks.Clock and loops until the clock reports no
 * more records, collecting each one, while bad records are shown and skipped. _continueGetRecords
 * is cleared at the end, so a later call on the same instance skips the loop and returns an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using EosClocks;
using TimaxDev;

namespace Clock.Class.STPRO
{
    public class csClockSTPRO
    {
        private EosClocks.Clock _clock;
        private RestaurantClock _restaurantClock;
        private bool _continuePcChecking;
        private bool _continueGetRecords = true;
        private bool _continueReservePcChecking;
      



        public List<ClockRecord> getRecod(int SerialComPort)
        {
            List<ClockRecord> clockRecords = new List<ClockRecord>();

              // Opens the COM port with the given number at 9600 baud and no parity.
              var connection = ConnectionFactory.CreateSerialConnection(SerialComPort, 9600, Parity.None, 1000, 500, 0);

            _clock = new EosClocks.Clock(connection, ProtocolType.Protocol10, 1, ProtocolType.Protocol17);
           

            if (_clock == null)
            {
                MessageBox.Show("اتصال با دستگاه برقرار نشد!");
                return clockRecords;
            }


            while (_continueGetRecords)
            {
                if (_clock.IsEmpty())
                    break;


                try
                {
                    // A valid record is removed with NextRecord only after it has been read and added.
                    var record = (EosClocks.ClockRecord)_clock.GetRecord();
                    clockRecords.Add(record);
                    _clock.NextRecord();
                }
                catch (Exception exception)
                {
                    {

                        // Only invalid-record exceptions move past the record, after showing its
                        // raw data. Other errors are shown and the loop repeats without calling
                        // NextRecord.
                        if (exception is InvalidRecordException || exception is InvalidDataInRecordException)
                        {
                            MessageBox.Show($"Bad Record :{Environment.NewLine}{exception.Data["RecordRawData"]}");
                            _clock.NextRecord();
                        }
                        else
                            MessageBox.Show(exception.ToString());
                    }
                }
            }

            // Once this flag is false, the while loop above is skipped on every later call to this
            // instance.
            _continueGetRecords = false;

            return clockRecords;

        }

    }
}
