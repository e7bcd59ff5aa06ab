using System.Linq;

namespace DataBase
{
    public partial class ClassDataBaseAsan7
    {
        /// <summary>
        /// The Customer_ID of the live customer (recycle flag false or null) whose customer code
        /// (Customer_CustomerCode) is customerCode; null when the code is null or no live customer
        /// has it. The old-version converter maps cheque owners by their code with it.
        /// </summary>
        public static int? GetCustomerID(long? customerCode)
        {
            if (customerCode == null)
                return null;
            return asan_dbAsan7.Customers.Where(w => w.Customer_CustomerCode == customerCode && (w.Customer_Recycle == false || w.Customer_Recycle == null))
                .Select(s => (int?)s.Customer_ID).FirstOrDefault();
        }
    }
}
