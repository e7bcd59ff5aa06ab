/*
 * Keeps the visitor configuration in the accounting database. Inserting replaces the first
 * existing row with the given entity, and editing updates that first row in place. Both methods
 * open their own data context, make one SubmitChanges call and return the row's ID. On any
 * exception they pass it to ClassExceptions.exeption and return 0.
 */
using SharedDLL.DatabaseContext;

using System;
using System.Linq;
using System.Windows;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditVisitorConfiguration
    {
        /// <summary>
        /// درج یک کانفیگ جدید 
        /// </summary>
        /// <param name="_visitorConfiguration">مدل کانفیگ جدید</param>
        /// <param name="_USID"><see cref="int"/></param>
        /// <returns>آیدی درج شده کانفیگ</returns>
        public int InsertVisitorConfiguration(AccountingDataContext.ConfigMosharekati _visitorConfiguration, int _USID)
        {
            int result = 0;
            try
            {

                // The cast uses "as", so a context of another type gives null, and the resulting
                // exception is caught, making the method return 0.
                using (var ctg = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (ctg.ConfigMosharekatis.FirstOrDefault() != null)
                    {
                        // The delete and the insert are queued and sent in the same SubmitChanges
                        // call. Only the first row is removed, so if two rows exist, one of them
                        // remains.
                        ctg.ConfigMosharekatis.DeleteOnSubmit(ctg.ConfigMosharekatis.First());
                        ctg.ConfigMosharekatis.InsertOnSubmit(_visitorConfiguration);
                        ctg.SubmitChanges();
                        result = _visitorConfiguration.ConfigMosharekati_ID;
                    }
                    else
                    {
                        ctg.ConfigMosharekatis.InsertOnSubmit(_visitorConfiguration);
                        ctg.SubmitChanges();
                        result = _visitorConfiguration.ConfigMosharekati_ID;
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // A result of 0 means the insert failed and the exception was logged.
            return result;
        }



        /// <summary>
        /// ویرایش 
        /// </summary>
        /// <param name="Autosend">اگر فعال باشد فاکتور اتوماتیک به 
        /// پورسانت دهنده ارسال می گردد در غیر این صورت جمع کل فیکتور ها 
        /// در اخر ماه به پورسانت دهنده ارسال خواهد شد</param>
        public int EditVisitorConfiguration(string QueueAddress, string ServerAddress, int _ProductID, int _ParentID, Boolean? isServer, int _USID, Boolean? Autosend)
        {
            int result = 0;
            try
            {
                using (var ctg = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // With no configuration row, config is null and the next assignment throws, so
                    // the caught exception makes the method return 0.
                    var config = ctg.ConfigMosharekatis.FirstOrDefault();

                    config.ConfigMosharekati_QueueAddress = QueueAddress;
                    config.ConfigMosharekati_ServerAddress = ServerAddress;
                    config.ConfigMosharekati_IsServer = isServer;

                    // Non-positive IDs keep the stored values; for example, _ProductID 0 leaves
                    // the current product unchanged.
                    if (_ProductID > 0)
                        config.ConfigMosharekati_IdProduct = _ProductID;
                    if (_ParentID > 0)
                        config.ConfigMosharekati_DefaultCustomerParentID = _ParentID;
                    // A null Autosend is stored as false, while a null isServer is stored as null.
                    config.ConfigMosharekati_AutoSendFactor = Autosend ?? false;

                    ctg.SubmitChanges();
                    result = config.ConfigMosharekati_ID;


                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
