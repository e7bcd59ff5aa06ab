/*
 * Turns rows from three stored procedures on the shared data context into display models for
 * import-commerce and goods-delivery reports. Each method calls one procedure with its filter
 * arguments and projects every result row into a model. While doing so it converts nullable codes
 * into fixed text labels and substitutes zero for some missing numbers. The container and commerce
 * reports keep database and mapping failures inside a try block and return an empty list on
 * failure. The delivery report calls its procedure before its try block, so failures from that
 * call reach the caller.
 */
using SharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xaml;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {

       #region LanguageInformation
       /// <summary>
       /// Each ClassFillMyForm instance creates its own csLanguageManage when it is constructed.
       /// </summary>
       csLanguageManage Lang = new csLanguageManage();

       #endregion 




        /// <summary>
        /// Every filter is passed straight to usp_ReportContiner in the same order. Any filtering
        /// done for null arguments is decided by the procedure, not here.
        /// </summary>
        public List<csImportProductModel> lstReportContainerInCurrencyOrder(int? _storageId, string _PartNom, string _BarNumber, int? _ShipId, int? _ProductId,
            int? _TypeTarkhis,int? _CustomerId=null,long? _CustomerCode=null ,DateTime? _datePardakht=null)
        {
            // The list starts empty so that the method returns an empty list rather than null when
            // the call or the mapping throws.
            List<csImportProductModel> lst = new List<csImportProductModel>();
            try
            {

                // An ISingleResult from LINQ to SQL can be enumerated only once. The ToList below
                // reads it fully inside the try block.
                System.Data.Linq.ISingleResult<usp_ReportContinerResult> lstR =
                    SharedClassStatic.asan_dbAsan7_Shared.usp_ReportContiner(_storageId, _PartNom,_BarNumber, _ShipId, _ProductId,_TypeTarkhis,_CustomerId,_CustomerCode , _datePardakht);

                // lst is replaced only after ToList finishes. If any row fails, for example
                // because radif is null and .Value throws, the method returns the empty list and
                // no partial results.
                lst = lstR.Select(a => new csImportProductModel
                {
                    Row = (int)a.radif.Value,
                    productId = a.Product_ID ?? 0,
                    ProductName = a.Product_Name,
                    ProductLatinName = a.Product_LatinName,
                    ProductShortName = a.Product_ShortName,
                    PartProduct = a.ImportProduct_Part,
                    BarNumber = a.ImportProduct_barNumber,
                    ProductCode = a.Product_Code,
                    StorProductsID = a.Storage_ID,
                    StorageName = a.Storage_Name,
                    TypeTarkhis = a.ImportProduct_TypeTarkhis,
                    TypeTarkhisString = (a.ImportProduct_TypeTarkhis ?? 0) == 1 ? "با کانتینر" : "استریپت",
                    ShipLineName = a.Commerce_Title, 
                    ShipLineNameid = a.Commerce_Id,
                    Container_Number = a.Container_Number,
                    ShomareBarge = a.shomareBarge ?? 0,
                    ShomareSabtSefaresh = a.shoamreSefaresh,
                    customerid = a.Customer_ID,
                    CustomerNameFamily = a.customerNameFamily,
                    ShomareHesab = a.shomareHesab,
                    BankName = a.bank,
                    SwiftCode = a.CommerceProformaInvoice_Swift,
                    TarikhPardakht = a.tarikhPardakht,
                    BankHavaleNumber=a.ImportProduct_BankHavaleNumber,
                    FileNumber = a.ImportProduct_FileNumber,
                    YummyNUmber = a.ShomareBimeName, 
                    InspectionNUmber = a.GovahiBazresi,

                #region ImportProductStatus
                    StatusFile = a.ImportProduct_ImportProductStatusID >= 1 && a.ImportProduct_ImportProductStatusID <= 36 ? "در حال انجام" :
                    a.ImportProduct_ImportProductStatusID == 37 ? "کنسل شده" : a.ImportProduct_ImportProductStatusID == 38 ? "به اتمام رسیده" : "در دست اقدام",
                    ConfirmDateInNimaSys = a.importproductstatus_confirmsystemnima,
                    ExpireTakhsis = a.ImportProductStatus_EnghezaTakhsis,
                    TakhsisArz = a.ImportProductStatus_TakhsisArz,
                    SaveOrderDate = a.ImportProductStatus_SeveOrderDate,
                    DarkhastTakhsisArz = a.ImportProductStatus_DarkhastTakhsis,
                    ExpireOrder = a.ImportProductStatus_ValidDateOrder,
                    Kutazh=a.ImportProduct_Kutazh  
                #endregion

                }).ToList();

            }
            catch (Exception ex)
            {
                // The exception is passed to ClassExceptions.exeption with an empty second
                // argument and is not rethrown. The caller sees only the empty list.
                ClassExceptions.exeption(ex, "");
            }
            // On success, this returns one model per procedure row, in the order the procedure
            // returned them.
            return lst;
        }


        /// <summary>
        /// RowCountAll reports how many rows the procedure returned, which is not always the length
        /// of the returned list. If the mapping throws, RowCountAll keeps that count but the list
        /// is empty.
        /// </summary>
        public List<csBongahHeader> ReportHavaleBongah(int USID, int? CustomerID, int? carDriverID, DateTime? DateFrom, DateTime? DateTo, int? _ReferID,out int RowCountAll)
        {
            // An out parameter must be assigned before the method can return or throw from a path
            // that skips the later assignment. Setting it to zero here satisfies that.
            RowCountAll = 0;
            List<csBongahHeader> Lst = new List<csBongahHeader>();
            // The procedure call and its materialization run before the try block. An exception
            // here goes to the caller, and neither the result list nor ClassExceptions is
            // involved.
            List<usp_Bongah_HavaleListResult> lstHe = SharedClassStatic.asan_dbAsan7_Shared.usp_Bongah_HavaleList(USID, CustomerID, carDriverID, DateFrom, DateTo, _ReferID).ToList();

            // The count is taken from the materialized list, so it equals the number of rows
            // fetched. For example, 12 rows from the procedure give RowCountAll = 12.
            RowCountAll = lstHe.Count();
            try
            {
                // The lambda captures this local counter, and ToList enumerates the Select once.
                // As a result, row numbers run 1, 2, 3 and onward in procedure order. Enumerating
                // the query a second time would continue from the last value.
                int row =0; 
                // Status is chosen from Bonghah_ReferID. The value 34 selects the first label, 35
                // the second and 38 the third. Any other value, including null, selects the last
                // label. For example, a ReferID of 36 gets the last label.
                Lst = lstHe.Select(p => new csBongahHeader
                {
                    AccountDocID = p.Bonghah_AccountDocID,
                    barbari = p.Bonghah_barbari,
                    BarnamehNumber = p.Bonghah_BarnamehNumber,
                    BonghahPageNum = p.BonghahPageNum,
                    CarDriverID = p.Bonghah_CarDeriverID,
                    CarDriverName = p.FullName,
                    CarNumber = p.Bonghah_CarNumber,
                    PayDriverID=p.Bonghah_PaymentIdDriver,
                    TransferID = p.Bonghah_CustomerTransfer_ID,
                    TransferName = p.TransferName,
                    CityAddress = p.Bonghah_CityAddress,
                    CustomerID = p.Bonghah_CustomerID,
                    CustomerName = p.CustomerName,
                    Date = p.Bongah_Date,
                    DateSet = p.Bonghah_DateSet,
                    Description = p.Bonghah_Description,
                    HeaderDescription = p.Bonghah_HeaderDescription,
                    ID = p.Bonghah_ID,
                    license = p.Bonghah_license,
                    SenderName = p.Bonghah_SenderName,
                    TotalAmount = p.Bonghah_TotalAmount,
                    USID = p.Bonghah_USID,
                    row = ++row,
                    ReferRelocationInOut=p.ReferRelocationInOut ,ReferID=p.Bonghah_ReferID ,
                    Status = p.Bonghah_ReferID == 34 ? "تحویل کالا" : (p.Bonghah_ReferID == 35 ? "ترخیص کالا" : (p.Bonghah_ReferID == 38 ? "تغییر نام - ترخیص کالا" : "تغییر نام - تحویل کالا")),
                    PayDriverTotal=p.sumPayToDriver,
                    HavaleNumber=p.Bonghah_HavalehNumber,
                    TotalCount=p.TotalCount 
                }).ToList();
            }
            catch (Exception ex)
            {
                // Only failures inside the projection reach this handler. Lst then stays empty
                // while RowCountAll keeps the fetched count.
                ClassExceptions.exeption(ex, "");
            }
            // Lst holds either every mapped row or nothing.
            return Lst;
        }


        /// <summary>
        /// The procedure receives these filters in a different order from this signature: store,
        /// part number, ship, product, clearance type, customer, receipt date, license, proforma
        /// number, insurance and order number. Because the arguments are positional, reordering
        /// either list changes which filter the procedure receives.
        /// </summary>
        public List<csImportProductGeneral> ReportSummeryAllComerce(int? _storeId, int? _shipId, int? _productId, int? _customerId,int?  _typeTarkhis,int? _mojavezId, 
            int? _insuranceID, string _partnumber, string _perfourmNumber, DateTime? _dateDaryaft, string _shomareSefaresh)
        {
            // This starts empty so that a failed call or mapping returns an empty list instead of
            // null.
            List<csImportProductGeneral> lst = new List<csImportProductGeneral>();
            try
            {
                // ToList reads all procedure rows before any mapping runs. A database failure is
                // therefore caught by the same handler as a mapping failure.
                List<usp_ReportCommerceImportProductResult> lstR = SharedClassStatic.asan_dbAsan7_Shared.usp_ReportCommerceImportProduct(_storeId, _partnumber, _shipId, _productId,_typeTarkhis,_customerId,_dateDaryaft,_mojavezId,_perfourmNumber,_insuranceID ,_shomareSefaresh).ToList();

                // The projection needs radif to be non-null on every row. A null value throws, and
                // the handler then leaves lst empty. ProductMark and ProductOregin both read
                // origionKala. customerCurrncyunit and CurrencyUnitTitle both read
                // CurrencyUnit_Title.
                lst = lstR.Select(a => new csImportProductGeneral
                {
                    Row = (int)a.radif.Value,
                    ProductName = a.Product_Name,
                    ProductMark=a.origionKala ,
                    PartProduct=a.ImportProduct_Part,
                    ProductGraid=a.ImportProductDetails_ProductGridProduct ,
                    ProductOregin=a.origionKala ,
                    ProductCount=a.CurrencyOrderDetail_Count ,
                    customerid = a.Customer_ID,
                    CustomerCoding = a.Customer_Coding,
                    CustomerNameFamily = a.CustomerFullName,
                    CustomerShenase=a.shenaseCustomer , 
                    codeTarefe = a.CodeTarefe,
                    HoghoghVorodi = a.ImportProductDetails_HoghoghVorodi,
                    NetWtKg = a.Weight_Kg ?? 0,
                    GroupProduct = a.ImportProductDetails_ProductGrops,
                    ExchangeRate = a.ImportProductDetails_ExchangeRate,
                    customerCurrncyunit = a.CurrencyUnit_Title,
                    CurrencyFee_Name = a.gheymateVahedArzMabda,
                    CurrencyPrice = a.CurrencyOrderDetail_CurrencyPrice,
                    PoroufourmNumber = a.ImportProduct_ProufourmNumber,
                    CreateDate = a.CreateDateFolder,
                    FileNumber = a.ImportProduct_FileNumber,
                    InspectionNUmber = a.ImportProduct_InspectionNUmber,
                    BankHavaleNumber = a.ImportProduct_BankHavaleNumber,
                    Kutazh = a.ImportProduct_Kutazh,
                    Customsvalue = a.arzeshGomrokiProduct,
                    TypeTarkhis = a.ImportProduct_TypeTarkhis,
                    TypeTarkhisString = (a.ImportProduct_TypeTarkhis ?? 0) == 1 ? "با کانتینر" : "استریپت",
                    PishPardakht = a.ImportProduct_PishPardakht,
                    TypeAccess = a.TypeMojavez,
                    ShomareBarge = a.ShomareBarge ?? 0,
                    ShomareSabtSefaresh = a.shomareSefaresh,
                    TotalAmount = a.CurrencyOrder_TotalAmount,
                    Container_SizeCount = a.countainerSizeCount,
                    CurrencyUnitTitle = a.CurrencyUnit_Title,
                    PostalRegion = a.PostalRegion_Title,
                    BankName = a.AllBank_Name,
                    TypeCurrency = a.TypeArz,
                    InsuranceCompany = a.NameBime,
                    sarafiAmel = a.sarafiAmel,
                    ShipLineName = a.ShipLineName,
                    RepresentationShipyard = a.NamayandeShipLine,
                    NameTarkhisKar = a.nameTarkhisKar,
                    BenesBank=a.CommerceProformaInvoice_BenesBank ,
                      #region IMportStatus
                    ConfirmSystemNima = a.tarikhTaahod,
                    CreateCurrncySystem=a.ImportProductStatus_CreateCurrncySystem ,
                    PazirshSarafi=a.ImportProductStatus_PazirshSarafi ,
                    ExpirPourouformdate=a.ImportProductStatus_ExpirPourouformdate ,
                    HamlBar=a.ImportProductStatus_HamlBar ,
                    DaryaftBimeh=a.ImportProductStatus_DaryaftBimeh ,
                    BankSendForm=a.ImportProductStatus_BankSendForm ,
                    ElamVoroud=a.ImportProductStatus_EalamVoroud ,
                    SodorTarkhis=a.ImportProductStatus_SodorTarkhis ,
                    TahvilTarkhisKar=a.ImportProductStatus_TahvilTarkhisKar ,
                    DaryaftBargSabz=a.ImportProductStatus_DaryaftBargSabz ,
                    ErsalBargSabzBank=a.ImportProductStatus_ErsalBargSabzBank ,
                    BargSabz=a.ImportProductStatus_BargSabz ,
                    VarizVajh=a.ImportProductStatus_VarizVajh ,
                    VajhTarkhisKar=a.elamVajh,
                    Bargiry=a.ImportProductStatus_Bargiry ,
                    StorageName=a.Storage_Name ,
                    ComebakContainer=a.ImportProductStatus_CombakContainer ,
                    DaryftResidContiner=a.residBargashtContiner ,
                    TasvihKeshtiRani=a.ImportProductStatus_TasvihKeshtiRani ,
                    AzadSazi=a.ImportProductStatus_AzadSazi ,
                    TahvilBazrasiBank=a.ImportProductStatus_TahvilBazrasiBank ,
                    EnghezaTakhsis=a.ImportProductStatus_EnghezaTakhsis ,
                    TakhsisArz=a.ImportProductStatus_TakhsisArz ,
                    DarkhastTakhsis=a.ImportProductStatus_DarkhastTakhsis ,
                    ValidDateOrder=a.tarikhEteberSefaresh,
                    SeveOrderDate = a.sabtSefaresh,
                    GetLisenseDate = a.TaedMojavez,
                    ConfirmDate = a.DateDaryaftPerfoum,
                    DaryaftMadarek=a.ImportProductStatus_DaryaftMadarek ,

                    
                    statusID=a.ImportProduct_ImportProductStatusID ==null? 0 :  a.ImportProduct_ImportProductStatusID ?? 0,
                    StatusFile = a.ImportProduct_ImportProductStatusID >= 1 && a.ImportProduct_ImportProductStatusID <= 36  ? "در حال انجام" :
                    a.ImportProduct_ImportProductStatusID == 37 ? "کنسل شده" : a.ImportProduct_ImportProductStatusID == 38 ? "به اتمام رسیده" : "در دست اقدام",
                    #endregion
                    AmountRial=a.TotalAmountRiali, 
                    RequestType=a.requestType,
                    Country=a.country ,
                })

                .ToList();

            }
            catch (Exception ex)
            {
                // The error is handed to ClassExceptions.exeption and is not rethrown, so the
                // caller receives the empty list.
                ClassExceptions.exeption(ex, "");
            }
            // The result has one model per procedure row, in procedure order, or no rows at all
            // after a failure.
            return lst;
        }



    }
}
