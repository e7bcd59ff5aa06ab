/*
 * Reads customer and product picture rows from the shared attachment database. Each method opens
 * its own context through GetContaxt with baks._sharedAttachmentConection, runs one query and
 * disposes the context before returning. Lookups return the first matching row, and existence
 * checks return a flag. Errors go to ClassExceptions.exeption and are not rethrown, so callers get
 * a fallback value instead of an exception.
 */
using SharedDLL.DatabaseContext;
using System;
using System.Linq;


namespace SharedDLL.GetFromSharedDLL
{
    public class GetPicture
    {

        public CustomerPicture GetCustomerPicture(int? _customerID)
        {
            // If the query throws before assigning, this empty instance is what gets returned. If
            // the query runs and finds no row, FirstOrDefault replaces it with null, so callers
            // must handle both outcomes.
            CustomerPicture cusP= new CustomerPicture();
            try
            {
                // The using block disposes the context as soon as the single query finishes, so
                // the returned entity is detached from it.
                using (SharedAttachmentDataBaseDataContext _sharedexec = new GetContaxt().GetContaxta(baks._sharedAttachmentConection, "") as SharedAttachmentDataBaseDataContext)
                {
                     cusP = _sharedexec.CustomerPictures.Where(w => w.CustomerPicture_CustomerID == _customerID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return cusP;

        }

        public bool ExistCustomerPicture(int? _customerID)
        {
            // This stays false when the query fails, so a database error looks the same to the
            // caller as having no picture.
            bool Exist = false;
            try
            {
                using (SharedAttachmentDataBaseDataContext _sharedexec = new GetContaxt().GetContaxta(baks._sharedAttachmentConection, "") as SharedAttachmentDataBaseDataContext)
                {
                    Exist = _sharedexec.CustomerPictures.Where(w => w.CustomerPicture_CustomerID == _customerID).Any();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Exist;

        }


        public ProductPicture  GetProductPicture (int? _product_ID)
        {
            // This behaves like GetCustomerPicture: the empty instance comes back on an error, and
            // null comes back when no row matches.
            ProductPicture pp = new ProductPicture();
            try
            {
                using (SharedAttachmentDataBaseDataContext _sharedexec = new GetContaxt().GetContaxta(baks._sharedAttachmentConection, "") as SharedAttachmentDataBaseDataContext)
                {
                    pp = _sharedexec.ProductPictures.Where(w => w.ProductPicture_Product_ID==  _product_ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return pp ;

        }

        public bool ExistProductPicture(int? _product_ID)
        {
            bool Exist = false;
            try
            {
                using (SharedAttachmentDataBaseDataContext _sharedexec = new GetContaxt().GetContaxta(baks._sharedAttachmentConection, "") as SharedAttachmentDataBaseDataContext)
                {
                    Exist = _sharedexec.ProductPictures.Where(w => w.ProductPicture_Product_ID==_product_ID).Any();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Exist;

        }
    }
}
