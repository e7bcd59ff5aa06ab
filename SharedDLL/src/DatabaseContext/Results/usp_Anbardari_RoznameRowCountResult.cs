/*
 * Carries a single Int column, AllRowCount, as a nullable int that LINQ to SQL writes straight
 * into the private field after the empty constructor runs.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Anbardari_RoznameRowCountResult
	{
		
		/// <summary>
		/// int? so a NULL count stays null rather than becoming 0.
		/// </summary>
		private System.Nullable<int> _AllRowCount;
		
		public usp_Anbardari_RoznameRowCountResult()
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
