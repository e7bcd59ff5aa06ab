/*
 * Carries a single nullable int, RowCountAll, from a one-column result. LINQ to SQL fills it
 * through the Storage field, not the setter.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SeeDocumentListRowCountDescriptionResult
	{
		
		private System.Nullable<int> _RowCountAll;
		
		public sp_SeeDocumentListRowCountDescriptionResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				// A NULL count comes back as null here; GetValueOrDefault() turns it into 0.
				return this._RowCountAll;
			}
			set
			{
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
