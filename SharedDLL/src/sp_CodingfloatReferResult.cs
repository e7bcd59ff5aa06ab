/*
 * Holds one row of a stored-procedure result for LINQ to SQL, with each column bound through
 * Storage to a private field, so reading rows fills fields directly and the setters run only when
 * code assigns afterwards.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	public class sp_CodingfloatReferResult
	{
		
		private System.Nullable<int> _CodingfloatRefer_floatCodeID;
		
		private string _CodingfloatRefer_Description;
		
		/// <summary>
		/// Unlike the other fields, ID is a plain int matching the Int NOT NULL column, so it
		/// defaults to 0 rather than null.
		/// </summary>
		private int _ID;
		
		private System.Nullable<long> _Coding_Coding;
		
		private string _Coding_Title;
		
		private string _floatCode_Title;
		
		public sp_CodingfloatReferResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_floatCodeID", DbType="Int")]
		public System.Nullable<int> CodingfloatRefer_floatCodeID
		{
			get
			{
				return this._CodingfloatRefer_floatCodeID;
			}
			set
			{
				if ((this._CodingfloatRefer_floatCodeID != value))
				{
					this._CodingfloatRefer_floatCodeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_Description", DbType="NVarChar(MAX)")]
		public string CodingfloatRefer_Description
		{
			get
			{
				return this._CodingfloatRefer_Description;
			}
			set
			{
				if ((this._CodingfloatRefer_Description != value))
				{
					this._CodingfloatRefer_Description = value;
				}
			}
		}
		
		/// <summary>
		/// Because int cannot hold null, a null in this column could not be materialized into ID;
		/// the NOT NULL in DbType states that the column always supplies a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Plain int comparison here, with no lifted null case as in the nullable setters.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
		public string floatCode_Title
		{
			get
			{
				return this._floatCode_Title;
			}
			set
			{
				if ((this._floatCode_Title != value))
				{
					this._floatCode_Title = value;
				}
			}
		}
	}
}
