using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Mark. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Mark")]
	public partial class Mark
	{
		private EntitySet<MarkDetail> _MarkDetails;

		public Mark()
		{
			this._MarkDetails = new EntitySet<MarkDetail>(new Action<MarkDetail>(this.attach_MarkDetails), new Action<MarkDetail>(this.detach_MarkDetails));
		}

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Mark_ID { get; set; }

		[Column]
		public int? Mark_CustomerID { get; set; }

		[Column]
		public int? Mark_FormNumber { get; set; }

		[Column]
		public bool? Mark_Recycle { get; set; }

		[Column]
		public int? Mark_USID { get; set; }

		[Association(Name="Mark_MarkDetail", Storage="_MarkDetails", ThisKey="Mark_ID", OtherKey="MarkDetail_MarkID")]
		public EntitySet<MarkDetail> MarkDetails
		{
			get
			{
				return this._MarkDetails;
			}
			set
			{
				this._MarkDetails.Assign(value);
			}
		}

		private void attach_MarkDetails(MarkDetail entity)
		{
			entity.Mark = this;
		}

		private void detach_MarkDetails(MarkDetail entity)
		{
			entity.Mark = null;
		}
	}
}
