/*
 * Carries one row of a query result as fifteen column-mapped properties: seven NVarChar(MAX) texts
 * Desc1 to Desc7, four more strings, a nullable Int, a nullable DateTime and two nullable BigInt
 * values. LINQ to SQL creates each instance through the empty constructor. Because every
 * ColumnAttribute names a Storage field, it writes column values into those private fields
 * directly instead of calling the setters. Consumers read through the getters, which return the
 * fields as stored, and each setter assigns only when the new value differs from the current one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_SerialProductListResult
	{
		
		/// <summary>
		/// Each private field here is named by a Storage value below; renaming one without changing
		/// its Storage string leaves LINQ to SQL unable to find the field, and the mapping fails at
		/// runtime.
		/// </summary>
		private string _Desc7;
		
		private string _Desc6;
		
		private string _Desc5;
		
		private string _Desc4;
		
		private string _Desc3;
		
		private string _Desc2;
		
		private string _Desc1;
		
		/// <summary>
		/// Nullable so that a NULL Int column becomes null rather than 0; reading .Value on a null
		/// entry throws InvalidOperationException.
		/// </summary>
		private System.Nullable<int> _Numerator_ID;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		private string _Product_PrimerySerial;
		
		private string _attribute1;
		
		private string _ProductSerial_Serial;
		
		private string _Product_Name;
		
		/// <summary>
		/// long covers the full BigInt range, so codes up to 9,223,372,036,854,775,807 fit without
		/// overflow.
		/// </summary>
		private System.Nullable<long> _Product_Code;
		
		private System.Nullable<long> _radif;
		
		public usp_SerialProductListResult()
		{
		}
		
		/// <summary>
		/// NVarChar(MAX) places no length limit on the column, and string imposes none either, so
		/// long descriptions pass through whole.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc7", DbType="NVarChar(MAX)")]
		public string Desc7
		{
			get
			{
				return this._Desc7;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string such as "A1"
				// over "A1" keeps the existing instance and does nothing.
				if ((this._Desc7 != value))
				{
					this._Desc7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc6", DbType="NVarChar(MAX)")]
		public string Desc6
		{
			get
			{
				return this._Desc6;
			}
			set
			{
				if ((this._Desc6 != value))
				{
					this._Desc6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc5", DbType="NVarChar(MAX)")]
		public string Desc5
		{
			get
			{
				return this._Desc5;
			}
			set
			{
				if ((this._Desc5 != value))
				{
					this._Desc5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc4", DbType="NVarChar(MAX)")]
		public string Desc4
		{
			get
			{
				return this._Desc4;
			}
			set
			{
				if ((this._Desc4 != value))
				{
					this._Desc4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc3", DbType="NVarChar(MAX)")]
		public string Desc3
		{
			get
			{
				return this._Desc3;
			}
			set
			{
				if ((this._Desc3 != value))
				{
					this._Desc3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc2", DbType="NVarChar(MAX)")]
		public string Desc2
		{
			get
			{
				return this._Desc2;
			}
			set
			{
				if ((this._Desc2 != value))
				{
					this._Desc2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Desc1", DbType="NVarChar(MAX)")]
		public string Desc1
		{
			get
			{
				return this._Desc1;
			}
			set
			{
				if ((this._Desc1 != value))
				{
					this._Desc1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_ID", DbType="Int")]
		public System.Nullable<int> Numerator_ID
		{
			get
			{
				return this._Numerator_ID;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null versus null counts as equal and skips
				// the store, while null versus 5 differs, so a value can be cleared back to null.
				if ((this._Numerator_ID != value))
				{
					this._Numerator_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_Date
		{
			get
			{
				return this._ProduceDocHeader_Date;
			}
			set
			{
				// DateTime equality looks only at ticks, not Kind, so setting the same instant
				// with a different Kind is skipped and the old Kind stays.
				if ((this._ProduceDocHeader_Date != value))
				{
					this._ProduceDocHeader_Date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attribute1", DbType="NVarChar(MAX)")]
		public string attribute1
		{
			get
			{
				return this._attribute1;
			}
			set
			{
				if ((this._attribute1 != value))
				{
					this._attribute1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_Serial", DbType="NVarChar(MAX)")]
		public string ProductSerial_Serial
		{
			get
			{
				return this._ProductSerial_Serial;
			}
			set
			{
				if ((this._ProductSerial_Serial != value))
				{
					this._ProductSerial_Serial = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
