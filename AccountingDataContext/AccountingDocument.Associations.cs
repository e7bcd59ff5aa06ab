using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	public partial class AccountingDocument
	{
		private EntitySet<AccountingDocDetail> _AccountingDocumentAccuntingDocDetails;

		partial void OnCreated()
		{
			this._AccountingDocumentAccuntingDocDetails = new EntitySet<AccountingDocDetail>();
		}

		/// <summary>
		/// The detail rows of this document under the name some reports use. It reads the same
		/// rows as AccountingDocDetails (AccountingDocDetail_AccDocumentID = AccountingDocument_ID);
		/// rows are added and removed through AccountingDocDetails.
		/// </summary>
		[Association(Name="AccountingDocument_AccuntingDocDetail", Storage="_AccountingDocumentAccuntingDocDetails", ThisKey="AccountingDocument_ID", OtherKey="AccountingDocDetail_AccDocumentID")]
		public EntitySet<AccountingDocDetail> AccountingDocumentAccuntingDocDetails
		{
			get
			{
				return this._AccountingDocumentAccuntingDocDetails;
			}
		}
	}
}
