/*
 * Creates, edits and deletes car drivers (each tied to a customer record in the accounting
 * database), sizes and size prices through BongahDataContext, and declares the row and header
 * classes used by Bongah reports and printing. Driver insert saves the customer profile first and
 * adds the driver only when that returns a positive customer ID. Driver edit rewrites the customer
 * and then the driver row. Driver delete removes the customer only when the driver is not used by
 * a live Bongah record. Every write method catches exceptions, reports them through
 * ClassExceptions.exeption and returns 0 or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.Model.Bongah
{
    public class InsertEditeCarDriver
    {
        /// <summary>
        /// Returns the new driver's ID, or 0 when the customer save does not yield a positive ID or
        /// any step throws. The customer must be saved first because its ID becomes the driver's
        /// Customer_ID.
        /// </summary>
        public int InsertCarDriver(CarDriver _CarDriver, List<csPrimeryFloatCodingDetail> _lstfload, AccountingDataContext.Customer _Customer, long? parent, int? _CodingType, int _USID)
        {
            var CarDriverID = 0;
            try
            {
                var _bongahContext = new BongahDataContext();
                var insertCustomer = new InsertEditDeleteCustomer();
                AccountingDataContext.Customer _customer = _Customer;
                List<csPrimeryFloatCodingDetail> _lstfloat = _lstfload;
                // Customer_Coding must have a value: reading .Value on a null coding throws, which
                // the catch turns into a return of 0.
                var maxCode = _Customer.Customer_Coding.Value;
                var parentId = parent;
                var _customerCodeSet = _Customer.Customer_DateSet;
                int _customerId;
                // The third-from-last argument is _USID. A null _CodingType is passed as 0.
                _customerId = insertCustomer.SaveCustomerProfile(_customer, _lstfloat, null, null, null, null,
                    null, null, null, null, maxCode, parentId, _customerCodeSet, _CodingType ?? 0, 0, true,
                    _USID, 3, null, null);

                // A customer ID of 0 or below is treated as a repeated coding, and no driver row
                // is written.
                if (_customerId > 0)
                {
                    _bongahContext.CarDriver.Add(_CarDriver);
                    // Setting Customer_ID after Add is enough, because nothing is written until
                    // SaveChanges on the next line.
                    _CarDriver.Customer_ID = _customerId;
                    _bongahContext.SaveChanges();
                    // Read after SaveChanges, so the caller gets the ID stored with the row.
                    CarDriverID = _CarDriver.CarDriverID;
                }
                else
                {
                    csGartevelMessageBox.Show(
                        new csLanguageManage().ChangLanguage("CodingWasRepeated", "کدینگ تکراری است."),
                        new csLanguageManage().ChangLanguage("Message.Warning", "هشدار"),
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
                CarDriverID = 0;
            }
            return CarDriverID;
        }
        /// <summary>
        /// Returns the edited driver's ID, or 0 when the driver is not found or any step throws.
        /// The customer is updated before the driver row is looked up, so a missing driver still
        /// leaves the customer edited.
        /// </summary>
        public int EditCarDriver(int CarDriverID, List<csPrimeryFloatCodingDetail> _lstfloat, string txtAddress,
            string txtCarNumber,
            string txtMobile, string txtDriverName, string txtNumcertification, string txtNationalCode, string txtOffice,
            long? parent,
            int? _CodingType, int _USID, int customerId, int? customergroup)
        {
            AccountingDataContext.AccountingDataContextDataContext dataContext =
                new AccountingDataContext.AccountingDataContextDataContext();
            int _CarDriverID = 0;
            try
            {
                var _bongahContext = new BongahDataContext();
                // A fresh Customer object is filled field by field and handed to
                // EditCustomerProfile. Fields not set here are left at their defaults.
                var c = new AccountingDataContext.Customer();
                using (var dataContext2 = new DatabaseContext.GetContaxt().GetContaxta(1,
                    "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // If no customer has customerId, _customerCS is null and reading its fields
                    // below throws, so the method returns 0 with nothing changed.
                    var _customerCS = dataContext2.Customers.FirstOrDefault(w => w.Customer_ID == customerId);
                    c.Customer_ID = customerId;
                    c.Customer_Tell = txtMobile;
                    c.Customer_Address = txtAddress;
                    c.Customer_National_Code = txtNationalCode;
                    c.Customer_family = txtDriverName;
                    c.Customer_DateSet = DateTime.Now;
                    // Code, parent number and coding are copied from the stored customer, so an
                    // edit never changes the customer's coding.
                    c.Customer_CustomerCode = _customerCS.Customer_CustomerCode;
                    c.Customer_ParentNum = _customerCS.Customer_ParentNum;
                    c.Customer_Coding = _customerCS.Customer_Coding;
                    // Customer_DateSet is reset to the current time on every edit and is also
                    // passed as the date argument below.
                    c.Customer_Group_ID = customergroup;
                    var _customerId = new InsertEditDeleteCustomer()
                        .EditCustomerProfile(c, _lstfloat, null,
                            null, null, null,
                            null, null, null,
                            null, parent, c.Customer_DateSet, _CodingType ?? 0, 0);


                    var _item = _bongahContext.CarDriver.FirstOrDefault(w => w.CarDriverID == CarDriverID);
                    if (_item != null)
                    {
                        _item.Address = txtAddress;
                        _item.CarNumber = txtCarNumber;
                        _item.CellPhone = txtMobile;
                        _item.FullName = txtDriverName;
                        _item.LicenseNumber = txtNumcertification;
                        _item.NationalCode = txtNationalCode;
                        // The driver is re-linked to the given customerId, the same customer that
                        // was just edited.
                        _item.Customer_ID = customerId;
                        _item.OfficeName = txtOffice;
                        _bongahContext.SaveChanges();
                        _CarDriverID = _item.CarDriverID;
                    }

                    // The log entry is written only when the driver row was found and saved. It
                    // goes through dataContext2, the accounting context opened above.
                    if (_CarDriverID > 0)
                    {
                        new csForSetting().SaveLog(624,
                            _CarDriverID, null, null, DateTime.Now, null, dataContext2);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _CarDriverID = 0;
            }

            return _CarDriverID;
        }
        /// <summary>
        /// Returns the removed driver's ID, or 0 when the driver is in use, was not found, the
        /// customer delete fails, or anything throws. The customer's full name is read first
        /// because DeleteCustomer takes it as an argument.
        /// </summary>
        public int deleteCarDriver(int CarDriverID, int customerId)
        {
            int _CarDriverID = 0;
            try
            {
                var _bongahContext = new BongahDataContext();
                var _txtFullName = "";
                using (var unitOfWork = new DatabaseContext.GetContaxt().GetContaxta(1,
                    "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var _custmer =
                        unitOfWork.Customers.FirstOrDefault(
                            w => w.Customer_ID == customerId);
                    // A missing customer makes _custmer null, so this line throws and the method
                    // returns 0 before any check or delete.
                    _txtFullName = _custmer.Customer_Name + " " + _custmer.Customer_family;
                }

                // A Bongah row counts as using the driver when Bonghah_Recycle is false or null.
                // Rows with Bonghah_Recycle true do not block the delete.
                var checkUsed =
                    _bongahContext.Bongah.Any(
                        w => (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null) && w.Bonghah_CarDeriverID == CarDriverID);
                // The customer is deleted only for an unused driver; the driver is looked at
                // when it is used or when the customer delete reports success.
                var c = checkUsed || new InsertEditDeleteCustomer().DeleteCustomer(customerId, _txtFullName, true);
                if (c)
                {
                    var _item = _bongahContext.CarDriver.FirstOrDefault(w => w.CarDriverID == CarDriverID);
                    if (_item != null)
                    {
                        // Reached only when the driver row exists. A used driver that has no row
                        // returns 0 without this warning.
                        if (checkUsed)
                        {
                            csGartevelMessageBox.Show(
                                new csLanguageManage().ChangLanguage(
                                    "Fixed.ChequeOperationsAlreadyRegisteredPersonDoneEliminateRemove",
                                    "عملیات حواله ورود یا خروج از انبار برای این شخص انجام شده برای حذف ابتدا باید آن را حذف کنید"),
                                new csLanguageManage().ChangLanguage("Message.Warning", "هشدار"),
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);

                            return 0;
                        }


                        _bongahContext.CarDriver.Remove(_item);
                        _bongahContext.SaveChanges();
                        // The removed entity still holds its ID after SaveChanges, so it can serve
                        // as the success value.
                        _CarDriverID = _item.CarDriverID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _CarDriverID = 0;
            }

            return _CarDriverID;
        }
    }

    public class InsertEditeSizePrice
    {
        /// <summary>
        /// Returns the new SizeID, or 0 on failure. ts.Complete runs before the scope is disposed,
        /// so the save is committed. An exception skips Complete and leaves nothing committed.
        /// </summary>
        public int InsertSize(Size _size)
        {
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        Size obj = unitOfWork.Size.Add(_size);
                        unitOfWork.SaveChanges();
                        ts.Complete();
                        return obj.SizeID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return 0;


        }
        /// <summary>
        /// Returns true after saving the new title. A missing sizeID gives a null _item, the
        /// assignment throws, and the method returns false.
        /// </summary>
        public bool EditSize(int sizeID, string title)
        {
            bool _result = false;
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {
                    var _item = unitOfWork.Size.Where(w => w.SizeID == sizeID).FirstOrDefault();
                    _item.Title = title;
                    unitOfWork.SaveChanges();
                    _result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = false;
            }
            return _result;
        }
        /// <summary>
        /// Returns false with a warning when any SizePrice row still refers to this size through
        /// Size_ID. Otherwise it removes the size and returns true. A failure while removing also
        /// returns false.
        /// </summary>
        public bool deleteSize(int sizeID)
        {
            bool _result = false;
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {
                    var _sizePrice = unitOfWork.SizePrice.Any(w => w.Size_ID == sizeID);
                    if (_sizePrice)
                    {
                        csGartevelMessageBox.Show(new csLanguageManage().ChangLanguage("PayRoll.TheAccountIsAlreadyUsedThatRemoved", "این اندازه قبلا استفاده شده است و قابل حذف نمی باشد"), new csLanguageManage().ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        return _result;
                    }
                    var _item =
                        unitOfWork.Size.Where(w => w.SizeID == sizeID).FirstOrDefault();

                    unitOfWork.Size.Remove(_item);
                    unitOfWork.SaveChanges();
                    _result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Returns the new SizePriceID read after SaveChanges, or 0 when the save throws.
        /// </summary>
        public int InsertSizePrice(SizePrice _sizePrice)
        {
            int sizePriceID = 0;
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {
                    SizePrice obj = unitOfWork.SizePrice.Add(_sizePrice);
                    unitOfWork.SaveChanges();
                    sizePriceID = obj.SizePriceID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                sizePriceID = 0;
            }
            return sizePriceID;
        }

        /// <summary>
        /// _price is converted with Convert.ToDecimal under the current culture. For example "1500"
        /// becomes 1500, a null string becomes 0, and text that is not a number throws
        /// FormatException, making the method return false with nothing saved. A missing
        /// sizepriceID also ends in the catch and returns false.
        /// </summary>
        public bool EditSizePrice(int sizepriceID, string _title, string _price, int sizeID)
        {
            bool _result = true;
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {
                    var _item = unitOfWork.SizePrice.Where(w => w.SizePriceID == sizepriceID).FirstOrDefault();
                    _item.Title = _title;
                    _item.price = Convert.ToDecimal(_price);
                    _item.Size_ID = sizeID;
                    unitOfWork.SaveChanges();
                    _result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Returns false when no row has sizepriceID. Unlike deleteSize it has no usage check.
        /// </summary>
        public bool DeleteSizePrice(int sizepriceID)
        {
            bool _result = false;
            try
            {
                using (var unitOfWork = new BongahDataContext())
                {

                    var _item = unitOfWork.SizePrice.Where(w => w.SizePriceID == sizepriceID).FirstOrDefault();
                    if (_item != null)
                    {

                        unitOfWork.SizePrice.Remove(_item);
                        unitOfWork.SaveChanges();
                        _result = true;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = false;
            }
            return _result;
        }

    }
    /// <summary>
    /// Size_ID refers to Size.SizeID. deleteSize uses it to refuse deleting a size that still has
    /// prices. price may be null.
    /// </summary>
    public class SizePrice
    {
        public int SizePriceID
        {
            get;
            set;
        }
        public string Title
        {
            get;
            set;
        }
        public decimal? price
        {
            get;
            set;
        }
        public int Size_ID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Rows of this class are what InsertSize, EditSize and deleteSize work on through
    /// BongahDataContext.Size.
    /// </summary>
    public class Size
    {
        public int SizeID
        {
            get;
            set;
        }
        public string Title
        {
            get;
            set;
        }


    }

}

namespace SharedDLL.Model.Bongah.ReportBongah
{
    /// <summary>
    /// Plain row class for a Bongah report, with no logic. Debit, credit, running remainder,
    /// storage entry and exit counts, and product and customer identity are carried side by side in
    /// one row.
    /// </summary>
    public class csPersonDetailbongah
    {
        /// <summary>
        /// A selection flag held on each row next to the report data.
        /// </summary>
        public bool selectrow1 { get; set; }
        public int AccountingDocID { get; set; }
        public long row { get; set; }
        public string Description { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Count { get; set; }
        public decimal? Bedehkar { get; set; }
        public decimal? IdCode { get; set; }
        public decimal? Bestankar { get; set; }
        public decimal? Total { get; set; }
        public decimal? Fee { get; set; }
        public decimal? StorageEntryCount { get; set; }
        public decimal? StorageExitCount { get; set; }
        public decimal? Remain { get; set; }
        public int? Refer { get; set; }
        public int bongahId { get; set; }
        public decimal PageNumber { get; set; }
        public string UnitName { get; set; }
        public string ProductName { get; set; }
        public long ProductCode { get; set; }
        public int ProductID { get; set; }
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }
        public int CustomerID { get; set; }
        public string TypeOperation { get; set; }
        public decimal? EnterProduct { get; set; }
        public decimal? ExitProduct { get; set; }
        public string StorageName { get; set; }
        public int StorageID { get; set; }
        public string Status { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public decimal? HavaleNum { get; set; }
        public int? Bonghah_CustomerTransfer_ID { get; set; }


    }

    /// <summary>
    /// Display form of a size price. It repeats the SizePrice fields and adds Size_Title for the
    /// size's title and Row for a row number.
    /// </summary>
    public class csSizePrice
    {
        public int SizePriceID
        {
            get;
            set;
        }
        public string Title
        {
            get;
            set;
        }
        public decimal? price
        {
            get;
            set;
        }
        public int Size_ID
        {
            get;
            set;
        }
        public string Size_Title { get; set; }
        public int Row { get; set; }

    }
    /// <summary>
    /// Flat data for a printed Bongah header. All amounts and dates are nullable, so a header can
    /// be printed with any of them absent.
    /// </summary>
    public class PrintBongahHeader
    {
        public int? ID { get; set; }
        public int? ranandehID { get; set; }
        public int? shomareMoshtari { get; set; }
        public decimal? shomareHavaleh { get; set; }
        public DateTime? Tarikh { get; set; }
        public string Tozihat { get; set; }
        public DateTime? TarikhSabt { get; set; }
        public decimal? shomareSanadHesabdari { get; set; }
        public decimal? shomareBargeh { get; set; }
        public decimal? jameKol { get; set; }
        public decimal? Baghimandeh { get; set; }
        public decimal? BongahDriver { get; set; }
        public string NameMoshtari { get; set; }
        public string NameMostaar { get; set; }
        public string nameRanandeh { get; set; }
        public string KodemeliRanandeh { get; set; }
        public string HamrahRanandeh { get; set; }
        public string shomareMashin { get; set; }
        public string UserName { get; set; }
        public string nameShahr { get; set; }
        public string barbari { get; set; }
        public string Nameferestandeh { get; set; }
        public string NameTahvilgirandeh { get; set; }
        public string Mojavez { get; set; }
        public string shomareBarnameh { get; set; }
        public string Description { get; set; }
        public string KodeEshterak { get; set; }
    }

    /// <summary>
    /// Bongah header as shown in lists, with its customer, driver, user and transfer names already
    /// joined in. BongahDetail holds the header's detail rows.
    /// </summary>
    public class csBongahHeader
    {
        public long? row { get; set; }
        public int? ID { get; set; }
        public int? CarDriverID { get; set; }
        public int? ReferID { get; set; }
        public int? CustomerID { get; set; }
        public int? USID { get; set; }
        public decimal? HavaleNumber { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public DateTime? DateSet { get; set; }
        public int? AccountDocID { get; set; }
        public decimal? AccountingDocument_IDCode { get; set; }
        public decimal? BonghahPageNum { get; set; }
        public decimal? Recycle { get; set; }
        public decimal? RecycleUSID { get; set; }
        public decimal? EditID { get; set; }
        public decimal? PayDriverTotal { get; set; }
        public decimal? PayDriverID { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? TotalCount { get; set; }
        public DateTime? RecycleDateSet { get; set; }
        public decimal? Remain { get; set; }
        public string CustomerName { get; set; }
        public string NickName { get; set; }
        public string CarDriverName { get; set; }
        public string CarDriverNationalCode { get; set; }
        public string CarDriverMobile { get; set; }
        public string CarNumber { get; set; }
        public string UserName { get; set; }
        public string TransferName { get; set; }
        public int? TransferID { get; set; }
        public decimal? ReferRelocationInOut { get; set; }
        public string Status { get; set; }
        public string NationalCode { get; set; }
        public string mobile { get; set; }

        /// <summary>
        /// The two selection flags are stored per header row alongside the data.
        /// </summary>
        public bool selectrow1 { get; set; }
        public bool selectrow2 { get; set; }
        public int ReportID { get; set; }
        public string CityAddress { get; set; }
        public string barbari { get; set; }
        public string SenderName { get; set; }
        public string license { get; set; }
        public string HeaderDescription { get; set; }
        public string BarnamehNumber { get; set; }
        public string KodeEshterak { get; set; }

        /// <summary>
        /// No list is created here. It stays null until something assigns it.
        /// </summary>
        public List<csBongahDetail> BongahDetail { get; set; }

    }
}
