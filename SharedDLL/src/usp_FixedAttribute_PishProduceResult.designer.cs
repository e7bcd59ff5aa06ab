#pragma warning disable 1591

namespace SharedDLL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class usp_FixedAttribute_PishProduceResult
	{
		
		private System.Nullable<int> _Product_id;
		
		private string _c1;
		
		private string _c2;
		
		private string _c3;
		
		private string _c4;
		
		private string _c5;
		
		private string _c6;
		
		private string _c7;
		
		private string _c8;
		
		private string _c9;
		
		private string _c10;
		
		private string _c11;
		
		private string _c12;
		
		private string _c13;
		
		private string _c14;
		
		private string _c15;
		
		private string _c16;
		
		private string _c17;
		
		private string _c18;
		
		private string _c19;
		
		private string _c20;
		
		public usp_FixedAttribute_PishProduceResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c1", DbType="NVarChar(450)")]
		public string c1
		{
			get
			{
				return this._c1;
			}
			set
			{
				if ((this._c1 != value))
				{
					this._c1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c2", DbType="NVarChar(450)")]
		public string c2
		{
			get
			{
				return this._c2;
			}
			set
			{
				if ((this._c2 != value))
				{
					this._c2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c3", DbType="NVarChar(450)")]
		public string c3
		{
			get
			{
				return this._c3;
			}
			set
			{
				if ((this._c3 != value))
				{
					this._c3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c4", DbType="NVarChar(450)")]
		public string c4
		{
			get
			{
				return this._c4;
			}
			set
			{
				if ((this._c4 != value))
				{
					this._c4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c5", DbType="NVarChar(450)")]
		public string c5
		{
			get
			{
				return this._c5;
			}
			set
			{
				if ((this._c5 != value))
				{
					this._c5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c6", DbType="NVarChar(450)")]
		public string c6
		{
			get
			{
				return this._c6;
			}
			set
			{
				if ((this._c6 != value))
				{
					this._c6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c7", DbType="NVarChar(450)")]
		public string c7
		{
			get
			{
				return this._c7;
			}
			set
			{
				if ((this._c7 != value))
				{
					this._c7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c8", DbType="NVarChar(450)")]
		public string c8
		{
			get
			{
				return this._c8;
			}
			set
			{
				if ((this._c8 != value))
				{
					this._c8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c9", DbType="NVarChar(450)")]
		public string c9
		{
			get
			{
				return this._c9;
			}
			set
			{
				if ((this._c9 != value))
				{
					this._c9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c10", DbType="NVarChar(450)")]
		public string c10
		{
			get
			{
				return this._c10;
			}
			set
			{
				if ((this._c10 != value))
				{
					this._c10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c11", DbType="NVarChar(450)")]
		public string c11
		{
			get
			{
				return this._c11;
			}
			set
			{
				if ((this._c11 != value))
				{
					this._c11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c12", DbType="NVarChar(450)")]
		public string c12
		{
			get
			{
				return this._c12;
			}
			set
			{
				if ((this._c12 != value))
				{
					this._c12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c13", DbType="NVarChar(450)")]
		public string c13
		{
			get
			{
				return this._c13;
			}
			set
			{
				if ((this._c13 != value))
				{
					this._c13 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c14", DbType="NVarChar(450)")]
		public string c14
		{
			get
			{
				return this._c14;
			}
			set
			{
				if ((this._c14 != value))
				{
					this._c14 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c15", DbType="NVarChar(450)")]
		public string c15
		{
			get
			{
				return this._c15;
			}
			set
			{
				if ((this._c15 != value))
				{
					this._c15 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c16", DbType="NVarChar(450)")]
		public string c16
		{
			get
			{
				return this._c16;
			}
			set
			{
				if ((this._c16 != value))
				{
					this._c16 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c17", DbType="NVarChar(450)")]
		public string c17
		{
			get
			{
				return this._c17;
			}
			set
			{
				if ((this._c17 != value))
				{
					this._c17 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c18", DbType="NVarChar(450)")]
		public string c18
		{
			get
			{
				return this._c18;
			}
			set
			{
				if ((this._c18 != value))
				{
					this._c18 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c19", DbType="NVarChar(450)")]
		public string c19
		{
			get
			{
				return this._c19;
			}
			set
			{
				if ((this._c19 != value))
				{
					this._c19 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_c20", DbType="NVarChar(450)")]
		public string c20
		{
			get
			{
				return this._c20;
			}
			set
			{
				if ((this._c20 != value))
				{
					this._c20 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
