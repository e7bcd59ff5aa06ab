/*
 * Defines plain classes that LINQ to SQL fills with result rows, one object per row, through the
 * ColumnAttribute mapping on each property. Each class pairs private backing fields with public
 * properties; the attribute's Storage string names the backing field, so the runtime can write
 * that field directly. Setters only store a value when it differs from the current one, and they
 * raise no change notifications. Some classes carry many columns, while others carry only a single
 * count, a few totals or one amount. Nothing is shared between instances, and no call order is
 * needed beyond creating the object and then reading its properties.
 */
using System.Linq.Dynamic;
using System.Linq.Expressions;
namespace SharedDLL
{
    /// <summary>
    /// Holds one row made of document dates, reference ids, a description and a type title. All
    /// columns except AccountingDocument_ID are nullable or strings, so a NULL from the database
    /// stays null here instead of becoming a default value.
    /// </summary>
    public class sp_AccountingDocumentTypeResult
    {

        /// <summary>
        /// Typed as long? to match the BigInt DbType. A BigInt value would overflow an int field.
        /// </summary>
        private System.Nullable<long> _RowNum;

        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        private System.Nullable<System.DateTime> _AccountingDocument_DateSet;

        private System.Nullable<int> _AccountingDocument_ReferID;

        /// <summary>
        /// The column is declared Money, so the value arrives as a decimal rather than an integer.
        /// A value such as 1001 is read back as 1001.0000, with the four fractional digits that SQL
        /// money keeps.
        /// </summary>
        private System.Nullable<decimal> _AccountingDocument_IDCode;

        private string _AccountingDocument_Description;

        /// <summary>
        /// This is the only non-nullable field in the class. Until it is assigned it holds 0, and a
        /// database NULL in this column has no slot to land in.
        /// </summary>
        private int _AccountingDocument_ID;

        private string _Refer_Name;

        private string _DocumentType_Title;

        /// <summary>
        /// LINQ to SQL creates result objects through a public parameterless constructor and then
        /// fills their fields, so this constructor must stay public and take no arguments.
        /// </summary>
        public sp_AccountingDocumentTypeResult()
        {
        }

        /// <summary>
        /// Storage must spell the private field name exactly, and renaming the field without
        /// updating this string breaks the mapping. No Name is given, so the column name is taken
        /// from the property name, and renaming the property changes which result column is read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                // The lifted != operator on long? treats two nulls as equal. Changing null to 5
                // stores the value, while writing 5 over 5 or null over null skips the assignment.
                // No other effect hangs on the check, because the setter raises no events.
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateDoc", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                // DateTime equality compares ticks only and ignores DateTimeKind. Writing the same
                // instant with a different Kind counts as unchanged, so the stored value keeps its
                // old Kind.
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AccountingDocument_DateSet
        {
            get
            {
                return this._AccountingDocument_DateSet;
            }
            set
            {
                // A value differing from the stored one only by milliseconds still counts as a
                // change here. However, SQL DateTime keeps only about 1/300 of a second of
                // precision, so such values may not survive a round trip.
                if ((this._AccountingDocument_DateSet != value))
                {
                    this._AccountingDocument_DateSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ReferID", DbType = "Int")]
        public System.Nullable<int> AccountingDocument_ReferID
        {
            get
            {
                return this._AccountingDocument_ReferID;
            }
            set
            {
                // Nullable int comparison follows the same lifted rule as RowNum: null and 0 are
                // different, so setting 0 over null stores it.
                if ((this._AccountingDocument_ReferID != value))
                {
                    this._AccountingDocument_ReferID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_IDCode", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocument_IDCode
        {
            get
            {
                return this._AccountingDocument_IDCode;
            }
            set
            {
                // Decimal equality ignores scale, so 12.5m and 12.5000m are equal. Writing 12.5000
                // over 12.5 skips the assignment, and the stored value keeps the old scale when it
                // is later formatted.
                if ((this._AccountingDocument_IDCode != value))
                {
                    this._AccountingDocument_IDCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_Description", DbType = "NVarChar(MAX)")]
        public string AccountingDocument_Description
        {
            get
            {
                return this._AccountingDocument_Description;
            }
            set
            {
                // String != compares ordinally and is case-sensitive. "abc" replacing "ABC" is
                // stored, and null and the empty string count as different values.
                if ((this._AccountingDocument_Description != value))
                {
                    this._AccountingDocument_Description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_ID", DbType = "Int NOT NULL")]
        public int AccountingDocument_ID
        {
            get
            {
                return this._AccountingDocument_ID;
            }
            set
            {
                // Plain int comparison, so writing 0 to a fresh object skips the assignment
                // because the field already defaults to 0.
                if ((this._AccountingDocument_ID != value))
                {
                    this._AccountingDocument_ID = value;
                }
            }
        }

        /// <summary>
        /// Declared NVarChar(MAX), so no length limit is enforced on this side; the string is
        /// stored as returned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Refer_Name", DbType = "NVarChar(MAX)")]
        public string Refer_Name
        {
            get
            {
                return this._Refer_Name;
            }
            set
            {
                if ((this._Refer_Name != value))
                {
                    this._Refer_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DocumentType_Title", DbType = "NVarChar(MAX)")]
        public string DocumentType_Title
        {
            get
            {
                return this._DocumentType_Title;
            }
            set
            {
                if ((this._DocumentType_Title != value))
                {
                    this._DocumentType_Title = value;
                }
            }
        }
    }
    /// <summary>
    /// Carries a single nullable count column and nothing else. A NULL from the database leaves
    /// AllRowCount null rather than 0, so callers that add or compare it must handle the null case.
    /// </summary>
    public class sp_AccountingDocumentTypeRowCountResult
    {

        private System.Nullable<int> _AllRowCount;

        public sp_AccountingDocumentTypeRowCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllRowCount", DbType = "Int")]
        public System.Nullable<int> AllRowCount
        {
            get
            {
                return this._AllRowCount;
            }
            set
            {
                // Same lifted comparison as the other int? setters, so null over null and 7 over 7
                // both skip the write.
                if ((this._AllRowCount != value))
                {
                    this._AllRowCount = value;
                }
            }
        }
    }
    /// <summary>
    /// Wraps one nullable Money amount. A result with a NULL here reads back as null, not as 0, so
    /// arithmetic on CRemainAmount needs a null check or a fallback value.
    /// </summary>
    public class sp_AllCashRemainResult
    {

        private System.Nullable<decimal> _CRemainAmount;

        public sp_AllCashRemainResult()
        {
        }

        /// <summary>
        /// The Money DbType maps to decimal, which keeps up to four fractional digits from SQL
        /// money without the rounding that double would introduce.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRemainAmount", DbType = "Money")]
        public System.Nullable<decimal> CRemainAmount
        {
            get
            {
                return this._CRemainAmount;
            }
            set
            {
                if ((this._CRemainAmount != value))
                {
                    this._CRemainAmount = value;
                }
            }
        }
    }
    /// <summary>
    /// Holds one row with contact text, a phone string, status, timing and duration values, recycle
    /// flags and ids, customer and user name strings, and an optional reminder id and date. Only ID
    /// is non-nullable; every other value-typed column uses Nullable so database NULLs are kept.
    /// </summary>
    public class sp_AllContactCRMResult
    {

        private System.Nullable<long> _RowNum;

        /// <summary>
        /// Non-nullable int, so it defaults to 0 until filled, and a NULL in this column has
        /// nowhere to go.
        /// </summary>
        private int _ID;

        private string _CRMcontact_Title;

        private string _CRMcontact_Description;

        private System.Nullable<int> _CRMcontact_USID;

        /// <summary>
        /// A nullable bool mapped from Bit has three states: true, false and null. Code that tests
        /// Recycled == true treats null the same as false.
        /// </summary>
        private System.Nullable<bool> _Recycled;

        private System.Nullable<int> _Recycle_USID;

        private System.Nullable<int> _RecycledID;

        private System.Nullable<System.DateTime> _Recycle_DateTime;

        private System.Nullable<int> _CRMcontact_CustomerID;

        private System.Nullable<System.DateTime> _CRMcontact_DateTime;

        /// <summary>
        /// Mapped from the SQL Time type, which holds values from 00:00:00 up to just under 24
        /// hours. A TimeSpan of 25 hours fits in the field but lies outside that column range.
        /// </summary>
        private System.Nullable<System.TimeSpan> _CRMcontact_DurationTime;

        private string _CRMcontact_ContactTellNumber;

        private System.Nullable<int> _CRMcontact_Status;

        private System.Nullable<System.DateTime> _CRMcontact_DateTimeSet;

        private string _Customer_Name;

        private string _Customer_family;

        private string _UserNameFamily;

        private System.Nullable<int> _reminderID;

        private System.Nullable<System.DateTime> _reminder_fromdate;

        /// <summary>
        /// Public and parameterless so the LINQ to SQL materializer can create the object before
        /// writing its many fields.
        /// </summary>
        public sp_AllContactCRMResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        /// <summary>
        /// With no Name on the attribute, this property binds to a result column called ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Title", DbType = "NVarChar(MAX)")]
        public string CRMcontact_Title
        {
            get
            {
                return this._CRMcontact_Title;
            }
            set
            {
                if ((this._CRMcontact_Title != value))
                {
                    this._CRMcontact_Title = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Description", DbType = "NVarChar(MAX)")]
        public string CRMcontact_Description
        {
            get
            {
                return this._CRMcontact_Description;
            }
            set
            {
                if ((this._CRMcontact_Description != value))
                {
                    this._CRMcontact_Description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_USID", DbType = "Int")]
        public System.Nullable<int> CRMcontact_USID
        {
            get
            {
                return this._CRMcontact_USID;
            }
            set
            {
                if ((this._CRMcontact_USID != value))
                {
                    this._CRMcontact_USID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycled", DbType = "Bit")]
        public System.Nullable<bool> Recycled
        {
            get
            {
                return this._Recycled;
            }
            set
            {
                // Lifted comparison on bool?: null != false is true, so changing null to false
                // stores false, while false over false is skipped.
                if ((this._Recycled != value))
                {
                    this._Recycled = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycle_USID", DbType = "Int")]
        public System.Nullable<int> Recycle_USID
        {
            get
            {
                return this._Recycle_USID;
            }
            set
            {
                if ((this._Recycle_USID != value))
                {
                    this._Recycle_USID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecycledID", DbType = "Int")]
        public System.Nullable<int> RecycledID
        {
            get
            {
                return this._RecycledID;
            }
            set
            {
                if ((this._RecycledID != value))
                {
                    this._RecycledID = value;
                }
            }
        }



        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Recycle_DateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Recycle_DateTime
        {
            get
            {
                return this._Recycle_DateTime;
            }
            set
            {
                if ((this._Recycle_DateTime != value))
                {
                    this._Recycle_DateTime = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_CustomerID", DbType = "Int")]
        public System.Nullable<int> CRMcontact_CustomerID
        {
            get
            {
                return this._CRMcontact_CustomerID;
            }
            set
            {
                if ((this._CRMcontact_CustomerID != value))
                {
                    this._CRMcontact_CustomerID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CRMcontact_DateTime
        {
            get
            {
                return this._CRMcontact_DateTime;
            }
            set
            {
                if ((this._CRMcontact_DateTime != value))
                {
                    this._CRMcontact_DateTime = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DurationTime", DbType = "Time")]
        public System.Nullable<System.TimeSpan> CRMcontact_DurationTime
        {
            get
            {
                return this._CRMcontact_DurationTime;
            }
            set
            {
                // TimeSpan? comparison matches on exact ticks. 00:05:00 over 00:05:00 is skipped,
                // while a value one tick longer is stored.
                if ((this._CRMcontact_DurationTime != value))
                {
                    this._CRMcontact_DurationTime = value;
                }
            }
        }

        /// <summary>
        /// The value is kept as a string, so leading zeros and separators stay exactly as the
        /// database returns them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_ContactTellNumber", DbType = "NVarChar(MAX)")]
        public string CRMcontact_ContactTellNumber
        {
            get
            {
                return this._CRMcontact_ContactTellNumber;
            }
            set
            {
                if ((this._CRMcontact_ContactTellNumber != value))
                {
                    this._CRMcontact_ContactTellNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_Status", DbType = "Int")]
        public System.Nullable<int> CRMcontact_Status
        {
            get
            {
                return this._CRMcontact_Status;
            }
            set
            {
                if ((this._CRMcontact_Status != value))
                {
                    this._CRMcontact_Status = value;
                }
            }
        }

        /// <summary>
        /// Another DateTime column, separate from CRMcontact_DateTime. It follows the same
        /// tick-only equality that ignores DateTimeKind.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CRMcontact_DateTimeSet", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CRMcontact_DateTimeSet
        {
            get
            {
                return this._CRMcontact_DateTimeSet;
            }
            set
            {
                if ((this._CRMcontact_DateTimeSet != value))
                {
                    this._CRMcontact_DateTimeSet = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_Name", DbType = "NVarChar(MAX)")]
        public string Customer_Name
        {
            get
            {
                return this._Customer_Name;
            }
            set
            {
                if ((this._Customer_Name != value))
                {
                    this._Customer_Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customer_family", DbType = "NVarChar(MAX)")]
        public string Customer_family
        {
            get
            {
                return this._Customer_family;
            }
            set
            {
                if ((this._Customer_family != value))
                {
                    this._Customer_family = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserNameFamily", DbType = "NVarChar(MAX)")]
        public string UserNameFamily
        {
            get
            {
                return this._UserNameFamily;
            }
            set
            {
                if ((this._UserNameFamily != value))
                {
                    this._UserNameFamily = value;
                }
            }
        }

        /// <summary>
        /// The lowercase property name is also the mapped column name, because no Name is set.
        /// Capitalising it would change which column is read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_reminderID", DbType = "Int")]
        public System.Nullable<int> reminderID
        {
            get
            {
                return this._reminderID;
            }
            set
            {
                if ((this._reminderID != value))
                {
                    this._reminderID = value;
                }
            }
        }

        /// <summary>
        /// Nullable DateTime, so a row without a value here reads back as null, not
        /// DateTime.MinValue.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_reminder_fromdate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> reminder_fromdate
        {
            get
            {
                return this._reminder_fromdate;
            }
            set
            {
                if ((this._reminder_fromdate != value))
                {
                    this._reminder_fromdate = value;
                }
            }
        }
    }
    /// <summary>
    /// Holds a single nullable int named CountAllRow. It differs in name from AllRowCount in the
    /// other count-only class, so the two cannot be swapped without changing the mapped column.
    /// </summary>
    public class sp_AllContactCRM_RowCountResult
    {

        private System.Nullable<int> _CountAllRow;

        public sp_AllContactCRM_RowCountResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CountAllRow", DbType = "Int")]
        public System.Nullable<int> CountAllRow
        {
            get
            {
                return this._CountAllRow;
            }
            set
            {
                if ((this._CountAllRow != value))
                {
                    this._CountAllRow = value;
                }
            }
        }
    }
	/// <summary>
	/// Holds one row with a document number, a BigInt account code, the dates, separate debtor and
	/// creditor Money amounts, code and currency titles, a currency price and a running total.
	/// Every value-typed field is Nullable, so any of them can read back as null.
	/// </summary>
	public class sp_AllDocumentResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		/// <summary>
		/// BigInt maps to long. This lets codes larger than int.MaxValue (2,147,483,647) be held
		/// without overflow.
		/// </summary>
		private System.Nullable<long> _AccountingDocDetail_Coding;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		/// <summary>
		/// Debtor and creditor amounts sit in separate nullable fields. A row can carry a value in
		/// either, both or neither, and summing them needs null handling: 100 + null gives null
		/// with lifted decimal addition.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _Coding_Title;
		
		/// <summary>
		/// Same long? type as AccountingDocDetail_Coding, so the two can be compared directly
		/// without conversion.
		/// </summary>
		private System.Nullable<long> _Coding_Parent;
		
		private string _CurrencyUnitTitle;
		
		/// <summary>
		/// Money maps to decimal?; multiplying an amount by this price in decimal keeps exact
		/// fractional digits, where double would not.
		/// </summary>
		private System.Nullable<decimal> _CurrencyPrice;
		
		private string _floatCode_Title;
		
		/// <summary>
		/// This class only stores the value the query returns; it computes no total itself.
		/// Reordering or filtering the rows in memory leaves each stored value unchanged.
		/// </summary>
		private System.Nullable<decimal> _RemainRunningTotal;
		
		public sp_AllDocumentResult()
		{
		}
		
		/// <summary>
		/// The Storage string must match the tab-indented field name _RowNum exactly, as in the
		/// other classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				if ((this._AccountingDocument_Number != value))
				{
					this._AccountingDocument_Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Coding", DbType="BigInt")]
		public System.Nullable<long> AccountingDocDetail_Coding
		{
			get
			{
				return this._AccountingDocDetail_Coding;
			}
			set
			{
				if ((this._AccountingDocDetail_Coding != value))
				{
					this._AccountingDocDetail_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
		{
			get
			{
				return this._AccountingDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_DebtorAmount != value))
				{
					this._AccountingDocDetail_DebtorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
		{
			get
			{
				return this._AccountingDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_CreditorAmount != value))
				{
					this._AccountingDocDetail_CreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this._AccountingDocument_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateSet
		{
			get
			{
				return this._AccountingDocument_DateSet;
			}
			set
			{
				if ((this._AccountingDocument_DateSet != value))
				{
					this._AccountingDocument_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this._AccountingDocument_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_AccDocumentID
		{
			get
			{
				return this._AccountingDocDetail_AccDocumentID;
			}
			set
			{
				if ((this._AccountingDocDetail_AccDocumentID != value))
				{
					this._AccountingDocDetail_AccDocumentID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Parent", DbType="BigInt")]
		public System.Nullable<long> Coding_Parent
		{
			get
			{
				return this._Coding_Parent;
			}
			set
			{
				if ((this._Coding_Parent != value))
				{
					this._Coding_Parent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnitTitle", DbType="NVarChar(MAX)")]
		public string CurrencyUnitTitle
		{
			get
			{
				return this._CurrencyUnitTitle;
			}
			set
			{
				if ((this._CurrencyUnitTitle != value))
				{
					this._CurrencyUnitTitle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> CurrencyPrice
		{
			get
			{
				return this._CurrencyPrice;
			}
			set
			{
				if ((this._CurrencyPrice != value))
				{
					this._CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
		public string floatCode_Title
		{
			get
			{
				return this._floatCode_Title;
			}
			set
			{
				if ((this._floatCode_Title != value))
				{
					this._floatCode_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainRunningTotal", DbType="Money")]
		public System.Nullable<decimal> RemainRunningTotal
		{
			get
			{
				return this._RemainRunningTotal;
			}
			set
			{
				if ((this._RemainRunningTotal != value))
				{
					this._RemainRunningTotal = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Carries a count plus two Money totals in one object. Any of the three can be null, and a
	/// null total is not the same as 0.
	/// </summary>
	public class sp_AllDocumentRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		/// <summary>
		/// With decimal? arithmetic, SumDebtorAmountAll - SumCreditorAmountAll yields null if
		/// either side is null. For example, 500 and null give null, not 500.
		/// </summary>
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		public sp_AllDocumentRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				// Lifted int comparison: null over null is skipped, and 0 over null is stored.
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumDebtorAmountAll", DbType="Money")]
		public System.Nullable<decimal> SumDebtorAmountAll
		{
			get
			{
				return this._SumDebtorAmountAll;
			}
			set
			{
				if ((this._SumDebtorAmountAll != value))
				{
					this._SumDebtorAmountAll = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCreditorAmountAll", DbType="Money")]
		public System.Nullable<decimal> SumCreditorAmountAll
		{
			get
			{
				return this._SumCreditorAmountAll;
			}
			set
			{
				if ((this._SumCreditorAmountAll != value))
				{
					this._SumCreditorAmountAll = value;
				}
			}
		}
	}
	

    /// <summary>
    /// Holds one row with an account code, a document date, debtor and creditor amounts, a row
    /// number, a code title and a running total. All value-typed fields are Nullable.
    /// </summary>
    public class sp_AllDocumentTajmieeResult
    {

        private System.Nullable<long> _AccountingDocDetail_Coding;

        private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;

        private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;

        private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;

        private System.Nullable<long> _RowNum;

        private string _Coding_Title;

        private System.Nullable<decimal> _RemainRunningTotal;

        public sp_AllDocumentTajmieeResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_Coding", DbType = "BigInt")]
        public System.Nullable<long> AccountingDocDetail_Coding
        {
            get
            {
                return this._AccountingDocDetail_Coding;
            }
            set
            {
                if ((this._AccountingDocDetail_Coding != value))
                {
                    this._AccountingDocDetail_Coding = value;
                }
            }
        }

        /// <summary>
        /// DbType here is Date, not DateTime as in the other classes. The time part arrives as
        /// midnight, so 2:30 PM on a day reads back as 00:00 of that day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocument_DateDoc", DbType = "Date")]
        public System.Nullable<System.DateTime> AccountingDocument_DateDoc
        {
            get
            {
                return this._AccountingDocument_DateDoc;
            }
            set
            {
                if ((this._AccountingDocument_DateDoc != value))
                {
                    this._AccountingDocument_DateDoc = value;
                }
            }
        }

        /// <summary>
        /// Same decimal scale rule as elsewhere: 10.00 over 10 counts as unchanged, and the old
        /// scale is kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_DebtorAmount", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
        {
            get
            {
                return this._AccountingDocDetail_DebtorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_DebtorAmount != value))
                {
                    this._AccountingDocDetail_DebtorAmount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingDocDetail_CreditorAmount", DbType = "Money")]
        public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
        {
            get
            {
                return this._AccountingDocDetail_CreditorAmount;
            }
            set
            {
                if ((this._AccountingDocDetail_CreditorAmount != value))
                {
                    this._AccountingDocDetail_CreditorAmount = value;
                }
            }
        }

        /// <summary>
        /// RowNum comes after the amount fields here but maps by name, so field order does not
        /// affect which column fills it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNum", DbType = "BigInt")]
        public System.Nullable<long> RowNum
        {
            get
            {
                return this._RowNum;
            }
            set
            {
                if ((this._RowNum != value))
                {
                    this._RowNum = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Coding_Title", DbType = "NVarChar(MAX)")]
        public string Coding_Title
        {
            get
            {
                return this._Coding_Title;
            }
            set
            {
                if ((this._Coding_Title != value))
                {
                    this._Coding_Title = value;
                }
            }
        }

        /// <summary>
        /// Stored as returned, with no computation in this class. A NULL from the query leaves the
        /// value null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RemainRunningTotal", DbType = "Money")]
        public System.Nullable<decimal> RemainRunningTotal
        {
            get
            {
                return this._RemainRunningTotal;
            }
            set
            {
                if ((this._RemainRunningTotal != value))
                {
                    this._RemainRunningTotal = value;
                }
            }
        }
    }
}
