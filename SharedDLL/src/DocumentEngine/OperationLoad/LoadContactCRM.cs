/*
 * Loads one page of CRM contact records and the total number of matching records through two
 * stored procedures on a shared database context, then maps each row to a classContactCRM. Errors
 * are handed to ClassExceptions.exeption rather than thrown, so callers always get a list and a
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;

using SharedDLL.fld_ControlClass.fld_CRM;


using System.Linq.Expressions;


namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class LoadContactCRM
    {

        /// <summary>
        /// Both procedures get the same filters, but only the page query gets _RowNum and
        /// _PageSize, so _totalCount covers every match while the list holds one page.
        /// </summary>
        public List<classContactCRM> loadContactCRM(int? _CustomerID, int? _USID, DateTime? _FromDate, DateTime? _ToDate,
            string _Title,string _Tellnumber,int _RowNum,int _PageSize,out int _totalCount)
        {
            
            _totalCount = 0;
            // The lambda advances this counter as ToList enumerates, so each page is numbered from
            // 1 and not from _RowNum.
            int row = 1;
            List<classContactCRM> lstCCRM = new List<classContactCRM>();
            try
            {
                List<sp_AllContactCRMResult> _contactCRMList = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_AllContactCRM(_USID, _CustomerID, _FromDate, _ToDate, _Title, _Tellnumber, _RowNum, _PageSize).ToList();

                sp_AllContactCRM_RowCountResult totalrow = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_AllContactCRM_RowCount(_USID, _CustomerID, 
                    _FromDate, _ToDate, _Title, _Tellnumber).FirstOrDefault();

                lstCCRM = _contactCRMList.Select(a => new classContactCRM()
                {
                    Row = row++,
                    CallDuration = a.CRMcontact_DurationTime,
                    CustomerNameFamily = a.Customer_Name + " " + a.Customer_family,
                    CustomerID = a.CRMcontact_CustomerID,
                    DateCall = a.CRMcontact_DateTime,
                    Description = a.CRMcontact_Description,
                    DateReg = a.CRMcontact_DateTimeSet,
                    ID = a.ID,
                    Title = a.CRMcontact_Title,
                    Username = a.UserNameFamily,
                    CallTellNumber = a.CRMcontact_ContactTellNumber,
                    USID = a.CRMcontact_USID,
                    UserNameFamily = a.UserNameFamily,
                    LastDateReminder = a.reminder_fromdate,
                    LastReminderID = a.reminderID
                }).ToList();

                // No count row gives 0; a null CountAllRow throws here, leaving the mapped list
                // returned with a count of 0.
                _totalCount = totalrow != null ? totalrow.CountAllRow.Value : 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return lstCCRM;
            
        }
    }
}
