using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Reads the current user's option values. Options with codes from 401 up are the general
    /// settings saved per user in SettingsGeneral (one row per code, with a bool, int, decimal and
    /// string value); an option with no saved row reads as false, 0, 0m or an empty string, as
    /// the settings screen shows it. The small user option codes are the per-user
    /// UserOptionDetail rows, whose state is returned as is.
    /// </summary>
    public partial class ClassUserOptions
    {
        /// <summary>
        /// Option codes named through this class. No value of these codes is written down
        /// anywhere, so each enum declares its members in order of first use and takes the C#
        /// default numbering.
        /// </summary>
        public enum csUserOptions
        {
            HiddenBasketPrice
        }

        public enum eOptionType
        {
            ProductHeader,
            SameSeriesNumber
        }

        public enum Options
        {
            UpdateProductFormFactor,
            AccessDeletedPreFactorsfordrafting
        }

        public bool CheckOption_BooleanValue(int optionCode, AccountingDataContextDataContext db = null)
        {
            return Read(optionCode, db, s => s.SettingsGeneral_boolValue) ?? false;
        }

        public int CheckOption_intValue(int optionCode, AccountingDataContextDataContext db = null)
        {
            return Read(optionCode, db, s => s.SettingsGeneral_intValue) ?? 0;
        }

        public decimal CheckOption_DecimalValue(int optionCode, AccountingDataContextDataContext db = null)
        {
            return Read(optionCode, db, s => s.SettingsGeneral_DecimalValue) ?? 0m;
        }

        public string CheckOption_StringValue(int optionCode, AccountingDataContextDataContext db = null)
        {
            return Read(optionCode, db, s => s.SettingsGeneral_StringValue) ?? "";
        }

        /// <summary>
        /// The default customer of an option is kept as the option's int value (a customer ID).
        /// </summary>
        public int CheckOption_DefaultCustomer(int optionCode, AccountingDataContextDataContext db = null)
        {
            return CheckOption_intValue(optionCode, db);
        }

        /// <summary>
        /// State of the current user's UserOptionDetail row with this code; null when the user
        /// has no such row.
        /// </summary>
        public bool? UserOption_boolValue(int userOptionCode, AccountingDataContextDataContext db = null)
        {
            return Use(db, con => con.UserOptionDetails
                .Where(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == userOptionCode)
                .Select(w => w.UserOptionDetail_State)
                .FirstOrDefault());
        }

        /// <summary>
        /// Whether the current user's option with this code is on; a user with no such row
        /// counts as off.
        /// </summary>
        public bool useroptionamount(int code)
        {
            return UserOption_boolValue(code) ?? false;
        }

        /// <summary>
        /// Fills lstCash with the live cash boxes the current user may use: those whose row of
        /// this option code (IntValue = the box id) is ticked. A box with no row is not allowed,
        /// as the user screen shows it. referId is not used for cash boxes.
        /// </summary>
        public void UserOptionCasheAccessDenny(int optionCode, int referId, ref List<Cash> lstCash, AccountingDataContextDataContext db = null)
        {
            lstCash = Use(db, con => (from c in con.Cashes
                                      where c.Cash_Recycle == false || c.Cash_Recycle == null
                                      join o in con.UserOptionDetails.Where(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode && w.UserOptionDetail_State == true)
                                          on c.Cash_ID equals o.UserOptionDetail_IntValue
                                      select c).Distinct().ToList());
        }

        /// <summary>
        /// On/off user option (e.g. 10, may set a discount): allowed takes the current user's
        /// saved state of the option; with no saved row it keeps the value the caller gave.
        /// referId (the invoice kind) does not change the answer.
        /// </summary>
        public void PeoductUserOprionDiscountSet(int optionCode, int referId, ref bool allowed, AccountingDataContextDataContext db = null)
        {
            allowed = UserOption_boolValue(optionCode, db) ?? allowed;
        }

        /// <summary>
        /// On/off user option 8 (may print the document): IsValidUser takes the current user's
        /// saved state; with no saved row it keeps the caller's value. referId does not change
        /// the answer.
        /// </summary>
        public void PrintFactorUserOption(int optionCode, int referId, ref bool IsValidUser, AccountingDataContextDataContext db = null)
        {
            IsValidUser = UserOption_boolValue(optionCode, db) ?? IsValidUser;
        }

        /// <summary>
        /// Fills lstStore with the live warehouses the current user may use (rows of this option
        /// code, IntValue = the warehouse id, ticked), each with the product's stock there (0
        /// when it has none). referId (the document kind) does not change the list.
        /// </summary>
        public void SetUserOptionStor(int optionCode, int referId, ref List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct> lstStore, int productId, AccountingDataContextDataContext db = null)
        {
            lstStore = Use(db, con => (from s in con.Storages
                                       where s.Storage_Receyle == false || s.Storage_Receyle == null
                                       where con.UserOptionDetails.Any(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode
                                                                            && w.UserOptionDetail_State == true && w.UserOptionDetail_IntValue == s.Storage_ID)
                                       select new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct
                                       {
                                           StoreID = s.Storage_ID,
                                           StoreName = s.Storage_Name,
                                           Count = con.StoreProducts.Where(p => p.StoreProduct_StorageID == s.Storage_ID && p.StoreProduct_ProductID == productId)
                                                                    .Sum(p => p.StoreProduct_Count) ?? 0
                                       }).ToList());
        }

        private T Read<T>(int optionCode, AccountingDataContextDataContext db, Func<SettingsGeneral, T> value)
        {
            return Use(db, con =>
            {
                SettingsGeneral setting = con.SettingsGenerals
                    .Where(w => w.SettingsGeneral_USID == SharedClassStatic.USID && w.SettingsGeneral_Code == optionCode)
                    .FirstOrDefault();
                return setting == null ? default(T) : value(setting);
            });
        }

        /// <summary>
        /// Runs the query on the caller's context, or on a context of its own on the company
        /// connection string when the caller gives none.
        /// </summary>
        private T Use<T>(AccountingDataContextDataContext db, Func<AccountingDataContextDataContext, T> query)
        {
            if (db != null)
                return query(db);
            using (var con = new AccountingDataContextDataContext(SharedClassStatic.AsanConnectionString))
                return query(con);
        }
    }
}
