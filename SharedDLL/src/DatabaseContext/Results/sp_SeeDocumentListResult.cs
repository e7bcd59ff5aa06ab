#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SeeDocumentListResult
	{
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		/// <summary>
		/// Money arrives as decimal, which holds Money's four fractional digits exactly, so summing
		/// totalAmount values adds no binary floating-point rounding.
		/// </summary>
		private System.Nullable<decimal> _totalAmount;
		
		private string _DocumentType_Title;
		
		/// <summary>
		/// Bit column with three states: true, false, or null. Test it with == true instead of
		/// .Value, because .Value throws InvalidOperationException on null.
		/// </summary>
		private System.Nullable<bool> _AccountingDocument_Recycle;
		
		private System.Nullable<int> _AccountingDocument_DefinateStatus;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		/// <summary>
		/// This is also a Money column, so it loads as decimal. An int compared with it converts
		/// implicitly to decimal, so 15 == AccountingDocument_IDCode is true when the field holds
		/// 15.0000.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _Refer_Name;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<int> _AccountingDocument_ID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create the row object before filling
		/// its fields. A new instance has every member null.
		/// </summary>
		public sp_SeeDocumentListResult()
		{
		}
		
		/// <summary>
		/// With no Name argument the column is matched by the property name, so the result set must
		/// call it AccountingDocument_Number. Storage makes loading bypass the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				// Lifted comparison treats two nulls as equal and null against any number as
				// different. Reassigning the current value, including null, therefore changes
				// nothing.
				if ((this._AccountingDocument_Number != value))
				{
					this._AccountingDocument_Number = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalAmount", DbType="Money")]
		public System.Nullable<decimal> totalAmount
		{
			get
			{
				return this._totalAmount;
			}
			set
			{
				if ((this._totalAmount != value))
				{
					this._totalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
		public string DocumentType_Title
		{
			get
			{
				return this._DocumentType_Title;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string instance
				// keeps the existing reference.
				if ((this._DocumentType_Title != value))
				{
					this._DocumentType_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Recycle", DbType="Bit")]
		public System.Nullable<bool> AccountingDocument_Recycle
		{
			get
			{
				return this._AccountingDocument_Recycle;
			}
			set
			{
				if ((this._AccountingDocument_Recycle != value))
				{
					this._AccountingDocument_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateStatus", DbType="Int")]
		public System.Nullable<int> AccountingDocument_DefinateStatus
		{
			get
			{
				return this._AccountingDocument_DefinateStatus;
			}
			set
			{
				if ((this._AccountingDocument_DefinateStatus != value))
				{
					this._AccountingDocument_DefinateStatus = value;
				}
			}
		}
		
		/// <summary>
		/// SQL DateTime loads with DateTimeKind.Unspecified, so convert it explicitly before
		/// treating the value as local or UTC time.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_Name", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ID
		{
			get
			{
				return this._AccountingDocument_ID;
			}
			set
			{
				if ((this._AccountingDocument_ID != value))
				{
					this._AccountingDocument_ID = value;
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
	}
}
#pragma warning restore 1591
