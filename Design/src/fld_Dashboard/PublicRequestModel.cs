/*
 * Holds one row of the dashboard's request grid as GetlsvPublicRequest fills it. Display strings
 * are already resolved from IDs (request type, status label, user full names) and sit next to the
 * raw TypeID and StatusID. Nullable amounts, dates and approver names stay null for steps the
 * request has not reached.
 */
using AccountingDataContext;
using System;
using System.Data.SqlClient;
using System.Windows;


namespace Design.fld_Dashboard
{
    public class PublicRequestModel
    {
        public long? RequestHelpId { get; set; }

        public long RequestCode { get; set; }

        /// <summary>
        /// Row is a 1-based position in the newest-first list, not a database key.
        /// </summary>
        public int Row { get; set; }

        public int RequestUserId { get; set; }

         public string TypeRequest { get; set; }

        public decimal? Amount { get; set; }

        public decimal? AcceptAmount { get; set; }

        public string Description { get; set; }

        public string StatusType { get; set; }

        public string FullNameUser { get; set; }
        
        public string ConfirmFullName { get; set; }

              public string DefiniteFullName { get; set; }

              public string FailedVerified { get; set; }

        public string GroupManagementFullName { get; set; }
       
        public DateTime? ConfirmDate { get; set; }

        public DateTime? DefiniteDate { get; set; }

        public DateTime? GroupManagementConfirmDate { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? FailedVerifiedDate { get; set; }

        public int TypeID { get; set; }

        public int StatusID { get; set; }
    }
}
