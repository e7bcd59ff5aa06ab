/*
 * Copies kept rows from a csPublicDeleteOperation back into the database behind the DataBaseAsan
 * LINQ to SQL context. Each kept object becomes a matching entity, and the entities are queued and
 * written in batches with SubmitChanges. Lookup tables are written first so the code can reload
 * them and turn kept group and unit IDs into stored IDs by matching titles. User groups and users
 * skip the entity queue: they are written with parameterized INSERT commands while IDENTITY_INSERT
 * is on, so their kept keys are stored as given. Customers and products are rebuilt as fresh
 * entities that hold their kept ID in a spare column, and their child rows are pointed at the
 * stored parent IDs through that column. Any exception stops the rest of the method and goes to
 * ClassExceptions.exeption, while batches already submitted stay written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataBase.Class;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Customer;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_Visitor;
using SharedDLL.fld_ControlClass.Product;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.GetFromSharedDLL;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Store;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using Attribute = AccountingDataContext.Attribute;
using csCurrencyUnit = SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyUnit;
namespace DataBase
{
  public  partial class CreateDataBase
    {



      /// <summary>
      /// Both parameters default to null, but AllKeepOperation is dereferenced by the first loop. A
      /// null argument therefore throws at once, the catch block receives it, and nothing is
      /// written. Every kept list without its own null check behaves the same way: it ends the
      /// method at that point, after whatever batches were already submitted.
      /// </summary>
      private void InsertKeepData(Asan_dbAsan7 DataBaseAsan,
          csPublicDeleteOperation AllKeepOperation = null,
          csKeepData keepdataClass = null)
      {

          // A typed null lets the conditional expressions below return int?. With a bare null
          // literal and an int on the other branch, C# could not infer the result type.
          int? intNull = null;
          try
          {



              // There is one local list per target table. Each list is filled by its loop and
              // handed to InsertAllOnSubmit. For customers, products, banks, cash, codings and
              // produce rows that hand-off happens much later, after the tables they depend on
              // have been submitted.
              var lstCustomer = new List<Customer>();
              var lstCustomerTell = new List<CustomerTell>();
              var lstProduct = new List<Product>();
              var lstBank = new List<Bank>();
              var lstCoding = new List<Coding>();
              var lstCustomerAddress = new List<CustomerAddress>();
              var lstCustomerBank = new List<CustomerBank>();
              var lstCustomerGroup = new List<CustomerGroup>();
              var lstProductGroup = new List<ProductGroup>();
              // The "2" lists are filled only at the reload step after the second SubmitChanges.
              // They hold the stored rows, so kept IDs can be translated to stored IDs by title.
              var lstProductGroup2 = new List<ProductGroup>();
              var lstCustomerGroup2 = new List<CustomerGroup>();
              var lstCustomerpicture = new List<CustomerPicture>();
              var lstCustomerType = new List<CustomerType>();
              var lstProductAttribute = new List<ProductAttribute>();
              var lstProductCost = new List<ProductCost>();
              var lstProductCostCurrency = new List<ProductCostCurrency>();
              var lstProductPicture = new List<ProductPicture>();
              var lstProductSerial = new List<ProductSerial>();
              var lstUnit = new List<Unit>();
              var lstUnit2 = new List<Unit>();
              var lstUsers = new List<User>();
              var lstAccessUser = new List<AccessUser>();
              var lstSettindGeneral = new List<SettingsGeneral>();
              var lstUser2 = new List<User>();
              var lstCurrency = new List<CurrencyUnit>();
              var lstVisitorGroup = new List<VisitorGroup>();
              var lstTitlePriceList = new List<TitlePriceList>();
              var lstVisitor = new List<Visitor>();
              var lstStorage = new List<Storage>();
              var lstAccountType = new List<AccountType>();
              var lstAccountGpr = new List<AccountGroup>();
              var lstAttribute = new List<Attribute>();
              var lstItemCoding = new List<PrimeryFloatCodingDetail>();
              var lstProduceHeader = new List<ProduceHeader>();
              var lstProduceDetail = new List<ProduceDetail>();
              var lstFloatCode = new List<floatCode>();
              var lstFloatCodeRefer = new List<CodingfloatRefer>();
              var lstUserOptionDetail = new List<UserOptionDetail>();
              var lstUserGroup = new List<UsersGroup>();
              var lstPayRollLegalStatusPrivate = new List<PayRollLegalStatusPrivate>();
              var LstPayRollLegalStatusPublic = new List<PayRollLegalStatusPublic>();



              // The thread culture is set first so that ToShortDateString in the raw user inserts
              // formats dates in the en-US short pattern, and int.Parse on region codes uses en-US
              // number rules. The setting stays on the current thread after this method returns.
              System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");




              #region unit
              // Units are copied with their kept ID, tag and title. The titles matter later:
              // products find their stored unit ID by matching Unit_Unit against the title of
              // their kept unit.
              foreach (var item in AllKeepOperation.lstKeepDataUnit)
              {

                  var unit = new Unit();
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT unit OFF");
                  unit.Unit_ID = item.UnitID;
                  unit.Unit_TagName = item.Unit_TagName;
                  unit.Unit_Unit = item.UnitTitle;
                  lstUnit.Add(unit);
              }
              // This only queues the units. They reach the database with the first SubmitChanges,
              // after the visitor groups.
              DataBaseAsan.Units.InsertAllOnSubmit(lstUnit);

              #endregion

              #region user group

              // User groups are optional. If the list is null, this whole block is skipped, but a
              // user with no group ID then fails on the fallback lookup below.
              if (AllKeepOperation.lstKeepUserGroup != null)
              {
                  // IDENTITY_INSERT ON lets the INSERT supply UsersGroup_ID explicitly. SQL Server
                  // allows it on only one table per session, so it is turned off again before the
                  // [user] table turns it on.
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT UsersGroup ON");
                  foreach (var itemUserGroup in AllKeepOperation.lstKeepUserGroup)
                  {


                      var userGroup = new UsersGroup();
                      // ExecuteCommand turns {0} to {4} into SQL parameters, so values are passed
                      // as parameters, not pasted into the text.
                      string query = "insert into  UsersGroup(UsersGroup_ID,UsersGroup_Description,UsersGroup_Name,UsersGroup_USID,UsersGroup_DateSet) values({0},{1},{2},{3},{4}) ";


                      // Null values are replaced before sending: the ID becomes 0, the text fields
                      // become empty strings, and a missing DateSet becomes an empty string. A
                      // present DateSet becomes an en-US short date string. The USID is passed as
                      // it is.
                      DataBaseAsan.ExecuteCommand(query,
                          itemUserGroup.UsersGroup_ID ?? 0, itemUserGroup.UsersGroup_Description ?? "", itemUserGroup.UsersGroup_Name ?? "", itemUserGroup.UsersGroup_USID, itemUserGroup.UsersGroup_DateSet?.ToShortDateString() ?? "");
                  }
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT UsersGroup OFF");
              }

              #endregion

              #region user

              // The user list has no null check, so a null lstKeepDataUser throws here, after the
              // user groups were already inserted directly.
              DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT [user] ON");
              foreach (var itemUser in AllKeepOperation.lstKeepDataUser)
              {

                  string strDate = itemUser.Users_DateSet?.Date.ToShortDateString();


                  // users_ID is taken from Users_IDLast, not from any other user ID field, so the
                  // stored user keeps that kept key while IDENTITY_INSERT is on.
                  string query = "INSERT INTO[dbo].[User]" +
                                            "  ([users_ID],[Users_GroupID],[Users_Company_ID],[Users_UserName],[Users_Name],[Users_Family],[Users_Email],[Users_Tell],[Users_Password]" +
                                            " ,[Users_DateSet],[Users_USID],[Users_Recycle])" +
                                            "  VALUES({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})";



                  // Defaults for missing values: group falls back to the first kept user group,
                  // company and USID fall back to 1, and Recycle null or false becomes 0. If the
                  // group is null and lstKeepUserGroup is null or empty, the indexer throws and
                  // the catch block ends the method.
                  DataBaseAsan.ExecuteCommand(query,
                                            itemUser.Users_IDLast,
                                            itemUser.Users_GroupID ?? AllKeepOperation.lstKeepUserGroup[0].UsersGroup_ID,
                                            itemUser.Users_Company_ID ?? 1,
                                            itemUser.Users_UserName ?? "",
                                            itemUser.Users_Name ?? "",
                                            itemUser.Users_Family ?? "",
                                            itemUser.Users_Email ?? "",
                                            itemUser.Users_Tell ?? "",
                                            itemUser.Users_Password ?? "",
                                            itemUser.Users_DateSet?.ToShortDateString() ?? "",
                                            itemUser.Users_USID ?? 1,
                                            itemUser.Users_Recycle == true ? 1 : 0);


                  var user = new User();

                  user.Users_ID = itemUser.Users_IDLast;
                  user.Users_Company_ID = itemUser.Users_Company_ID;
                  user.Users_DateSet = itemUser.Users_DateSet;
                  user.Users_Email = itemUser.Users_Email;
                  user.Users_Family = itemUser.Users_Family;
                  user.Users_Gender = itemUser.Users_Gender;
                  user.Users_GroupID = itemUser.Users_GroupID ?? AllKeepOperation.lstKeepUserGroup[0].UsersGroup_ID;
                  user.Users_Name = itemUser.Users_Name;
                  user.Users_Password = itemUser.Users_Password;
                  user.Users_Tell = itemUser.Users_Tell;
                  user.Users_UserName = itemUser.Users_UserName;
                  user.Users_USID = itemUser.Users_USID;
                  user.Users_Recycle = itemUser.Users_Recycle;

                  lstUsers.Add(user);

              }

              // Identity insert for [user] is switched off once all kept users are written.
              DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT [user] OFF");

              #endregion
              #region Acces USer

              // Access rows are built here and queued for insert after the loop.
              foreach (var itemAccessUser in AllKeepOperation.lstKeepDataAccessUsers)
              {
                  // The access row keeps its kept AccessUsers_ID. It is queued through the entity,
                  // not inserted by a raw command.
                  var accessUser = new AccessUser();
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT [AccessUser] OFF");

                  accessUser.AccessUsers_ID = itemAccessUser.AccessUsers_Id;
                  accessUser.AccessUsers_USID = itemAccessUser.AccessUsers_USID;
                  accessUser.AccessUsers_EventID = itemAccessUser.AccessUsers_EventID;
                  accessUser.AccessUsers_KeyName = itemAccessUser.AccessUsers_KeyName;
                  accessUser.AccessUsers_TabName = itemAccessUser.AccessUsers_TabName;
                  // When no registering user is kept, the row is credited to user ID 1.
                  accessUser.AccessUsers_RegisterUSID = itemAccessUser.AccessUsers_RegisteerUSID != null ? itemAccessUser.AccessUsers_RegisteerUSID : 1;
                  // A missing DateSet is replaced with the local time at the moment of copying, so
                  // rebuilt rows never have a null DateSet.
                  accessUser.AccessUsers_DateSet = itemAccessUser.AccessUsers_DateSet != null ? itemAccessUser.AccessUsers_DateSet : System.DateTime.Now;
                  accessUser.AccessUsers_Recycle = itemAccessUser.AccessUsers_Recycle;
                  accessUser.AccessUsers_RecycleUSID = itemAccessUser.AccessUsers_RecycleUSID;
                  accessUser.AccessUsers_NoAccesstype = itemAccessUser.AccessUsers_NoAccessType;
                  accessUser.AccessUsers_RecycleDateSet = itemAccessUser.AccessUsers_RecycleDateset;
                  lstAccessUser.Add(accessUser);

              }
              DataBaseAsan.AccessUsers.InsertAllOnSubmit(lstAccessUser);
              #endregion

              #region SettingGenenal
              // Setting fields are renamed on the way: IsChecked fills the bool value, HeaderName
              // fills the name, and UserID fills the USID. The setting code is copied unchanged.
              foreach (ClassGeneralSetting item in AllKeepOperation.lstKeepDataSettingGeneral)
              {

                  var settingsGeneral = new SettingsGeneral();
                  settingsGeneral.SettingsGeneral_boolValue = item.IsChecked;
                  settingsGeneral.SettingsGeneral_Code = item.SettingCode;
                  settingsGeneral.SettingsGeneral_DecimalValue = item.DecimalValue;
                  settingsGeneral.SettingsGeneral_intValue = item.intValue;
                  settingsGeneral.SettingsGeneral_Name = item.HeaderName;
                  settingsGeneral.SettingsGeneral_StringValue = item.StringValue;
                  settingsGeneral.SettingsGeneral_Description = item.Description;
                  settingsGeneral.SettingsGeneral_USID = item.UserID;


                  lstSettindGeneral.Add(settingsGeneral);
              }
              DataBaseAsan.SettingsGenerals.InsertAllOnSubmit(lstSettindGeneral);
              #endregion




              #region customerGroup

              // Kept customer groups are copied with their kept IDs. Their titles become the match
              // key that customers use later to find the stored group ID, so two groups with the
              // same title resolve to whichever stored row comes first.
              foreach (csCustomerGroup item in AllKeepOperation.lstKeepDataCustomerGroup)
              {
                  var customergroup = new CustomerGroup();
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customergroup OFF");
                  customergroup.CustomerGroup_Description = item.CustomerGroup_Description;
                  customergroup.CustomerGroup_ID = item.CustomerGroup_ID;
                  customergroup.CustomerGroup_Title = item.CustomerGroup_Title;
                  lstCustomerGroup.Add(customergroup);
              }
              DataBaseAsan.CustomerGroups.InsertAllOnSubmit(lstCustomerGroup);
              #endregion

              #region Visitor Group and Visitor


              // Visitor groups are optional. A null list skips both the loop and the queueing.
              if (AllKeepOperation.lstKeepVisitorGroup != null)
              {
                  foreach (csVisitorGroup item in AllKeepOperation.lstKeepVisitorGroup)
                  {
                      var visitorGroup = new VisitorGroup();
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT visitorgroup OFF");

                      visitorGroup.VisitorGroup_Description = item.Description;
                      // The group ID comes from the kept visitorGroupIID field. Visitors below
                      // copy Visitor_Group_ID unchanged, without a title lookup.
                      visitorGroup.VisitorGroup_ID = item.visitorGroupIID;
                      visitorGroup.VisitorGroup_Group = item.VisitorGroupTitle;
                      lstVisitorGroup.Add(visitorGroup);



                  }

                  DataBaseAsan.VisitorGroups.InsertAllOnSubmit(lstVisitorGroup);
              }

              // First flush: units, access users, settings, customer groups and visitor groups are
              // written here. Customer groups must be stored before the reload of CustomerGroups
              // further down.
              DataBaseAsan.SubmitChanges();



              // Visitors are optional. The InsertAllOnSubmit after the block still runs, and an
              // empty list simply queues nothing.
              if (AllKeepOperation.lstKeepDataVisitor != null)
              {

                  foreach (var item in AllKeepOperation.lstKeepDataVisitor)
                  {
                      var visitor = new Visitor();


                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT visitor OFF");
                      visitor.Visitor_Address = item.Visitor_Address;
                      visitor.Visitor_Id = item.Visitor_Id;
                      // Visitor_CustomerID keeps the kept customer ID. It is not passed through
                      // the customer ID remap done at the end of the method.
                      visitor.Visitor_CustomerID = item.Visitor_CustomerID;
                      visitor.Visitor_Family = item.Visitor_Family;
                      visitor.Visitor_Group_ID = item.Visitor_Group_ID;
                      visitor.Visitor_Mobile = item.Visitor_Mobile;
                      visitor.Visitor_Name = item.Visitor_Name;

                      visitor.Visitor_Name = item.Visitor_Name;

                      lstVisitor.Add(visitor);

                  }

              }

              DataBaseAsan.Visitors.InsertAllOnSubmit(lstVisitor);

              #endregion

              #region Storage
              // Storage rows are queued only when the kept list exists. Their kept ID is copied
              // into Storage_ID.
              if (AllKeepOperation.lstKeepStorage != null)
              {

                  foreach (var item in AllKeepOperation.lstKeepStorage)
                  {
                      var storage = new Storage();

                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT storage OFF");
                      storage.Storage_Fax = item.Fax;
                      storage.Storage_ID = item.ID;
                      storage.Storage_Address = item.Address;
                      storage.Storage_Description = item.Description;
                      storage.Storage_Name = item.Name;
                      storage.Storage_Tell = item.Tell;
                      storage.Storage_USID = item.userID;




                      lstStorage.Add(storage);

                  }
                  DataBaseAsan.Storages.InsertAllOnSubmit(lstStorage);
              }
              #endregion

              #region FloatCode and foatCodingRefers


              // Float code headers are copied with their kept ID and order. Refer rows below link
              // codings to them through the same floatCodeID, copied unchanged.
              if (AllKeepOperation.lstKeepFloatCode != null)
              {
                  foreach (csFloatCode item in AllKeepOperation.lstKeepFloatCode)
                  {
                      var floatc = new floatCode();

                      floatc.floatCode_DateSet = item.DateSet;
                      floatc.floatCode_Description = item.floatCodeDescription;
                      floatc.floatCode_IsActive = item.floatCodeisActive;
                      floatc.floatCode_Order = item.floatCodeOrder;
                      floatc.floatCode_Title = item.Coding_Title;
                      floatc.ID = item.floatCodeID;

                      lstFloatCode.Add(floatc);
                  }
                  DataBaseAsan.floatCodes.InsertAllOnSubmit(lstFloatCode);
              }


              // Although lstKeepCodingFloat holds csFloatCode objects, only the coding,
              // description and floatCodeID fields are used to build each CodingfloatRefer.
              if (AllKeepOperation.lstKeepCodingFloat != null)
              {
                  foreach (csFloatCode item in AllKeepOperation.lstKeepCodingFloat)
                  {
                      var floatCodeRefre = new CodingfloatRefer();

                      floatCodeRefre.CodingfloatRefer_Coding = item.Coding_Coding;
                      floatCodeRefre.CodingfloatRefer_Description = item.Description;
                      floatCodeRefre.CodingfloatRefer_floatCodeID = item.floatCodeID;
                      lstFloatCodeRefer.Add(floatCodeRefre);

                  }
                  DataBaseAsan.CodingfloatRefers.InsertAllOnSubmit(lstFloatCodeRefer);
              }
              #endregion
              #region TitlePrice

              // Price list titles keep their kept ID, code, active flag and name.
              if (AllKeepOperation.lstKeepTitleSale != null)
              {
                  foreach (csFeeSale item in AllKeepOperation.lstKeepTitleSale)
                  {

                      var TitlePriceList = new TitlePriceList();

                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT price OFF");

                      TitlePriceList.TitlePriceList_Code = item.Title_Code;
                      TitlePriceList.ID = item.Title_ID;
                      TitlePriceList.TitlePriceList_IsActiv = item.Title_Active;
                      TitlePriceList.TitlePriceList_Title = item.Title_Name;


                      lstTitlePriceList.Add(TitlePriceList);
                  }

                  DataBaseAsan.TitlePriceLists.InsertAllOnSubmit(lstTitlePriceList);
              }
              #endregion



              #region AccountType
              // Account types are copied with their kept ID and type text only.
              if (AllKeepOperation.lstKeepAccountType != null)
              {
                  foreach (csAccountType item in AllKeepOperation.lstKeepAccountType)
                  {
                      var accountType = new AccountType();
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT accounttype OFF");
                      accountType.AccountType_Type = item.AccountType_Type;
                      accountType.AccountType_ID = item.AccountType_ID;
                      lstAccountType.Add(accountType);


                  }
                  DataBaseAsan.AccountTypes.InsertAllOnSubmit(lstAccountType);
              }

              #endregion

              #region Product Group

              // Product groups are copied with their kept ID. Their group text becomes the match
              // key that products use later to find the stored group ID.
              if (AllKeepOperation.lstKeepDataProductGroup != null)
              {
                  foreach (csProductGroup item in AllKeepOperation.lstKeepDataProductGroup)
                  {
                      var productgroup = new ProductGroup();
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT productGroup OFF");

                      productgroup.ProductGroup_Description = item.ProductGroup_Description;
                      productgroup.ProductGroup_ID = item.ProductGroup_ID;
                      productgroup.ProductGroup_Group = item.ProductGroup_Group;
                      lstProductGroup.Add(productgroup);

                  }

                  DataBaseAsan.ProductGroups.InsertAllOnSubmit(lstProductGroup);
              }

              #endregion
              #region CurrencyUnit
              // Only the title and cost coding are copied. No ID is set here, so the stored
              // CurrencyUnit key depends on how the table assigns it.
              foreach (csCurrencyUnit item in AllKeepOperation.lstKeepDataCurrency)
              {
                  var currency = new CurrencyUnit();



                  currency.CurrencyUnit_Title = item.CurrencyUnit_Title;
                  currency.CurrencyUnit_CostCoding = item.CurrencyUnit_CostCoding;



                  lstCurrency.Add(currency);
              }
              DataBaseAsan.CurrencyUnits.InsertAllOnSubmit(lstCurrency);
              #endregion

              // Second flush: visitors, storage, float codes and refers, price titles, account
              // types, product groups and currencies are written. This has to happen before the
              // reload so product groups can be found by title.
              DataBaseAsan.SubmitChanges();


              // ToList runs each query now and keeps the stored rows in memory. These snapshots
              // are the title-to-ID lookups for customers and products; rows added later are not
              // in them.
              lstUnit2 = DataBaseAsan.Units.ToList();
              lstUser2 = DataBaseAsan.Users.ToList();
              lstProductGroup2 = DataBaseAsan.ProductGroups.ToList();
              lstCustomerGroup2 = DataBaseAsan.CustomerGroups.ToList();

              #region userOptionDetail
              // userOptionDetail rows are built and queued when the kept list is not null.
              if (AllKeepOperation.lstKeepUserOptionDetail != null)
              {
                  // Each kept option detail keeps its id and user. CodeItemManually fills the Code
                  // column, and the parent code and state are copied as they are.
                  foreach (ClassUserOptionSave item in AllKeepOperation.lstKeepUserOptionDetail)
                  {
                      var userOptionDetail = new UserOptionDetail();

                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT useroption OFF");
                      userOptionDetail.UserId = item.UserID;
                      userOptionDetail.UserOptionDetail_Code = item.CodeItemManually;
                      userOptionDetail.UserOptionDetail_dateSet = item.Dateset;
                      userOptionDetail.UserOptionDetail_Id = item.id;
                      userOptionDetail.UserOptionDetail_IntValue = item.UserOptionDetail_IntValue;
                      userOptionDetail.UserOptionDetail_ParantCode = item.UserOptionDetail_ParantCode;
                      userOptionDetail.UserOptionDetail_State = item.UserOptionDetail_State;
                      userOptionDetail.UserOptionDetail_UserOption_Id = item.UserOptionDetail_UserOption_Id;

                      lstUserOptionDetail.Add(userOptionDetail);
                  }
                  // The option details are queued here and written by the third flush, after the
                  // product loop.
                  DataBaseAsan.UserOptionDetails.InsertAllOnSubmit(lstUserOptionDetail);
              }

              #endregion


              // Customers are built here but only collected in lstCustomer. They are queued later
              // through the lstCustomer2 copy, once banks, codings and the other rows have been
              // built. The list has no null check.
              foreach (var item in AllKeepOperation.lstKeepDataCustomer)
              {
                  var customer = new Customer();
                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customer OFF");
                  customer.Customer_Address = item.Address;
                  customer.Customer_BirthDate = item.BirthDate;
                  customer.Customer_Coding = item.Customer_Coding;
                  customer.Customer_Credit_ByDocument = item.CreditDocument;
                  customer.Customer_Credit_NoDocument = item.CreditNoDocument;
                  customer.Customer_CurrencyUnit_ID = item.Currency_ID;
                  customer.Customer_CustomerCode = item.Code;
                  customer.Customer_Description = item.Description;
                  customer.Customer_Email = item.EmailAddress;
                  customer.Customer_family = item.Family;
                  customer.Customer_Fax = item.Fax;
                  customer.Customer_Gurantee_Document = item.GuruntyDocument;
                  customer.Customer_Mobile = item.Mobile;
                  customer.Customer_Name = item.Name;
                  customer.Customer_NationalNumber = item.NationalNumber;
                  customer.Customer_National_Code = item.NationalCode;
                  customer.Customer_Nickname = item.Nickname;
                  customer.Customer_ParentNum = item.Parent;
                  // A null region code gives a null region ID. Otherwise the value is turned into
                  // text and parsed, so a non-numeric code throws FormatException and ends the
                  // method.
                  customer.Customer_PostalRegion_ID = item.RagionCode == null ? intNull : int.Parse(item.RagionCode.ToString());
                  // A null or empty postal code is stored as an empty string, so the column never
                  // receives null from this path.
                  customer.Customer_Postal_Code = item.PostalCode == null || item.PostalCode == "" ? "" : item.PostalCode.ToString();
                  customer.Customer_Remained = item.Remain;
                  customer.Customer_Tell = item.Tel;
                  customer.Customer_WebSite = item.WebSite;
                  customer.Customer_ID = item.Customer_ID;
                  customer.Customer_Recycle = item.recycle;

                  // Finds the title of the customer's kept group by kept ID, then looks for a
                  // stored group with that title. Example: kept group 7 titled "Retail" was stored
                  // as group 3, so this customer gets 3. If no kept group has ID 7, the customer
                  // gets null.
                  var groupcu = AllKeepOperation.lstKeepDataCustomerGroup.Where(w => w.CustomerGroup_ID == item.Customer_Group_ID).Select(w => w.CustomerGroup_Title).FirstOrDefault();
                  // If the kept title exists but no stored group carries it, FirstOrDefault
                  // returns the default of the ID type, so the customer gets that value instead of
                  // null.
                  customer.Customer_Group_ID = groupcu == null ? intNull : lstCustomerGroup2.Where(w => w.CustomerGroup_Title == groupcu).Select(w => w.CustomerGroup_ID).FirstOrDefault();


                  // add customer into lstCustomer
                  lstCustomer.Add(customer);

                  // Only tells whose customer ID matches a kept customer are collected, so tells
                  // for customers outside lstKeepDataCustomer are dropped. CustomerTell_CustomerID
                  // still holds the kept customer ID until the remap near the end.
                  var customertell = AllKeepOperation.lstKeepDataCustomerTell.Where(w => w.CustomerTell_CustomerID == item.Customer_ID).ToList();
                  foreach (var item2 in customertell)
                  {
                      var itemct = new CustomerTell();
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customertell OFF");
                      itemct.CustomerTell_CustomerID = item2.CustomerTell_CustomerID;
                      itemct.CustomerTell_ID = item2.CustomerTell_ID;
                      itemct.CustomerTell_Tell = item2.CustomerTell_Tell;
                      itemct.CustomerTell_Title = item2.CustomerTell_Title;
                      itemct.CustomerTell_Type = item2.CustomerTell_Type;

                      lstCustomerTell.Add(itemct);
                  }

                  // Addresses are gathered per customer the same way. Their
                  // CustomerAddress_CustomerID stays the kept customer ID until it is remapped
                  // after customers are stored.
                  var lstKeepCustomerAddress = AllKeepOperation.lstKeepDataCustomerAddress.Where(w => w.CustomerAddress_CustomerID == item.Customer_ID).ToList();
                  foreach (var item3 in lstKeepCustomerAddress)
                  {
                      var customerAdd = new CustomerAddress();

                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customeraddress OFF");
                      customerAdd.CustomerAddress_City = item3.CustomerAddress_City;
                      customerAdd.CustomerAddress_CityCode = item3.CustomerAddress_CityCode;
                      customerAdd.CustomerAddress_Content = item3.CustomerAddress_Content;
                      customerAdd.CustomerAddress_CustomerID = item3.CustomerAddress_CustomerID;
                      customerAdd.CustomerAddress_ID = item3.CustomerAddress_ID;
                      customerAdd.CustomerAddress_province = item3.CustomerAddress_province;
                      customerAdd.CustomerAddress_provinceCode = item3.CustomerAddress_provinceCode;
                      customerAdd.CustomerAddress_Title = item3.CustomerAddress_Title;
                      lstCustomerAddress.Add(customerAdd);

                  }


                  // Bank accounts are gathered per customer by kept customer ID. The link is
                  // rewritten to the stored customer ID after the customer insert.
                  var lstKeepCustomerBank = AllKeepOperation.lstKeepDataCustomerBank.Where(w => w.CustomerBank_Customer_ID == item.Customer_ID).ToList();
                  foreach (var item4 in lstKeepCustomerBank)
                  {

                      var customerbank = new CustomerBank();
                      customerbank.CustomerBank_AccountNumber = item4.CustomerBank_AccountNumber;
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customerbank OFF");
                      customerbank.CustomerBank_AccountOwner_Name = item4.CustomerBank_AccountOwner_Name;
                      customerbank.CustomerBank_Branch = item4.CustomerBank_Branch;
                      customerbank.CustomerBank_CardNumber = item4.CustomerBank_CardNumber;
                      customerbank.CustomerBank_Customer_ID = item4.CustomerBank_Customer_ID;
                      customerbank.CustomerBank_ID = item4.CustomerBank_ID;
                      customerbank.CustomerBank_Name = item4.CustomerBank_Name;
                      lstCustomerBank.Add(customerbank);

                  }


                  // Pictures are matched on the kept customer ID. A null picture ID becomes 0 when
                  // the entity is built.
                  var lstCustomerPicture =
                      AllKeepOperation.lstKeepDataCustomerPicture.Where(
                          w => w.CustomerPicture_CustomerID == item.Customer_ID).ToList();
                  foreach (var item5 in lstCustomerPicture)
                  {
                      var customerpicture = new CustomerPicture();
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customerpicture OFF");
                      customerpicture.CustomerPicture_CustomerID = item5.CustomerPicture_CustomerID;
                      customerpicture.CustomerPicture_ID = item5.CustomerPicture_ID ?? 0;
                      customerpicture.CustomerPicture_Picture = item5.CustomerPicture_Picture;

                      lstCustomerpicture.Add(customerpicture);

                  }
              }


              // Products are built into lstProduct and queued later through the lstProduct2 copy.
              // The list has no null check.
              foreach (var item in AllKeepOperation.lstKeepDataProduct)
              {
                  var product = new Product();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT product OFF");
                  product.Product_Company_ID = item.Product_Company_ID;
                  product.Product_Code = item.Product_Code;
                  product.Product_DateSet = item.Product_DateSet;
                  product.Product_DefaultUnitShow = item.Product_DefaultUnitShow;
                  product.Product_Description = item.Product_Description;
                  product.Product_DuesPercent = item.Product_DuesPercent;
                  product.Product_EditID = item.Product_EditID;
                  // This uses the same two-step lookup as customers: kept group ID to group text,
                  // then group text to stored ProductGroup_ID. Example: kept group 5 named "Tools"
                  // stored as 2 gives 2. An unknown kept group gives null.
                  var group = AllKeepOperation.lstKeepDataProductGroup.Where(w => w.ProductGroup_ID == item.Product_GroupID).Select(w => w.ProductGroup_Group).FirstOrDefault();
                  product.Product_GroupID = group == null ? intNull : lstProductGroup2.Where(w => w.ProductGroup_Group == group).Select(w => w.ProductGroup_ID).FirstOrDefault();

                  product.Product_GuaranteeDuration = item.Product_GuaranteeDuration;
                  product.Product_ID = item.Product_ID;
                  product.Product_KeepDescription = item.Product_KeepDescription;
                  product.Product_LatinName = item.Product_LatinName;
                  product.Product_MarkTitle = item.Product_MarkTitle;
                  product.Product_MaxDegree = item.Product_MaxDegree;
                  product.Product_MaxOrderPoint = item.Product_MaxOrderPoint;
                  product.Product_MinDegree = item.Product_MinDegree;
                  product.Product_MinOrderPoint = item.Product_MinOrderPoint;
                  product.Product_Name = item.Product_Name;
                  product.Product_ParentCode = item.Product_ParentCode;
                  product.Product_PrimeryFiSale = item.Product_PrimeryFiSale;
                  product.Product_PrimerySerial = item.Product_PrimerySerial;
                  product.Product_RatioSecondTofirst = item.Product_RatioSecondTofirst;
                  product.Product_RatioThirdToSecond = item.Product_RatioThirdToSecond;
                  product.Product_Recycle = item.Product_Recycle;
                  product.Product_Remained = item.Product_Remained;
                  product.Product_ShortName = item.Product_ShortName;
                  product.Product_SizeFirstID = item.Product_SizeFirstID;
                  product.Product_SizeSecondID = item.Product_SizeSecondID;
                  product.Product_SizeThirdID = item.Product_SizeThirdID;
                  product.Product_StockPrice = item.Product_StockPrice;
                  product.Product_TaxPercent = item.Product_TaxPercent;
                  product.Product_Type = item.Product_Type;

                  // The first unit is resolved by title. Kept unit 4 titled "Box", stored as unit
                  // 2, gives 2. If no kept unit has the product's ID, unitname is null, and the
                  // match falls on any stored unit with a null title, or else on the default ID
                  // value.
                  var unitname = AllKeepOperation.lstKeepDataUnit.Where(w => w.UnitID == item.Product_UnitFirst_ID).Select(w => w.UnitTitle).FirstOrDefault();
                  product.Product_UnitFirst_ID = lstUnit2.Where(w => w.Unit_Unit == unitname).Select(w => w.Unit_ID).FirstOrDefault();

                  // The second and third units use the same title lookup, so a product without a
                  // second or third unit gets the same fallback as an unknown unit.
                  var unitname2 = AllKeepOperation.lstKeepDataUnit.Where(w => w.UnitID == item.Product_UnitSecond).Select(w => w.UnitTitle).FirstOrDefault();
                  product.Product_UnitSecond = lstUnit2.Where(w => w.Unit_Unit == unitname2).Select(w => w.Unit_ID).FirstOrDefault();

                  var unitname3 = AllKeepOperation.lstKeepDataUnit.Where(w => w.UnitID == item.Product_UnitThird).Select(w => w.UnitTitle).FirstOrDefault();
                  product.Product_UnitThird = lstUnit2.Where(w => w.Unit_Unit == unitname3).Select(w => w.Unit_ID).FirstOrDefault();

                  // Every rebuilt product is credited to user ID 1, whatever user the kept product
                  // had.
                  product.Product_USID = 1;
                  product.Product_Visit = item.Product_Visit;
                  product.Product_VisitorPercent = item.Product_VisitorPercent;

                  lstProduct.Add(product);


                  // Pictures are collected per product by kept product ID. Only the product link
                  // and the image are copied; no picture ID is set.
                  var lstKeepProductPicture = AllKeepOperation.lstKeepDataProductPicture.Where(w => w.ProductPicture_Product_ID == item.Product_ID).ToList();
                  foreach (var item6 in lstKeepProductPicture)
                  {


                      var productpicture = new ProductPicture();

                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT productPicture OFF");
                      productpicture.ProductPicture_Product_ID = item6.ProductPicture_Product_ID;

                      productpicture.Product_Picture = item6.Product_Picture;
                      lstProductPicture.Add(productpicture);


                  }
              }

              // Third flush: the user option details queued above are written. Customers, products
              // and their child rows are still only in local lists.
              DataBaseAsan.SubmitChanges();


              #region Bank

              // Bank rows keep their kept Bank_ID and are queued after customers and products are
              // stored. The bank list has no null check.
              foreach (csBank item in AllKeepOperation.lstKeepDataBank)
              {
                  var bank = new Bank();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT bank OFF");
                  bank.Bank_AccountNumber = item.AccountNumber;
                  bank.Bank_AccountOwner_Name = item.AccountOwnerName;

                  bank.Bank_Account_Type = item.AccountType;
                  bank.Bank_Address = item.Address;
                  bank.Bank_Branch = item.Branch;
                  bank.Bank_CardNumber = item.CardNumber;
                  bank.Bank_Coding = item.Coding;
                  bank.Bank_CurrencyID = item.CurrencyID;
                  bank.Bank_Description = item.Description;
                  bank.Bank_ID = item.Bank_ID;
                  bank.Bank_Name = item.Name;
                  bank.Bank_PortNumber = item.PortNumber;
                  bank.Bank_Shaba = item.Shaba;
                  bank.Bank_Tell = item.Tell;
                  bank.Bank_TellphonBank = item.Tellphonbank;
                  bank.Bank_WebSite = item.WebSite;


                  lstBank.Add(bank);
              }

              #endregion
              #region ProduceHeader
              // A null kept header id becomes 0. TypeMode and the recycle fields are copied
              // unchanged.
              foreach (csProduceList item in AllKeepOperation.lstKeepDataProduceHeader)
              {
                  var producehead = new ProduceHeader();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT produceheader OFF");
                  producehead.ID = item.id ?? 0;
                  producehead.ProduceHeader_Code = item.ProduceHeader_Code;
                  producehead.ProduceHeader_Date = item.DateCreate;
                  producehead.ProduceHeader_DateSet = item.DateSet;
                  producehead.ProduceHeader_Recycle = item.Recycle;
                  producehead.ProduceHeader_RecycleDateSet = item.RecycleDate;
                  producehead.ProduceHeader_RecycleUSID = item.RecycleUSID;
                  producehead.ProduceHeader_Title = item.Title;
                  producehead.ProduceHeader_TypeMode = item.TypeMode;

                  producehead.ProduceHeader_USID = item.USID;


                  lstProduceHeader.Add(producehead);
              }
              #endregion

              #region ProduceDetail
              // Kept total amounts are mapped across: Bes fills Creditor and Bed fills Debtor.
              foreach (csProduceDetail item in AllKeepOperation.lstKeepDataProduceDetail)
              {
                  var producedetail = new ProduceDetail();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT producedetail OFF");
                  producedetail.ProduceDetail_Code = item.ProduceDetail_Code;
                  producedetail.ProduceDetail_Creditor = item.ProduceDetail_TotalAmountBes;
                  producedetail.ProduceDetail_DateSet = item.ProduceDetail_DateSet;
                  producedetail.ProduceDetail_Debtor = item.ProduceDetail_TotalAmountBed;
                  producedetail.ProduceDetail_Recycle = item.ProduceDetail_Recycle;
                  producedetail.ProduceDetail_RecycleDateSet = item.ProduceDetail_RecycleDateSet;
                  producedetail.ProduceDetail_RecycleUSID = item.ProduceDetail_RecycleUSID;
                  // The detail's own ID comes from the kept ProduceID field, with null replaced by
                  // 0.
                  producedetail.ProduceDetail_ID = (int)(item.ProduceDetail_ProduceID ?? 0);
                  producedetail.ProduceDetail_ProductOrCustomerID = item.ProduceDetail_ProductAndCustomerID;
                  producedetail.ProduceDetail_ProductUnit = item.ProduceDetail_ProductUnit;
                  producedetail.ProduceDetail_QTY = Convert.ToDouble(item.ProduceDetail_Count);
                  producedetail.ProduceDetail_Description = item.ProduceDetail_Description;
                  producedetail.ProduceDetail_fee = item.ProduceDetail_Fee;
                  producedetail.ProduceDetail_HeaderID = item.ProduceDetail_HeaderID;
                  producedetail.ProduceDetail_StoreID = item.ProduceDetail_StoreID;
                  producedetail.ProduceDetail_Type = item.ProduceDetail_ProductAndCustomerType;
                  producedetail.ProduceDetail_USID = item.ProduceDetail_USID;


                  lstProduceDetail.Add(producedetail);
              }

              #endregion

              #region Coding

              // Codings are copied with their tree fields: parent, group, mahiat and row order.
              // They are queued only after banks and cash rows are built.
              foreach (csCoding item in AllKeepOperation.lstKeepDataCoding)
              {
                  var coding = new Coding();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT coding OFF");
                  coding.Coding_Coding = item.Coding;
                  coding.Coding_Company_ID = item.Coding_Company_ID;
                  coding.Coding_DateSet = item.Coding_DateSet;
                  coding.Coding_GroupId = item.GroupID;
                  coding.Coding_ID = item.ID ?? 0;
                  coding.Coding_IsSimpleList = item.IsSimpleTitle;
                  coding.Coding_MahiatId = item.MahiatID;
                  coding.Coding_Parent = item.Parent;
                  // A null recycle flag becomes false, a null ID becomes 0, and every coding is
                  // credited to user ID 1.
                  coding.Coding_Recycle = item.Coding_Recycle ?? false;
                  coding.Coding_Remained = item.Remained;
                  // Convert.ToInt32 turns the kept row order into an int. If the kept value is
                  // fractional it is rounded rather than truncated, and a null object gives 0.
                  coding.Coding_RowOrder = Convert.ToInt32(item.RowOrder);
                  coding.Coding_SimpleTitle = item.SimpleTitle;
                  coding.Coding_TagName = item.Coding_TagName;
                  coding.Coding_Title = item.Title;
                  coding.Coding_Type = item.Coding_Type;
                  coding.Coding_USID = 1;


                  lstCoding.Add(coding);
              }

              #endregion




              #region CustomerType
              // Customer types are copied with their kept ID, tag and title, and queued near the
              // end with the customer child rows.
              foreach (csCustomerType item in AllKeepOperation.lstKeepDataCustomerType)
              {
                  var customerType = new CustomerType();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT customertype OFF");
                  customerType.CustomerType_TagName = item.CustomerType_TagName;
                  customerType.CustomerType_Title = item.CustomerType_Title;
                  customerType.CustomerType_ID = item.CustomerType_ID;
                  lstCustomerType.Add(customerType);
              }

              #endregion



              // Fourth flush: this writes whatever entity work is queued so far. Customers and
              // products are still waiting in local lists.
              DataBaseAsan.SubmitChanges();


              #region ProductSize

              // Sizes keep their kept ID. A null height becomes 0, while the length, weight and
              // width are copied as they are.
              var lstProductSize = new List<ProductSize>();
              foreach (csProductSize item in AllKeepOperation.lstKeepDataProductSize)
              {
                  var prosize = new ProductSize();

                  DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT productSize OFF");
                  prosize.Size_Height = item.Size_Height ?? 0;
                  prosize.Size_ID = item.Size_ID;
                  prosize.Size_Length = item.Size_Length;
                  prosize.Size_Weight = item.Size_Weight;
                  prosize.Size_With = item.Size_With;

                  lstProductSize.Add(prosize);
              }
              #endregion
              #region Cash

              // Cash rows keep their kept IDCash, amount, coding, currency and name. They are
              // queued later together with the codings.
              var lstCash = new List<Cash>();
              foreach (cash item in AllKeepOperation.lstKeepDataCash)
              {
                  var cash = new Cash();

                  using (var context = new AccountingDataContextDataContext())
                  {
                      DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT cash OFF");
                  }

                  cash.Cash_Amount = item.CashAmount;

                  cash.Cash_Coding = item.coding;
                  cash.Cash_CurrencyUnit_ID = item.CurrencyID;
                  cash.Cash_Name = item.NameCash;
                  cash.Cash_ID = item.IDCash;

                  lstCash.Add(cash);
              }
              #endregion

              // Fifth flush before the customers are queued.
              DataBaseAsan.SubmitChanges();

              #region Customer

              // Each customer is copied field by field into a new entity, and the new entities are
              // what gets inserted. lstCustomer2 is kept so child rows can look up the stored
              // customer ID after the submit.
              var lstCustomer2 = new List<Customer>();
              foreach (Customer item in lstCustomer)
              {
                  var customer2 = new Customer();
                  customer2.Customer_ID = item.Customer_ID;
                  customer2.Customer_Acccount_Type = item.Customer_Acccount_Type;
                  customer2.Customer_Access_Password = item.Customer_Access_Password;
                  customer2.Customer_AccountStatus_ID = item.Customer_AccountStatus_ID;
                  customer2.Customer_Address = item.Customer_Address;
                  customer2.Customer_BirthDate = item.Customer_BirthDate;
                  customer2.Customer_BongahMojodiMinus = item.Customer_BongahMojodiMinus;
                  customer2.Customer_CityZoneID = item.Customer_CityZoneID;
                  customer2.Customer_Clearing_Duration = item.Customer_Clearing_Duration;
                  customer2.Customer_Clearing_Mounth = item.Customer_Clearing_Mounth;
                  customer2.Customer_Clearing_Week = item.Customer_Clearing_Week;
                  customer2.Customer_Coding = item.Customer_Coding;
                  customer2.Customer_Company_ID = item.Customer_Company_ID;
                  customer2.Customer_Credit_ByDocument = item.Customer_Credit_ByDocument;
                  customer2.Customer_Credit_NoDocument = item.Customer_Credit_NoDocument;
                  customer2.Customer_CurrencyUnit_ID = item.Customer_CurrencyUnit_ID;
                  customer2.Customer_CustomerCode = item.Customer_CustomerCode;
                  customer2.Customer_CustomerType_ID = item.Customer_CustomerType_ID;
                  customer2.Customer_DateSet = item.Customer_DateSet;
                  customer2.Customer_Delivery_Place = item.Customer_Delivery_Place;
                  customer2.Customer_Description = item.Customer_Description;
                  customer2.Customer_Duration = item.Customer_Duration;
                  customer2.Customer_Duration_Title = item.Customer_Duration_Title;
                  customer2.Customer_EconomicCode = item.Customer_EconomicCode;
                  customer2.Customer_Email = item.Customer_Email;
                  customer2.Customer_EnabledType = item.Customer_EnabledType;
                  customer2.Customer_family = item.Customer_family;
                  customer2.Customer_Fax = item.Customer_Fax;
                  customer2.Customer_Group_AccountNum = item.Customer_Group_AccountNum;
                  customer2.Customer_Group_ID = item.Customer_Group_ID;
                  customer2.Customer_Gurantee_Document = item.Customer_Gurantee_Document;
                  customer2.Customer_IsActive = item.Customer_IsActive;
                  customer2.Customer_Marital = item.Customer_Marital;
                  customer2.Customer_Mobile = item.Customer_Mobile;
                  customer2.Customer_MobileTwo = item.Customer_MobileTwo;
                  customer2.Customer_Name = item.Customer_Name;
                  customer2.Customer_NationalNumber = item.Customer_NationalNumber;
                  customer2.Customer_National_Code = item.Customer_National_Code;
                  customer2.Customer_Nickname = item.Customer_Nickname;
                  customer2.Customer_ParentNum = item.Customer_ParentNum;
                  customer2.Customer_PercentDiscount = item.Customer_PercentDiscount;
                  customer2.Customer_PercentVisitor = item.Customer_PercentVisitor;

                  customer2.Customer_PostalRegion_ID = item.Customer_PostalRegion_ID;
                  customer2.Customer_Postal_Code = item.Customer_Postal_Code;
                  customer2.Customer_PriceListID = item.Customer_PriceListID;
                  customer2.Customer_Recycle = item.Customer_Recycle;
                  customer2.Customer_RecycleUSID = item.Customer_RecycleUSID;
                  customer2.Customer_RegisterNumber = item.Customer_RegisterNumber;
                  // Balances are reset: every rebuilt customer starts with a remaining amount of
                  // 0, whatever the kept value was.
                  customer2.Customer_Remained = 0;
                  customer2.Customer_ShowRemAcc_FacPrint = item.Customer_ShowRemAcc_FacPrint;
                  customer2.Customer_SubscriptionCode = item.Customer_SubscriptionCode;
                  customer2.Customer_Tell = item.Customer_Tell;
                  customer2.Customer_USID = item.Customer_USID;
                  customer2.Customer_Visitor_Id = item.Customer_Visitor_Id;
                  customer2.Customer_WebSite = item.Customer_WebSite;
                  // The last assignment wins, so Customer_RecycleUSID ends up holding the
                  // customer's ID from before the insert. The remap loops below match child rows
                  // on this field.
                  customer2.Customer_RecycleUSID = item.Customer_ID;
                  lstCustomer2.Add(customer2);
              }

              // Customers are queued and written together, so after the SubmitChanges each entity
              // in lstCustomer2 carries the Customer_ID the database holds.
              DataBaseAsan.Customers.InsertAllOnSubmit(lstCustomer2);

              DataBaseAsan.SubmitChanges();
              // Identity insert is switched off for Customer, since explicit customer keys are not
              // sent by any later statement.
              DataBaseAsan.ExecuteCommand("SET IDENTITY_INSERT Customer OFF");

              // Products are copied into fresh entities in the same way as customers, and
              // lstProduct2 serves as the lookup for product child rows.
              var lstProduct2 = new List<Product>();
              foreach (Product item in lstProduct)
              {
                  var product2 = new Product();

                  product2.Product_AvgFeeBuy = item.Product_AvgFeeBuy;
                  product2.Product_Code = item.Product_Code;
                  product2.Product_Company_ID = item.Product_Company_ID;
                  product2.Product_DateSet = item.Product_DateSet;
                  product2.Product_DefaultUnitShow = item.Product_DefaultUnitShow;
                  product2.Product_Description = item.Product_Description;
                  product2.Product_DesignID = item.Product_DesignID;
                  product2.Product_DuesPercent = item.Product_DuesPercent;
                  product2.Product_EditID = item.Product_EditID;
                  product2.Product_EnabledType = item.Product_EnabledType;
                  product2.Product_GroupID = item.Product_GroupID;
                  product2.Product_GuaranteeDuration = item.Product_GuaranteeDuration;
                  product2.Product_ID = item.Product_ID;
                  product2.Product_KeepDescription = item.Product_KeepDescription;
                  product2.Product_LastFeeBuy = item.Product_LastFeeBuy;
                  product2.Product_LatinName = item.Product_LatinName;
                  product2.Product_MarkTitle = item.Product_MarkTitle;
                  product2.Product_MaxDegree = item.Product_MaxDegree;
                  product2.Product_MaxOrderPoint = item.Product_MaxOrderPoint;
                  product2.Product_MaxWeight = item.Product_MaxWeight;
                  product2.Product_MinDegree = item.Product_MinDegree;
                  product2.Product_MinimumValue = item.Product_MinimumValue;
                  product2.Product_MinOrderPoint = item.Product_MinOrderPoint;
                  product2.Product_ModelID = item.Product_ModelID;
                  product2.Product_Name = item.Product_Name;
                  product2.Product_ParentCode = item.Product_ParentCode;
                  product2.Product_PrimeryFiSale = item.Product_PrimeryFiSale;
                  product2.Product_PrimerySerial = item.Product_PrimerySerial;
                  product2.Product_ProduceID = item.Product_ProduceID;
                  product2.Product_RatioSecondTofirst = item.Product_RatioSecondTofirst;
                  product2.Product_RatioThirdToSecond = item.Product_RatioThirdToSecond;
                  product2.Product_Recycle = item.Product_Recycle;
                  // Stock is reset: every rebuilt product starts with Product_Remained 0.
                  product2.Product_Remained = 0;
                  product2.Product_ShortName = item.Product_ShortName;
                  product2.Product_Size = item.Product_Size;
                  product2.Product_SizeFirstID = item.Product_SizeFirstID;
                  product2.Product_SizeSecondID = item.Product_SizeSecondID;
                  product2.Product_SizeThirdID = item.Product_SizeThirdID;
                  product2.Product_StockPrice = item.Product_StockPrice;
                  product2.Product_TaxPercent = item.Product_TaxPercent;
                  product2.Product_Type = item.Product_Type;
                  product2.Product_UnitFirst_ID = item.Product_UnitFirst_ID;
                  product2.Product_UnitSecond = item.Product_UnitSecond;
                  product2.Product_UnitThird = item.Product_UnitThird;
                  product2.Product_UseSerialAll = item.Product_UseSerialAll;
                  product2.Product_USID = item.Product_USID;
                  product2.Product_Visit = item.Product_Visit;
                  product2.Product_VisitorPercent = item.Product_VisitorPercent;
                  // Product_EditID is overwritten with the pre-insert Product_ID, so after the
                  // submit it still holds the kept ID while Product_ID holds the stored one.
                  product2.Product_EditID = product2.Product_ID;
                  lstProduct2.Add(product2);

              }
              // Products are written before any picture or attribute remap reads lstProduct2.
              DataBaseAsan.Products.InsertAllOnSubmit(lstProduct2);

              DataBaseAsan.SubmitChanges();
              #endregion




              // Banks are queued and written in their own flush, after customers and products are
              // stored.
              DataBaseAsan.Banks.InsertAllOnSubmit(lstBank);

              DataBaseAsan.SubmitChanges();

              // Cash rows are only queued here. They are written by the next SubmitChanges
              // together with the codings.
              DataBaseAsan.Cashes.InsertAllOnSubmit(lstCash);





              DataBaseAsan.Codings.InsertAllOnSubmit(lstCoding);

              DataBaseAsan.SubmitChanges();




              // Produce headers are submitted before the details are queued, so a detail whose
              // HeaderID points at a header finds that header already stored.
              DataBaseAsan.ProduceHeaders.InsertAllOnSubmit(lstProduceHeader);

              DataBaseAsan.SubmitChanges();


              DataBaseAsan.ProduceDetails.InsertAllOnSubmit(lstProduceDetail);
              DataBaseAsan.SubmitChanges();



              // Each address's kept customer ID is found in Customer_RecycleUSID and replaced with
              // the stored Customer_ID. Example: kept ID 15 stored as 42 turns the address link
              // from 15 into 42.
              foreach (CustomerAddress item in lstCustomerAddress)
              {
                  // If no rebuilt customer carries the address's kept ID, FirstOrDefault returns
                  // null and reading Customer_ID throws, which ends the method in the catch block.
                  item.CustomerAddress_CustomerID = lstCustomer2.FirstOrDefault(p => p.Customer_RecycleUSID == item.CustomerAddress_CustomerID).Customer_ID;
              }
              DataBaseAsan.CustomerAddresses.InsertAllOnSubmit(lstCustomerAddress);
              foreach (CustomerBank item in lstCustomerBank)
              {
                  // Bank links are remapped the same way, with the same exception when the kept
                  // customer is absent.
                  item.CustomerBank_Customer_ID = lstCustomer2.FirstOrDefault(p => p.Customer_RecycleUSID == item.CustomerBank_Customer_ID).Customer_ID;
              }


              DataBaseAsan.CustomerBanks.InsertAllOnSubmit(lstCustomerBank);


              foreach (CustomerPicture item in lstCustomerpicture)
              {
                  // Picture links are remapped to stored customer IDs before being queued on the
                  // attachment context.
                  item.CustomerPicture_CustomerID = lstCustomer2.FirstOrDefault(p => p.Customer_RecycleUSID == item.CustomerPicture_CustomerID).Customer_ID;
              }
              // Customer pictures are queued on ClassDataBaseAsan7.Attachment_DataBase, not on
              // DataBaseAsan, so they are written when that context submits.
              ClassDataBaseAsan7.Attachment_DataBase.CustomerPictures.InsertAllOnSubmit(lstCustomerpicture);

              foreach (CustomerTell item in lstCustomerTell)
              {
                  // Phone links are remapped with the same kept-ID lookup, so a tell for a
                  // customer that was not rebuilt throws here.
                  item.CustomerTell_CustomerID = lstCustomer2.FirstOrDefault(p => p.Customer_RecycleUSID == item.CustomerTell_CustomerID).Customer_ID;
              }

              DataBaseAsan.CustomerTells.InsertAllOnSubmit(lstCustomerTell);



              // Customer types are queued now and written with the remapped child rows in the next
              // flush.
              DataBaseAsan.CustomerTypes.InsertAllOnSubmit(lstCustomerType);



              foreach (ProductAttribute item in lstProductAttribute)
              {
                  // Product links are rewritten by matching Product_EditID, the kept product ID,
                  // and taking the stored Product_ID. A link with no matching product makes
                  // FirstOrDefault return null and throws.
                  item.ProductAttribute_Product_ID = lstProduct2.FirstOrDefault(p => p.Product_EditID == item.ProductAttribute_Product_ID).Product_ID;
              }
              DataBaseAsan.ProductAttributes.InsertAllOnSubmit(lstProductAttribute);



              DataBaseAsan.PrimeryFloatCodingDetails.InsertAllOnSubmit(lstItemCoding);

              // This flush writes the customer addresses, banks and tells, the customer types and
              // the product attribute rows queued above.
              DataBaseAsan.SubmitChanges();


              // Picture links go through the same EditID-to-ID remap as attributes, before the
              // pictures are queued on the attachment context.
              foreach (ProductPicture item in lstProductPicture)
              {
                  item.ProductPicture_Product_ID = lstProduct2.FirstOrDefault(p => p.Product_EditID == item.ProductPicture_Product_ID).Product_ID;
              }
              ClassDataBaseAsan7.Attachment_DataBase.ProductPictures.InsertAllOnSubmit(lstProductPicture);

              // Product sizes are queued last and written by the final flush together with
              // everything else still pending on DataBaseAsan.
              DataBaseAsan.ProductSizes.InsertAllOnSubmit(lstProductSize);

              DataBaseAsan.SubmitChanges();
          }
          catch (Exception exp)
          {
              // Every failure is passed to the shared handler with an empty message, and the
              // method then returns normally, so the caller is not told through an exception. Rows
              // from batches already submitted remain in the database.
              ClassExceptions.exeption(exp, "");
          }
      }



}
}
