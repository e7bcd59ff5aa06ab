/*
 * Holds one row of a LINQ to SQL result set listing document lines. Each row carries dates,
 * descriptions, quantities, a fee, debit and credit amounts, a running remainder and a row number.
 * LINQ to SQL fills the private fields named by each Storage setting directly; the setters store a
 * value only when it differs and raise no notification. Three columns are non-nullable (DocID,
 * CountF, accountingDocID), so rows lacking them cannot be materialized. The amount columns are
 * Int and so carry whole numbers only.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_CustomerCardexDetailResult
	{
		
		private System.Nullable<int> _floatCodeID;
		
		/// <summary>
		/// An identifier typed as nullable decimal because its column is Decimal(18,2). It compares
		/// as a decimal, so 12 equals 12.00.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_ID;
		
		/// <summary>
		/// BigInt maps to long, so RowNum can exceed int range; a NULL leaves it null.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Separate from _MarkID; both are nullable ints read from distinct columns.
		/// </summary>
		private System.Nullable<int> _MarkID2;
		
		private string _visitorDetail;
		
		private string _visitorBaseFactor;
		
		/// <summary>
		/// Decimal(18,2) sum with two fractional digits, paired with _packingDetail_sumUnit1 below.
		/// </summary>
		private System.Nullable<decimal> _packingDetail_sumUnit2;
		
		private System.Nullable<decimal> _packingDetail_sumUnit1;
		
		/// <summary>
		/// A nullable int, so this column carries whole numbers only.
		/// </summary>
		private System.Nullable<int> _FactorDetail_Fee_Unit2_PackingDetail;
		
		private System.Nullable<int> _DocumentReferID;
		
		/// <summary>
		/// A row with no ClearingDate yields null here, not DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _ClearingDate;
		
		private string _SmallDescription;
		
		private string _TypeAction;
		
		private System.Nullable<int> _MarkID;
		
		private string _floatCode_Title;
		
		/// <summary>
		/// Non-nullable decimal identifier, so its Decimal(18,2) column must not be NULL for a row
		/// to load.
		/// </summary>
		private decimal _DocID;
		
		/// <summary>
		/// Whole-number fee. Arithmetic with Count2 or CountF promotes the int to decimal through
		/// lifted conversion.
		/// </summary>
		private System.Nullable<int> _fee;
		
		/// <summary>
		/// Stored as text, so ordering is by string: "10" sorts before "9".
		/// </summary>
		private string _Number;
		
		private System.Nullable<int> _ReferId;
		
		/// <summary>
		/// Nullable while _CountF is not. A null Count2 makes lifted arithmetic null, e.g. Count2 +
		/// CountF is null when Count2 is null.
		/// </summary>
		private System.Nullable<decimal> _Count2;
		
		private decimal _CountF;
		
		/// <summary>
		/// Non-nullable int, distinct from the decimal _DocID.
		/// </summary>
		private int _accountingDocID;
		
		/// <summary>
		/// Nullable int running total holding whole numbers only; null here is not the same as
		/// zero.
		/// </summary>
		private System.Nullable<int> _RemainRunningTotal;
		
		private string _DescriptionDoc;
		
		/// <summary>
		/// DateTime column, so the time of day is kept along with the date.
		/// </summary>
		private System.Nullable<System.DateTime> _DateDoc;
		
		/// <summary>
		/// Int amounts. With CreditorAmount 1500 and DebtorAmount null, CreditorAmount -
		/// DebtorAmount is null under lifted arithmetic, so callers that subtract them must handle
		/// null first.
		/// </summary>
		private System.Nullable<int> _CreditorAmount;
		
		private System.Nullable<int> _DebtorAmount;
		
		public sp_CustomerCardexDetailResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCodeID", DbType="Int")]
		public System.Nullable<int> floatCodeID
		{
			get
			{
				return this._floatCodeID;
			}
			set
			{
				if ((this._floatCodeID != value))
				{
					this._floatCodeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_ID", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AccountingDocDetail_ID
		{
			get
			{
				return this._AccountingDocDetail_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_ID != value))
				{
					this._AccountingDocDetail_ID = value;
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
				// Nullable long comparison treats null and 0 as different, so assigning 0 over
				// null stores 0.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarkID2", DbType="Int")]
		public System.Nullable<int> MarkID2
		{
			get
			{
				return this._MarkID2;
			}
			set
			{
				if ((this._MarkID2 != value))
				{
					this._MarkID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitorDetail", DbType="NVarChar(MAX)")]
		public string visitorDetail
		{
			get
			{
				return this._visitorDetail;
			}
			set
			{
				// Strings compare by content, and null differs from "", so assigning "" over null
				// stores it.
				if ((this._visitorDetail != value))
				{
					this._visitorDetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visitorBaseFactor", DbType="NVarChar(MAX)")]
		public string visitorBaseFactor
		{
			get
			{
				return this._visitorBaseFactor;
			}
			set
			{
				if ((this._visitorBaseFactor != value))
				{
					this._visitorBaseFactor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingDetail_sumUnit2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> packingDetail_sumUnit2
		{
			get
			{
				return this._packingDetail_sumUnit2;
			}
			set
			{
				if ((this._packingDetail_sumUnit2 != value))
				{
					this._packingDetail_sumUnit2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packingDetail_sumUnit1", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> packingDetail_sumUnit1
		{
			get
			{
				return this._packingDetail_sumUnit1;
			}
			set
			{
				if ((this._packingDetail_sumUnit1 != value))
				{
					this._packingDetail_sumUnit1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Fee_Unit2_PackingDetail", DbType="Int")]
		public System.Nullable<int> FactorDetail_Fee_Unit2_PackingDetail
		{
			get
			{
				return this._FactorDetail_Fee_Unit2_PackingDetail;
			}
			set
			{
				if ((this._FactorDetail_Fee_Unit2_PackingDetail != value))
				{
					this._FactorDetail_Fee_Unit2_PackingDetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentReferID", DbType="Int")]
		public System.Nullable<int> DocumentReferID
		{
			get
			{
				return this._DocumentReferID;
			}
			set
			{
				if ((this._DocumentReferID != value))
				{
					this._DocumentReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClearingDate
		{
			get
			{
				return this._ClearingDate;
			}
			set
			{
				if ((this._ClearingDate != value))
				{
					this._ClearingDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmallDescription", DbType="NVarChar(MAX)")]
		public string SmallDescription
		{
			get
			{
				return this._SmallDescription;
			}
			set
			{
				if ((this._SmallDescription != value))
				{
					this._SmallDescription = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeAction", DbType="NVarChar(MAX)")]
		public string TypeAction
		{
			get
			{
				return this._TypeAction;
			}
			set
			{
				if ((this._TypeAction != value))
				{
					this._TypeAction = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarkID", DbType="Int")]
		public System.Nullable<int> MarkID
		{
			get
			{
				return this._MarkID;
			}
			set
			{
				if ((this._MarkID != value))
				{
					this._MarkID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocID", DbType="Decimal(18,2) NOT NULL")]
		public decimal DocID
		{
			get
			{
				return this._DocID;
			}
			set
			{
				// Equal decimals with different scales, such as 7 and 7.00, count as unchanged
				// here, so the stored scale stays.
				if ((this._DocID != value))
				{
					this._DocID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fee", DbType="Int")]
		public System.Nullable<int> fee
		{
			get
			{
				return this._fee;
			}
			set
			{
				if ((this._fee != value))
				{
					this._fee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(MAX)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferId", DbType="Int")]
		public System.Nullable<int> ReferId
		{
			get
			{
				return this._ReferId;
			}
			set
			{
				if ((this._ReferId != value))
				{
					this._ReferId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Count2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Count2
		{
			get
			{
				return this._Count2;
			}
			set
			{
				if ((this._Count2 != value))
				{
					this._Count2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountF", DbType="Decimal(18,2) NOT NULL")]
		public decimal CountF
		{
			get
			{
				return this._CountF;
			}
			set
			{
				if ((this._CountF != value))
				{
					this._CountF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountingDocID", DbType="Int NOT NULL")]
		public int accountingDocID
		{
			get
			{
				return this._accountingDocID;
			}
			set
			{
				if ((this._accountingDocID != value))
				{
					this._accountingDocID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainRunningTotal", DbType="Int")]
		public System.Nullable<int> RemainRunningTotal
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionDoc", DbType="NVarChar(MAX)")]
		public string DescriptionDoc
		{
			get
			{
				return this._DescriptionDoc;
			}
			set
			{
				if ((this._DescriptionDoc != value))
				{
					this._DescriptionDoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateDoc
		{
			get
			{
				return this._DateDoc;
			}
			set
			{
				if ((this._DateDoc != value))
				{
					this._DateDoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Int")]
		public System.Nullable<int> CreditorAmount
		{
			get
			{
				return this._CreditorAmount;
			}
			set
			{
				if ((this._CreditorAmount != value))
				{
					this._CreditorAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Int")]
		public System.Nullable<int> DebtorAmount
		{
			get
			{
				return this._DebtorAmount;
			}
			set
			{
				if ((this._DebtorAmount != value))
				{
					this._DebtorAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
