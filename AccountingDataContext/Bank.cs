/*
 * Maps dbo.Bank rows with plain auto-properties and keeps a one-to-many link to the
 * BankOperationDetail rows whose BankOperationDetail_BankID equals Bank_ID. The constructor builds
 * that collection with two callbacks. Adding a detail to BankOperationDetails sets the detail's
 * Bank to this bank, and removing one sets it to null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Bank. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Bank")]
	public partial class Bank
	{
		private EntitySet<BankOperationDetail> _BankOperationDetails;

		public Bank()
		{
			this._BankOperationDetails = new EntitySet<BankOperationDetail>(new Action<BankOperationDetail>(this.attach_BankOperationDetails), new Action<BankOperationDetail>(this.detach_BankOperationDetails));
		}

		/// <summary>
		/// The database fills this in on insert; until then a new Bank holds the int default of 0.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Bank_ID { get; set; }

		[Column]
		public int? Bank_54ID { get; set; }

		[Column]
		public string Bank_7Key { get; set; }

		[Column]
		public string Bank_AccountNumber { get; set; }

		[Column]
		public string Bank_AccountOwner_Name { get; set; }

		[Column]
		public string Bank_Account_Type { get; set; }

		[Column]
		public string Bank_Address { get; set; }

		[Column]
		public int? Bank_AssignAsanCode { get; set; }

		[Column]
		public string Bank_Branch { get; set; }

		[Column]
		public string Bank_CardNumber { get; set; }

		[Column]
		public long? Bank_Coding { get; set; }

		[Column]
		public int? Bank_CurrencyID { get; set; }

		[Column]
		public string Bank_Description { get; set; }

		[Column]
		public string Bank_Name { get; set; }

		[Column]
		public int? Bank_Number { get; set; }

		[Column]
		public int? Bank_PortNumber { get; set; }

		[Column]
		public int? Bank_PrintID { get; set; }

		[Column]
		public int? Bank_Priority { get; set; }

		[Column]
		public bool? Bank_Recycle { get; set; }

		[Column]
		public string Bank_Shaba { get; set; }

		[Column]
		public string Bank_Tell { get; set; }

		[Column]
		public string Bank_TellphonBank { get; set; }

		[Column]
		public string Bank_WebSite { get; set; }

		[Association(Name="Bank_BankOperationDetail", Storage="_BankOperationDetails", ThisKey="Bank_ID", OtherKey="BankOperationDetail_BankID")]
		public EntitySet<BankOperationDetail> BankOperationDetails
		{
			get
			{
				return this._BankOperationDetails;
			}
			// Assign replaces the whole collection with the given rows, and the attach and detach
			// callbacks run for the rows that are added and removed.
			set
			{
				this._BankOperationDetails.Assign(value);
			}
		}

		/// <summary>
		/// Runs when a detail joins BankOperationDetails; setting entity.Bank keeps the detail's
		/// side of the link pointing at this bank.
		/// </summary>
		private void attach_BankOperationDetails(BankOperationDetail entity)
		{
			entity.Bank = this;
		}

		/// <summary>
		/// Runs when a detail leaves the collection and clears its Bank, so the detail no longer
		/// refers to this bank.
		/// </summary>
		private void detach_BankOperationDetails(BankOperationDetail entity)
		{
			entity.Bank = null;
		}
	}
}
