/*
 * Answers two yes/no questions about factor data. Each call opens its own accounting data context,
 * runs one Any query and disposes the context, so the methods share no state. Any exception goes
 * to the exception reporter and the method returns false.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Data.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;
using System.Windows;
using DatabaseContext = SharedDLL.DatabaseContext;


namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        
        public bool Check_FactorDetail_Havale_Exit(int? _FactorID)
        {

            try
            {
                // An ID of 0 returns false before any connection is opened.
                if (_FactorID==0)
                {
                    return false;
                }
                using (AccountingDataContextDataContext db = (new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
                {

                    // A matching detail counts only if its parent havale's Havale_Recycle is false
                    // or null, so a row flagged true is ignored.
                    if (db.HavaleDetails.Any(a=>a.HavaleDetail_FactorDetailID == _FactorID && (a.Havale.Havale_Recycle == false || a.Havale.Havale_Recycle==null)))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception, so callers cannot tell a failure from no match.
            return false;
        }

        public bool GetCheckFactor(int? _Factor_ID)
        {
            try
            {
                using (AccountingDataContextDataContext db = (new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
                {
                    
                    // Only rows of type 2 count; other types for the same factor give false.
                    bool _HavaleFactorProduce = db.HavaleFactorProduces.Any(a => a.HavaleFactorProduce_FactorID == _Factor_ID && a.HavaleFactorProduce_Type ==2);
                    return _HavaleFactorProduce;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only when the query throws.
            return false;
        }
    }
}
