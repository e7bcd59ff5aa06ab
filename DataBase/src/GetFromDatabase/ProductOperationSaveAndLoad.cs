/*
 * Reads product data from the accounting database for product screens: units, products, attributes
 * and their values, order points, production documents, dictionary texts and an export list. It
 * also runs duplicate checks and suggests the next free product code. Each query method opens its
 * own data context from the shared context factory, runs its query and disposes the context before
 * returning. The only state kept between calls is the language manager used for localized labels.
 * Exceptions go to the shared exception handler and become a default result (null, 0, false or an
 * empty string), so a caller cannot tell an error from "nothing found". CalcuteCommodityCode is
 * built on Calcute_Code: it scans that method's code-ordered list of a parent's children for the
 * first free code.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Attribute;
using DataBase.Class;
using System.ComponentModel.DataAnnotations;


namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Has no constructor logic and holds no open connection, so one instance can serve many calls;
    /// each method is independent apart from the shared Lang field.
    /// </summary>
    public class ProductOperationSaveAndLoad
    {
        /// <summary>
        /// Turns a key plus a fallback text into the label for the current language;
        /// GetProduceDetail and Load_Attributes_Product use it for unit fallback text and attribute
        /// type names.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Returns the attribute id that owns the attribute value ValueID. If no value row matches,
        /// it returns null (FirstOrDefault on a nullable column). On an exception it returns 0.
        /// </summary>
        public int? Load_AttributesID(int ValueID)
        {
            int? id = 0;
            try
            {
                // The context is cast with "as", so a context of another type gives null; the
                // query on it then throws, and the catch turns that into the default result. This
                // shape repeats in every query method below.
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    id = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == ValueID).Select(w => w.AttributeVlue_Attribute_ID).FirstOrDefault();
                    return id;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return 0;

        }

        /// <summary>
        /// Looks up one unit by its id. Returns null when no unit has that id or when the query
        /// fails.
        /// </summary>
        public Unit Fill_Unit_Discount(int _UnitID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Units
                                       where w.Unit_ID == _UnitID
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Fetches a product by id without filtering on the recycle flag, so recycled products are
        /// returned too; this is the same query as Fill_Product_ProductID.
        /// </summary>
        public Product Product_Discount_Ashantyun(int _AshantyunID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_ID == _AshantyunID
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Returns the product with this id whether or not it is recycled. GetCheckExitID is the
        /// variant that hides recycled products.
        /// </summary>
        public Product Fill_Product_ProductID(int _productID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_ID == _productID
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Unit lookup by id, identical in behaviour to Fill_Unit_Discount and the Second/First
        /// variants. It returns null for an unknown id.
        /// </summary>
        public Unit Product_Unit_Third(int Unit_Third)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Units
                                       where w.Unit_ID == Unit_Third
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Same lookup as Product_Unit_Third, used for the product's second unit id.
        /// </summary>
        public Unit Product_Unit_Second(int Unit_Second)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Units
                                       where w.Unit_ID == Unit_Second
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Same lookup as Product_Unit_Third, used for the product's first unit id.
        /// </summary>
        public Unit Product_Unit_First(int Unit_First)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Units
                                       where w.Unit_ID == Unit_First
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns every order-point row whose product id equals the argument. The list is empty
        /// when none match and null on an exception.
        /// </summary>
        public List<OrderPoint> Load_Order_Point(int? _OrderPoints)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.OrderPoints
                                       where w.OrderPoint_ProductID == _OrderPoints
                                       select w).ToList();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns the non-recycled children of a parent code, sorted ascending by Product_Code.
        /// CalcuteCommodityCode depends on this order to find gaps by walking the list once.
        /// </summary>
        public List<Product> Calcute_Code(string _Parent)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // A recycle flag of null counts as not recycled, the same rule every product
                    // filter in this class uses.
                    var dataCollect = (from w in dbCon.Products
                                       where (w.Product_Recycle == false || w.Product_Recycle == null) &&
                                       w.Product_ParentCode == Convert.ToInt64(_Parent)
                                       orderby w.Product_Code
                                       select w).ToList();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns one production document header by id, or null.
        /// </summary>
        public ProduceDocHeader GetProduceDoc(int _ProduceID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.ProduceDocHeaders
                                       where w.ProduceDocHeader_ID == _ProduceID
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Builds the detail lines of a production document for one content type (_referID). It
        /// adds the product's display unit, the storage name, and the stock of that product in
        /// every storage.
        /// </summary>
        public List<csHavaleFactor> GetProduceDetail(int _ProduceID, int _referID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var units = dbCon.Units.ToList();
                    // This is a left join from detail rows to non-recycled products, so a detail
                    // whose product is missing or recycled still appears, with the product columns
                    // empty.
                    var data = (from p in dbCon.ProduceDocDetails
                                where p.ProduceDocDetail_DocHeaderId == _ProduceID &&
                                p.ProduceDocDetail_TypeContent == _referID
                                join pro in dbCon.Products.Where(w => w.Product_Recycle == null || w.Product_Recycle == false) on p.ProduceDocDetail_ProductOrCustomerID equals pro.Product_ID into sr
                                from z in sr.DefaultIfEmpty()
                                select new csHavaleFactor
                                {

                                    // ProductID casts to int? before ?? 0 so an unmatched product
                                    // yields 0. Unit takes the third unit, then the second, then
                                    // the first, and falls back to the localized Message.Error
                                    // text. StroePr group-joins all storages with this product's
                                    // stock rows; DefaultIfEmpty keeps storages without stock, and
                                    // ?? 0 makes their count 0.
                                    ProductCode = z.Product_Code.ToString(),
                                    ProductName = z.Product_Name,
                                    TotalCount = p.ProduceDocDetail_QTY ?? 0,
                                    FactorDetailID = p.ProduceDocDetail_ID,
                                    Desc = p.ProduceDocDetail_Description,
                                    FactorID = p.ProduceDocDetail_DocHeaderId ?? 0,
                                    ProductID = (int?)z.Product_ID ?? 0,
                                    StoreID = p.ProduceDocDetail_StoreId ?? 0,
                                    Unit = z.Product_UnitThird != null ? dbCon.Units.Where(w => w.Unit_ID == z.Product_UnitThird).FirstOrDefault().Unit_Unit :
                                    z.Product_UnitSecond != null ? dbCon.Units.Where(w => w.Unit_ID == z.Product_UnitSecond).FirstOrDefault().Unit_Unit :
                                    z.Product_UnitFirst_ID != null ? dbCon.Units.Where(w => w.Unit_ID == z.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit :
                                    Lang.ChangLanguage("Message.Error", "خطا"),
                                    unit1 = z.Product_UnitFirst_ID ?? 0,
                                    unit2 = z.Product_UnitSecond ?? 0,
                                    unit3 = z.Product_UnitThird ?? 0,
                                    StoreName = dbCon.Storages.Where(w => w.Storage_ID == p.ProduceDocDetail_StoreId).
                                    FirstOrDefault().Storage_Name,
                                    StroePr = dbCon.Storages.GroupJoin(dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == z.Product_ID),
                                    s => s.Storage_ID, p => p.StoreProduct_StorageID, (s, sr) => new { s, sr }).SelectMany(h => h.sr.DefaultIfEmpty()
                                    , (h, t) => new csHavaleFactor.StoreProduct
                                    {
                                        Count = t.StoreProduct_Count ?? 0,
                                        StoreID = h.s.Storage_ID,
                                        StoreName = h.s.Storage_Name
                                    }).ToList()
                                }).ToList();

                    return data;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns all non-recycled products whose numeric code equals the argument. An empty list
        /// means the code is free.
        /// </summary>
        public List<Product> Get_auto_Code(int _Product_Code)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_Code == _Product_Code &&
                                       (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).ToList();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Reads the code configuration row whose id is 26. Returns null if that row is absent or
        /// the query fails.
        /// </summary>
        public CodeConfig Fill_First_Count()
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.CodeConfigs
                                       where w.CodeConfig_ID == 26
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Duplicate-name check for a new product. Returns the first non-recycled product with
        /// exactly this name, or null when the name is free or on error.
        /// </summary>
        public Product Check_Repeat_Name(string _Name)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_Name == _Name &&
                                        (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Duplicate-code check when editing. The product being edited (_productID) is excluded,
        /// and the code is compared as text, so "0101" does not match code 101.
        /// </summary>
        public Product Check_Repeat_Code_Name(int _productID, string _Code)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_ID != _productID &&
                                       w.Product_Code.ToString() == _Code &&
                                        (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Duplicate-name check when editing. It matches any other non-recycled product with the
        /// same name, excluding _productID itself.
        /// </summary>
        public Product Check_Repeat_Name_Code(int _productID, string _Name)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_ID != _productID &&
                                       w.Product_Name == _Name &&
                                       (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Duplicate-code check for a new product. The numeric code is converted to text and
        /// compared with the argument as a string.
        /// </summary>
        public Product Check_Repeat_Code(string _productCode)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_Code.ToString() == _productCode &&
                                       (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Returns true when any non-recycled product already has this primary serial. An exception
        /// also yields false, the same as "not used".
        /// </summary>
        public bool Check_Repeat_PrimerySerial(string _productPrimerySerial)
        {

            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_PrimerySerial == _productPrimerySerial &&
                                       (w.Product_Recycle == false || w.Product_Recycle == null)
                                       select w).Any();
                    return dataCollect;
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return false;
        }

        /// <summary>
        /// Lists non-recycled attributes whose dynamic flag equals _Type_Attribute, shaped for
        /// display.
        /// </summary>
        public List<csAttribute> Load_Attributes_Product(bool _Type_Attribute)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    int rowNumber = 0;
                    var dataCollect = (from w in dbCon.Attributes
                                       where w.Attribute_isDynamic == _Type_Attribute &&
                                       (w.Attribute_Recycle == false || w.Attribute_Recycle == null)
                                       select w).ToList();
                    // This projection runs in memory over the materialized list, which lets the
                    // Lang calls execute locally. Type 0, 1 and 2 map to localized labels, and any
                    // other type gets an empty description; a null type or number becomes 0.
                    var data = (from a in dataCollect
                                select new csAttribute
                                {
                                    id = a.Attribute_ID,
                                    Title = a.Attribute_Title,
                                    Type = a.Attribute_Type ?? 0,
                                    TypeDesc = a.Attribute_Type == 0 ? Lang.ChangLanguage("General.MultiCount", "چند مقداری") :
                                    a.Attribute_Type == 1 ? Lang.ChangLanguage("General.YesOrNo", "بلی / خیر")
                                    : a.Attribute_Type == 2 ? Lang.ChangLanguage("General.Numerical", "عددی") : "",
                                    Number = a.Attribute_Number ?? 0
                                }).ToList();
                    return data;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;

        }

        /// <summary>
        /// Lists every value defined for one attribute. A null owning-attribute id is shown as 0 in
        /// AttrID.
        /// </summary>
        public List<csAttributeValue> Load_Attributes_Value_Product(int idAttribute)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.AttributeValues
                                       where w.AttributeVlue_Attribute_ID == idAttribute
                                       select w).ToList();
                    var data = (from a in dataCollect
                                select new csAttributeValue
                                {
                                    id = a.AttributeVlue_ID,
                                    AttrID = a.AttributeVlue_Attribute_ID ?? 0,
                                    Title = a.AttributeVlue_StringValue,
                                }).ToList();
                    return data;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;

        }

        /// <summary>
        /// The result has three states: true if the attribute is linked to any product or has any
        /// value rows, false if neither, and null on an exception.
        /// </summary>
        public Boolean? Check_Attributes_Value_Product(int? idAttribute)
        {
            try
            {

                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Both tables are checked, and either one alone is enough to return true.
                    if (dbCon.ProductAttributes.Any(a => a.ProductAttribute_Attribute_ID == idAttribute) || dbCon.AttributeValues.Any(a => a.AttributeVlue_Attribute_ID == idAttribute))
                        return true;
                    else return false;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;

        }

        /// <summary>
        /// Returns true if any product-attribute row stores idAttribute in its attribute-value
        /// column, false if none does, and null on an exception.
        /// </summary>
        public Boolean? Check_Attributes_Product(int? idAttribute)
        {
            try
            {

                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    if (dbCon.ProductAttributes.Any(a => a.ProductAttribute_AttributeValue_ID == idAttribute))
                        return true;
                    else return false;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;

        }
        /// <summary>
        /// Reports a product's three unit ids through out parameters rather than a return value.
        /// </summary>
        public void Check_Unit(int? productID, out int? UnitIdOne, out int? UnitIdSecond, out int? UnitIdThird)
        {
            // The outputs are set to null before the try block so they are definitely assigned
            // even when the lookup throws.
            UnitIdOne = null; UnitIdSecond = null; UnitIdThird = null;
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var data = dbCon.Products.Where(w => w.Product_ID == productID).FirstOrDefault();
                    // If no product matches, data is null and this line throws before any
                    // assignment; the catch logs it and all three outputs stay null.
                    UnitIdOne = data.Product_UnitFirst_ID; UnitIdSecond = data.Product_UnitSecond; UnitIdThird = data.Product_UnitThird;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Suggests the next free code for a child of parent. The result depends on the depth: a
        /// top-level number from 101 up, a 3-digit suffix, or a 6-digit suffix for a 12-digit
        /// parent. An empty string means no code could be produced or an error occurred.
        /// </summary>
        public string CalcuteCommodityCode(string parent)
        {
            var number = "";
            try
            {
                // The children arrive sorted by code, so both scans below find the lowest gap.
                var data = Calcute_Code(parent);
                // Top level (parent "0" or empty). The first integer from 101 that no child uses
                // is returned; for example, existing codes 101, 102 and 104 give "103".
                if (parent == "0" || parent == string.Empty)
                {
                    // If there are 9999 or more top-level children, the method treats the range as
                    // exhausted and returns an empty string.
                    if (data.Count >= 9999)
                    {
                        return number = "";
                    }

                    // The loop covers 101 to 9998. If every one of those is taken, control falls
                    // through to the checks below.
                    for (int i = 101; i < 9999; i++)
                    {
                        if (!data.Any())
                        {
                            return number = i.ToString();
                        }

                        if (!data.Any(a => a.Product_Code == i))
                        {
                            return number = i.ToString();
                        }
                    }
                }

                // These three checks handle a parent with no children: "101" for parent 0, "001"
                // for a parent shorter than 12 digits, and "000001" for a 12-digit parent.
                if (data.Count <= 0 && Convert.ToInt64(parent) == 0)
                {
                    number = "101";
                    return number;
                }

                if (data.Count <= 0 && parent.Length < 12)
                {
                    number = "001";
                    return number;
                }

                if (data.Count <= 0 && parent.Length == 12)
                {
                    number = "000001";
                    return number;
                }


                // These are the expected values at each depth. Each one advances by one per child
                // while the child's code matches the sequence.
                var firstCode = 101;
                var secondCode = "001";
                var threeCode = "000001";


                // Each child's branch is chosen from the length of its parent code. A parent
                // longer than 12 digits matches no branch, so the number stays empty.
                for (int i = 0; i < data.Count; i++)
                {
                    // On the last child, the default is 101 plus the child count. A mismatch
                    // before that overrides it with the expected code and stops the loop. For
                    // example, codes 101 and 102 give 103; codes 101 and 103 give 102.
                    if (data[i].Product_ParentCode == 0)
                    {
                        if (i == data.Count - 1)
                        {
                            int lastNumber = (101 + data.Count);
                            number = lastNumber.ToString();
                        }

                        if (data[i].Product_Code != firstCode)
                        {
                            number = firstCode.ToString();
                            break;
                        }

                        firstCode = firstCode + 1;
                    }

                    else if (data[i].Product_ParentCode.ToString().Length < 12)
                    {
                        // For a parent shorter than 12 digits, the last three digits of each
                        // child's code are compared with the running 3-digit sequence 001, 002,
                        // and so on.
                        var primery = data[i].Product_Code.ToString().Substring((data[i].Product_Code.ToString().Length - 3), 3);


                        // On the last child, the default is the child count plus one, zero-padded
                        // to three digits. For example, 2 children give "003".
                        if (i == data.Count - 1)
                        {
                            int lastNumber = (1 + data.Count);
                            if (lastNumber < 10)
                                number = "00" + lastNumber.ToString();
                            else if (lastNumber < 100)
                                number = "0" + lastNumber.ToString();
                            else
                                number = lastNumber.ToString();
                        }


                        // Trace for suffixes 001, 002, 004. At the last child the number is first
                        // set to "004", then the mismatch with the expected "003" replaces it with
                        // "003" and breaks.
                        if (primery != secondCode)
                        {
                            number = secondCode;
                            break;
                        }

                        // Convert.ToInt32 drops the leading zeros before adding one, and the
                        // padding below puts them back, so "009" becomes "010".
                        var plus = Convert.ToInt32(secondCode);
                        plus = plus + 1;

                        if (plus < 10)
                            secondCode = "00" + plus.ToString();
                        else if (plus < 100)
                            secondCode = "0" + plus.ToString();
                        else
                            secondCode = plus.ToString();
                    }

                    else if (data[i].Product_ParentCode.ToString().Length == 12)
                    {

                        // For a 12-digit parent, the same scan uses the last six digits of each
                        // child's code against the sequence 000001, 000002, and so on.
                        var primery = data[i].Product_Code.ToString().Substring((data[i].Product_Code.ToString().Length - 6), 6);

                        // On the last child, the default is the child count plus one, padded to
                        // six digits. For example, 4 children give "000005".
                        if (i == data.Count - 1)
                        {
                            int lastNumber = (1 + data.Count);
                            if (lastNumber < 10)
                                number = "00000" + lastNumber.ToString();
                            else if (lastNumber < 100)
                                number = "0000" + lastNumber.ToString();
                            else if (lastNumber < 1000)
                                number = "000" + lastNumber.ToString();
                            else if (lastNumber < 10000)
                                number = "00" + lastNumber.ToString();
                            else if (lastNumber < 100000)
                                number = "0" + lastNumber.ToString();
                            else
                                number = lastNumber.ToString();
                        }


                        // The first suffix that differs from the expected one is returned. For
                        // example, 000001 and 000003 give "000002".
                        if (primery != threeCode)
                        {
                            number = threeCode;
                            break;
                        }

                        var plus = Convert.ToInt32(threeCode);
                        plus = plus + 1;

                        if (plus < 10)
                            threeCode = "00000" + plus.ToString();
                        else if (plus < 100)
                            threeCode = "0000" + plus.ToString();
                        else if (plus < 1000)
                            threeCode = "000" + plus.ToString();
                        else if (plus < 10000)
                            threeCode = "00" + plus.ToString();
                        else if (plus < 100000)
                            threeCode = "0" + plus.ToString();
                        else
                            threeCode = plus.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            // The result is whatever number holds at this point: a gap, the padded count default,
            // or an empty string when nothing was set or an error was logged.
            return number;
        }

        /// <summary>
        /// Loads the dictionary texts of one type, with TotalRowCount set to the number of matching
        /// rows.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_DictionaryText.csDictionaryText> LoadDictioryText(int TypeText, int initialRow, int RowCount, out int TotalRowCount)
        {
            TotalRowCount = 0;
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    int row = 0;
                    var data = (from w in dbCon.DictioneryTexts
                                where w.Dictionery_TextType == TypeText
                                select w).ToList();
                    // TotalRowCount is the full count of rows of this type. It is set before the
                    // projection, so it is already filled when a later step throws and null is
                    // returned.
                    TotalRowCount = data.Count;

                    // The rows are sorted newest first by modified time. Row numbers come from
                    // ++row while the in-memory list is enumerated, so the newest text is Row 1,
                    // the next is Row 2, and so on.
                    var q = (from a in data.OrderByDescending(w => w.Dictionery_ModifiedDatetime)
                             select new SharedDLL.fld_ControlClass.fld_DictionaryText.csDictionaryText
                             {
                                 Row = ++row,
                                 id = a.Dictionery_ID,
                                 Date = a.Dictionery_ModifiedDatetime,
                                 Title = a.Dictionery_Text,
                                 UserID = a.USID ?? 0,
                             }).ToList();

                    return q;
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Builds one export row per non-recycled product. Up to five serials and five sale prices
        /// from the child tables are flattened into numbered columns.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.csProduct> GetExportProductExcel()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Both joins are group joins, so each product appears once, with its serial
                    // rows in dd and its sale-price rows in ff.
                    var data = (from s in dbCon.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null)
                                join p in dbCon.SubProductSerials on s.Product_ID equals p.SubProductSerial_ProductID into dd
                                join sale in dbCon.SubSaleFiProducts on s.Product_ID equals sale.SubSaleFiProduct_Product_ID into ff
                                select new SharedDLL.fld_ControlClass.csProduct
                                {
                                    // Serial n and Sale n come from the nth row of each group,
                                    // taken with Skip(n-1).Take(1); a null sale price is written
                                    // as 0. Null second and third unit ids, tax percent and dues
                                    // percent also become 0.
                                    Product_Name = s.Product_Name,
                                    Product_Code = s.Product_Code,
                                    Product_ParentCode = s.Product_ParentCode,
                                    Product_DefaultUnitShow = s.Product_DefaultUnitShow,
                                    Product_PrimeryFiSale = s.Product_PrimeryFiSale,
                                    Product_PrimerySerial = s.Product_PrimerySerial,
                                    Product_UnitFirst_ID = s.Product_UnitFirst_ID,
                                    Product_UnitSecond = s.Product_UnitSecond ?? 0,
                                    Product_UnitThird = s.Product_UnitThird ?? 0,
                                    Product_RatioSecondTofirst = s.Product_RatioSecondTofirst,
                                    Product_RatioThirdToSecond = s.Product_RatioThirdToSecond,
                                    Product_TaxPercent = s.Product_TaxPercent ?? 0,
                                    Product_DuesPercent = s.Product_DuesPercent ?? 0,
                                    Product_Type = s.Product_Type,
                                    Product_Serial1 = dd != null ? dd.FirstOrDefault().SubProductSerial_Serial.ToString() : "",
                                    Product_Serial2 = dd != null ? dd.Skip(1).Take(1).FirstOrDefault().SubProductSerial_Serial : "",
                                    Product_Serial3 = dd != null ? dd.Skip(2).Take(1).FirstOrDefault().SubProductSerial_Serial : "",
                                    Product_Serial4 = dd != null ? dd.Skip(3).Take(1).FirstOrDefault().SubProductSerial_Serial : "",
                                    Product_Serial5 = dd != null ? dd.Skip(4).Take(1).FirstOrDefault().SubProductSerial_Serial : "",

                                    Product_Sale1 = ff != null ? (ff.Skip(0).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi == null ? 0 : ff.Skip(0).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi) : 0,
                                    Product_Sale2 = ff != null ? (ff.Skip(1).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi == null ? 0 : ff.Skip(1).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi) : 0,
                                    Product_Sale3 = ff != null ? (ff.Skip(2).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi == null ? 0 : ff.Skip(2).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi) : 0,
                                    Product_Sale4 = ff != null ? (ff.Skip(3).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi == null ? 0 : ff.Skip(3).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi) : 0,
                                    Product_Sale5 = ff != null ? (ff.Skip(4).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi == null ? 0 : ff.Skip(4).Take(1).FirstOrDefault().SubSaleFiProduct_SaleFi) : 0,

                                    Product_ID = s.Product_ID
                                }).ToList();
                    return data;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        /// <summary>
        /// Returns the product only if it exists and is not recycled. Null covers three cases:
        /// missing, recycled, or an error.
        /// </summary>
        public Product GetCheckExitID(int? _Product_ID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var dataCollect = (from w in dbCon.Products
                                       where w.Product_ID == _Product_ID &&
                                         (w.Product_Recycle == null || w.Product_Recycle == false)
                                       select w).FirstOrDefault();
                    return dataCollect;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        /// <summary>
        /// Finds a non-recycled invoice (factor) that contains the product in its details, which
        /// shows whether the product is already in use.
        /// </summary>
        public int? CheckTypeProductInEdit(int productID)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // The factors are materialized with ToList, so the join runs in memory against
                    // this product's detail rows. The from clause over dd makes it an inner join,
                    // and FirstOrDefault gives the first matching factor id, or the default when
                    // the product appears in none.
                    var data = (from f in dbCon.Factors.Where(w => w.Factor_Recycle == null || w.Factor_Recycle == false).ToList()
                                join d in dbCon.FactorDetails.Where(w => w.FactorDetail_ProductID == productID) on f.Factor_ID equals d.FactorDetail_FactorID into dd
                                from z in dd
                                select z.FactorDetail_FactorID).FirstOrDefault();

                    return data;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // On an exception the method returns 0.
            return 0;
        }
    }
}
