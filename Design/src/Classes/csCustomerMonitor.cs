/*
 * Writes a line of text to the serial port COM1 at 9600 baud, 8 data bits, no parity and one stop
 * bit.
 */
using System;
using System.IO.Ports;

namespace Design.Classes
{
    public class csCustomerMonitor
    {

        public void posbankCustomerMonitor(string _textToShow)
        {
            SerialPort sp = new SerialPort();
            // Errors from opening or writing are swallowed, so the caller gets no sign that the
            // text was not sent.
            try
            {

                sp.PortName = "COM1";
                sp.BaudRate = 9600;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                sp.Open();
                sp.WriteLine(_textToShow);
            }
            catch (Exception)
            {

            }
            sp.Close();
            sp.Dispose();

        }
    }
}
