/*
 * Maps dbo.Referral1 with plain auto-properties: a database-generated key and nullable columns,
 * with no associations and no change events.
 */
using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Referral1: a reference attached to a voucher (ParentID is the voucher kind, SetNo
	/// the voucher), with its access flags.
	/// </summary>
	[Table(Name="dbo.Referral1")]
	public class Referral1
	{
		/// <summary>
		/// Stays 0 on a new object until the insert is submitted and the generated value is read
		/// back.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Referral1_ID { get; set; }

		[Column]
		public int? Referral1_ParentID { get; set; }

		[Column]
		public int? Referral1_SetNo { get; set; }

		/// <summary>
		/// Every flag is bool?, so null is a third state apart from false.
		/// </summary>
		[Column]
		public bool? Referral1_Recycle { get; set; }

		/// <summary>
		/// The Add flags come with AddChildID, an int key stored beside them.
		/// </summary>
		[Column]
		public bool? Referral1_Add { get; set; }

		[Column]
		public int? Referral1_AddChildID { get; set; }

		[Column]
		public bool? Referral1_AddEdit { get; set; }

		[Column]
		public bool? Referral1_AddEditDelete { get; set; }

		[Column]
		public bool? Referral1_AddEditVisible { get; set; }

		[Column]
		public bool? Referral1_AddIsActive { get; set; }

		[Column]
		public bool? Referral1_AddVisible { get; set; }

		[Column]
		public bool? Referral1_Visible { get; set; }

		[Column]
		public DateTime? Referral1_ReferenceDate { get; set; }

		/// <summary>
		/// The reference is kept both as a numeric ReferenceID and a string ReferenceNo.
		/// </summary>
		[Column]
		public int? Referral1_ReferenceID { get; set; }

		[Column]
		public string Referral1_ReferenceNo { get; set; }

		[Column]
		public int? Referral1_ReferenceTypeID { get; set; }

		/// <summary>
		/// Nullable decimal, so a missing value is null rather than 0.
		/// </summary>
		[Column]
		public decimal? Referral1_Value { get; set; }

		[Column]
		public string Referral1_Desc { get; set; }
	}
}
