// Stand-in for the connection classes of the EosClocks attendance clock library (no registry
// serves it). A connection opens no port and no socket.
using System.IO.Ports;

namespace EosClocks
{
    /// <summary>
    /// A link to a clock, as ConnectionFactory builds it. Nothing is opened.
    /// </summary>
    public class Connection
    {
        internal Connection()
        {
        }
    }

    /// <summary>
    /// A TCP/IP link to a clock. Nothing is opened.
    /// </summary>
    public class TCPIPConnection : Connection
    {
        public TCPIPConnection(string host, int port, int timeOut, int pollDelay)
        {
        }
    }

    /// <summary>
    /// Builds the connection objects the callers pass to Clock.
    /// </summary>
    public static class ConnectionFactory
    {
        /*  portIndex, baudRate, parity, timeOut, pollDelay, attempts        */
        public static Connection CreateSerialConnection(int portIndex, int baudRate, Parity parity, int timeOut, int pollDelay, int attempts)
        {
            return new Connection();
        }

        public static Connection CreateTCPIPConnection(string host, int port, int timeOut, int pollDelay, int attempts)
        {
            return new TCPIPConnection(host, port, timeOut, pollDelay);
        }
    }
}
