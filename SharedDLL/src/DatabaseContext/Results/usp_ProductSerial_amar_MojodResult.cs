/*
 * Holds one row of a LINQ to SQL result set pairing a text serial with a nullable int
 * ProductSerial_ProductID. The materializer fills each value directly into its Storage field.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ProductSerial_amar_MojodResult
	{
		
		private string _ProductSerial_Serial;
		
		private System.Nullable<int> _ProductSerial_ProductID;
		
		public usp_ProductSerial_amar_MojodResult()
		{
		}
		
		/// <summary>
		/// NVarChar(MAX) string; ordinal equality means serials differing only in case count as
		/// different.
		/// </summary>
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
		
		/// <summary>
		/// Nullable int; grouping serials by it collects all NULL rows under a single null key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerial_ProductID", DbType="Int")]
		public System.Nullable<int> ProductSerial_ProductID
		{
			get
			{
				return this._ProductSerial_ProductID;
			}
			set
			{
				if ((this._ProductSerial_ProductID != value))
				{
					this._ProductSerial_ProductID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
