/*
 * Reads warehouse entry, exit and transfer slips (Havale) and their details, for listing, display
 * and serial lookups. Each method opens its own data context with GetContaxt().GetContaxta(1) and
 * disposes it with a using block. Any exception goes to SharedDLL.ClassExceptions.exeption, and
 * the method then returns false or null. Report_LimitAccess_Customer_EnterExit_Product turns the
 * static SharedDLL.SharedClassStatic.lstLimitUser rules into customer IDs, which
 * Search_Havale_EnterExit_Product can take as its no-access list. Rows from Load_Havale_HavaleShow
 * carry the slip ID and product ID that Product_Serial_Anbardaris needs.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using static DataBase.Class.DynamicQueryable;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace DataBase.GetFromDatabase
{
    //*----------------------------------------------------------------* لود های سمت دیتا بیس حواله و موجودی ها
    public partial class HavaleAndStoreLoad
    {
        //?------------------------------------------- بارگذاری
        public bool Load_Produce_Number_Edit(int? _Produce_HavaleDetailID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // True only when a detail row with this ID exists and its
                    // HavaleDetail_ProduceID is positive; a zero or null produce ID gives false.
                    return
                        db.HavaleDetails.Any(
                            a => a.HavaleDetail_ID == _Produce_HavaleDetailID && a.HavaleDetail_ProduceID > 0);
                }
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e);
            }
            // Reached only after an exception, so a failed query reads the same as "not a produce
            // row".
            return false;
        }

        /// <summary>
        /// The first rule's CustomerAccessUser_Access flag picks the mode for every rule, while the
        /// codes of all rules act as prefixes. Only reached when at least one rule has a code, so
        /// First() has an element to read.
        /// </summary>
        public List<int> Report_LimitAccess_Customer_EnterExit_Product()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    //محدودیت ادمین
                    if (
                        SharedDLL.SharedClassStatic.lstLimitUser.Any(
                            a => a.CustomerAccessUser_CustomerCode != null) &&
                        SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        // Access true: returns customers whose code starts with none of the
                        // prefixes. With prefixes "10" and "20", code 1003 is left out and 3001 is
                        // returned. Customers are loaded in full first, because the StartsWith on
                        // ToString values runs in memory.
                        return
                            db.Customers.ToList()
                                .Where(
                                    w =>
                                        !SharedDLL.SharedClassStatic.lstLimitUser.Any(
                                            a => a.CustomerAccessUser_CustomerCode != null &&
                                                 w.Customer_CustomerCode.ToString()
                                                     .StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                                .Select(s => s.Customer_ID)
                                .ToList();
                    }
                    if (
                        SharedDLL.SharedClassStatic.lstLimitUser.Any(
                            a => a.CustomerAccessUser_CustomerCode != null) &&
                        SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        // Access false: the opposite set, customers whose code starts with at
                        // least one prefix. With prefix "12", code 1205 is returned and 3001 is
                        // not.
                        return
                            db.Customers.ToList()
                                .Where(
                                    w =>
                                        SharedDLL.SharedClassStatic.lstLimitUser.Any(
                                            a => a.CustomerAccessUser_CustomerCode != null &&
                                                 w.Customer_CustomerCode.ToString()
                                                     .StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                                .Select(s => s.Customer_ID)
                                .ToList();
                    }
                }
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e);
            }
            // Null when no rule has a code, when the first rule's Access is null, or after an
            // exception.
            return null;
        }

        public List<csAllHavale> Search_Havale_EnterExit_Product(string _Query, int _initialRow, int _RowCount,
            List<int> _lstNoAccessCustomer_ID, bool _ShowNoAccess_Option, DateTime? _Start_Date, DateTime? _End_Date)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Loads every slip not marked recycled into memory; a null recycle flag counts
                    // as not recycled, and all later filtering and paging run on this list.
                    List<AccountingDataContext.Havale> lstHavale = db.Havales.Where(w => w.Havale_Recycle == false || w.Havale_Recycle == null).ToList();
                    // Restricted customers are filtered out, in memory, only when the caller
                    // does not ask to show them. Otherwise every slip is kept, and the name is
                    // masked further down.
                    if (_lstNoAccessCustomer_ID != null && _ShowNoAccess_Option == false)
                    {
                        // A slip with no customer is checked as customer ID 0, so it is dropped
                        // only if 0 is in the list.
                        lstHavale = lstHavale.Where(w => !_lstNoAccessCustomer_ID.Contains(w.Havale_CustomerID ?? 0)).ToList();
                    }
                    // _Query is a Dynamic LINQ expression, and the two dates are passed as its
                    // positional parameters. An empty string skips this filter.
                    if (_Query != "") lstHavale = lstHavale.AsQueryable().Where(_Query, _Start_Date, _End_Date).ToList();
                    // The counter rises inside Select, so numbering restarts at 1 on each page:
                    // _initialRow 20 with _RowCount 10 yields rows 1 to 10, not 21 to 30.
                    int row = 1;
                    // Customer, Factor and HavaleDetails are read through entity navigation while
                    // the context is still open. ReferID 38 gets a blank name, 34 and 35 get the
                    // entry and exit labels, and any other ID gets the transfer text. A no-access
                    // customer is shown as a restricted-access label. TypeFactorHandy is 2 for
                    // transfers and manual slips and 1 for factor-based ones.
                    return
                        lstHavale.Skip(_initialRow)
                            .Take(_RowCount)
                            .Select(h => new csAllHavale
                            {
                                Row = row++,
                                HavaleID = h.Havale_ID,
                                CustomerName =
                                    (h.Havale_ReferID == 38)
                                        ? ""
                                        : ((_lstNoAccessCustomer_ID != null &&
                                            _ShowNoAccess_Option &&
                                            _lstNoAccessCustomer_ID.Contains(h.Havale_CustomerID ?? 0000))
                                            ? "محدودیت دسترسی"
                                            : h.Customer.Customer_Name + " " + h.Customer.Customer_family),
                                Desc =
                                    h.Havale_ReferID == 34
                                        ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود")
                                        : (h.Havale_ReferID == 35
                                            ? Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج")
                                            : Lang.ChangLanguage("Message.Error", "جابه جایی")),
                                HavaleDate = h.Havale_Date ?? new DateTime(),
                                HavaleNum = h.Havale_FishID ?? 0,
                                Sodur = (h.Havale_isTransfer == true)
                                    ? Lang.ChangLanguage("General.TransferProduct", "انتقال کالا")
                                    : ((h.Havale_FactorID != null) ? (Lang.ChangLanguage("General.ByFactor", "براساس فاکتور") + " " + Convert.ToDecimal(h.Factor.Factor_FactorNum).ToString("#.##")) : Lang.ChangLanguage("General.Manual", "دستی")),
                                SumCount = h.HavaleDetails.Sum(s => s.HavaleDetail_Count) ?? 0,
                                FactorNum = h.Factor == null ? 0 : (h.Factor.Factor_FactorNum ?? 0),
                                Description = h.Havale_Description,
                                CustomerID = h.Havale_CustomerID ?? 0,
                                isTransfer = h.Havale_isTransfer ?? false,
                                ReferID = h.Havale_ReferID,
                                TypeFactorHandy = (h.Havale_isTransfer == true) ? (int?) 2 : ((h.Havale_FactorID == null) ? (int?) 2 : 1)
                            })
                            .ToList();
                }
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e);
            }
            // Null after an exception, so callers must tell it apart from an empty page.
            return null;
        }

        public List<ClassFactorDetail> Load_Havale_HavaleShow(int _Havale_ID, out string txt_Name,
            out string txt_HavaleType, out string txt_Number, out string txt_Header, out DateTime dtp_Date,
            out string txt_Des, out AccountingDataContext.Customer _Havale_Customer, out bool isReturn)
        {
            // Every out value is set before the try, so callers get defined values even when the
            // slip is missing or the query fails.
            _Havale_Customer = new AccountingDataContext.Customer();
            txt_Name = "";
            txt_HavaleType = "";
            txt_Number = "";
            txt_Header = "";
            dtp_Date = DateTime.Now;
            txt_Des = "";
            isReturn = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<ClassFactorDetail> lstHavale = new List<ClassFactorDetail>();
                    AccountingDataContext.Havale havale =
                        (from g in db.Havales
                            where g.Havale_ID == _Havale_ID
                            select g).FirstOrDefault();
                    // No slip with this ID leaves the defaults and returns an empty list.
                    if (havale != null)
                    {
                        // Same blank-name rule for ReferID 38 as the search list, with the
                        // customer code appended for display.
                        txt_Name = havale.Havale_ReferID == 38
                            ? ""
                            : havale.Customer.Customer_Name + " " +
                              havale.Customer.Customer_family + " کد : " +
                              havale.Customer.Customer_CustomerCode;
                        // The factor number uses the "#.##" format, so 125 prints as "125".
                        txt_HavaleType =
                            havale.Factor != null
                                ? Lang.ChangLanguage(" Message.AccordingFactor", "براساس فاکتور شماره") + " " +
                                  havale.Factor.Factor_FactorNum.Value.ToString("#.##")
                                : Lang.ChangLanguage("General.Manual", "دستی");
                        txt_Number = havale.Havale_FishID.Value.ToString("#.##");
                        // The header is set only for ReferID 34 or 35; any other slip type gets an
                        // empty header.
                        txt_Header = havale.Havale_ReferID == 34
                            ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود")
                            : (havale.Havale_ReferID == 35
                                ? Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج")
                                : "");
                        isReturn = havale.Havale_isReturn ?? false;

                        // Keeps the slip's stored day but takes the time from the clock: a slip
                        // dated at 00:00 and opened at 14:30 shows that day at 14:30.
                        dtp_Date = (havale.Havale_Date.Value).Date + DateTime.Now.TimeOfDay;

                        // db.Units is a table, not a loaded list, so each unit lookup below is a
                        // separate query per detail row.
                        var lstUnit = db.Units;
                        // FactorDetail_FactorID receives the slip ID, which is the value
                        // Product_Serial_Anbardaris expects as its second argument. The unit used
                        // is the first nonzero, non-null one in the order third, second, first.
                        // For example, with third 0 and second 5, unit 5 is used, and with none
                        // set, the "not" text is shown.
                        lstHavale = havale.HavaleDetails.Select(h => new ClassFactorDetail
                        {
                            FactorDetail_FactorID = h.HavaleDetail_HavaleID ?? 0,
                            FactorDetail_ProductID = h.HavaleDetail_ProductID ?? 0,
                            FactorDetail_ProductCode = h.Product.Product_Code,
                            FactorDetail_ProductName = h.Product.Product_Name,
                            FactorDetail_StoreName = h.Storage.Storage_Name,
                            FactorDetail_Count = h.HavaleDetail_Count ?? 0,
                            FactorDetail_Description = h.HavaleDetail_Description,
                            FactorDetail_Unit = h.Product.Product_UnitThird == null || h.Product.Product_UnitThird == 0
                                ? h.Product.Product_UnitSecond == null || h.Product.Product_UnitSecond == 0
                                    ? (h.Product.Product_UnitFirst_ID == null || h.Product.Product_UnitFirst_ID == 0
                                        ? Lang.ChangLanguage("Message.Not", "ندارد")
                                        : (lstUnit.Where(w => w.Unit_ID == h.Product.Product_UnitFirst_ID)
                                            .Select(s => s.Unit_Unit)
                                            .FirstOrDefault()))
                                    : lstUnit.Where(w => w.Unit_ID == h.Product.Product_UnitSecond)
                                        .Select(s => s.Unit_Unit)
                                        .FirstOrDefault()
                                : lstUnit.Where(w => w.Unit_ID == h.Product.Product_UnitThird)
                                    .Select(s => s.Unit_Unit)
                                    .FirstOrDefault()
                        }).ToList();

                        txt_Des = havale.Havale_Description;
                        // The customer entity is handed out after the context is disposed, so
                        // callers should use only its already loaded fields.
                        _Havale_Customer = havale.Customer;
                    }
                    return lstHavale;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            // After an exception, the out values keep whatever was assigned before the failure.
            return null;
        }

        public List<AccountingDataContext.ProductSerialAnbardari> Product_Serial_Anbardaris(int _FactorDetail_ProductID,
            int _FactorDetail_FactorID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                    new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Matches serial rows by product and by ProductSerial_HavaleID. Despite the
                    // parameter name, the second argument is compared with the slip ID.
                    return (from s in db.ProductSerialAnbardaris
                            where s.ProductSerial_ProductID == _FactorDetail_ProductID &&
                                  s.ProductSerial_HavaleID == _FactorDetail_FactorID
                            select s).ToList();
                }
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e);
            }
            // Null signals a failed query; no matches give an empty list instead.
            return null;
        }
    }
}
