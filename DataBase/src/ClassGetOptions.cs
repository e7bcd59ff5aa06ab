/*
 * Reads the current user's general setting with code 301 and returns its inverse, defaulting to
 * true.
 */
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Data.Linq.SqlClient;

namespace DataBase
{
    public class ClassGetOptions
    {
        public static bool OptionShowNoAccessCustomerInReport()
        {
            bool c = true;
            try
            {
                var a = ClassDataBaseGartevel7.gartevel_dbGartevel7
               .SettingsGenerals.Where(w => w.SettingsGeneral_USID == ClassDataBaseGartevel7.USID
               && w.SettingsGeneral_Code == 301).Select(s => s.SettingsGeneral_boolValue)
               .FirstOrDefault();
                // Stored true gives false; stored false, null or no row gives true. On an
                // exception the method also returns true.
                c = a == true ? false : a == false ? true : true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return c;
        }
    }
}
