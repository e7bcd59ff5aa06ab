/*
 * Writes a report template held as a LINQ Binary to disk as an .mrt file and records the file name
 * in the static name field. By default it goes under RepFile in the current directory, in a
 * subfolder named after the current user.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Controls;
using System.Data.Linq;

namespace ReportPayroll.PrintPayroll
{
    public class csCreatestimulPayroll
    {
        public static string name = "";
        /// <summary>
        /// برای ایجاد فایل استفاده می شود
        /// </summary>
        public static void CreateStimul(string nameM, string idM, Binary ReportFile, string AddressDirectory = "")
        {
            Guid UniqueKey;
            string TEMP_PATH = "";
            if (AddressDirectory == "")
                TEMP_PATH = Environment.CurrentDirectory + "\\RepFile\\\\" + SharedDLL.SharedClassStatic.UserName + "\\";
            else TEMP_PATH = AddressDirectory;

            UniqueKey = Guid.NewGuid();
            // The name is the part before the first dot plus the id; for example "Pay.mrt" with id
            // "12" gives "Pay12.mrt". A name without a dot makes Substring throw. This field is
            // shared and overwritten on every call.
            name = nameM.Substring(0, nameM.IndexOf('.')) + idM + ".mrt";

            // Any earlier copy is removed, so the file holds the latest bytes from the database.
            if (File.Exists(TEMP_PATH + "\\" + name))
            {
                File.Delete(TEMP_PATH + "\\" + name);
            }

            if (!Directory.Exists(TEMP_PATH))
            {
                Directory.CreateDirectory(TEMP_PATH);
            }

            byte[] myFile = new byte[ReportFile.Length];
            myFile = ReportFile.ToArray();
            var path = Path.Combine(TEMP_PATH, name);
            var fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            fs.Write(myFile, 0, myFile.Length);
            fs.Close();
        }
    }
}
