/*
 * Holds one row of a LINQ to SQL result set with a title, a Float figure named remain and a short
 * non-Unicode text named coding. Each column is read by the property name into the private field
 * named in Storage.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Remain_coding_groupedResult
	{
		
		private string _Coding_Title;
		
		private System.Nullable<double> _remain;
		
		private string _coding;
		
		public usp_Remain_coding_groupedResult()
		{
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
		
		/// <summary>
		/// Float read as double; totals built from these values can carry binary rounding, so round
		/// before display.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain", DbType="Float")]
		public System.Nullable<double> remain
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
		
		/// <summary>
		/// VarChar(18) is non-Unicode with at most 18 characters in the database; the string here
		/// has no such limit, so a longer value set in code is kept as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coding", DbType="VarChar(18)")]
		public string coding
		{
			get
			{
				return this._coding;
			}
			set
			{
				if ((this._coding != value))
				{
					this._coding = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
