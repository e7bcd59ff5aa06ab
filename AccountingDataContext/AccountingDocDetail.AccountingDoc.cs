using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The document (AccountingDoc) a row belongs to, by AccountingDoc_ID; rows are ordered by its date.
	/// </summary>
	public partial class AccountingDocDetail
	{
		private EntityRef<AccountingDoc> _AccountingDoc;

		[Association(Name="AccountingDoc_AccountingDocDetail", Storage="_AccountingDoc", ThisKey="AccountingDoc_ID", OtherKey="AccountingDoc_ID", IsForeignKey=true)]
		public AccountingDoc AccountingDoc
		{
			get
			{
				return this._AccountingDoc.Entity;
			}
			set
			{
				this._AccountingDoc.Entity = value;
			}
		}
	}
}
