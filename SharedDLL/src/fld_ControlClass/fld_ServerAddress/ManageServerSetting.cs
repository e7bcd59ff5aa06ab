/*
 * Overwrites the first ServerSetting row with the given url, the value in SharedClassStatic.USID
 * and SharedClassStatic.AsanConnectionString, then saves it through a context that the method
 * opens and disposes.
 */
using System;
using System.Linq;
using System.Windows;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.fld_ServerAddress
{
    public class ManageServerSetting
    {
        public Boolean UpdateServerAddress(String url)
        {
            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ServerSetting serversetting = dbCon.ServerSettings.FirstOrDefault();
                    serversetting.UserID = SharedClassStatic.USID;
                    serversetting.ServerAddress = url;
                    serversetting.ConnectionString = SharedClassStatic.AsanConnectionString;
                    dbCon.SubmitChanges();
                    return true;
                }
            }
            catch (Exception Ex)
            {
                // Any failure while opening the context, reading the row or saving is passed to
                // ClassExceptions.exeption and returned as false instead of being thrown.
                ClassExceptions.exeption(Ex);
                return false;
            }

        }
    }
}
