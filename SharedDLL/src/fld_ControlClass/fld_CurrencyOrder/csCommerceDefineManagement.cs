/*
 * Reads and writes rows of the Commerces table through a LINQ to SQL data context, and maps each
 * Commerce to and from the csCommerceDefine view object. Each method opens its own context from
 * GetContaxt().GetContaxta(1, ""), runs one query or one SubmitChanges, and disposes the context,
 * so calls share no state. The type code stored in Commerce_Type is turned into display text
 * through the static csCommerceTitleModel list. Failures go to ClassExceptions.exeption and come
 * back as a false, null or partly filled result instead of being thrown.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCommerceDefineManagement
    {
        /// <summary>
        /// Adds one Commerce row built from the given object. CommerceID goes to Commerce_Type, so
        /// it carries the type code and not the row key, and Commerce_Id is not set here. Returns
        /// true only after SubmitChanges finishes; any exception, including one from a null
        /// argument, is logged and gives false.
        /// </summary>
        public bool InsertCommerce(csCommerceDefine CommerceDefines)
        {
            bool retrun = false;

            try
            {
                // The as cast gives null if GetContaxta returns another type. A using block
                // accepts null, so the first member access then throws into the catch below.
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    Commerce newRecord = new Commerce
                    {
                        Commerce_Description = CommerceDefines.Description,
                        Commerce_Title = CommerceDefines.CommerceTypeTitle,
                        Commerce_Type = CommerceDefines.CommerceID,

                    };
                    context.Commerces.InsertOnSubmit(newRecord);
                    context.SubmitChanges();
                    retrun = true;
                }


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return retrun;

        }
        /// <summary>
        /// Returns every Commerce row as a csCommerceDefine, with Row numbered from 1 in the order
        /// the table returns them. CommerceType holds the Persian title looked up by Commerce_Type;
        /// for example, a row with Commerce_Type 8 gets the text of the entry whose CommerceId is
        /// 8.
        /// </summary>
        public List<csCommerceDefine> GetCommerce()
        {
            int index = 0;
            List<csCommerceDefine> returnlist = new List<csCommerceDefine>();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Commerce>
                    curs = context.Commerces.ToList();
                    // Reading this field first runs the static constructor of
                    // csCommerceTitleModel, which adds the 13 titles.
                    List<csCommerceTitle> CommerceTtles = csCommerceTitleModel.CommerceTitles;
                    foreach (var item in curs)
                    {
                        // If Commerce_Type matches no title, FirstOrDefault gives null and reading
                        // CommercetypePersian throws. The catch logs the error and the rows added
                        // so far are returned.
                        returnlist.Add(new csCommerceDefine
                        {
                            Row = ++index,
                            Description = item.Commerce_Description,
                            CommerceTypeTitle = item.Commerce_Title,
                            CommerceID = item.Commerce_Type,
                            CommerceType = CommerceTtles.Where(k => k.CommerceId == item.Commerce_Type).FirstOrDefault().CommercetypePersian,
                            CommerceDefineId = item.Commerce_Id
                        });
                    }
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            // Empty when the table has no rows or the first row fails.
            return returnlist;
        }

        /// <summary>
        /// Uses the same mapping as GetCommerce, but only for rows whose Commerce_Type equals
        /// CommerceId, which is a type code such as 2 and not a row key. Row numbering starts again
        /// at 1 for the filtered set.
        /// </summary>
        public List<csCommerceDefine> GetCommerceType(int CommerceId)
        {
            int index = 0;
            List<csCommerceDefine> returnlist = new List<csCommerceDefine>();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The Where is applied to the table query before ToList, so the filter runs in
                    // the database and only matching rows are loaded.
                    List<Commerce>
                    curs = context.Commerces.Where(k => k.Commerce_Type == CommerceId).ToList();
                    List<csCommerceTitle> CommerceTtles = csCommerceTitleModel.CommerceTitles;
                    foreach (var item in curs)
                    {
                        returnlist.Add(new csCommerceDefine
                        {
                            Row = ++index,
                            Description = item.Commerce_Description,
                            CommerceTypeTitle = item.Commerce_Title,
                            CommerceID = item.Commerce_Type,
                            CommerceType = CommerceTtles.Where(k => k.CommerceId == item.Commerce_Type).FirstOrDefault().CommercetypePersian,
                            CommerceDefineId = item.Commerce_Id
                        });
                    }
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return returnlist;
        }

        /// <summary>
        /// Deletes the Commerce row with key commerceId unless an import record still points at it.
        /// Returns true only when the row was found, no reference exists and the delete was
        /// submitted. A referenced id, a missing id and an exception all give false, so the caller
        /// can't tell them apart.
        /// </summary>
        public bool DeleteCommerce(int commerceId)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Commerce com = context.Commerces.FirstOrDefault(k => k.Commerce_Id == commerceId);
                    // The reference checks come before DeleteOnSubmit, so a Commerce row still
                    // used by import details or import products stays in place.
                    if (context.CommercImportProductDetails.Any(k => k.ImportProductDetails_TypeAccessID == commerceId))
                        return false;
                    // If any of these ten import product columns holds commerceId, the row counts
                    // as in use.
                    if (context.CommercImportProducts.Any(k => k.ImportProduct_LineShipNameID == commerceId ||
                                                               k.ImportProduct_RepresentationLineShipNameID == commerceId || k.ImportProduct_StatusTasviehKeshtiRaniId == commerceId ||
                                                               k.ImportProduct_JobClearanceID == commerceId || k.ImportProduct_YummyCompanyID == commerceId || k.ImportProduct_InspectionCompanyID == commerceId
                                                               || k.ImportProduct_RequestCurrencyTypedID == commerceId || k.ImportProduct_AccountBalanceID == commerceId || k.ImportProduct_ExchangeID == commerceId || k.ImportProduct_CurrencyAllocatedTypeID == commerceId))
                        return false;
                    if (com != null)
                    {
                        context.Commerces.DeleteOnSubmit(com);
                        context.SubmitChanges();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return false;
        }


        /// <summary>
        /// Loads one Commerce row by Commerce_Id and copies only its key, description and title;
        /// CommerceID, CommerceType and Row stay at their defaults. Returns null when no row
        /// matches or when an exception is logged.
        /// </summary>
        public csCommerceDefine GetCommerceDefine(int commerceid)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Commerce com = context.Commerces.FirstOrDefault(k => k.Commerce_Id == commerceid);
                    if (com != null)
                    {
                        csCommerceDefine cs = new csCommerceDefine
                        {
                            CommerceDefineId = com.Commerce_Id,
                            Description = com.Commerce_Description,
                            CommerceTypeTitle = com.Commerce_Title
                        };
                        return cs;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Updates the description and title of the Commerce whose Commerce_Id equals
        /// commerceDefine.CommerceID, leaving Commerce_Type unchanged. The context tracks the
        /// loaded entity, so SubmitChanges sends the two assignments as an update. Returns false
        /// when no row matches or on an exception.
        /// </summary>
        public bool EditCommerce(csCommerceDefine commerceDefine)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Commerce com = context.Commerces.FirstOrDefault(k => k.Commerce_Id == commerceDefine.CommerceID);
                    if (com != null)
                    {
                        com.Commerce_Description = commerceDefine.Description;
                        com.Commerce_Title = commerceDefine.CommerceTypeTitle;
                        context.SubmitChanges();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return false;
        }

    }
}
