/*
 * Builds the print header of one production order from the accounting database in a single method.
 * It reads the order row, copies its fields with nulls turned into 0 or false where the target
 * needs a value, and then looks up the customer, visitor and user names with separate queries.
 * Every lookup runs inside the same data context, so all queries must finish before the using
 * block disposes it.
 */
using System;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Header of one production order for its print: the order row with its customer and
        /// visitor names, the visitor percent, and the names of the users who registered,
        /// confirmed and made it definite. An unknown id gives an empty header (Id 0).
        /// </summary>
        public csPishproduceClass getListPishProduce(int pishProduceID)
        {
            // Created before the try, so every exit (unknown id, error or success) returns this
            // same object.
            csPishproduceClass result = new csPishproduceClass();
            try
            {
                // Context 1 is requested and cast. If the cast gives null, the first query throws
                // and the catch logs it.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.PishProduce item = dbCon.PishProduces.FirstOrDefault(p => p.PishProduce_ID == pishProduceID);
                    // Returning here still disposes the context through the using block.
                    if (item == null)
                        return result;
                    // Each call runs its own query. The name and family are joined by one space,
                    // and a null or unmatched id gives a null name.
                    Func<int?, string> customerName = id => dbCon.Customers.Where(c => c.Customer_ID == id).Select(c => c.Customer_Name + " " + c.Customer_family).FirstOrDefault();
                    Func<int?, string> userName = id => dbCon.Users.Where(u => u.Users_ID == id).Select(u => u.Users_UserName).FirstOrDefault();
                    result.Id = item.PishProduce_ID;
                    // Nullable status and ids fall back to 0 so the header never carries null for
                    // them.
                    result.PishProduce_Status = item.PishProduce_Status ?? 0;
                    result.PishProduce_CustomerID = item.PishProduce_CustomerID ?? 0;
                    result.PishProduce_CustomerName = customerName(item.PishProduce_CustomerID);
                    result.PishProduce_USID = item.PishProduce_USID ?? 0;
                    result.PishProduce_FactorDate = item.PishProduce_FactorDate;
                    result.PishProduce_Description = item.PishProduce_Description;
                    result.PishProduce_DateSet = item.PishProduce_DateSet;
                    result.PishProduce_FactorNum = item.PishProduce_FactorNum;
                    result.PishProduce_Recycle = item.PishProduce_Recycle;
                    result.PishProduce_EditID = item.PishProduce_EditID ?? 0;
                    result.PishProduce_RecycleDateSet = item.PishProduce_RecycleDateSet;
                    result.PishProduce_RecycleUSID = item.PishProduce_RecycleUSID;
                    result.PishProduce_CompanyID = item.PishProduce_CompanyID;
                    result.PishProduce_ClearingDate = item.PishProduce_ClearingDate;
                    result.PishProduceDetail_AddressTahvil = item.PishProduceDetail_AddressTahvil;
                    // A null priority stays null rather than becoming an empty string.
                    result.PishProduce_Priority = item.PishProduce_Priority?.ToString();
                    result.PishProduce_isPrintNumerator = item.PishProduce_isPrintNumerator ?? false;
                    result.PishProduce_isPrintAttribute = item.PishProduce_isPrintAttribute;
                    result.PishProduce_isPrintPishBiniTolid = item.PishProduce_isPrintPishBiniTolid ?? false;
                    result.VisitorName = dbCon.Visitors.Where(v => v.Visitor_Id == item.PishProduce_VisitorID).Select(v => v.Visitor_Name).FirstOrDefault();
                    result.VisitorPercent = item.PishProduce_VisitorPercent ?? 0;
                    // The registering, confirming and definitive users take three separate
                    // queries. A missing user row leaves that name null.
                    result.CurrentUser = userName(item.PishProduce_USID);
                    result.ConfirmUser = userName(item.PishProduce_UserConfirmID);
                    result.DefiniteUser = userName(item.PishProduce_UserDefiniteID);
                }
            }
            catch (Exception ex)
            {
                // If a query fails part way, the fields already copied stay set in the returned
                // header.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
