/*
 * Loads the detail lines of one currency order and maps them to ClassFactorDetail rows for
 * display, and returns the currency title and rate text through out parameters. The order is found
 * by its id, or by fish id and refer factor when no id is given. Unit and storage tables are read
 * into memory once, so each row's unit and storage titles come from those lists, while product
 * serial fields are queried per row. SetUnitList builds each row's selectable units from the
 * product's up to three unit ids. The data context is created first and disposed in the finally
 * block, after every row has been built.
 */
namespace DataBase.GetFromDatabase
{
    using AccountingDataContext;
    using SharedDLL;
    using SharedDLL.DatabaseContext;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class GetCurrencyorderLoad
    {
        /// <summary>
        /// FishID and ReferFactor are used only when orderId is null or 0. The out parameters are
        /// set to empty strings at the start of the try, so they are assigned even when the order
        /// has no detail lines.
        /// </summary>
        public List<ClassFactorDetail> Load_ListCurrencyFactor(decimal? FishID, int? ReferFactor, int? orderId, out string _Currency, out string _CurrencyPrice)
        {
            //--90/01/31----

            var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext;
            try
            {
                //--60/07/17________ لیست واحد کالا
                var lstUnit = dbCon.Units.ToList();
                var lstStorage = dbCon.Storages.ToList();
                _Currency = "";
                _CurrencyPrice = "";
                List<CurrencyOrder> CurrOrder = new List<CurrencyOrder>();

                List<ClassFactorDetail> lst = new List<ClassFactorDetail>();
                List<CurrencyOrderDetail> ss = new List<CurrencyOrderDetail>();
                // An orderId of 0 is treated the same as null.
                if (orderId == null || orderId == 0)
                {
                    // A null recycle flag counts as not recycled. Only the first matching order
                    // supplies the detail lines, so any further matches are ignored.
                    CurrOrder = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_FishID == FishID && (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor).ToList();
                    ss = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();

                }
                else
                {
                    CurrOrder = dbCon.CurrencyOrders.Where(w => w.CurrencyOrder_ID == orderId).ToList();
                    ss = CurrOrder.FirstOrDefault().CurrencyOrderDetails.ToList();
                }
                // detail_code joins product id and picking id with a hyphen, so product 12 with
                // picking 3 gives "12-3". The computing type maps 1 to "F", 2 to "W", 3 to "L",
                // and any other value to "A". A null storage id gives an empty storage title. The
                // picking code comes from the first barcode; with no barcode its id is 0 and its
                // code is null.
                lst = ss.Select(s => new ClassFactorDetail
                {
                    product_ID = s.CurrencyOrderDetail_PrdID,
                    detail_code = s.CurrencyOrderDetail_PrdID + "-" + s.CurrencyOrderDetail_PickingID,
                    ClassAddress_Title = s.CurrencyOrderDetail_Address,
                    product_Title = s.Product.Product_Title,
                    SelectUnit_Title = lstUnit.Where(w => w.Unit_ID == s.CurrencyOrderDetail_UnitID).Select(u => u.Unit_Unit).FirstOrDefault(),
                    detail_Amount = (decimal)s.CurrencyOrderDetail_Amount,
                    detail_InPrice = (decimal)s.CurrencyOrderDetail_CurrencySalePrice,
                    detail_Computing_Method =
                   s.Product.Product_TypeComputing_ID == 1 ? "F" :
                   s.Product.Product_TypeComputing_ID == 2 ? "W" :
                   s.Product.Product_TypeComputing_ID == 3 ? "L" : "A",
                    product_Serial = dbCon.Products.Where(w => w.Product_ID == s.CurrencyOrderDetail_PrdID).Select(x => x.Product_Serial).FirstOrDefault(),
                    product_SerialChange = dbCon.Products.Where(w => w.Product_ID == s.CurrencyOrderDetail_PrdID).Select(x => x.Product_IsSerial).FirstOrDefault(),
                    product_SampleYes = s.Product.Product_SampleYes,
                    storage = s.CurrencyOrderDetail_StoregID == null ? "" : lstStorage.Where(w => w.Storage_ID == s.CurrencyOrderDetail_StoregID).Select(st => st.Storage_Title).FirstOrDefault(),
                    product_Max = s.Product.Product_Max,
                    product_SafeLevel = s.Product.Product_SafeLevel,
                    product_Order = s.Product.Product_Order,
                    lastPrice = s.Product.Product_Price,
                    storageId = s.Product.Storage_ID,
                    selectPickingCode = new ClassFactorDetail.csPickingCode()
                    {
                        id = s.product_Barcodes.FirstOrDefault() != null ? s.product_Barcodes.FirstOrDefault().Barcode_PickingCode : 0,
                        code = s.product_Barcodes.FirstOrDefault() != null ? s.product_Barcodes.FirstOrDefault().Barcode_PickingCode.ToString() : null
                    },
                    lstUnit = SetUnitList(s.Product, lstUnit),

                }).ToList();
                // Only the last row is set to Visible; the other rows keep the default value of
                // that property.
                if (lst.Count > 0)
                    lst[lst.Count - 1].visible = System.Windows.Visibility.Visible;

                // Currency and rate are taken from the first detail line; an order with no lines
                // leaves both empty. A null rate becomes 0, and the "#.###" format turns 0 into an
                // empty string, while 1234.5 becomes "1234.5".
                var firstDetail = CurrOrder.FirstOrDefault().CurrencyOrderDetails.FirstOrDefault();
                if (firstDetail != null)
                {
                    _Currency = dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == firstDetail.CurrencyOrderDetail_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    _CurrencyPrice = (firstDetail.CurrencyOrderDetail_CurrencyPrice ?? 0).ToString("#.###");
                }

                // ToList has already built every row, so the list is complete before the finally
                // block disposes the context.
                return lst;


            }
            finally
            {
                // The context is disposed on both the normal return and any exception.
                if (dbCon != null)
                    dbCon.Dispose();
            }
        }

        //---*******----SetUnitList---
        private List<ClassFactorDetail.csSelectUnit> SetUnitList(Product product, List<Unit> lstAllUnit)
        {
            //--80/03/09
            List<ClassFactorDetail.csSelectUnit> lst = new List<ClassFactorDetail.csSelectUnit>();
            try
            {
                // A unit id of 0 or null means that slot is unused. Slots are added in first,
                // second, third order, and a unit id missing from lstAllUnit gives a null title.
                if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
                    lst.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitFirst_ID ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });

                if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
                    lst.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitSecond ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });

                if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
                    lst.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitThird ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a null product, goes to ClassExceptions.exeption
                // instead of propagating, and the units added before it are still returned.
                ClassExceptions.exeption(ex, "");
            }

            return lst;
        }
    }
}
