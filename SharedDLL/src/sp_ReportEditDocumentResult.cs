/*
 * Receives one row of a result set that pairs customer columns with AccountingDocument columns,
 * mapped by LINQ to SQL through the ColumnAttribute on each property. The mapper writes straight
 * into the private fields named by Storage, so the setters run only for assignments made in other
 * code. AccountingDocument_ID is the only NOT NULL column; all other members may be null and are
 * passed on without defaults. No attribute sets a Name, so each property binds to the column whose
 * name matches its own.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace SharedDLL
{
	public class sp_ReportEditDocumentResult
	{
		
		/// <summary>
		/// RowNum is BigInt and therefore long?; it holds the number the query assigned and is not
		/// renumbered here.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Customer_Name and Customer_family arrive as separate strings; any joining into one name
		/// is left to the caller, and either part may be null.
		/// </summary>
		private string _Customer_Name;
		
		private string _Customer_family;
		
		/// <summary>
		/// Customer_CustomerCode and Customer_Coding are distinct BigInt columns; both are long?,
		/// and nothing here relates one to the other.
		/// </summary>
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<long> _Customer_Coding;
		
		/// <summary>
		/// As a plain int, AccountingDocument_ID cannot hold a null, so the query must supply a
		/// value for every row.
		/// </summary>
		private int _AccountingDocument_ID;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		/// <summary>
		/// The customer id comes from a column prefixed AccountingDocDetail, not
		/// AccountingDocument, and may be null.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_Customer_ID;
		
		private System.Nullable<int> _AccountingDocument_USID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private string _AccountingDocument_Description;
		
		/// <summary>
		/// AccountingDocument_IDCode is a Money column held as decimal, so it can carry fractional
		/// digits.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		/// <summary>
		/// AccountingDocument_RecycleID, AccountingDocument_RecycleUSID and
		/// AccountingDocument_RecycleDateSet are independent nullables, so a row can have some of
		/// them set and others null.
		/// </summary>
		private System.Nullable<int> _AccountingDocument_RecycleID;
		
		private System.Nullable<int> _AccountingDocument_RecycleUSID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<System.DateTime> _AccountingDocument_RecycleDateSet;

    public sp_ReportEditDocumentResult()
    {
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				// String != compares characters ordinally, so a value that differs only in case is
				// still written.
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
		public System.Nullable<long> Customer_Coding
		{
			get
			{
				return this._Customer_Coding;
			}
			set
			{
				if ((this._Customer_Coding != value))
				{
					this._Customer_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int NOT NULL")]
		public int AccountingDocument_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Customer_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Customer_ID
		{
			get
			{
				return this._AccountingDocDetail_Customer_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_Customer_ID != value))
				{
					this._AccountingDocDetail_Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_USID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_USID
		{
			get
			{
				return this._AccountingDocument_USID;
			}
			set
			{
				if ((this._AccountingDocument_USID != value))
				{
					this._AccountingDocument_USID = value;
				}
			}
		}
		
		/// <summary>
		/// AccountingDocument_DateDoc and AccountingDocument_DateSet are separate columns, and
		/// neither is filled from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				// DateTime comparison ignores Kind, so assigning a value with the same ticks but a
				// different Kind leaves the old value in place.
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleID
		{
			get
			{
				return this._AccountingDocument_RecycleID;
			}
			set
			{
				// Zero is a real value distinct from null; the lifted != writes 0 over a null
				// field.
				if ((this._AccountingDocument_RecycleID != value))
				{
					this._AccountingDocument_RecycleID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleUSID
		{
			get
			{
				return this._AccountingDocument_RecycleUSID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleUSID != value))
				{
					this._AccountingDocument_RecycleUSID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_RecycleDateSet
		{
			get
			{
				return this._AccountingDocument_RecycleDateSet;
			}
			set
			{
				if ((this._AccountingDocument_RecycleDateSet != value))
				{
					this._AccountingDocument_RecycleDateSet = value;
				}
			}
		}
	}
}
