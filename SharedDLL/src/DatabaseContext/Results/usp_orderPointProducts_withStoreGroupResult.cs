/*
 * Holds one result row of eleven columns mixing Int, Decimal(18,2), Money, Float, BigInt and
 * NVarChar(MAX) types. LINQ to SQL writes into the private fields named by each Storage value, and
 * the getters return them unchanged. Because the numeric columns use different CLR types (int,
 * decimal and double), arithmetic that combines them needs explicit conversions in some cases. The
 * setters assign only when a value actually changes.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_orderPointProducts_withStoreGroupResult
	{
		
		/// <summary>
		/// neddedAnbardariMin is int while neededAnbardariMax is decimal, so comparing the two
		/// promotes the int to decimal; for example, 3 and 3.50 compare as 3 &lt; 3.50.
		/// </summary>
		private System.Nullable<int> _neddedAnbardariMin;
		
		private System.Nullable<decimal> _neededAnbardariMax;
		
		/// <summary>
		/// Float maps to double, so a value like 0.1 is held only approximately, and comparing with
		/// the decimal columns needs a cast because no implicit double-to-decimal conversion
		/// exists.
		/// </summary>
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		private string _Product_Name;
		
		/// <summary>
		/// Written as Nullable&lt;decimal&gt; without the System prefix; the using System directive
		/// inside the namespace makes it the same type as System.Nullable&lt;decimal&gt;.
		/// </summary>
		private Nullable<decimal> _OrderPoint_MinPoint;
		
		private System.Nullable<decimal> _needed2;
		
		private System.Nullable<int> _needed1;
		
		/// <summary>
		/// mojodiHesabdari and mojodiAnbardari are both int?, so their difference stays int?, and
		/// with either one null the lifted subtraction yields null.
		/// </summary>
		private System.Nullable<int> _mojodiHesabdari;
		
		private System.Nullable<int> _mojodiAnbardari;
		
		private string _GroupNumber;
		
		private System.Nullable<long> _Product_Code;
		
		public usp_orderPointProducts_withStoreGroupResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_neddedAnbardariMin", DbType="Int")]
		public System.Nullable<int> neddedAnbardariMin
		{
			get
			{
				return this._neddedAnbardariMin;
			}
			set
			{
				if ((this._neddedAnbardariMin != value))
				{
					this._neddedAnbardariMin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_neededAnbardariMax", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> neededAnbardariMax
		{
			get
			{
				return this._neededAnbardariMax;
			}
			set
			{
				if ((this._neededAnbardariMax != value))
				{
					this._neededAnbardariMax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MaxOrderPoint
		{
			get
			{
				return this._Product_MaxOrderPoint;
			}
			set
			{
				// A NaN value never equals itself, so setting NaN over NaN still assigns, while
				// equal ordinary doubles skip the store.
				if ((this._Product_MaxOrderPoint != value))
				{
					this._Product_MaxOrderPoint = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_MinPoint", DbType="Money")]
		public Nullable<decimal> OrderPoint_MinPoint
		{
			get
			{
				return this._OrderPoint_MinPoint;
			}
			set
			{
				if ((this._OrderPoint_MinPoint != value))
				{
					this._OrderPoint_MinPoint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_needed2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> needed2
		{
			get
			{
				return this._needed2;
			}
			set
			{
				if ((this._needed2 != value))
				{
					this._needed2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_needed1", DbType="Int")]
		public System.Nullable<int> needed1
		{
			get
			{
				return this._needed1;
			}
			set
			{
				if ((this._needed1 != value))
				{
					this._needed1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mojodiHesabdari", DbType="Int")]
		public System.Nullable<int> mojodiHesabdari
		{
			get
			{
				return this._mojodiHesabdari;
			}
			set
			{
				if ((this._mojodiHesabdari != value))
				{
					this._mojodiHesabdari = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mojodiAnbardari", DbType="Int")]
		public System.Nullable<int> mojodiAnbardari
		{
			get
			{
				return this._mojodiAnbardari;
			}
			set
			{
				if ((this._mojodiAnbardari != value))
				{
					this._mojodiAnbardari = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupNumber", DbType="NVarChar(MAX)")]
		public string GroupNumber
		{
			get
			{
				return this._GroupNumber;
			}
			set
			{
				if ((this._GroupNumber != value))
				{
					this._GroupNumber = value;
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
	}
}
#pragma warning restore 1591
