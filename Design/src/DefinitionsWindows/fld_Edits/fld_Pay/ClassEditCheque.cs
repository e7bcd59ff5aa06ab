using System;
using System.Linq;
using AccountingDataContext;
using DataBase;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Loads, saves and deletes the single cheque the cheque edit screen works on. LoadCheck
    /// remembers which cheque was found; Save and Delete act on that cheque.
    /// </summary>
    public class ClassEditCheque
    {
        private int loadedCheckID;

        /// <summary>
        /// Name and family of the person the last loaded cheque belongs to; empty when the cheque
        /// has no person.
        /// </summary>
        public string OwnerNameofCheque { get; private set; }

        /// <summary>
        /// Finds the first cheque that is not deleted and matches the serial and the row number;
        /// an empty argument is not used as a filter. Returns null when nothing matches.
        /// </summary>
        public Check LoadCheck(string Serial, string RowID)
        {
            loadedCheckID = 0;
            OwnerNameofCheque = "";
            // Read with a context of its own, so the returned object keeps the old values after
            // Save changes the row.
            using (var dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                dbCon.ObjectTrackingEnabled = false;
                var check = dbCon.Checks.Where(c => (c.Check_Recycle == null || c.Check_Recycle == false)
                                                    && (Serial == "" || c.Check_SerialID == Serial)
                                                    && (RowID == "" || c.Check_RowID == RowID)).FirstOrDefault();
                if (check == null)
                    return null;
                loadedCheckID = check.Check_ID;
                if (check.Check_CustomerID != null)
                    OwnerNameofCheque = dbCon.Customers.Where(c => c.Customer_ID == check.Check_CustomerID)
                                                       .Select(c => c.Customer_Name + " " + c.Customer_family).FirstOrDefault() ?? "";
                return check;
            }
        }

        /// <summary>
        /// Writes the edited fields of NewCheck into the last loaded cheque. Returns false when no
        /// cheque is loaded or it no longer exists.
        /// </summary>
        public bool Save(Check NewCheck)
        {
            if (loadedCheckID == 0)
                return false;
            using (var dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                var check = dbCon.Checks.Where(c => c.Check_ID == loadedCheckID).FirstOrDefault();
                if (check == null)
                    return false;
                check.Check_SerialID = NewCheck.Check_SerialID;
                check.Check_RowID = NewCheck.Check_RowID;
                check.Check_Amount = NewCheck.Check_Amount;
                check.Check_BranchName = NewCheck.Check_BranchName;
                check.Check_checking = NewCheck.Check_checking;
                check.Check_Description = NewCheck.Check_Description;
                check.Check_Status = NewCheck.Check_Status;
                check.Check_AllBankID = NewCheck.Check_AllBankID;
                check.Check_CalendarDate = NewCheck.Check_CalendarDate;
                dbCon.SubmitChanges();
                return true;
            }
        }

        /// <summary>
        /// Marks the given cheque as deleted (recycled), the way the program removes cheques
        /// elsewhere. Returns false for no cheque or one already deleted.
        /// </summary>
        public bool Delete(Check OldCheck)
        {
            if (OldCheck == null)
                return false;
            using (var dbCon = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                var check = dbCon.Checks.Where(c => c.Check_ID == OldCheck.Check_ID && (c.Check_Recycle == null || c.Check_Recycle == false)).FirstOrDefault();
                if (check == null)
                    return false;
                check.Check_Recycle = true;
                check.Check_RecycleUSID = ClassDataBaseAsan7.USID;
                check.Check_RecycleDateSet = DateTime.Now;
                dbCon.SubmitChanges();
                return true;
            }
        }
    }
}
