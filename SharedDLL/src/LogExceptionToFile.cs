/*
 * Appends the given text as one line to a fixed log file on drive D, but only when that file
 * already exists.
 */
using System.Windows;
using System.IO;
using System.Windows.Forms;


namespace SharedDLL
{
    public class LogExceptionToFile
    {
        public static void ExceptionWrite(string str)
        {
            // A missing file means nothing is written and no file is created.
            if (System.IO.File.Exists(@"D:\DashBoardErrorLog.txt"))
            {
                using (StreamWriter w = File.AppendText(@"D:\DashBoardErrorLog.txt"))
                {
                    w.WriteLine(str);
                }
            }
        }
    }
}
