/*
 * Maps each column of dbo.Factor1 to an auto-property for LINQ to SQL. The class raises no change
 * notifications. A DataContext that tracks it therefore keeps a copy of each loaded row's values
 * and finds edits by comparing against that copy when SubmitChanges runs.
 */
using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Factor1: a line of a voucher (ParentID is the voucher's Factor_ID).
	/// </summary>
	[Table(Name="dbo.Factor1")]
	public class Factor1
	{
		/// <summary>
		/// The database assigns this key on insert. A new Factor1 keeps 0 here until SubmitChanges
		/// inserts it, and LINQ to SQL then reads the generated value back into the property.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Factor1_ID { get; set; }

		[Column]
		public int? Factor1_ParentID { get; set; }

		[Column]
		public bool? Factor1_Recycle { get; set; }

		[Column]
		public int? Factor1_ProductID { get; set; }

		[Column]
		public int? Factor1_ProductFamilyID { get; set; }

		[Column]
		public string Factor1_Barcode { get; set; }

		[Column]
		public string Factor1_serial { get; set; }

		/// <summary>
		/// The numeric columns are nullable and map SQL NULL to null. Code that adds up Count,
		/// Price or Amount has to treat a missing value separately from 0.
		/// </summary>
		[Column]
		public decimal? Factor1_Count { get; set; }

		[Column]
		public string Factor1_Vahed { get; set; }

		[Column]
		public int? Factor1_unitID1 { get; set; }

		[Column]
		public int? Factor1_unitID2 { get; set; }

		[Column]
		public int? Factor1_unitID3 { get; set; }

		[Column]
		public decimal? Factor1_TedadVahed1 { get; set; }

		[Column]
		public decimal? Factor1_TedadVahed2 { get; set; }

		[Column]
		public decimal? Factor1_TedadVahed3 { get; set; }

		[Column]
		public decimal? Factor1_Remain { get; set; }

		[Column]
		public decimal? Factor1_BuyPrice { get; set; }

		[Column]
		public decimal? Factor1_Price { get; set; }

		[Column]
		public decimal? Factor1_UnitPrice { get; set; }

		[Column]
		public decimal? Factor1_LastPrice { get; set; }

		[Column]
		public decimal? Factor1_Profit { get; set; }

		[Column]
		public decimal? Factor1_Amount { get; set; }

		[Column]
		public decimal? Factor1_Off { get; set; }

		[Column]
		public decimal? Factor1_Tax { get; set; }

		[Column]
		public decimal? Factor1_Free { get; set; }

		[Column]
		public DateTime? Factor1_CheckDate { get; set; }

		[Column]
		public string Factor1_CheckNo { get; set; }

		[Column]
		public string Factor1_Bank { get; set; }

		[Column]
		public string Factor1_Desc { get; set; }
	}
}
