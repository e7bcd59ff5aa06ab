/*
 * Describes one row of a result set with thirteen nullable columns: an integer reference id, four
 * NVarChar(MAX) customer text columns, three text columns for the cheque, two dates, a bank name
 * and id, and a money amount. LINQ to SQL creates the row through the parameterless constructor.
 * Because each ColumnAttribute names a Storage field, it writes the values straight into those
 * private fields. The properties add no logic beyond skipping an assignment of an equal value, so
 * the object is a plain data carrier.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_StatusBankUserChequeResult
	{
		
		private System.Nullable<int> _CheckPerformance_ReferID;
		
		private string _customerrecievefamily;
		
		private string _customerrecivename;
		
		private string _customerpayfamily;
		
		private string _customerpayname;
		
		private string _Check_checking;
		
		/// <summary>
		/// Despite the ID suffix, this field and Check_RowID are text columns. Ordering or
		/// comparing them follows string rules, so "10" sorts before "9".
		/// </summary>
		private string _Check_SerialID;
		
		private string _Check_RowID;
		
		private System.Nullable<System.DateTime> _CheckPerformance_DateSet;
		
		private System.Nullable<System.DateTime> _Check_CalendarDate;
		
		private string _AllBank_Name;
		
		private System.Nullable<int> _AllBank_ID;
		
		private System.Nullable<decimal> _Check_Amount;
		
		public sp_StatusBankUserChequeResult()
		{
		}
		
		/// <summary>
		/// Storage points LINQ to SQL at the backing field, so loading a row bypasses this setter.
		/// Renaming the field without updating Storage breaks the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_ReferID", DbType="Int")]
		public System.Nullable<int> CheckPerformance_ReferID
		{
			get
			{
				return this._CheckPerformance_ReferID;
			}
			set
			{
				// The nullable comparison is lifted: null against a number differs, and null
				// against null is equal.
				if ((this._CheckPerformance_ReferID != value))
				{
					this._CheckPerformance_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerrecievefamily", DbType="NVarChar(MAX)")]
		public string customerrecievefamily
		{
			get
			{
				return this._customerrecievefamily;
			}
			set
			{
				// String != compares by value, so assigning an equal but separate string instance
				// is skipped.
				if ((this._customerrecievefamily != value))
				{
					this._customerrecievefamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerrecivename", DbType="NVarChar(MAX)")]
		public string customerrecivename
		{
			get
			{
				return this._customerrecivename;
			}
			set
			{
				if ((this._customerrecivename != value))
				{
					this._customerrecivename = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerpayfamily", DbType="NVarChar(MAX)")]
		public string customerpayfamily
		{
			get
			{
				return this._customerpayfamily;
			}
			set
			{
				if ((this._customerpayfamily != value))
				{
					this._customerpayfamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerpayname", DbType="NVarChar(MAX)")]
		public string customerpayname
		{
			get
			{
				return this._customerpayname;
			}
			set
			{
				if ((this._customerpayname != value))
				{
					this._customerpayname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_checking", DbType="NVarChar(MAX)")]
		public string Check_checking
		{
			get
			{
				return this._Check_checking;
			}
			set
			{
				if ((this._Check_checking != value))
				{
					this._Check_checking = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_SerialID", DbType="NVarChar(MAX)")]
		public string Check_SerialID
		{
			get
			{
				return this._Check_SerialID;
			}
			set
			{
				if ((this._Check_SerialID != value))
				{
					this._Check_SerialID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_RowID", DbType="NVarChar(MAX)")]
		public string Check_RowID
		{
			get
			{
				return this._Check_RowID;
			}
			set
			{
				if ((this._Check_RowID != value))
				{
					this._Check_RowID = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime here keeps the time of day, unlike Check_CalendarDate below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckPerformance_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CheckPerformance_DateSet
		{
			get
			{
				return this._CheckPerformance_DateSet;
			}
			set
			{
				if ((this._CheckPerformance_DateSet != value))
				{
					this._CheckPerformance_DateSet = value;
				}
			}
		}
		
		/// <summary>
		/// This column is mapped as SQL Date rather than DateTime, so the time part read back is
		/// always midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_CalendarDate", DbType="Date")]
		public System.Nullable<System.DateTime> Check_CalendarDate
		{
			get
			{
				return this._Check_CalendarDate;
			}
			set
			{
				if ((this._Check_CalendarDate != value))
				{
					this._Check_CalendarDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_Name", DbType="NVarChar(MAX)")]
		public string AllBank_Name
		{
			get
			{
				return this._AllBank_Name;
			}
			set
			{
				if ((this._AllBank_Name != value))
				{
					this._AllBank_Name = value;
				}
			}
		}
		
		/// <summary>
		/// AllBank_ID and AllBank_Name arrive as independent columns; nothing here checks that they
		/// belong together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_ID", DbType="Int")]
		public System.Nullable<int> AllBank_ID
		{
			get
			{
				return this._AllBank_ID;
			}
			set
			{
				if ((this._AllBank_ID != value))
				{
					this._AllBank_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal, which keeps the four fractional digits of SQL money exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_Amount", DbType="Money")]
		public System.Nullable<decimal> Check_Amount
		{
			get
			{
				return this._Check_Amount;
			}
			set
			{
				if ((this._Check_Amount != value))
				{
					this._Check_Amount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
