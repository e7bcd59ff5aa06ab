using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_Settings.fld_Period
{
    public partial class csTransferPayRollBegining
    {
        /// <summary>
        /// Copies the live people of the old period, with their ledger accounts, into the new
        /// period's database. With _personnel true the people that have a payroll record are
        /// copied and then their payroll data (TransferPersonal); with false every other person.
        /// A person keeps the code of their account, unless the user gave the parent account a new
        /// code in lstCoding (the parents winConvertCodingBegining lists: Coding -> CodingNew); then
        /// the parent part of the code is replaced. The opening-balance person (CustomerEftetahieh)
        /// gets its new id in CustomerEftetahiehNew, which BeginingCustumerDocument posts to.
        /// </summary>
        private void TransferCustomerAndCoding(string _ConnectionStringNew, List<csCoding> lstCoding, bool _personnel)
        {
            try
            {
                if (ucprogressBar != null) ucprogressBar.SetProgress(10, "انتقال اشخاص", false, 1);
                using (var dbOld = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (var dbNew = new GetContaxt().GetContaxta(1, _ConnectionStringNew) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        List<int> personnel = dbOld.PayRollPersonals.Where(p => p.Customer_ID != null).Select(p => p.Customer_ID.Value).ToList();
                        var customers = dbOld.Customers.Where(c => c.Customer_Recycle == null || c.Customer_Recycle == false).ToList()
                            .Where(c => personnel.Contains(c.Customer_ID) == _personnel).ToList();
                        foreach (var old in customers)
                        {
                            long oldCode = old.Customer_Coding ?? 0;
                            long newCode = NewCoding(oldCode, lstCoding);
                            if (!dbNew.Codings.Any(c => c.Coding_Coding == newCode && (c.Coding_Recycle == null || c.Coding_Recycle == false)))
                            {
                                var oldCoding = dbOld.Codings.FirstOrDefault(c => c.Coding_Coding == oldCode && (c.Coding_Recycle == null || c.Coding_Recycle == false));
                                long? newParent = oldCoding?.Coding_Parent == null ? (long?)null : NewCoding(oldCoding.Coding_Parent.Value, lstCoding);
                                // The balance is not carried on the account: BeginingCustumerDocument
                                // posts it with the opening document.
                                new InsertEditDeleteCoding().SaveCoding(SharedClassStatic.USID, 1, oldCoding?.Coding_Title ?? (old.Customer_Name + " " + old.Customer_family), newCode, newParent, DateTime.Now,
                                    oldCoding?.Coding_MahiatId, oldCoding?.Coding_GroupId, oldCoding?.Coding_RowOrder, null, 0, dbNew);
                            }
                            AccountingDataContext.Customer customer = CopyColumns(old);
                            customer.Customer_Coding = newCode;
                            dbNew.Customers.InsertOnSubmit(customer);
                            dbNew.SubmitChanges();
                            if (old.Customer_ID == CustomerEftetahieh)
                                CustomerEftetahiehNew = customer.Customer_ID;
                            if (_personnel)
                                TransferPersonal(customer.Customer_ID, newCode, old.Customer_ID, _ConnectionStringNew);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The code an account gets in the new period: the parent prefix listed in lstCoding with a
        /// new code is replaced by that code, e.g. 1040100012 under 10401 -> 10405 gives
        /// 1040500012; any other code is kept.
        /// </summary>
        private static long NewCoding(long code, List<csCoding> lstCoding)
        {
            string text = code.ToString();
            var map = (lstCoding ?? new List<csCoding>()).Where(c => c.Coding != null && c.CodingNew != null && text.StartsWith(c.Coding.Value.ToString()))
                .OrderByDescending(c => c.Coding.Value.ToString().Length).FirstOrDefault();
            if (map == null)
                return code;
            return long.Parse(map.CodingNew.Value.ToString() + text.Substring(map.Coding.Value.ToString().Length));
        }

        /// <summary>
        /// A new row with the mapped column values of the given one, leaving out the database
        /// generated id.
        /// </summary>
        private static T CopyColumns<T>(T source) where T : new()
        {
            T copy = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                var column = (ColumnAttribute)System.Attribute.GetCustomAttribute(property, typeof(ColumnAttribute));
                if (column == null || column.IsDbGenerated || !property.CanWrite)
                    continue;
                property.SetValue(copy, property.GetValue(source, null), null);
            }
            return copy;
        }
    }
}
