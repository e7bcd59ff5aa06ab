using System;
using System.Linq;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.classes
{
    public partial class ClassUserOptions
    {
        /// <summary>
        /// Edit/delete of documents up to a date, per user: allowed takes the current user's
        /// saved state of the option optionCode, and when that row carries a date
        /// (UserOptionDetail_dateSet) a document dated before it is not allowed. With no saved
        /// row allowed keeps the caller's value. referId and status do not change the answer.
        /// </summary>
        public void LastDatetimeFactorUserOption(int optionCode, int referId, int status, DateTime documentDate, ref bool allowed, AccountingDataContextDataContext db = null)
        {
            var row = Use(db, con => con.UserOptionDetails
                .Where(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode)
                .Select(w => new { w.UserOptionDetail_State, w.UserOptionDetail_dateSet })
                .FirstOrDefault());
            if (row == null)
                return;
            allowed = row.UserOptionDetail_State ?? allowed;
            if (allowed && row.UserOptionDetail_dateSet != null && documentDate.Date < row.UserOptionDetail_dateSet.Value.Date)
                allowed = false;
        }
    }
}
