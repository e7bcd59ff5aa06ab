/*
 * Carries one nullable int column named CountAllRow. Unlike the RowCountAll result types, this one
 * needs a result column with this name for the value to map.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SerialProductSelectRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		public sp_SerialProductSelectRowCountResult()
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
	}
}
#pragma warning restore 1591
