/*
 * Holds one row of a LINQ to SQL result set pairing a nullable int, TagMap_TableID, with a text
 * column, tags. The materializer writes each value straight into its Storage field.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_GetTagsResult
	{
		
		private System.Nullable<int> _TagMap_TableID;
		
		private string _tags;
		
		public usp_GetTagsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TagMap_TableID", DbType="Int")]
		public System.Nullable<int> TagMap_TableID
		{
			get
			{
				return this._TagMap_TableID;
			}
			set
			{
				if ((this._TagMap_TableID != value))
				{
					this._TagMap_TableID = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text with no length cap; it is null when the column is NULL, so check
		/// before splitting or trimming it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tags", DbType="NVarChar(MAX)")]
		public string tags
		{
			get
			{
				return this._tags;
			}
			set
			{
				if ((this._tags != value))
				{
					this._tags = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
