/*
 * Holds one received text message as a flat record of nullable values, each property a plain
 * get/set over its own backing field with no checks. Only the two constructors contain logic. The
 * string one splits a '~'-separated line, converts its Persian-calendar timestamp and reformats
 * the sender number, while the Receive1000 one copies three values across. Any error while parsing
 * the string is passed to SharedDLL.ClassExceptions.exeption and swallowed, so a caller always
 * gets an object back and must check its fields to know whether parsing worked. All other
 * properties stay null until something outside these constructors assigns them.
 */
using System;
using System.Linq;
using System.Globalization;
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    /// <summary>
    /// An incoming text message turned into a received-message record, built either from a
    /// '~'-separated line or from a Receive1000 object.
    /// </summary>
    public class msgSMS
    {

        /// <summary>
        /// Neither constructor sets this, so it is null until the caller assigns it.
        /// </summary>
        private int? _id;
        public int? id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _CodePeygiriReciver;
        public string CodePeygiriReciver
        {
            get { return _CodePeygiriReciver; }
            set { _CodePeygiriReciver = value; }
        }
        /// <summary>
        /// Not filled by either constructor; only CodePeygiriReciver receives the tracking field
        /// from the string line.
        /// </summary>
        private string _CodePaygiriSend;
        public string CodePaygiriSend
        {
            get { return _CodePaygiriSend; }
            set { _CodePaygiriSend = value; }
        }
        private string _Mobile;
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        private string _MessagePswRecive;
        public string MessagePswRecive
        {
            get { return _MessagePswRecive; }
            set { _MessagePswRecive = value; }
        }
        /// <summary>
        /// Result, Answer and FlagTrueRecivePoll are nullable, so a fresh record holds null rather
        /// than false in each.
        /// </summary>
        private bool? _result;
        public bool? Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _answerMessage;
        public string AnswerMessage
        {
            get { return _answerMessage; }
            set { _answerMessage = value; }
        }
        private string _customerName;
        public string CustomerName
        {
            get
            {
                return _customerName;
            }
            set { _customerName = value; }
        }
        private string _status;
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private int? _refer;
        public int? Refer
        {
            get
            {
                return _refer;
            }
            set { _refer = value; }
        }
        private int? _secretaryId;
        public int? SecretaryId
        {
            get { return _secretaryId; }
            set { _secretaryId = value; }
        }
        private bool? _flagTrueRecivePoll;
        public bool? FlagTrueRecivePoll
        {
            get
            {

                return _flagTrueRecivePoll;
            }
            set { _flagTrueRecivePoll = value; }
        }
        private DateTime? _dateRecive;
        /// <summary>
        /// Filled from the converted Persian timestamp or from sms.setDate; it stays null when the
        /// string line fails before the date is built.
        /// </summary>
        public DateTime? DateReciveSite
        {
            get { return _dateRecive; }
            set { _dateRecive = value; }
        }
        private bool? _answer;
        public bool? Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        private int? _messageReciveId;
        public int? MessageReciveID
        {
            get
            {
                return _messageReciveId;
            }
            set { _messageReciveId = value; }
        }
        private string _customerType;
        public string CustomerType
        {
            get
            {
                return _customerType;
            }
            set { _customerType = value; }
        }
        private decimal? _customerRemain;
        public decimal? CustomerRemain
        {
            get
            {

                return _customerRemain;
            }
            set { _customerRemain = value; }
        }
        private string _deptorCreditor;
        public string DeptorCreditor
        {
            get
            {

                return _deptorCreditor;
            }
            set { _deptorCreditor = value; }
        }
        private string _poductName;
        public string PoductName
        {
            get { return _poductName; }
            set { _poductName = value; }
        }
        private decimal? _productAmount;
        public decimal? ProductAmount
        {
            get { return _productAmount; }
            set { _productAmount = value; }
        }
        private decimal? _productCount;
        public decimal? ProductCount
        {
            get
            {
                return _productCount;
            }
            set { _productCount = value; }
        }
        private string _vojodKala;
        public string VojodKala
        {
            get
            {
                return _vojodKala;
            }
            set { _vojodKala = value; }
        }
        private string _customerFax;

        public string CustomerFax
        {
            get { return _customerFax; }
            set { _customerFax = value; }
        }
        private string _customerPostallCode;

        public string CustomerPostallCode
        {
            get { return _customerPostallCode; }
            set { _customerPostallCode = value; }
        }
        private string _customerNationalCode;
        public string CustomerNationalCode
        {
            get { return _customerNationalCode; }
            set { _customerNationalCode = value; }
        }

        private string _mobTell;
        public string MobTell
        {
            get
            {
                return _mobTell;
            }
            set { _mobTell = value; }
        }
        private string _customerEmail;
        public string CustomerEmail
        {
            get { return _customerEmail; }
            set { _customerEmail = value; }
        }
        private long? _productCode;
        public long? ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        
        /// <summary>
        /// Expects "tracking~sender~yyMMddHHmm~body". The record is filled only when the first four
        /// fields are not empty; otherwise it stays all null.
        /// </summary>
        public msgSMS(string msg)
        {
            try
            {
            
                // A null msg throws here and is caught below. An empty msg yields a single empty
                // field, which fails the empty-field test below without an exception, so the
                // record stays empty.
                string[] split = msg.Split('~');
                string time;
                if (split.Any())
                {
                    // Fewer than four fields throws IndexOutOfRangeException, which is reported by
                    // the catch below and leaves the record empty.
                    if (split[0] != "" && split[1] != "" && split[2] != "" && split[3] != "")
                    {
                        // A time field shorter than ten characters, one holding non-digits, or one
                        // naming an impossible month, day or hour makes the conversion throw. The
                        // catch then leaves every field null, because the date is built before
                        // anything else is assigned.
                        time = split[2];
                        // The two-digit year is widened to four digits by the Persian calendar and
                        // read as a Persian (Solar Hijri) date, which DateTime turns into Gregorian. Example: "0212251430"
                        // becomes 1402/12/25 14:30. Seconds are always 0 and any characters after
                        // the tenth are ignored.
                        DateReciveSite = new DateTime(new PersianCalendar().ToFourDigitYear(Convert.ToInt32(time.Substring(0, 2))), Convert.ToInt32(time.Substring(2, 2)), Convert.ToInt32(time.Substring(4, 2)), Convert.ToInt32(time.Substring(6, 2)), Convert.ToInt32(time.Substring(8, 2)), 0, new PersianCalendar());

                        // The order of these assignments matters on failure: if the sender has
                        // fewer than three characters, DateReciveSite and CodePeygiriReciver are
                        // already set while Mobile and MessagePswRecive stay null.
                        CodePeygiriReciver = split[0];
                        // Drops the first three characters of the sender and adds a leading 0,
                        // e.g. "989121234567" becomes "09121234567". A sender of fewer than three
                        // characters throws.
                        Mobile = "0" + split[1].Substring(3);
                        // Only the fourth field is kept, so a body that itself contains '~' is cut
                        // there: 't~s~0212251430~hi~there' stores just 'hi'.
                        MessagePswRecive = split[3];

                    }
                }
            }
            catch (Exception ex)
            {

                // Reports and swallows the error, so the constructor still completes and returns a
                // partly or wholly empty record.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Copies only the body, the sender and the date; the sender number is stored as given,
        /// without the "0" rewrite used above.
        /// </summary>
        public msgSMS(Receive1000 sms)
        {
            // There is no try/catch here, so a null sms raises NullReferenceException to the
            // caller; CodePeygiriReciver and every other field not copied here stay null.
            MessagePswRecive = sms.Body;
            Mobile = sms.FromNumber;
            DateReciveSite = sms.setDate;
        }
    }
}
