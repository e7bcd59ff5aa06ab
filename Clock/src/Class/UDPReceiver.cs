using System;
using System.Data.Odbc;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Forms;
using SharedDLL;

namespace Clock.Class
{
    /// <summary>
    /// Listens for UDP datagrams on one port and passes each valid one to the command registered
    /// under its id.
    /// </summary>
    class UDPReceiver : IDisposable
    {
        UdpClient Client;
        int ReceivePort;

        public void UDPListen(int ListenPort)
        {
            ReceivePort = ListenPort;
            Client = new UdpClient();
            // Binds to the listen port; the first client created just above is replaced and never
            // used.
            Client = new UdpClient(ReceivePort);
            Client.BeginReceive(UDPDataReceived, null);
        }

        void UDPDataReceived(IAsyncResult res)
        {
            // EndReceive overwrites this endpoint with the sender's address.
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, ReceivePort);

            // Receive message in response 
            byte[] receivedData = Client.EndReceive(res, ref RemoteIpEndPoint);

            // Checks if the command is valid by checking the header
            if (UDPCommandIsValid(receivedData))
            {
                // Saves the command id (starts at byte 10)
                ushort ID = (ushort)((receivedData[10] * 256) + receivedData[11]);

                // Send the received data to the UDP command
                if (ID < ClassReadTimaxTcpMinolin.UDPCommandArray.Length && ClassReadTimaxTcpMinolin.UDPCommandArray[ID] != null)
                    ClassReadTimaxTcpMinolin.UDPCommandArray[ID].ResponseReceived(receivedData, ID);
            }

            // Calls the function to receive the next UDP transmission
            Client.BeginReceive(UDPDataReceived, null);
        }

        // Checks if incoming data is valid UDP command
        bool UDPCommandIsValid(byte[] BA)
        {
            // Header and command id need at least 12 bytes
            if (BA == null || BA.Length < 12) return false;
            // The header must hold the bytes 0,1,...,8 in order; byte 9 is not checked.
            for (int i = 0; i < 9; i++)
                if (BA[i] != i) return false;
            return true;
        }

        public void Dispose()
        {
        }
    }
}
