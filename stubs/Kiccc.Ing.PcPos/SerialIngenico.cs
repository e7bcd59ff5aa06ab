// Stand-in for SerialIngenico of the Kiccc.Ing.PcPos card terminal library (no registry serves
// it). It opens no serial port and reaches no terminal, so no sale is ever made: InitiateService
// and Sale throw InvalidOperationException.
using System;

namespace Kiccc.Ing.PcPos.Serial
{
    public enum SerialPortParity
    {
        None
    }

    public enum SerialPortStopBit
    {
        One
    }

    /// <summary>
    /// A card terminal on a serial port, as SharedDLL's BankSaderat sets it up.
    /// </summary>
    public class SerialIngenico : IDisposable
    {
        private const string NotConnected = "No card terminal is connected.";

        public string AcceptorId { get; set; }

        public int BaudRate { get; set; }

        public string ComPort { get; set; }

        public int DataBits { get; set; }

        public SerialPortParity Parity { get; set; }

        public string SerialNo { get; set; }

        public SerialPortStopBit StopBit { get; set; }

        public string TerminalId { get; set; }

        public int TimeOut { get; set; }

        /// <summary>
        /// Opens nothing: there is no terminal to start a service with.
        /// </summary>
        public void InitiateService()
        {
            throw new InvalidOperationException(NotConnected);
        }

        /// <summary>
        /// No terminal takes the payment, so there is no result to return.
        /// </summary>
        public string Sale(string amount)
        {
            throw new InvalidOperationException(NotConnected);
        }

        public void Dispose()
        {
        }
    }
}
