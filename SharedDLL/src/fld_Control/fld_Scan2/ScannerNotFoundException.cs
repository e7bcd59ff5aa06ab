/*
 * Defines scanner errors. ScannerException holds a message and can also hold the underlying
 * exception. ScannerNotFoundException adds a fixed message for when scanners can't be listed.
 */
namespace SharedDLL.fld_Control.fld_Scan2
{
    public class ScannerNotFoundException : ScannerException
    {
        public ScannerNotFoundException()
            : base("Error retrieving a list of scanners. Is your scanner or multi-function printer turned on?")
        { }
    }

    public class ScannerException : System.Exception
    {
        public ScannerException(string message): base(message){}
        public ScannerException(string message, System.Exception innerException): base(message, innerException) { }
    }

}
