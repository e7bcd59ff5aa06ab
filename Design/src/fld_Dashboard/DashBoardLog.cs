/*
 * Appends timestamped error messages to a fixed text file on drive C.
 */
using System;
using System.IO;

namespace Design.fld_Dashboard
{
    public class DashBoardLog
    {
        public static void WriteErrorLog(string Message)
        {
            StreamWriter sw = null;
            try
            {
                // Passing true appends to the file rather than replacing it; any failure, such as
                // a denied write, is silently ignored.
                sw = new StreamWriter("c:\\AsanDashBoardError.txt", true);
                sw.WriteLine(DateTime.Now.ToString() + ":" + Message);
                sw.Flush();
                sw.Close();
            }
            catch
            {

            }
        }


    }
}
