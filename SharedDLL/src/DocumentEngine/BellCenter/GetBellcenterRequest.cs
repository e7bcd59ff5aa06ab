/*
 * Looks up visitor and factor data in the accounting database and returns plain results: numbers,
 * a name, a boolean or a JSON array. Each method opens its own context through
 * GetContaxt().GetContaxta(1, "") and disposes it, so calls share no state and need no order.
 * Visitors are reached from a customer code via Customers.Customer_Coding and then
 * Visitors.Visitor_CustomerID. Passwords arrive Base64-encoded and are decoded before comparison.
 */
using AccountingDataContext;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedDLL.DatabaseContext;
using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace SharedDLL.DocumentEngine.BellCenter
{
    /// <summary>
    /// Flat carrier for a factor header, one detail line and customer contact fields; dates and
    /// amounts are strings, and FactorDetail_ProductID is the only non-nullable id.
    /// </summary>
    public class FactorObject
    {

        public int? Factor_ID { get; set; }
        public string Factor_FactorDate { get; set; }
        public string FactorNumber { get; set; }
        public int? Factor_VisitorID { get; set; }
        public int? Factor_ReferID { get; set; }
        public int? Factor_CustomerID { get; set; }
        public string Factor_TotalAmount { get; set; }
        public int? FactorDetail_ReferFactoDetailID { get; set; }
        public string FactorDetail_Fee { get; set; }
        public int FactorDetail_ProductID { get; set; }
        public string FactorDetail_TotalAmount { get; set; }
        public string MobileNumber { get; set; }
        public string customerName { get; set; }
        public string customerFamily { get; set; }
    }
    public class GetBellcenterRequest
    {


        /// <summary>
        /// Returns the largest Factor_Description, parsed as an integer, among the visitor's rows
        /// whose Factor_Recycle is null or false. It returns 0 when there are no such rows and -2
        /// on any exception, including a description that does not parse. For descriptions "3", "7"
        /// and "5" it returns 7.
        /// </summary>
        public int getLastFactorID(int visitorId)
        {
            int editedId = -1;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Without this check, Max on an empty list would throw, and the caller would
                    // get -2 instead of 0.
                    Boolean bol = db.Factors.Any(w => w.Factor_VisitorID == visitorId && (w.Factor_Recycle == null || w.Factor_Recycle == false));

                    if (bol == true)
                    {
                        editedId = db.Factors.Where(w => w.Factor_VisitorID == visitorId && (w.Factor_Recycle == null || w.Factor_Recycle == false)).Select(y => int.Parse(y.Factor_Description)).ToList().Max();
                    }

                    else
                    {
                        editedId = 0;
                    }
                }
            }



            catch (Exception)

            {
                editedId = -2;
            }

            return editedId;
        }
        /// <summary>
        /// Same as getLastFactorID but uses Min, so "3", "7" and "5" give 3; it also returns 0 for
        /// no rows and -2 on any exception.
        /// </summary>
        public int GetMinFactorID(int visitorId)
        {
            int editedId = -1;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Boolean bol = db.Factors.Any(w => w.Factor_VisitorID == visitorId && (w.Factor_Recycle == null || w.Factor_Recycle == false));

                    if (bol == true)
                    {
                        editedId = db.Factors.Where(w => w.Factor_VisitorID == visitorId && (w.Factor_Recycle == null || w.Factor_Recycle == false)).Select(y => int.Parse(y.Factor_Description)).ToList().Min();
                    }

                    else
                    {
                        editedId = 0;
                    }
                }
            }



            catch (Exception)

            {
                editedId = -2;
            }

            return editedId;
        }
        /// <summary>
        /// Returns "Name Family" of the first visitor linked to the customer with this code, or an
        /// empty string when the code is not positive or nothing matches. Recycled customers are
        /// not excluded here, unlike in GetVisitorID.
        /// </summary>
        public string GetVisitorFullName(long id)
        {
            string returnResult = "";
            if(id > 0)
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var Customer = db.Customers.FirstOrDefault(y => y.Customer_Coding == id);
                    if (Customer == null) return returnResult;
                    var visitor = db.Visitors.FirstOrDefault(y => y.Visitor_CustomerID == Customer.Customer_ID);
                    if (visitor == null) return returnResult;
                    returnResult = visitor.Visitor_Name + " " + visitor.Visitor_Family;
                   
                    return returnResult;
                }
            }
            return returnResult;
        }
        /// <summary>
        /// Follows the same customer-to-visitor path but skips recycled customers and returns
        /// Visitor_Id, or 0 when nothing matches.
        /// </summary>
        public int GetVisitorID(long id)
        {
            int returnResult = 0;
            if(id > 0)
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    var Customer = db.Customers.FirstOrDefault(y => y.Customer_Coding == id && (y.Customer_Recycle == null || y.Customer_Recycle == false));
                    if (Customer == null) return returnResult;
                    var visitor = db.Visitors.FirstOrDefault(y => y.Visitor_CustomerID == Customer.Customer_ID);
                    if (visitor == null) return returnResult;
                    returnResult = visitor.Visitor_Id;
                    return returnResult;

                }
            }
            return returnResult;

        }
        /// <summary>
        /// Non-positive ids give false without a database call; otherwise the decoded password must
        /// equal Visitor_Password exactly.
        /// </summary>
        public bool ValidateVisitor(int VisitorID, string Password)
        {
            if (VisitorID > 0)
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A malformed Base64 string makes Convert.FromBase64String throw
                    // FormatException, which reaches the caller uncaught.
                    string dataPassword = GetBellcenterRequest.Base64DecodingMethod(Password);
                  
                    var visitor = db.Visitors.FirstOrDefault(y => y.Visitor_Id == VisitorID);
                    if (visitor.Visitor_Password == dataPassword)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Serializes the id, name, family and sales percent of every visitor of the matching
        /// non-recycled customer. It returns the literal "[]" when no customer matches.
        /// </summary>
        public string GetVisitor(long id)
        {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var Customer = db.Customers.FirstOrDefault(y => y.Customer_Coding == id && (y.Customer_Recycle == null || y.Customer_Recycle == false));
                    if (Customer == null) return "[]";
                    var visitor = db.Visitors.Where(y => y.Visitor_CustomerID == Customer.Customer_ID);

                    // Serialization enumerates the query, so it must run inside the using block
                    // while the context is open.
                    string returnResult = JsonConvert.SerializeObject(visitor.Select(y => new
                    {
                        Visitor_Id = y.Visitor_Id,
                        Visitor_Name = y.Visitor_Name,
                        Visitor_Family = y.Visitor_Family,
                        Visitor_Sales_Percent = y.Visitor_Sales_Percent
                    }));

                    return returnResult;
                }
        }
        /// <summary>
        /// Decodes Base64 bytes as ASCII, so bytes above 127 become '?'. It then removes every NUL
        /// character; for example, "YWJj" gives "abc".
        /// </summary>
        public static string Base64DecodingMethod(string sData)
        {
            byte[] data = Convert.FromBase64String(sData);
            string decodedString = Encoding.ASCII.GetString(data);
            decodedString = decodedString.Replace("\0", "");
            return decodedString;
        }
    }

}
