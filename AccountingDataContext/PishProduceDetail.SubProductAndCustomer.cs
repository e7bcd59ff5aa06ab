/*
 * Links each detail row to the SubProductAndCustomer whose SubProductAndCustomer_Id equals
 * PishProduceDetail_ProductAndCustomerID, held through an EntityRef.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The customer's product (SubProductAndCustomer) a production line is for, by
	/// PishProduceDetail_ProductAndCustomerID.
	/// </summary>
	public partial class PishProduceDetail
	{
		private EntityRef<SubProductAndCustomer> _SubProductAndCustomer;

		[Association(Name="SubProductAndCustomer_PishProduceDetail", Storage="_SubProductAndCustomer", ThisKey="PishProduceDetail_ProductAndCustomerID", OtherKey="SubProductAndCustomer_Id", IsForeignKey=true)]
		public SubProductAndCustomer SubProductAndCustomer
		{
			get
			{
				return this._SubProductAndCustomer.Entity;
			}
			set
			{
				// Only the held entity changes: the key property is not updated and no change
				// notification is raised here.
				this._SubProductAndCustomer.Entity = value;
			}
		}
	}
}
