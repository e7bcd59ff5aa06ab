namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class sp_CustomerCardexGroupRemainPerMonthResult
	{
		
		private System.Nullable<int> _year;
		
		private System.Nullable<int> _Month;
		
		private System.Nullable<decimal> _CreditorAmount;
		
		private System.Nullable<decimal> _DebtorAmount;
		
		private System.Nullable<decimal> _remain;
		
		public sp_CustomerCardexGroupRemainPerMonthResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year", DbType="Int")]
		public System.Nullable<int> year
		{
			get
			{
				return this._year;
			}
			set
			{
				if ((this._year != value))
				{
					this._year = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int")]
		public System.Nullable<int> Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this._Month = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> CreditorAmount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> DebtorAmount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain", DbType="Money")]
		public System.Nullable<decimal> remain
		{
			get
			{
				return this._remain;
			}
			set
			{
				if ((this._remain != value))
				{
					this._remain = value;
				}
			}
		}
	}
	
	public partial class sp_CustomerCardexRowCountResult
	{
		
		private System.Nullable<int> _Column1;
		
		public sp_CustomerCardexRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="", Storage="_Column1", DbType="Int")]
		public System.Nullable<int> Column1
		{
			get
			{
				return this._Column1;
			}
			set
			{
				if ((this._Column1 != value))
				{
					this._Column1 = value;
				}
			}
		}
	}
	
	public partial class sp_CustomerCardexSellReturnPerMonthResult
	{
		
		private System.Nullable<int> _year;
		
		private System.Nullable<int> _Month;
		
		private System.Nullable<decimal> _CreditorAmount;
		
		private int _DebtorAmount;
		
		public sp_CustomerCardexSellReturnPerMonthResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year", DbType="Int")]
		public System.Nullable<int> year
		{
			get
			{
				return this._year;
			}
			set
			{
				if ((this._year != value))
				{
					this._year = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Month", DbType="Int")]
		public System.Nullable<int> Month
		{
			get
			{
				return this._Month;
			}
			set
			{
				if ((this._Month != value))
				{
					this._Month = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> CreditorAmount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmount", DbType="Int NOT NULL")]
		public int DebtorAmount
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
	
	public partial class sp_CustomerCheckStatusResult
	{
		
		private System.Nullable<int> _Check_ReferID;
		
		private System.Nullable<decimal> _Totalamount;
		
		public sp_CustomerCheckStatusResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Check_ReferID", DbType="Int")]
		public System.Nullable<int> Check_ReferID
		{
			get
			{
				return this._Check_ReferID;
			}
			set
			{
				if ((this._Check_ReferID != value))
				{
					this._Check_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Totalamount", DbType="Money")]
		public System.Nullable<decimal> Totalamount
		{
			get
			{
				return this._Totalamount;
			}
			set
			{
				if ((this._Totalamount != value))
				{
					this._Totalamount = value;
				}
			}
		}
	}
	
	public partial class sp_CustomerRemainAmountAllResult
	{
		
		private System.Nullable<decimal> _RemainAll;
		
		public sp_CustomerRemainAmountAllResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainAll", DbType="Money")]
		public System.Nullable<decimal> RemainAll
		{
			get
			{
				return this._RemainAll;
			}
			set
			{
				if ((this._RemainAll != value))
				{
					this._RemainAll = value;
				}
			}
		}
	}
	
	public partial class sp_DiscountJournalResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<long> _Coding_Coding;
		
		private string _Coding_Title;
		
		private string _floatCode_Title;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<decimal> _RemainRunningTotal;
		
		public sp_DiscountJournalResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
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
	
	public partial class sp_DiscountJournalRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		private System.Nullable<decimal> _SumDebtorAmountAll;
		
		private System.Nullable<decimal> _SumCreditorAmountAll;
		
		public sp_DiscountJournalRowCountResult()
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
	
	public partial class sp_DocumentCashJournalResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		private System.Nullable<int> _AccountingDocDetail_CurrencyID;
		
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		private string _CurrencyUnit_Title;
		
		private System.Nullable<decimal> _DebtorAmountCu;
		
		private System.Nullable<decimal> _CreditorAmountCu;
		
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _AccountingDocDetail_Description;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private string _DocumentType_Title;
		
		private string _floatCode_Title;
		
		private int _Cash_ID;
		
		private string _Cash_Name;
		
		private System.Nullable<decimal> _RemainRunningTotal;
		
		public sp_DocumentCashJournalResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_CurrencyID
		{
			get
			{
				return this._AccountingDocDetail_CurrencyID;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyID != value))
				{
					this._AccountingDocDetail_CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
		{
			get
			{
				return this._AccountingDocDetail_CurrencyPrice;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyPrice != value))
				{
					this._AccountingDocDetail_CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyUnit_Title", DbType="NVarChar(MAX)")]
		public string CurrencyUnit_Title
		{
			get
			{
				return this._CurrencyUnit_Title;
			}
			set
			{
				if ((this._CurrencyUnit_Title != value))
				{
					this._CurrencyUnit_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtorAmountCu", DbType="Money")]
		public System.Nullable<decimal> DebtorAmountCu
		{
			get
			{
				return this._DebtorAmountCu;
			}
			set
			{
				if ((this._DebtorAmountCu != value))
				{
					this._DebtorAmountCu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditorAmountCu", DbType="Money")]
		public System.Nullable<decimal> CreditorAmountCu
		{
			get
			{
				return this._CreditorAmountCu;
			}
			set
			{
				if ((this._CreditorAmountCu != value))
				{
					this._CreditorAmountCu = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocDetail_Description
		{
			get
			{
				return this._AccountingDocDetail_Description;
			}
			set
			{
				if ((this._AccountingDocDetail_Description != value))
				{
					this._AccountingDocDetail_Description = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType_Title", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_ID", DbType="Int NOT NULL")]
		public int Cash_ID
		{
			get
			{
				return this._Cash_ID;
			}
			set
			{
				if ((this._Cash_ID != value))
				{
					this._Cash_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash_Name", DbType="NVarChar(MAX)")]
		public string Cash_Name
		{
			get
			{
				return this._Cash_Name;
			}
			set
			{
				if ((this._Cash_Name != value))
				{
					this._Cash_Name = value;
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
}
