#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public class sp_SetOrderPointResult
	{
		
		private System.Nullable<int> _Product_id;
		
		private string _PRoduct_Name;
		
		private System.Nullable<int> _product_UnitFirst_ID;
		
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitThird;
		
		private string _Product_PrimerySerial;
		
		private System.Nullable<long> _product_code;
		
		private System.Nullable<decimal> __0;
		
		private System.Nullable<decimal> __1;
		
		private System.Nullable<decimal> __2;
		
		private System.Nullable<decimal> __3;
		
		private System.Nullable<decimal> __4;
		
		private System.Nullable<decimal> __5;
		
		private System.Nullable<decimal> __6;
		
		private System.Nullable<decimal> __7;
		
		private System.Nullable<decimal> __8;
		
		private System.Nullable<decimal> __9;
		
		private System.Nullable<decimal> __10;
		
		private System.Nullable<decimal> __11;
		
		private System.Nullable<decimal> __12;
		
		private System.Nullable<decimal> __13;
		
		private System.Nullable<decimal> __14;
		
		private System.Nullable<decimal> __15;
		
		private System.Nullable<decimal> __16;
		
		private System.Nullable<decimal> __17;
		
		private System.Nullable<decimal> __18;
		
		private System.Nullable<decimal> __19;
		
		private System.Nullable<decimal> __20;
		
		public sp_SetOrderPointResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_id", DbType="Int")]
		public System.Nullable<int> Product_id
		{
			get
			{
				return this._Product_id;
			}
			set
			{
				if ((this._Product_id != value))
				{
					this._Product_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRoduct_Name", DbType="NVarChar(500)")]
		public string PRoduct_Name
		{
			get
			{
				return this._PRoduct_Name;
			}
			set
			{
				if ((this._PRoduct_Name != value))
				{
					this._PRoduct_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_UnitFirst_ID", DbType="Int")]
		public System.Nullable<int> product_UnitFirst_ID
		{
			get
			{
				return this._product_UnitFirst_ID;
			}
			set
			{
				if ((this._product_UnitFirst_ID != value))
				{
					this._product_UnitFirst_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitSecond", DbType="Int")]
		public System.Nullable<int> Product_UnitSecond
		{
			get
			{
				return this._Product_UnitSecond;
			}
			set
			{
				if ((this._Product_UnitSecond != value))
				{
					this._Product_UnitSecond = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitThird", DbType="Int")]
		public System.Nullable<int> Product_UnitThird
		{
			get
			{
				return this._Product_UnitThird;
			}
			set
			{
				if ((this._Product_UnitThird != value))
				{
					this._Product_UnitThird = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(500)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_code", DbType="BigInt")]
		public System.Nullable<long> product_code
		{
			get
			{
				return this._product_code;
			}
			set
			{
				if ((this._product_code != value))
				{
					this._product_code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[0]", Storage="__0", DbType="Money")]
		public System.Nullable<decimal> _0
		{
			get
			{
				return this.__0;
			}
			set
			{
				if ((this.__0 != value))
				{
					this.__0 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[1]", Storage="__1", DbType="Money")]
		public System.Nullable<decimal> _1
		{
			get
			{
				return this.__1;
			}
			set
			{
				if ((this.__1 != value))
				{
					this.__1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[2]", Storage="__2", DbType="Money")]
		public System.Nullable<decimal> _2
		{
			get
			{
				return this.__2;
			}
			set
			{
				if ((this.__2 != value))
				{
					this.__2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3]", Storage="__3", DbType="Money")]
		public System.Nullable<decimal> _3
		{
			get
			{
				return this.__3;
			}
			set
			{
				if ((this.__3 != value))
				{
					this.__3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[4]", Storage="__4", DbType="Money")]
		public System.Nullable<decimal> _4
		{
			get
			{
				return this.__4;
			}
			set
			{
				if ((this.__4 != value))
				{
					this.__4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[5]", Storage="__5", DbType="Money")]
		public System.Nullable<decimal> _5
		{
			get
			{
				return this.__5;
			}
			set
			{
				if ((this.__5 != value))
				{
					this.__5 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[6]", Storage="__6", DbType="Money")]
		public System.Nullable<decimal> _6
		{
			get
			{
				return this.__6;
			}
			set
			{
				if ((this.__6 != value))
				{
					this.__6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[7]", Storage="__7", DbType="Money")]
		public System.Nullable<decimal> _7
		{
			get
			{
				return this.__7;
			}
			set
			{
				if ((this.__7 != value))
				{
					this.__7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[8]", Storage="__8", DbType="Money")]
		public System.Nullable<decimal> _8
		{
			get
			{
				return this.__8;
			}
			set
			{
				if ((this.__8 != value))
				{
					this.__8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[9]", Storage="__9", DbType="Money")]
		public System.Nullable<decimal> _9
		{
			get
			{
				return this.__9;
			}
			set
			{
				if ((this.__9 != value))
				{
					this.__9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[10]", Storage="__10", DbType="Money")]
		public System.Nullable<decimal> _10
		{
			get
			{
				return this.__10;
			}
			set
			{
				if ((this.__10 != value))
				{
					this.__10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[11]", Storage="__11", DbType="Money")]
		public System.Nullable<decimal> _11
		{
			get
			{
				return this.__11;
			}
			set
			{
				if ((this.__11 != value))
				{
					this.__11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[12]", Storage="__12", DbType="Money")]
		public System.Nullable<decimal> _12
		{
			get
			{
				return this.__12;
			}
			set
			{
				if ((this.__12 != value))
				{
					this.__12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[13]", Storage="__13", DbType="Money")]
		public System.Nullable<decimal> _13
		{
			get
			{
				return this.__13;
			}
			set
			{
				if ((this.__13 != value))
				{
					this.__13 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[14]", Storage="__14", DbType="Money")]
		public System.Nullable<decimal> _14
		{
			get
			{
				return this.__14;
			}
			set
			{
				if ((this.__14 != value))
				{
					this.__14 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[15]", Storage="__15", DbType="Money")]
		public System.Nullable<decimal> _15
		{
			get
			{
				return this.__15;
			}
			set
			{
				if ((this.__15 != value))
				{
					this.__15 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[16]", Storage="__16", DbType="Money")]
		public System.Nullable<decimal> _16
		{
			get
			{
				return this.__16;
			}
			set
			{
				if ((this.__16 != value))
				{
					this.__16 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[17]", Storage="__17", DbType="Money")]
		public System.Nullable<decimal> _17
		{
			get
			{
				return this.__17;
			}
			set
			{
				if ((this.__17 != value))
				{
					this.__17 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[18]", Storage="__18", DbType="Money")]
		public System.Nullable<decimal> _18
		{
			get
			{
				return this.__18;
			}
			set
			{
				if ((this.__18 != value))
				{
					this.__18 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[19]", Storage="__19", DbType="Money")]
		public System.Nullable<decimal> _19
		{
			get
			{
				return this.__19;
			}
			set
			{
				if ((this.__19 != value))
				{
					this.__19 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[20]", Storage="__20", DbType="Money")]
		public System.Nullable<decimal> _20
		{
			get
			{
				return this.__20;
			}
			set
			{
				if ((this.__20 != value))
				{
					this.__20 = value;
				}
			}
		}
	}
	
	public class sp_SetPriceListResult
	{
		
		private System.Nullable<int> _Product_id;
		
		private string _PRoduct_Name;
		
		private System.Nullable<int> _product_UnitFirst_ID;
		
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitThird;
		
		private string _Product_PrimerySerial;
		
		private string _product_shortName;
		
		private System.Nullable<long> _product_code;
		
		private System.Nullable<decimal> _sumtedad;
		
		private System.Nullable<decimal> _Product_PrimeryFiSale;
		
		private System.Nullable<decimal> _product_lastFeeBuy;
		
		private System.Nullable<decimal> _Product_LastFeeSale;
		
		private System.Nullable<long> _Product_Parentcode;
		
		private System.Nullable<decimal> __1;
		
		private System.Nullable<decimal> __2;
		
		private System.Nullable<decimal> __3;
		
		private System.Nullable<decimal> __4;
		
		private System.Nullable<decimal> __5;
		
		private System.Nullable<decimal> __6;
		
		private System.Nullable<decimal> __7;
		
		private System.Nullable<decimal> __8;
		
		private System.Nullable<decimal> __9;
		
		private System.Nullable<decimal> __10;
		
		public sp_SetPriceListResult()
		{
		}

		private System.Nullable<int> _IsHaveInStore;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHaveInStore", DbType="Int")]
		public System.Nullable<int> IsHaveInStore
		{
			get
			{
				return this._IsHaveInStore;
			}
			set
			{
				if ((this._IsHaveInStore != value))
				{
					this._IsHaveInStore = value;
				}
			}
		}

		private string _GProduct_Name;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GProduct_Name", DbType="NVarChar(500)")]
		public string GProduct_Name
		{
			get
			{
				return this._GProduct_Name;
			}
			set
			{
				if ((this._GProduct_Name != value))
				{
					this._GProduct_Name = value;
				}
			}
		}

		private string _GProduct_PrimerySerial;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GProduct_PrimerySerial", DbType="NVarChar(500)")]
		public string GProduct_PrimerySerial
		{
			get
			{
				return this._GProduct_PrimerySerial;
			}
			set
			{
				if ((this._GProduct_PrimerySerial != value))
				{
					this._GProduct_PrimerySerial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_id", DbType="Int")]
		public System.Nullable<int> Product_id
		{
			get
			{
				return this._Product_id;
			}
			set
			{
				if ((this._Product_id != value))
				{
					this._Product_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRoduct_Name", DbType="NVarChar(500)")]
		public string PRoduct_Name
		{
			get
			{
				return this._PRoduct_Name;
			}
			set
			{
				if ((this._PRoduct_Name != value))
				{
					this._PRoduct_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_UnitFirst_ID", DbType="Int")]
		public System.Nullable<int> product_UnitFirst_ID
		{
			get
			{
				return this._product_UnitFirst_ID;
			}
			set
			{
				if ((this._product_UnitFirst_ID != value))
				{
					this._product_UnitFirst_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitSecond", DbType="Int")]
		public System.Nullable<int> Product_UnitSecond
		{
			get
			{
				return this._Product_UnitSecond;
			}
			set
			{
				if ((this._Product_UnitSecond != value))
				{
					this._Product_UnitSecond = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitThird", DbType="Int")]
		public System.Nullable<int> Product_UnitThird
		{
			get
			{
				return this._Product_UnitThird;
			}
			set
			{
				if ((this._Product_UnitThird != value))
				{
					this._Product_UnitThird = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(500)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_shortName", DbType="NVarChar(500)")]
		public string product_shortName
		{
			get
			{
				return this._product_shortName;
			}
			set
			{
				if ((this._product_shortName != value))
				{
					this._product_shortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_code", DbType="BigInt")]
		public System.Nullable<long> product_code
		{
			get
			{
				return this._product_code;
			}
			set
			{
				if ((this._product_code != value))
				{
					this._product_code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumtedad", DbType="Money")]
		public System.Nullable<decimal> sumtedad
		{
			get
			{
				return this._sumtedad;
			}
			set
			{
				if ((this._sumtedad != value))
				{
					this._sumtedad = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimeryFiSale", DbType="Money")]
		public System.Nullable<decimal> Product_PrimeryFiSale
		{
			get
			{
				return this._Product_PrimeryFiSale;
			}
			set
			{
				if ((this._Product_PrimeryFiSale != value))
				{
					this._Product_PrimeryFiSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_lastFeeBuy", DbType="Money")]
		public System.Nullable<decimal> product_lastFeeBuy
		{
			get
			{
				return this._product_lastFeeBuy;
			}
			set
			{
				if ((this._product_lastFeeBuy != value))
				{
					this._product_lastFeeBuy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_LastFeeSale", DbType="Money")]
		public System.Nullable<decimal> Product_LastFeeSale
		{
			get
			{
				return this._Product_LastFeeSale;
			}
			set
			{
				if ((this._Product_LastFeeSale != value))
				{
					this._Product_LastFeeSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Parentcode", DbType="BigInt")]
		public System.Nullable<long> Product_Parentcode
		{
			get
			{
				return this._Product_Parentcode;
			}
			set
			{
				if ((this._Product_Parentcode != value))
				{
					this._Product_Parentcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[1]", Storage="__1", DbType="Money")]
		public System.Nullable<decimal> _1
		{
			get
			{
				return this.__1;
			}
			set
			{
				if ((this.__1 != value))
				{
					this.__1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[2]", Storage="__2", DbType="Money")]
		public System.Nullable<decimal> _2
		{
			get
			{
				return this.__2;
			}
			set
			{
				if ((this.__2 != value))
				{
					this.__2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3]", Storage="__3", DbType="Money")]
		public System.Nullable<decimal> _3
		{
			get
			{
				return this.__3;
			}
			set
			{
				if ((this.__3 != value))
				{
					this.__3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[4]", Storage="__4", DbType="Money")]
		public System.Nullable<decimal> _4
		{
			get
			{
				return this.__4;
			}
			set
			{
				if ((this.__4 != value))
				{
					this.__4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[5]", Storage="__5", DbType="Money")]
		public System.Nullable<decimal> _5
		{
			get
			{
				return this.__5;
			}
			set
			{
				if ((this.__5 != value))
				{
					this.__5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[6]", Storage="__6", DbType="Money")]
		public System.Nullable<decimal> _6
		{
			get
			{
				return this.__6;
			}
			set
			{
				if ((this.__6 != value))
				{
					this.__6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[7]", Storage="__7", DbType="Money")]
		public System.Nullable<decimal> _7
		{
			get
			{
				return this.__7;
			}
			set
			{
				if ((this.__7 != value))
				{
					this.__7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[8]", Storage="__8", DbType="Money")]
		public System.Nullable<decimal> _8
		{
			get
			{
				return this.__8;
			}
			set
			{
				if ((this.__8 != value))
				{
					this.__8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[9]", Storage="__9", DbType="Money")]
		public System.Nullable<decimal> _9
		{
			get
			{
				return this.__9;
			}
			set
			{
				if ((this.__9 != value))
				{
					this.__9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[10]", Storage="__10", DbType="Money")]
		public System.Nullable<decimal> _10
		{
			get
			{
				return this.__10;
			}
			set
			{
				if ((this.__10 != value))
				{
					this.__10 = value;
				}
			}
		}
	}
	
	public class sp_ShowPermanentDocumentResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private System.Nullable<System.DateTime> _Journal_DateDoc;
		
		private System.Nullable<decimal> _Journal_IDCode;
		
		private int _Journal_ID;
		
		private string _Journal_Description;
		
		private System.Nullable<System.DateTime> _Journal_DateSet;
		
		public sp_ShowPermanentDocumentResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_DateDoc", DbType="Date")]
		public System.Nullable<System.DateTime> Journal_DateDoc
		{
			get
			{
				return this._Journal_DateDoc;
			}
			set
			{
				if ((this._Journal_DateDoc != value))
				{
					this._Journal_DateDoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_IDCode", DbType="Money")]
		public System.Nullable<decimal> Journal_IDCode
		{
			get
			{
				return this._Journal_IDCode;
			}
			set
			{
				if ((this._Journal_IDCode != value))
				{
					this._Journal_IDCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_ID", DbType="Int NOT NULL")]
		public int Journal_ID
		{
			get
			{
				return this._Journal_ID;
			}
			set
			{
				if ((this._Journal_ID != value))
				{
					this._Journal_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_Description", DbType="NVarChar(MAX)")]
		public string Journal_Description
		{
			get
			{
				return this._Journal_Description;
			}
			set
			{
				if ((this._Journal_Description != value))
				{
					this._Journal_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Journal_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Journal_DateSet
		{
			get
			{
				return this._Journal_DateSet;
			}
			set
			{
				if ((this._Journal_DateSet != value))
				{
					this._Journal_DateSet = value;
				}
			}
		}
	}
	
	public class sp_ShowPermanentDocumentRowCountResult
	{
		
		private System.Nullable<int> _AllRowCount;
		
		public sp_ShowPermanentDocumentRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllRowCount", DbType="Int")]
		public System.Nullable<int> AllRowCount
		{
			get
			{
				return this._AllRowCount;
			}
			set
			{
				if ((this._AllRowCount != value))
				{
					this._AllRowCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
