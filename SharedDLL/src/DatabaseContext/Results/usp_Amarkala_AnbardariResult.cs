/*
 * Maps one row of a LINQ to SQL result onto one object per row. Each column, including the three
 * decimal quantities, is written by LINQ to SQL directly into the private field named by Storage
 * after the empty constructor runs. The guarded setters run only when callers assign values, and
 * they only skip writes of an equal value. Because no ColumnAttribute gives a Name, each property
 * name must match its result column exactly, so renaming a property breaks the mapping.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Amarkala_AnbardariResult
	{
		
		/// <summary>
		/// Plain int because the column is Int NOT NULL; it reads 0 until LINQ to SQL or a caller
		/// sets it.
		/// </summary>
		private int _Product_ID;
		
		private string _Product_ShortName;
		
		private string _Product_PrimerySerial;
		
		private string _Product_Name;
		
		private System.Nullable<long> _Product_Code;
		
		private System.Nullable<int> _Product_UnitFirst_ID;
		
		/// <summary>
		/// Each of the three unit columns can be null on its own; nothing here requires UnitSecond
		/// or UnitThird to be set when UnitFirst_ID is.
		/// </summary>
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitThird;
		
		/// <summary>
		/// vorod and khoroj are Decimal(18,2) while remain is Money, so the three can carry
		/// different scales. For example, vorod 10.25 and khoroj 4.00 can sit beside a remain of
		/// 6.2500. The class does no arithmetic, so any relation among the three comes only from
		/// the query.
		/// </summary>
		private System.Nullable<decimal> _vorod;
		
		private System.Nullable<decimal> _remain;
		
		private System.Nullable<decimal> _khoroj;
		
		public usp_Amarkala_AnbardariResult()
		{
		}
		
		/// <summary>
		/// The DbType says NOT NULL, which is why this property is int rather than int?, unlike
		/// every other numeric property in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int NOT NULL")]
		public int Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ShortName", DbType="NVarChar(MAX)")]
		public string Product_ShortName
		{
			get
			{
				return this._Product_ShortName;
			}
			set
			{
				if ((this._Product_ShortName != value))
				{
					this._Product_ShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
		public string Product_Name
		{
			get
			{
				return this._Product_Name;
			}
			set
			{
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitFirst_ID", DbType="Int")]
		public System.Nullable<int> Product_UnitFirst_ID
		{
			get
			{
				return this._Product_UnitFirst_ID;
			}
			set
			{
				if ((this._Product_UnitFirst_ID != value))
				{
					this._Product_UnitFirst_ID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vorod", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> vorod
		{
			get
			{
				return this._vorod;
			}
			set
			{
				if ((this._vorod != value))
				{
					this._vorod = value;
				}
			}
		}
		
		/// <summary>
		/// Money holds values between -922,337,203,685,477.5808 and 922,337,203,685,477.5807, which
		/// is far more than the 16 integer digits allowed by the Decimal(18,2) columns beside it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_khoroj", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> khoroj
		{
			get
			{
				return this._khoroj;
			}
			set
			{
				if ((this._khoroj != value))
				{
					this._khoroj = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
