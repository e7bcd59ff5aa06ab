/*
 * Holds one row of message data, with message text, customer, installment, cheque and product
 * fields, as a bindable object. Only DateSet, SendResult, CodePayGiri, Mob and State raise
 * PropertyChanged when set. The other properties are plain auto-properties, so bound views will
 * not see their later changes. SendNumber picks the number to use and falls back through three
 * customer phone fields when no explicit value has been set.
 */
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    using System;
    using Microsoft.SqlServer.Server;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using DevExpress.Xpf.Grid;

    public class csManageMessage : INotifyPropertyChanged
    {
        public int? Id { get; set; }
        public int Row { get; set; }
        public string Title { get; set; }
        public string GroupName { get; set; }
        public string Message { get; set; }
        public bool? Active { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// dd is public and backs DateSet, so assigning dd directly skips the PropertyChanged
        /// notification.
        /// </summary>
        public DateTime? dd;
        public DateTime? DateSet
        {
            get{return dd;}
            // Like the other notifying setters, this raises PropertyChanged on every assignment,
            // even when the value is unchanged.
            set
            {
                dd = value;
                this.onPropertyChanged(this, "DateSet");
            }
        }
        public string PSW { get; set; }
        public bool? Recycle { get; set; }
        public string BankId { get; set; }
        public string Mobile { get; set; }
        public DateTime? DateEdit { get; set; }
       public string UserNameEdit { get; set; }
        public string Sinary { get; set; }
        public string TrueMessage { get; set; }
        public string FalseMessage { get; set; }
       public bool? MultiAnswer { get; set; }
       public string Option { get; set; }
       public DateTime? ExpireDate { get; set; }
       public string CustomerName { get; set; }
       public long? CustomerCode { get; set; }
       public string CustomerTell { get; set; }
       public decimal? CustomerRemain { get; set; }
       public decimal? Remain { get; set; }
       public string CustomerJender { get; set; }
       public string  CustomerMob2  { get; set; }
       public string  CustomerBankBranch  { get; set; }
       public DateTime? CustomerDateCheck  { get; set; }
       public string CustomerBankName  { get; set; }
       public string CustomerCheckNumber  { get; set; }
       public decimal?  CustomerCheckAmount  { get; set; }
       public string  CustomerAccountNumber  { get; set; }
       public string CustomerFaxNumber  { get; set; }
       public string CustomerNationalCode  { get; set; }
       public string CustomerEmail  { get; set; }
       public string CustomerPostallCode  { get; set; }
       public DateTime? CustomerBirthDate  { get; set; }
       public string CustomerVaziatHesab  { get; set; }

       public decimal? InstallmentNumber { get; set; }//تعداد قسط
       public DateTime? InstallMentDate { get; set; }
       public decimal? InstallMentAmount { get; set; }
       public decimal? InstallMentFactorNumber { get; set; }
       public string InstallMentDes { get; set; }
       public string InstallMentDescription { get; set; }

       public DateTime? DateDoc { get; set; }//تاریخ سند
       public int? TimeDelay { get; set; }//فاصله پرداخت بین چک ها
       public bool? DayOrYesterday { get; set; }

       public string ProductName { get; set; }
       public long? ProductCode { get; set; }
       public string ProductSerial { get; set; }
       public decimal? ProductCount { get; set; }
       public string ProductVojod { get; set; }
       /// <summary>
       /// ProductFee is the only non-nullable decimal here, so it defaults to 0 rather than null.
       /// </summary>
       public decimal ProductFee { get; set; }

       private bool? SR;
       public bool? SendResult
       {
           get{return SR;}
           set{  
                SR = value;
                this.onPropertyChanged(this, "SendResult");
               }
       }

        private string CP;
        public string CodePayGiri
        {
            get {return CP;}
            set
            {
                CP = value;
                this.onPropertyChanged(this, "CodePayGiri");
            }
        }

        /// <summary>
        /// RN backs Mob, which is separate from Mobile; SendNumber reads Mobile, not Mob.
        /// </summary>
        private string RN;
        public string Mob
        {
            get { return RN; }
            set
            {
                RN = value;
                this.onPropertyChanged(this, "Mob"); 
            }
        }

        /// <summary>
        /// Starts as "", which makes SendNumber fall back to the phone fields. Setting it back to
        /// "" restores the fallback, and the setter raises no PropertyChanged.
        /// </summary>
        private string _sendnumber="";
        public string SendNumber
        {
            // Only bare 11-digit forms match, so a number written with +98, spaces or dashes falls
            // through. With Mobile "0912123" and CustomerMob2 "09021234567", Mobile fails the
            // length check and CustomerMob2 is returned.
            get {
                // Any explicit value other than "" wins, null included. Otherwise the first of
                // Mobile, CustomerMob2 and CustomerTell that matches is taken. A match is 091, 092
                // or 093 plus eight digits (e.g. 09121234567), or 0902 plus seven digits. Null
                // fields count as empty. If none match, a fixed text is returned, not a number.
                return this._sendnumber == "" ? (Regex.IsMatch(this.Mobile ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$") ? this.Mobile : (Regex.IsMatch(this.CustomerMob2 ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$") ? this.CustomerMob2 : (Regex.IsMatch(this.CustomerTell ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$") ? this.CustomerTell : "فاقد موبایل"))) : this._sendnumber;
            }
            set {
                this._sendnumber = value;
            } 
        }

        private string D;
        public string State
        {
            get { return D; }
            set
            {
                D = value;
                this.onPropertyChanged(this, "State");
            }
        }

        public int? PollId { get; set; }
        public int? Atf { get; set; }
        public int? SecretaryId { get; set; }
        public string SecretaryName { get; set; }
        public string Region { get; set; }
        public string ActiveNumber { get; set; }
        public string WebSiteCustomer { get; set; }
        public string CustomerAddress { get; set; }
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given sender and name, and the null check makes it do
        /// nothing when no one has subscribed. Names are passed as hard-coded strings, so renaming
        /// a property needs the matching string changed too.
        /// </summary>
        private void onPropertyChanged(object sender, string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // The event's sender is whatever is passed in; every caller here passes this.
                this.PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
         
        #endregion
    }
}
