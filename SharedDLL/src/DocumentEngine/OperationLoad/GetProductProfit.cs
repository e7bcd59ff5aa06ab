/*
 * Provides product lookups and serial checks: an average fee from a stored procedure, a product
 * picture decoded into an Image, active price lists, storages not marked as recycled, and two
 * validations of serial numbers on document lines. Each method opens its own data context through
 * GetContaxt().GetContaxta and casts it with as; the methods share no state. ProductImageFill and
 * LoadImage chain, since the Binary from the first feeds the second. Apart from
 * ControlSerialExist, errors go to ClassExceptions.exeption and the method returns 0, false or
 * null.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetProductProfit
    {
        public decimal GetProductProfitFromFactor(DateTime? _factorDate, int _ProductID)
        {
            decimal _avg = 0;
            try
            {
                var _f = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_SingleProductAvgFee(_factorDate, _ProductID).FirstOrDefault();
                // Returns 0 when the procedure yields no row or the row's AvgFee is null. It also
                // returns 0 when the call throws, because _avg keeps its initial value.
                _avg = _f == null ? 0 : _f.AvgFee ?? 0;
            }
            catch (System.Exception exd)
            {

                ClassExceptions.exeption(exd, "");
            }
            return _avg;

        }
        public bool ProductImageFill(int _ProdutID, out Binary _image)
        {
            _image = null;
            bool _result = false;
            try
            {
                using (SharedAttachmentDataBaseDataContext aSADbc = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    // If several pictures match the product, only the first one returned is used.
                    var _pInfo = aSADbc.ProductPictures.Where(w => w.ProductPicture_Product_ID == _ProdutID).FirstOrDefault();
                    if (_pInfo != null)
                    {
                        _image = _pInfo.Product_Picture;
                        _result = true;
                    }
                }

            }
            catch (System.Exception exd)
            {

                ClassExceptions.exeption(exd, "");
            }

            return _result;
        }
        public Image LoadImage(Binary image)
        {
            if (image != null)
            {
                // The MemoryStream is not disposed here, because a GDI+ Image built with
                // FromStream keeps reading its stream for as long as the image exists.
                byte[] data = image.ToArray();
                //Create an image using the image data
                Image thumbnail;
                MemoryStream ms = new MemoryStream();
                ms.Write(data, 0, data.Length);
                thumbnail = Image.FromStream(ms);
                return thumbnail;
            }
            else
            {
                // A null Binary, as ProductImageFill leaves it when no picture exists, gives a
                // null Image rather than an exception.
                return null;
            }
        }
        public List<TitlePriceList> GetFeeSale()
        {

            try
            {
                using (AccountingDataContextDataContext Adc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList runs the query inside the using block, so the rows are loaded before
                    // the context is disposed.
                    List<TitlePriceList> QueryPrices = Adc.TitlePriceLists.Where(w => w.TitlePriceList_IsActiv == true).ToList();
                    return QueryPrices;

                }
            }
            catch (Exception exd)
            {

                ClassExceptions.exeption(exd, "");
            }
            return null;
        }
        public List<Storage> GetListStorage()
        {

            try
            {
                using (AccountingDataContextDataContext Adc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null recycle flag counts as not recycled, so those storages are included.
                    List<Storage> QueryStorages = Adc.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                    return QueryStorages;

                }
            }
            catch (Exception exd)
            {

                ClassExceptions.exeption(exd, "");
            }
            return null;
        }
      
        /// <summary>
        /// Returns true only when every serial passes every check. lstDetail is checked when it is
        /// non-null; otherwise lstDetailProduce is checked; if both are null, nothing is checked
        /// and the result is true.
        /// </summary>
        public bool ControlSerialExitStore(List<ClassFactorDetail> lstDetail, List<csProduceDetail> lstDetailProduce,int _Refer)
        {
            try
            {
                using (AccountingDataContextDataContext Adc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Serial rows whose refer ID is in this list count as entering rows. A null
                    // refer ID becomes 0, so such a row is never counted as entering.
                    List<int> List_In_action = new List<int>() { 1, 34, 32, 48 };
                    if (lstDetail != null)
                    {
                         // The query is deferred, so each Count below is a separate database query
                         // on the non-recycled serial rows.
                         var _query = Adc.ProductSerials.Where(w => w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null);

                        foreach (var item in lstDetail)
                        {
                            if (item.lstSerial != null)
                            {
                                foreach (var items in item.lstSerial)
                                {
                                    int _sumExit = _query.Where(w => w.ProductSerial_ProductID == item.FactorDetail_ProductID && w.ProductSerial_Serial == items.Serial).Count();
                                    int _sumEnter = _query.Where(w => w.ProductSerial_ProductID == item.FactorDetail_ProductID && w.ProductSerial_Serial == items.Serial && List_In_action.Contains(w.ProductSerial_ReferID??0)).Count();
                                    // _sumExit counts all matching rows, so _sum is the number of
                                    // rows whose refer ID is not in the list. For example, with 1
                                    // entering row and 1 other row, _sum is 1 and equals
                                    // _sumEnter, so the serial fails. With 1 entering row and no
                                    // other rows, _sum is 0 and the serial passes.
                                    int _sum = _sumExit - _sumEnter;
                                    
                                    if (_sumEnter == _sum && _sum == 0)
                                    {
                                        return false;
                                    }
                                    // This condition also catches a serial with no rows at all,
                                    // where both counts are 0.
                                    if (_sumEnter == _sum)
                                    {
                                        return false;
                                    }
                                    // Only factor lines get this check. When the current
                                    // document's _Refer is itself an entering type, the serial
                                    // fails if non-entering rows outnumber entering ones, for
                                    // example 0 entering rows and 1 other row.
                                    if (_sum > _sumEnter && List_In_action.Contains(_Refer))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                     else if (lstDetailProduce != null)
                    {
                        var _query = Adc.ProductSerials.Where(w => w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null);

                        foreach (var item in lstDetailProduce)
                        {
                            if (item.lstSerial != null)
                            {
                                foreach (var items in item.lstSerial)
                                {
                                    // Here the product ID comes from each serial entry rather than
                                    // from its detail line. The same four refer IDs are written
                                    // inline, and _Refer is not used.
                                    int _sumExit = _query.Where(w => w.ProductSerial_ProductID == items.ProductID && w.ProductSerial_Serial == items.Serial).Count();
                                    int _sumEnter = _query.Where(w => w.ProductSerial_ProductID == items.ProductID && w.ProductSerial_Serial == items.Serial && (w.ProductSerial_ReferID == 1 || w.ProductSerial_ReferID == 32 || w.ProductSerial_ReferID == 34 || w.ProductSerial_ReferID == 48)).Count();
                                    int _sum = _sumExit - _sumEnter;

                                    if (_sumEnter == _sum && _sum == 0)
                                    {
                                        return false;
                                    }
                                    if (_sumEnter == _sum)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                  }
            }
            catch (Exception exd)
            {

                ClassExceptions.exeption(exd, "");
                // Any exception during the check counts as a failed check.
                return false;
            }
            // Reaching here means every serial passed the check.
            return true;
        }

        /// <summary>
        /// Has no try/catch, so database errors reach the caller. On success, strMessage stays
        /// empty; on failure, it holds the name of the first failing product.
        /// </summary>
        public bool ControlSerialExist(List<ClassFactorDetail> list, out string strMessage)
        {
            using (AccountingDataContextDataContext Adc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                strMessage = "";
                foreach (var item in list)
                {
                    var _productInfo = Adc.Products.Where(p => p.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                    // The check applies only to products with Product_UseSerialAll set. A null
                    // serial list makes the first test true. Otherwise the number of serials must
                    // equal the line count; for example, a count of 3 with 2 serials fails.
                    if (_productInfo.Product_UseSerialAll == true && (item.lstSerial?.Count == null || item.lstSerial?.Count != item.FactorDetail_Count))
                    {
                        strMessage = item.FactorDetail_ProductName;
                        return false;
                    }
                }
            }
            return true;

        }
    }
}
