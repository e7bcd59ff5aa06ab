/*
 * Takes a snapshot of many database tables into in-memory lists. It chooses which tables to read
 * from the boolean flags of a csKeepData request. Each table is read by projecting its rows into a
 * shared model type and calling ToList, so the query runs at once and the result holds plain
 * objects. Customer, product, bank, cash, visitor, storage and similar groups are read only when
 * their flag is set. Codes, user options, users, access rights, settings, currencies and similar
 * reference tables are read on every call. A null request, or any failure while reading, yields
 * null instead of a partly filled result.
 */
using DataBase.Class;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.fld_User;
using SharedDLL.fld_ControlClass.fld_Visitor;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.GetFromSharedDLL;
using System;
using System.Linq;
using System.Linq.Expressions;

using csCustomer = SharedDLL.fld_ControlClass.csCustomer;
using csProduct = SharedDLL.fld_ControlClass.csProduct;
using csProductSerial = SharedDLL.fld_ControlClass.fld_Product.csProductSerial;
using csVisitor = SharedDLL.fld_Control.fld_OnDemandControl.csVisitor;
using csAccessUsers = SharedDLL.fld_Control.fld_OnDemandControl.csAccessUsers;
using csCurrencyUnit = SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyUnit;
namespace DataBase
{
    public partial class CreateDataBase
    {
        /// <summary>
        /// Builds one csPublicDeleteOperation whose lstKeep… lists hold copies of the selected
        /// tables. A flag that is false leaves its lists unassigned by this method. Tables read
        /// unconditionally are filled whatever the flags say. Returns null for a null request or on
        /// any exception.
        /// </summary>
        private csPublicDeleteOperation KeepData(csKeepData keepdataClass)
        {
            // The whole read sits in one try, so an exception in any single query abandons every
            // list already loaded and the method returns null, not a partial result.
            try
            {
                // A null request returns null right away, without touching the database; a caller
                // gets the same null here as on failure.
                if (keepdataClass != null)
                {
                    // Result container that collects every list; it is returned only after all the
                    // queries below have finished in order.
                    csPublicDeleteOperation oc = new csPublicDeleteOperation();
                    // The customer flag pulls seven related tables together: customers, their
                    // addresses, bank accounts, groups, pictures, phone numbers and customer
                    // types.
                    if (keepdataClass.customer)
                    {
                        // Nullable credit and remaining amounts are coalesced to 0, so a stored
                        // null and a stored 0 look the same in the result. Customer_ID is copied
                        // into both ID and Customer_ID. The postal region and postal code are
                        // turned into strings inside the projection.
                        oc.lstKeepDataCustomer = ClassDataBaseAsan7.asan_dbAsan7.Customers.Select(d => new csCustomer()
                        {
                            ID = d.Customer_ID,
                            Address = d.Customer_Address,
                            BirthDate = d.Customer_BirthDate,
                            Customer_Coding = d.Customer_Coding,
                            CreditDocument = d.Customer_Credit_ByDocument ?? 0,
                            CreditNoDocument = d.Customer_Credit_NoDocument ?? 0,
                            Currency_ID = d.Customer_CurrencyUnit_ID,
                            Code = d.Customer_CustomerCode,
                            Description = d.Customer_Description,
                            EmailAddress = d.Customer_Email,
                            Family = d.Customer_family,
                            Fax = d.Customer_Fax,
                            GuruntyDocument = d.Customer_Gurantee_Document,
                            Customer_ID = d.Customer_ID,
                            Mobile = d.Customer_Mobile,
                            Name = d.Customer_Name,
                            NationalNumber = d.Customer_NationalNumber,
                            NationalCode = d.Customer_National_Code,
                            Nickname = d.Customer_Nickname,
                            Parent = d.Customer_ParentNum,
                            RagionCode = d.Customer_PostalRegion_ID.ToString(),
                            PostalCode = d.Customer_Postal_Code.ToString(),
                            recycle = d.Customer_Recycle,
                            Remain = d.Customer_Remained ?? 0,
                            Tel = d.Customer_Tell,
                            WebSite = d.Customer_WebSite,
                        }).ToList();

                        // Copies every customer address row, keyed by CustomerAddress_CustomerID
                        // back to the customer list above; no filter is applied, so all addresses
                        // are taken.
                        oc.lstKeepDataCustomerAddress = ClassDataBaseAsan7.asan_dbAsan7.CustomerAddresses.Select(d => new csCustomerAddresses()
                        {
                            CustomerAddress_ID = d.CustomerAddress_ID,
                            CustomerAddress_City = d.CustomerAddress_City
                            ,
                            CustomerAddress_CityCode = d.CustomerAddress_CityCode
                            ,
                            CustomerAddress_Content = d.CustomerAddress_Content
                            ,
                            CustomerAddress_CustomerID = d.CustomerAddress_CustomerID
                            ,
                            CustomerAddress_province = d.CustomerAddress_province
                            ,
                            CustomerAddress_provinceCode = d.CustomerAddress_provinceCode
                            ,
                            CustomerAddress_Title = d.CustomerAddress_Title

                        }).ToList();
                        // Every customer bank account row is copied field by field;
                        // CustomerBank_Customer_ID is the link to the owning customer.
                        oc.lstKeepDataCustomerBank = ClassDataBaseAsan7.asan_dbAsan7.CustomerBanks.Select(d => new csCustomerBank()
                        {
                            CustomerBank_ID = d.CustomerBank_ID,
                            CustomerBank_AccountNumber = d.CustomerBank_AccountNumber,
                            CustomerBank_AccountOwner_Name = d.CustomerBank_AccountOwner_Name,
                            CustomerBank_Branch = d.CustomerBank_Branch,
                            CustomerBank_CardNumber = d.CustomerBank_CardNumber,
                            CustomerBank_Customer_ID = d.CustomerBank_Customer_ID,
                            CustomerBank_Name = d.CustomerBank_Name,

                        }).ToList();
                        // Customer groups are read whole, with only their ID, title and
                        // description kept.
                        oc.lstKeepDataCustomerGroup = ClassDataBaseAsan7.asan_dbAsan7.CustomerGroups.Select(d => new csCustomerGroup()
                        {
                            CustomerGroup_Description = d.CustomerGroup_Description,
                            CustomerGroup_ID = d.CustomerGroup_ID,
                            CustomerGroup_Title = d.CustomerGroup_Title,
                        }).ToList();
                        // Pictures come from the separate Attachment_DataBase context, not
                        // asan_dbAsan7. A null customer reference becomes 0, so an unlinked
                        // picture shows customer ID 0.
                        oc.lstKeepDataCustomerPicture = ClassDataBaseAsan7.Attachment_DataBase.CustomerPictures.Select(d => new csCustomerPicture()
                        {
                            CustomerPicture_CustomerID = d.CustomerPicture_CustomerID??0,
                            CustomerPicture_ID = d.CustomerPicture_ID,
                            CustomerPicture_Picture = d.CustomerPicture_Picture,
                        }).ToList();
                        // Phone rows for customers, kept with their type and title so several
                        // numbers per customer survive the copy.
                        oc.lstKeepDataCustomerTell = ClassDataBaseAsan7.asan_dbAsan7.CustomerTells.Select(d => new csCustomerTell()
                        {
                            CustomerTell_CustomerID = d.CustomerTell_CustomerID,
                            CustomerTell_ID = d.CustomerTell_ID,
                            CustomerTell_Tell = d.CustomerTell_Tell,
                            CustomerTell_Title = d.CustomerTell_Title,
                            CustomerTell_Type = d.CustomerTell_Type,
                        }).ToList();
                        // Customer types are copied with their tag name and title alongside the
                        // ID.
                        oc.lstKeepDataCustomerType = ClassDataBaseAsan7.asan_dbAsan7.CustomerTypes.Select(d => new csCustomerType()
                        {
                            CustomerType_ID = d.CustomerType_ID,
                            CustomerType_TagName = d.CustomerType_TagName,
                            CustomerType_Title = d.CustomerType_Title
                        }).ToList();
                    }
                    // The product flag pulls the product table and nine product-related tables,
                    // including attributes, costs, discounts, groups, pictures, serials and sizes.
                    if (keepdataClass.product)
                    {
                        // Product fields are copied one to one by name, with no null coalescing,
                        // so nullable columns keep their nulls in csProduct.
                        oc.lstKeepDataProduct = ClassDataBaseAsan7.asan_dbAsan7.Products.Select(d => new csProduct() {
                            Product_Company_ID = d.Product_Company_ID,
                            Product_Code = d.Product_Code,
                            Product_DateSet = d.Product_DateSet,
                            Product_DefaultUnitShow = d.Product_DefaultUnitShow,
                            Product_Description = d.Product_Description,
                            Product_DuesPercent = d.Product_DuesPercent,
                            Product_EditID = d.Product_EditID,
                            Product_GroupID = d.Product_GroupID,
                            Product_GuaranteeDuration = d.Product_GuaranteeDuration,
                            Product_ID = d.Product_ID,
                            Product_KeepDescription = d.Product_KeepDescription,
                            Product_LatinName = d.Product_LatinName,
                            Product_MarkTitle = d.Product_MarkTitle,
                            Product_MaxDegree = d.Product_MaxDegree,
                            Product_MaxOrderPoint = d.Product_MaxOrderPoint,
                            Product_MinDegree = d.Product_MinDegree,
                            Product_MinOrderPoint = d.Product_MinOrderPoint,
                            Product_Name = d.Product_Name,
                            Product_ParentCode = d.Product_ParentCode,
                            Product_PrimeryFiSale = d.Product_PrimeryFiSale,
                            Product_PrimerySerial = d.Product_PrimerySerial,
                            Product_RatioSecondTofirst = d.Product_RatioSecondTofirst,
                            Product_RatioThirdToSecond = d.Product_RatioThirdToSecond,
                            Product_Recycle = d.Product_Recycle,
                            Product_Remained = d.Product_Remained,
                            Product_ShortName = d.Product_ShortName,
                            Product_SizeFirstID = d.Product_SizeFirstID,
                            Product_SizeSecondID = d.Product_SizeSecondID,
                            Product_SizeThirdID = d.Product_SizeThirdID,
                            Product_StockPrice = d.Product_StockPrice,
                            Product_TaxPercent = d.Product_TaxPercent,
                            Product_Type = d.Product_Type,
                            Product_UnitFirst_ID = d.Product_UnitFirst_ID,
                            Product_UnitSecond = d.Product_UnitSecond,
                            Product_UnitThird = d.Product_UnitThird,
                            Product_USID = d.Product_USID,
                            Product_Visit = d.Product_Visit,
                            Product_VisitorPercent = d.Product_VisitorPercent,
                        }).ToList();
                        // Nullable attribute columns are coalesced: a missing attribute value ID
                        // or attribute ID becomes 0, a missing bool becomes false and a missing
                        // int becomes 0. idAtt receives the attribute ID and idProductAttribute
                        // receives the product ID, not the row's own ID.
                        oc.lstKeepDataProductAttribute = ClassDataBaseAsan7.asan_dbAsan7.ProductAttributes.Select(d => new csProductAttribute()
                        {
                            AttributeValue_ID=d.ProductAttribute_AttributeValue_ID??0,
                            idAtt = d.ProductAttribute_Attribute_ID??0,
                            boolvalue = d.ProductAttribute_BoolValue??false,
                            ProductAttribute_ID = d.ProductAttribute_ID,
                            intValue = d.ProductAttribute_intValue ??0,
                            idProductAttribute = d.ProductAttribute_Product_ID,

                        }).ToList();
                        // Cost rows are keyed by ProductCost_FactorDetail_ID rather than by a
                        // product ID, and carry both currency and rial amounts.
                        oc.lstKeepDataProductCost = ClassDataBaseAsan7.asan_dbAsan7.ProductCosts.Select(d => new csProductCost()
                        {
                            ProductCost_CurrencyAmount = d.ProductCost_CurrencyAmount,
                            ProductCost_FactorDetail_ID = d.ProductCost_FactorDetail_ID,
                            ProductCost_ID = d.ProductCost_ID,
                            ProductCost_Percent = d.ProductCost_Percent,
                            ProductCost_RecipiantName = d.ProductCost_RecipiantName,
                            ProductCost_RialsAmount = d.ProductCost_RialsAmount,
                        }).ToList();
                        // Currency-based costs keep their buy reference
                        // ProductCostCurrency_CurrencyBuyID along with amount and percent.
                        oc.lstKeepDataProductCostCurrency = ClassDataBaseAsan7.asan_dbAsan7.ProductCostCurrencies.Select(d => new csProductCostCurrency()
                        {
                            ProductCostCurrency_Amount = d.ProductCostCurrency_Amount,
                            ProductCostCurrency_CurrencyBuyID = d.ProductCostCurrency_CurrencyBuyID,
                            ProductCostCurrency_ID = d.ProductCostCurrency_ID,
                            ProductCostCurrency_Percent = d.ProductCostCurrency_Percent,

                        }).ToList();
                        // Each discount row is copied with its range bounds, sale counts and the
                        // paired Ashantyun product, count and unit fields, all taken as stored.
                        oc.lstKeepDataProductDiscount = ClassDataBaseAsan7.asan_dbAsan7.ProductDiscounts.Select(d => new csProductDiscount()
                        {
                            ProductDiscount_Amount = d.ProductDiscount_Amount,
                            ProductDiscount_CountAshantyun = d.ProductDiscount_CountAshantyun,
                            ProductDiscount_CountSale = d.ProductDiscount_CountSale,
                            ProductDiscount_FromAmount = d.ProductDiscount_FromAmount,
                            ProductDiscount_ID = d.ProductDiscount_ID,
                            ProductDiscount_Percent = d.ProductDiscount_Percent,
                            ProductDiscount_ProductID = d.ProductDiscount_ProductID,
                            ProductDiscount_ProductIDAshantyun = d.ProductDiscount_ProductIDAshantyun,
                            ProductDiscount_ToAmount = d.ProductDiscount_ToAmount,
                            ProductDiscount_Type = d.ProductDiscount_Type,
                            ProductDiscount_UnitID = d.ProductDiscount_UnitID,
                            ProductDiscount_UnitIDAshantyun = d.ProductDiscount_UnitIDAshantyun

                        }).ToList();
                        // Product groups are copied with ID, group name and description only.
                        oc.lstKeepDataProductGroup = ClassDataBaseAsan7.asan_dbAsan7.ProductGroups.Select(d => new csProductGroup()
                        {
                            ProductGroup_Description = d.ProductGroup_Description,
                            ProductGroup_Group = d.ProductGroup_Group,
                            ProductGroup_ID = d.ProductGroup_ID,

                        }).ToList();
                        // Like customer pictures, product pictures are read from
                        // Attachment_DataBase; a null product reference is stored as 0.
                        oc.lstKeepDataProductPicture = ClassDataBaseAsan7.Attachment_DataBase.ProductPictures.Select(d => new csProductPicture()
                        {

                            ProductPicture_ID = d.ProductPicture_ID,
                            ProductPicture_Product_ID = d.ProductPicture_Product_ID??0,
                            Product_Picture = d.Product_Picture,

                        }).ToList();
                        // Serial rows keep their recycle state, recycle date and recycle user, so
                        // removed serials are copied too; there is no filter on recycle.
                        oc.lstKeepDataProductSerial = ClassDataBaseAsan7.asan_dbAsan7.ProductSerials.Select(d => new csProductSerial()
                        {
                            ProductSerial_EditID = d.ProductSerial_EditID,
                            ProductSerial_ExpireDate = d.ProductSerial_ExpireDate,
                            ProductSerial_FactorDetailID = d.ProductSerial_FactorDetailID,
                            ProductSerial_ID = d.ProductSerial_ID,
                            ProductSerial_Recycle = d.ProductSerial_Recycle,
                            ProductSerial_RecycleDateSet = d.ProductSerial_RecycleDateSet,
                            ProductSerial_RecycleUSID = d.ProductSerial_RecycleUSID,
                            ProductSerial_ReferID = d.ProductSerial_ReferID,
                            ProductSerial_Serial = d.ProductSerial_Serial,

                        }).ToList();
                        // A second serial table with its own ID and a HavaleID link, projected
                        // into csProductSerialAnbardary.
                        oc.lstKeepDataProductSerialAnbardari = ClassDataBaseAsan7.asan_dbAsan7.ProductSerialAnbardaris.Select(d => new csProductSerialAnbardary()
                        {
                            ProductSerial_HavaleID = d.ProductSerial_HavaleID,
                            ProductSerial_ID = d.ProductSerial_ID,
                            ProductSerial_Serial = d.ProductSerial_Serial,
                            ProductSerial_ReferID = d.ProductSerial_ReferID,
                            ProductSerial_ProductID = d.ProductSerial_ProductID

                        }).ToList();
                        // Serials linked to a buy record through ProductSerialCurr_BuyID.
                        oc.lstKeepDataProductSerialCurr = ClassDataBaseAsan7.asan_dbAsan7.ProductSerialCurrs.Select(d => new csProductSerialCurr()
                        {
                            ProductSerialCurr_BuyID = d.ProductSerialCurr_BuyID,
                            ProductSerialCurr_ID = d.ProductSerialCurr_ID,
                            ProductSerialCurr_Serial = d.ProductSerialCurr_Serial,

                        }).ToList();
                        // Only Size_Height is coalesced; a null height becomes 0 while length,
                        // weight and width are copied as they are.
                        oc.lstKeepDataProductSize = ClassDataBaseAsan7.asan_dbAsan7.ProductSizes.Select(d => new csProductSize()
                        {
                            Size_Height = d.Size_Height ?? 0,
                            Size_ID = d.Size_ID,
                            Size_Length = d.Size_Length,
                            Size_Weight = d.Size_Weight,
                            Size_With = d.Size_With,
                        }).ToList();
                    }
                    // The bank flag gates three separate reads: this bank table and the produce
                    // header and detail tables after it.
                    if (keepdataClass.bank)
                    {
                        // A bank with no currency gets CurrencyID 1 through the ?? 1 default; for
                        // example a row with Bank_CurrencyID null ends up with CurrencyID = 1,
                        // while a row with 3 keeps 3.
                        oc.lstKeepDataBank = ClassDataBaseAsan7.asan_dbAsan7.Banks.Select(d => new csBank()
                        {
                            AccountNumber = d.Bank_AccountNumber
                            ,
                            AccountOwnerName = d.Bank_AccountOwner_Name
                            ,
                            AccountType = d.Bank_Account_Type
                            ,
                            Address = d.Bank_Address
                            ,
                            Branch = d.Bank_Branch
                            ,
                            CardNumber = d.Bank_CardNumber
                            ,
                            Coding = d.Bank_Coding
                            ,
                            CurrencyID = d.Bank_CurrencyID ?? 1
                            ,
                            Description = d.Bank_Description
                            ,
                            Bank_ID = d.Bank_ID
                            ,
                            Name = d.Bank_Name
                            ,
                            PortNumber = d.Bank_PortNumber
                            ,
                            Shaba = d.Bank_Shaba
                            ,
                            Tell = d.Bank_Tell
                            ,
                            Tellphonbank = d.Bank_TellphonBank
                            ,
                            WebSite = d.Bank_WebSite
                        }).ToList();
                    }
                    // Produce headers are read under the same bank flag as the bank table above.
                    if (keepdataClass.bank)
                    {
                        // A null header code becomes 0, and a null header date becomes the current
                        // time. A header stored without a date therefore looks as if it was
                        // created at the moment of the snapshot.
                        oc.lstKeepDataProduceHeader = ClassDataBaseAsan7.asan_dbAsan7.ProduceHeaders.Select(d =>
                        new csProduceList()
                        {
                            id = d.ID,
                            CodeDocManually = d.ProduceHeader_Code ?? 0,
                            DateCreate = d.ProduceHeader_Date ?? DateTime.Now,
                            DateSet = d.ProduceHeader_DateSet,
                            Recycle = d.ProduceHeader_Recycle,
                            RecycleDate = d.ProduceHeader_RecycleDateSet,
                            RecycleUSID = d.ProduceHeader_RecycleUSID,
                            Title = d.ProduceHeader_Title,
                            TypeMode = d.ProduceHeader_TypeMode,
                            USID = d.ProduceHeader_USID
                        }).ToList();
                    }
                    // Produce details are also read under the bank flag, so headers and details
                    // are either both loaded or both skipped.
                    if (keepdataClass.bank)
                    {
                        // Debtor maps to TotalAmountBed and creditor to TotalAmountBes; both
                        // default to 0 when null, as do code, fee and product/customer ID. The
                        // quantity is coalesced to 0 and passed through Convert.ToDecimal, so a
                        // null quantity gives 0m. ProduceDetail_ID lands in
                        // ProduceDetail_ProduceID.
                        oc.lstKeepDataProduceDetail = ClassDataBaseAsan7.asan_dbAsan7.ProduceDetails.Select(d =>
                        new csProduceDetail()
                        {
                            ProduceDetail_ProductAndCustomerCode = d.ProduceDetail_Code ?? 0,
                            ProduceDetail_TotalAmountBes = d.ProduceDetail_Creditor ?? 0,
                            ProduceDetail_DateSet = d.ProduceDetail_DateSet,
                            ProduceDetail_TotalAmountBed = d.ProduceDetail_Debtor ?? 0,
                            ProduceDetail_Description = d.ProduceDetail_Description,
                            ProduceDetail_Fee = d.ProduceDetail_fee ?? 0,
                            ProduceDetail_HeaderID = d.ProduceDetail_HeaderID,
                            ProduceDetail_ProduceID = d.ProduceDetail_ID,
                            ProduceDetail_ProductAndCustomerID = d.ProduceDetail_ProductOrCustomerID ?? 0,
                            ProduceDetail_ProductUnit = d.ProduceDetail_ProductUnit,
                            ProduceDetail_Count = Convert.ToDecimal(d.ProduceDetail_QTY ?? 0),
                            ProduceDetail_Recycle = d.ProduceDetail_Recycle,
                            ProduceDetail_RecycleDateSet = d.ProduceDetail_RecycleDateSet,
                            ProduceDetail_RecycleUSID = d.ProduceDetail_RecycleUSID,
                            ProduceDetail_StoreID = d.ProduceDetail_StoreID,
                            ProduceDetail_ProductAndCustomerType = d.ProduceDetail_Type,
                            ProduceDetail_USID = d.ProduceDetail_USID
                        }).ToList();
                    }
                    // Cash accounts are copied only when the cash flag is set.
                    if (keepdataClass.cash)
                    {
                        // Each cash row keeps its amount, coding and currency; the projection uses
                        // the cash type from the shared library.
                        oc.lstKeepDataCash = ClassDataBaseAsan7.asan_dbAsan7.Cashes.Select(d =>
                        new cash()
                        {
                            CashAmount = d.Cash_Amount,
                            coding = d.Cash_Coding,
                            CurrencyID = d.Cash_CurrencyUnit_ID,
                            IDCash = d.Cash_ID,
                            NameCash = d.Cash_Name
                        }).ToList();
                    }
                    // Visitors are read when the visitor flag is set; the visitor group table has
                    // its own flag below.
                    if (keepdataClass.visitor)
                    {
                        // Visitor_CustomerID and Visitor_Group_ID are copied as stored, linking
                        // each visitor to a customer row and a group row.
                        oc.lstKeepDataVisitor = ClassDataBaseAsan7.asan_dbAsan7.Visitors.Select(d
                            => new csVisitor()
                        {
                            Visitor_Address = d.Visitor_Address,
                            Visitor_CustomerID = d.Visitor_CustomerID,
                            Visitor_Family = d.Visitor_Family,
                            Visitor_Group_ID = d.Visitor_Group_ID,
                            Visitor_Mobile = d.Visitor_Mobile,
                            Visitor_Name = d.Visitor_Name,
                            Visitor_Tell = d.Visitor_Tell,
                            Visitor_Id = d.Visitor_Id
                        }).ToList();

                    }
                    // Visitor groups depend on the groupvisitor flag alone, so they can be copied
                    // without the visitors themselves.
                    if (keepdataClass.groupvisitor)
                    {
                        // VisitorGroup_Group is stored as the title and VisitorGroup_ID as
                        // visitorGroupIID.
                        oc.lstKeepVisitorGroup = ClassDataBaseAsan7.asan_dbAsan7.VisitorGroups.Select(d =>
                        new csVisitorGroup()
                        {
                            Description = d.VisitorGroup_Description,
                            visitorGroupIID = d.VisitorGroup_ID,
                            VisitorGroupTitle = d.VisitorGroup_Group
                        }).ToList();
                    }
                    // Account groups are copied only when the groupaccount flag is set.
                    if (keepdataClass.groupaccount)
                    {
                        // Only the ID and group name are copied for each account group.
                        oc.lstKeepAccountGroup = ClassDataBaseAsan7.asan_dbAsan7.AccountGroups.Select(d =>
                        new csAccountGroup()
                        {
                            AccountGroup_Group = d.AccountGroup_Group,
                            AccountGroup_ID = d.AccountGroup_ID
                        }).ToList();
                    }
                    // Storage rows are copied only when the storage flag is set.
                    if (keepdataClass.storage)
                    {
                        // A missing storage user becomes 1 and a missing recycle flag becomes
                        // false. The storage ID itself is not copied into csStorage here.
                        oc.lstKeepStorage = ClassDataBaseAsan7.asan_dbAsan7.Storages.Select(d =>
                        new csStorage()
                        {
                            Address = d.Storage_Address,
                            Description = d.Storage_Description,
                            Fax = d.Storage_Fax,
                            Name = d.Storage_Name,
                            StoreResponse = d.Storage_Response,
                            Tell = d.Storage_Tell,
                            userID = d.Storage_USID ?? 1,
                            Recycle = d.Storage_Receyle ?? false
                        }).ToList();

                    }
                    // Float codes are read on every call, whatever the flags. A null IsActive
                    // becomes false, so an unset code reads as inactive.
                    oc.lstKeepFloatCode = ClassDataBaseAsan7.asan_dbAsan7.floatCodes.Select(d =>
                    new csFloatCode()
                    {
                        Coding_Title = d.floatCode_Title,
                        floatCodeDescription = d.floatCode_Description,
                        floatCodeID = d.ID,
                        floatCodeisActive = d.floatCode_IsActive ?? false,
                        DateSet = d.floatCode_DateSet,
                        floatCodeOrder = d.floatCode_Order
                    }).ToList();
                    // Coding references are projected into the same csFloatCode type as the float
                    // codes above. They fill only coding, description and floatCodeID, which
                    // points back to a float code; a null link becomes 0.
                    oc.lstKeepCodingFloat = ClassDataBaseAsan7.asan_dbAsan7.CodingfloatRefers.Select(d =>
                    new csFloatCode()
                    {
                        Coding_Coding = d.CodingfloatRefer_Coding,
                        Description = d.CodingfloatRefer_Description,
                        floatCodeID = d.CodingfloatRefer_floatCodeID ?? 0
                    }).ToList();
                    // Account types are copied only when the typeaccount flag is set.
                    if (keepdataClass.typeaccount)
                    {
                        // Only the ID and type name are kept for each account type.
                        oc.lstKeepAccountType = ClassDataBaseAsan7.asan_dbAsan7.AccountTypes.Select(d =>
                        new csAccountType()
                        {
                            AccountType_Type = d.AccountType_Type,
                            AccountType_ID = d.AccountType_ID
                        }).ToList();

                    }
                    // User option details are always read. A null code becomes 0 and a null date
                    // becomes the current time; the parent code and owning option ID are copied
                    // unchanged.
                    oc.lstKeepUserOptionDetail = ClassDataBaseAsan7.asan_dbAsan7.UserOptionDetails.Select(d => new ClassUserOptionSave()
                    {
                        CodeItemManually = d.UserOptionDetail_Code ?? 0,
                        Dateset = d.UserOptionDetail_dateSet ?? DateTime.Now,
                        id = d.UserOptionDetail_Id,
                        UserOptionDetail_IntValue = d.UserOptionDetail_IntValue,
                        UserOptionDetail_ParantCode = d.UserOptionDetail_ParantCode,
                        UserOptionDetail_State = d.UserOptionDetail_State,
                        UserID = d.UserId,
                        UserOptionDetail_UserOption_Id = d.UserOptionDetail_UserOption_Id,
                    }).ToList();
                    // Sale price list titles are copied only when the titlesale flag is set.
                    if (keepdataClass.titlesale)
                    {
                        // A null active flag reads as false and a null code as 0.
                        oc.lstKeepTitleSale = ClassDataBaseAsan7.asan_dbAsan7.TitlePriceLists.Select(d => new csFeeSale()
                        {
                            Title_ID = d.ID,
                            Title_Active = d.TitlePriceList_IsActiv ?? false,
                            Title_Code = d.TitlePriceList_Code ?? 0,
                            Title_Name = d.TitlePriceList_Title
                        }).ToList();
                    }
                    // User groups are always read, with their creator (USID) and creation date
                    // kept.
                    oc.lstKeepUserGroup = ClassDataBaseAsan7.asan_dbAsan7.UsersGroups.Select(d => new csGroupUser()
                    {
                        UsersGroup_Name = d.UsersGroup_Name,
                        UsersGroup_Description = d.UsersGroup_Description,
                        UsersGroup_DateSet = d.UsersGroup_DateSet,
                        UsersGroup_USID = d.UsersGroup_USID,
                        UsersGroup_ID = d.UsersGroup_ID
                    }).ToList();
                    // The coding table is always read in full with its parent, group, type, order
                    // and recycle fields. Entries that refer to it by coding value keep a matching
                    // target in the snapshot.
                    oc.lstKeepDataCoding = ClassDataBaseAsan7.asan_dbAsan7.Codings.Select(d => new csCoding()
                    {
                        Coding_ClearingDate = d.Coding_ClearingDate,
                        Coding = d.Coding_Coding,
                        Coding_Company_ID = d.Coding_Company_ID,
                        Coding_DateSet = d.Coding_DateSet,
                        GroupID = d.Coding_GroupId,
                        ID = d.Coding_ID,
                        IsSimpleTitle = d.Coding_IsSimpleList ,
                        MahiatID = d.Coding_MahiatId,
                        Parent = d.Coding_Parent,
                        Coding_Recycle = d.Coding_Recycle,
                        Remained = d.Coding_Remained,
                        RowOrder = d.Coding_RowOrder,
                        SimpleTitle = d.Coding_SimpleTitle,
                        Coding_TagName = d.Coding_TagName,
                        Title = d.Coding_Title,
                        Coding_Type = d.Coding_Type,
                        Coding_USID = d.Coding_USID
                }).ToList();
                    // Units are always read; Unit_Unit becomes the title.
                    oc.lstKeepDataUnit = ClassDataBaseAsan7.asan_dbAsan7.Units.Select(d => new csUnit()
                    {
                        UnitID = d.Unit_ID,
                        UnitTitle = d.Unit_Unit,
                        Unit_TagName = d.Unit_TagName
                    }).ToList();
                    // Users are always read, with every stored field passed on as is,
                    // Users_Password included. The row ID goes into Users_IDLast, and a null
                    // recycle flag becomes false.
                    oc.lstKeepDataUser = ClassDataBaseAsan7.asan_dbAsan7.Users.Select(item => new csUser()
                    {
                        Users_Company_ID = item.Users_Company_ID,
                        Users_DateSet = item.Users_DateSet,
                        Users_Email = item.Users_Email,
                        Users_Family = item.Users_Family,
                        Users_Gender = item.Users_Gender,
                        Users_GroupID = item.Users_GroupID,
                        Users_Name = item.Users_Name,
                        Users_Password = item.Users_Password,
                        Users_Tell = item.Users_Tell,
                        Users_UserName = item.Users_UserName,
                        Users_USID = item.Users_USID,
                        Users_IDLast=item.Users_ID,
                        Users_Recycle=item.Users_Recycle??false
                    }).ToList(); ;
                    // Access rules are always read. Every nullable column is coalesced: IDs and
                    // types to 0, recycle to false, and both dates to the current time when
                    // missing.
                    oc.lstKeepDataAccessUsers = ClassDataBaseAsan7.asan_dbAsan7.AccessUsers.Select(item => new csAccessUsers()
                    {
                        AccessUsers_Id = item.AccessUsers_ID,
                        AccessUsers_DateSet = item.AccessUsers_DateSet ?? DateTime.Now,
                        AccessUsers_EventID = item.AccessUsers_EventID ?? 0,
                        AccessUsers_KeyName = item.AccessUsers_KeyName,
                        AccessUsers_NoAccessType = item.AccessUsers_NoAccesstype ?? 0,
                        AccessUsers_Recycle = item.AccessUsers_Recycle ?? false,
                        AccessUsers_RecycleDateset = item.AccessUsers_RecycleDateSet ?? DateTime.Now,
                        AccessUsers_RecycleUSID = item.AccessUsers_RecycleUSID ?? 0,
                        AccessUsers_RegisteerUSID = item.AccessUsers_RegisterUSID ?? 0,
                        AccessUsers_TabName = item.AccessUsers_TabName,
                        AccessUsers_USID = item.AccessUsers_USID ?? 0
                    }).ToList();
                    // General settings are always read; each row carries several typed value slots
                    // (decimal, int, bool, string) beside its code, and a null int becomes 0.
                    oc.lstKeepDataSettingGeneral = ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.Select(item => new ClassGeneralSetting()
                    {
                        DecimalValue = item.SettingsGeneral_DecimalValue,
                        HeaderName = item.SettingsGeneral_Name,
                        intValue = item.SettingsGeneral_intValue ?? 0,
                        IsChecked = item.SettingsGeneral_boolValue,
                        SettingCode = item.SettingsGeneral_Code,
                        StringValue = item.SettingsGeneral_StringValue,
                        Description=item.SettingsGeneral_Description,
                        UserID=item.SettingsGeneral_USID
                    }).ToList();
                    // Currency units are always read with their cost coding, so currency IDs used
                    // by customers, banks and cash rows above can be resolved within the snapshot.
                    oc.lstKeepDataCurrency = ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits.Select(d =>
                    new csCurrencyUnit()
                    {
                        CurrencyUnit_ID=d.CurrencyUnit_ID,
                        CurrencyUnit_Title=d.CurrencyUnit_Title,
                        CurrencyUnit_CostCoding=d.CurrencyUnit_CostCoding
                    }).ToList();
                    // Primary float coding details are always read, linking a parent coding value
                    // to a customer ID together with the row's creation date and user.
                    oc.lstPrimeryFloatCodingDetail = ClassDataBaseAsan7.asan_dbAsan7.PrimeryFloatCodingDetails.Select(d
                        => new csPrimeryFloatCodingDetail()
                        {
                            ParentCoding_Coding=d.PrimeryFloatCodingDetail_ParentCoding,
                            PrimeryFloadCodingDetail_DateSet=d.DateSet,
                            Customer_ID=d.PrimeryFloatCodingDetail_Customer_ID,
                            PrimeryFloadCodingDetail_USID=d.USID,
                            PrimeryFloadCodingDetail_ID=d.PrimeryFloatCodingDetail_ID
                        }).ToList();
                    // Reached only after every selected query has finished; lists for unset flags
                    // are left as the container's constructor made them.
                    return oc;
                }
                // Only a null request reaches this return.
                return null;
            }
            catch (Exception ex)
            {
                // The exception is passed to the shared exception handler with an empty second
                // argument before the method gives up.
                SharedDLL.ClassExceptions.exeption(ex, "");
                // The result is discarded on failure; callers have to treat null as meaning no
                // snapshot, whether the request was null or a query threw.
                return null;
            }
        }
    }
}
