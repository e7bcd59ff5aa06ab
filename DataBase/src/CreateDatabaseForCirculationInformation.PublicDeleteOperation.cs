/*
 * Declares the shared fields of a partial database-handling class and three plain data holders
 * with no methods. The partial class keeps a Persian calendar, a backup folder under the working
 * directory, public path and success fields, a database-creation helper, a language helper, and a
 * running list of csReportResult rows. csPublicDeleteOperation and
 * csPublicDeleteOperationNewVersion each hold one list property per record type. The first is
 * typed by SharedDLL control classes and the second by AccountingDataContext entities. Neither has
 * a constructor or initializers, so each list property is null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Windows;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Telerik.Windows.Controls;
using SharedDLL;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.fld_User;
using SharedDLL.fld_ControlClass.fld_Visitor;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace DataBase
{
    #region Database Report and Management Database
    /// <summary>
    /// Database Report and Management Database
    /// </summary>
    /// <seealso cref="CreateDatabaseForCirculationInformation" />
    public partial class CreateDatabaseForCirculationInformation
    {
        #region define data and classes

        /// <summary>
        /// to define new database name
        /// </summary>
        private string NameDatabase = "";

        /// <summary>
        /// To create new persian date,for use in back up database
        /// </summary>
        private PersianCalendar pc = new System.Globalization.PersianCalendar();

        /// <summary>
        /// تعریف مکان پشتیبان گیری
        /// </summary>
        private string Mypath = Environment.CurrentDirectory + "\\BackUpTemp";

        /// <summary>
        /// با ارئه این متغیر می رسیم که آیا عملیات با موفقیت انجام شده است یا خیر
        /// </summary>
        public bool IsSuccssedUpdate = false;

        /// <summary>
        /// To define path database old
        /// </summary>
        public string databaseAsliPath = "";

        /// <summary>
        /// Public field that callers set directly, as with databaseAsliPath; assignment runs no
        /// checks, so whatever string is stored is exactly what later code receives.
        /// </summary>
        public string databaseAttachmentPath = "";

        /// <summary>
        /// To define class new database
        /// </summary>
        private CreateDataBase createDataBase = new CreateDataBase();

        /// <summary>
        /// این متغیر برای جمع آوری همه خطاها استفاده می گردد تا در نهایت به کاربر ارائه شود
        /// </summary>
        private List<csReportResult> lstAllResult = new List<csReportResult>();

        /// <summary>
        /// این متغیر برای ترجمه خطا ها و کاندین شدن نتایج استفاده می گردد
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        #endregion define data and classes

        /// <summary>
        /// One line of the report gathered in lstAllResult; a plain property bag with no
        /// validation, so numbering and text depend entirely on the code that fills it.
        /// </summary>
        public class csReportResult
        {
            /// <summary>
            /// Nothing here assigns or checks this number, so uniqueness and ordering of rows
            /// depend on whoever adds entries to the result list.
            /// </summary>
            public int Row
            {
                get;
                set;
            }

            /// <summary>
            /// Free text with no length or null check; a row may carry a description while leaving
            /// Remind unset.
            /// </summary>
            public string Description
            {
                get;
                set;
            }

            /// <summary>
            /// Nullable, so null (no amount recorded) is distinct from 0m; readers must test
            /// HasValue before arithmetic. Decimal keeps values exact, e.g. 0.1m + 0.2m is exactly
            /// 0.3m.
            /// </summary>
            public decimal? Remind
            {
                get;
                set;
            }
        }
    }

    #endregion Database Report and Management Database

    #region csPublicDeleteOperation

    /// <summary>
    /// Holder for lists of records, one property per record type, typed by SharedDLL control
    /// classes. Because no list is created here, code filling it must create each list it uses, and
    /// code reading it must allow for lists that were never assigned.
    /// </summary>
    public class csPublicDeleteOperation
    {
        #region csPublicDeleteOperation ==========================================================

        /// <summary>
        /// Writing the element type with its full namespace fixes it regardless of which using
        /// directives the file has, which matters here because many SharedDLL namespaces are
        /// imported at once.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Bank.cash> lstKeepDataCash { get; set; }

        public List<SharedDLL.fld_ControlClass.csCustomer> lstKeepDataCustomer { get; set; }

        public List<SharedDLL.fld_ControlClass.csProduct> lstKeepDataProduct { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Bank.csBank> lstKeepDataBank { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList> lstKeepDataProduceHeader { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> lstKeepDataProduceDetail { get; set; }

        public List<SharedDLL.fld_ControlClass.csCoding> lstKeepDataCoding { get; set; }

        /// <summary>
        /// CustomerAccessUser and CustomerAccountnum are unqualified, so they resolve through the
        /// enclosing namespace and the using directives; the property name ends in AccessUse, and
        /// the newer class keeps that same spelling.
        /// </summary>
        public List<CustomerAccessUser> lstKeepDataCustomerAccessUse { get; set; }

        public List<CustomerAccountnum> lstKeepDataCustomerAccountnum { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerAddresses> lstKeepDataCustomerAddress { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerBank> lstKeepDataCustomerBank { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerGroup> lstKeepDataCustomerGroup { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerPicture> lstKeepDataCustomerPicture { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerTell> lstKeepDataCustomerTell { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Customer.csCustomerType> lstKeepDataCustomerType { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute> lstKeepDataProductAttribute { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductCost> lstKeepDataProductCost { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductCostCurrency> lstKeepDataProductCostCurrency { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductDiscount> lstKeepDataProductDiscount { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductGroup> lstKeepDataProductGroup { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductPicture> lstKeepDataProductPicture { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductSerial> lstKeepDataProductSerial { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductSerialAnbardary> lstKeepDataProductSerialAnbardari { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductSerialCurr> lstKeepDataProductSerialCurr { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Product.csProductSize> lstKeepDataProductSize { get; set; }

        public List<SharedDLL.fld_ControlClass.classes.csUnit> lstKeepDataUnit { get; set; }

        /// <summary>
        /// User and access-user lists come from the OnDemandControl namespace rather than
        /// fld_ControlClass, unlike most lists in this class.
        /// </summary>
        public List<SharedDLL.fld_Control.fld_OnDemandControl.csUser> lstKeepDataUser { get; set; }

        public List<SharedDLL.fld_Control.fld_OnDemandControl.csAccessUsers> lstKeepDataAccessUsers { get; set; }

        public List<ClassGeneralSetting> lstKeepDataSettingGeneral { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyUnit> lstKeepDataCurrency { get; set; }

        public List<SharedDLL.fld_Control.fld_OnDemandControl.csVisitor> lstKeepDataVisitor { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Visitor.csVisitorGroup> lstKeepVisitorGroup { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Account.csAccountGroup> lstKeepAccountGroup { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Store.csStorage> lstKeepStorage { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_Account.csAccountType> lstKeepAccountType { get; set; }

        /// <summary>
        /// Named for sale titles but holding csFeeSale items; the newer class uses the same
        /// property name for TitlePriceList entities.
        /// </summary>
        public List<csFeeSale> lstKeepTitleSale { get; set; }

        public List<csPrimeryFloatCodingDetail> lstPrimeryFloatCodingDetail { get; set; }

        /// <summary>
        /// Shares its element type csFloatCode with lstKeepCodingFloat below, yet the two are
        /// separate lists; adding to one leaves the other unchanged, so choose by property name,
        /// not by type.
        /// </summary>
        public List<csFloatCode> lstKeepFloatCode { get; set; }

        /// <summary>
        /// Has no same-named property in csPublicDeleteOperationNewVersion; the closest there is
        /// lstKeepFloatCodeRefer, whose elements are CodingfloatRefer.
        /// </summary>
        public List<csFloatCode> lstKeepCodingFloat { get; set; }

        public List<DataBase.Class.ClassUserOptionSave> lstKeepUserOptionDetail { get; set; }

        public List<SharedDLL.fld_ControlClass.fld_User.csGroupUser> lstKeepUserGroup { get; set; }

        /// <summary>
        /// Public and private legal-status records are kept in two lists of different types,
        /// mirrored by the same two names in the newer class.
        /// </summary>
        public List<PayRollLegalStatusPublic> lstKeepLegalStatusPublic { get; set; }

        public List<PayRollLegalStatusPrivate> lstKeepLegalStatusPrivate { get; set; }

        #endregion csPublicDeleteOperation ==========================================================
    }

    #endregion csPublicDeleteOperation

    #region csPublicDeleteOperationNewVersion

    /// <summary>
    /// Same role as csPublicDeleteOperation, but typed by AccountingDataContext entities. Most
    /// property names match the older class one for one, so data can be paired by name. The
    /// float-code refer list is the exception. Every list here also starts unassigned.
    /// </summary>
    public class csPublicDeleteOperationNewVersion
    {
        #region csPublicDeleteOperationNewVersion ==========================================================

        /// <summary>
        /// Elements are AccountingDataContext entities, so these lists cannot be assigned from the
        /// matching csPublicDeleteOperation property without converting each item.
        /// </summary>
        public List<AccountingDataContext.Cash> lstKeepDataCash { get; set; }

        public List<AccountingDataContext.Customer> lstKeepDataCustomer { get; set; }

        public List<AccountingDataContext.Product> lstKeepDataProduct { get; set; }

        public List<AccountingDataContext.Bank> lstKeepDataBank { get; set; }

        public List<AccountingDataContext.ProduceHeader> lstKeepDataProduceHeader { get; set; }

        public List<AccountingDataContext.ProduceDetail> lstKeepDataProduceDetail { get; set; }

        public List<AccountingDataContext.Coding> lstKeepDataCoding { get; set; }

        public List<AccountingDataContext.CustomerAccessUser> lstKeepDataCustomerAccessUse { get; set; }

        public List<AccountingDataContext.CustomerAccountnum> lstKeepDataCustomerAccountnum { get; set; }

        public List<AccountingDataContext.CustomerAddress> lstKeepDataCustomerAddress { get; set; }

        public List<AccountingDataContext.CustomerBank> lstKeepDataCustomerBank { get; set; }

        public List<AccountingDataContext.CustomerGroup> lstKeepDataCustomerGroup { get; set; }

        /// <summary>
        /// Unlike its neighbours, CustomerPicture is not prefixed with AccountingDataContext, so it
        /// resolves through the enclosing namespace and the using directives; ProductPicture below
        /// is written the same way.
        /// </summary>
        public List<CustomerPicture> lstKeepDataCustomerPicture { get; set; }

        public List<AccountingDataContext.CustomerTell> lstKeepDataCustomerTell { get; set; }

        public List<AccountingDataContext.CustomerType> lstKeepDataCustomerType { get; set; }

        public List<AccountingDataContext.ProductAttribute> lstKeepDataProductAttribute { get; set; }

        public List<AccountingDataContext.ProductCost> lstKeepDataProductCost { get; set; }

        public List<AccountingDataContext.ProductCostCurrency> lstKeepDataProductCostCurrency { get; set; }

        public List<AccountingDataContext.ProductDiscount> lstKeepDataProductDiscount { get; set; }

        public List<AccountingDataContext.ProductGroup> lstKeepDataProductGroup { get; set; }

        public List<ProductPicture> lstKeepDataProductPicture { get; set; }

        public List<AccountingDataContext.ProductSerial> lstKeepDataProductSerial { get; set; }

        public List<AccountingDataContext.ProductSerialAnbardari> lstKeepDataProductSerialAnbardari { get; set; }

        public List<AccountingDataContext.ProductSerialCurr> lstKeepDataProductSerialCurr { get; set; }

        public List<AccountingDataContext.ProductSize> lstKeepDataProductSize { get; set; }

        public List<AccountingDataContext.Unit> lstKeepDataUnit { get; set; }

        public List<AccountingDataContext.User> lstKeepDataUser { get; set; }

        public List<AccountingDataContext.AccessUser> lstKeepDataAccessUsers { get; set; }

        /// <summary>
        /// SettingsGeneral entities; the older class uses the same property name for
        /// ClassGeneralSetting items.
        /// </summary>
        public List<AccountingDataContext.SettingsGeneral> lstKeepDataSettingGeneral { get; set; }

        public List<AccountingDataContext.CurrencyUnit> lstKeepDataCurrency { get; set; }

        public List<AccountingDataContext.Visitor> lstKeepDataVisitor { get; set; }

        public List<AccountingDataContext.VisitorGroup> lstKeepVisitorGroup { get; set; }

        public List<AccountingDataContext.AccountGroup> lstKeepAccountGroup { get; set; }

        public List<AccountingDataContext.Storage> lstKeepStorage { get; set; }

        public List<AccountingDataContext.AccountType> lstKeepAccountType { get; set; }

        /// <summary>
        /// Holds TitlePriceList entities under the name that the older class uses for csFeeSale
        /// items, so a name-based copy between the two still needs an item conversion.
        /// </summary>
        public List<AccountingDataContext.TitlePriceList> lstKeepTitleSale { get; set; }

        public List<AccountingDataContext.PrimeryFloatCodingDetail> lstPrimeryFloatCodingDetail { get; set; }

        public List<AccountingDataContext.floatCode> lstKeepFloatCode { get; set; }

        /// <summary>
        /// Holds CodingfloatRefer entities and has no same-named property in
        /// csPublicDeleteOperation, whose nearest list is lstKeepCodingFloat with csFloatCode
        /// elements; moving data between them needs an explicit mapping.
        /// </summary>
        public List<AccountingDataContext.CodingfloatRefer> lstKeepFloatCodeRefer { get; set; }

        public List<AccountingDataContext.UserOptionDetail> lstKeepUserOptionDetail { get; set; }

        public List<AccountingDataContext.UsersGroup> lstKeepUserGroup { get; set; }

        public List<AccountingDataContext.PayRollLegalStatusPublic> lstKeepLegalStatusPublic { get; set; }

        /// <summary>
        /// Kept apart from the public legal-status list just above, matching the pair in the older
        /// class.
        /// </summary>
        public List<AccountingDataContext.PayRollLegalStatusPrivate> lstKeepLegalStatusPrivate { get; set; }

        #endregion csPublicDeleteOperationNewVersion ==========================================================
    }

    #endregion csPublicDeleteOperationNewVersion
}
