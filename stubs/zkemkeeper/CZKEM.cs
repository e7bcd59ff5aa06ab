// Stand-in for CZKEM of the zkemkeeper attendance clock SDK (a COM component no registry serves).
// It connects to nothing: Connect_Net returns false and no attendance log is ever read.
namespace zkemkeeper
{
    /// <summary>
    /// The members that Clock's csZKTdeviceInOut calls. No device is reached, so every command
    /// reports failure and the log stays empty.
    /// </summary>
    public class CZKEM
    {
        /// <summary>
        /// Opens no connection; always false.
        /// </summary>
        public bool Connect_Net(string IPAdd, int Port)
        {
            return false;
        }

        /// <summary>
        /// There is never a connection to close.
        /// </summary>
        public void Disconnect()
        {
        }

        /// <summary>
        /// No device to enable or disable; always false.
        /// </summary>
        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return false;
        }

        /// <summary>
        /// No log can be read into memory; always false.
        /// </summary>
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            return false;
        }

        /// <summary>
        /// There is no record in memory: returns false with every out value empty.
        /// </summary>
        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = "";
            dwVerifyMode = 0;
            dwInOutMode = 0;
            dwYear = 0;
            dwMonth = 0;
            dwDay = 0;
            dwHour = 0;
            dwMinute = 0;
            dwSecond = 0;
            return false;
        }

        /// <summary>
        /// No device reported an error code, so dwErrorCode is left as the caller set it.
        /// </summary>
        public void GetLastError(ref int dwErrorCode)
        {
        }
    }
}
