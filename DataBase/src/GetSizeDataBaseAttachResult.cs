/*
 * Holds one result row of three text columns that LINQ to SQL fills by column name; the class has
 * no table mapping and no change notification.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBase
{
	public partial class GetSizeDataBaseAttachResult
	{
		
		private string _DatabaseNAme;
		
		private string _DatabaseSize;
		
		private string _UnollactedSpace;
		
		public GetSizeDataBaseAttachResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseNAme", DbType="NVarChar(100)")]
		public string DatabaseNAme
		{
			get
			{
				return this._DatabaseNAme;
			}
			set
			{
				// Setters only store a differing value and raise no events, so nothing is told of
				// edits.
				if ((this._DatabaseNAme != value))
				{
					this._DatabaseNAme = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseSize", DbType="NVarChar(1000)")]
		public string DatabaseSize
		{
			get
			{
				return this._DatabaseSize;
			}
			set
			{
				if ((this._DatabaseSize != value))
				{
					this._DatabaseSize = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnollactedSpace", DbType="NVarChar(100)")]
		public string UnollactedSpace
		{
			get
			{
				return this._UnollactedSpace;
			}
			set
			{
				if ((this._UnollactedSpace != value))
				{
					this._UnollactedSpace = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
