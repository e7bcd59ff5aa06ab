// Stand-in for CUDP of the TimaxDev attendance terminal library (no registry serves it), one UDP
// command slot to a terminal. It sends no datagram: GetAllInOutData reports failure and returns no
// records.
using System.Collections.Generic;

namespace TimaxDev
{
    /// <summary>
    /// A command slot that Clock's ClassReadTimaxTcpMinolin fills with a terminal address before
    /// asking for its punch log.
    /// </summary>
    public class CUDP
    {
        public int CommandCounter { get; set; }

        public bool IsBlocking { get; set; }

        public int BlockingTimeout { get; set; }

        public string DeviceIP { get; set; }

        public int DevicePort { get; set; }

        /// <summary>
        /// Reaches no terminal: returns false with an empty list, and lastIndex 0, the value the
        /// caller treats as "nothing read".
        /// </summary>
        public bool GetAllInOutData(out List<string> data, int startIndex, out int lastIndex, int count)
        {
            data = new List<string>();
            lastIndex = 0;
            return false;
        }

        /// <summary>
        /// A datagram the listener passes on. No command was sent, so there is nothing waiting for
        /// it and it is dropped.
        /// </summary>
        public void ResponseReceived(byte[] data, ushort id)
        {
        }
    }
}
