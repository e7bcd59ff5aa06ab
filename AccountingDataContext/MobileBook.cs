using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.MobileBook. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.MobileBook")]
	public partial class MobileBook
	{
		private EntityRef<RegTellBook> _RegTellBook;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int MobileBook_ID { get; set; }

		[Column]
		public int? MobileBook_RegTellBookID { get; set; }

		[Association(Name="RegTellBook_MobileBook", Storage="_RegTellBook", ThisKey="MobileBook_RegTellBookID", OtherKey="RegTellBook_ID", IsForeignKey=true)]
		public RegTellBook RegTellBook
		{
			get
			{
				return this._RegTellBook.Entity;
			}
			set
			{
				RegTellBook previousValue = this._RegTellBook.Entity;
				if (previousValue != value || this._RegTellBook.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._RegTellBook.Entity = null;
						previousValue.MobileBooks.Remove(this);
					}
					this._RegTellBook.Entity = value;
					if (value != null)
					{
						value.MobileBooks.Add(this);
						this.MobileBook_RegTellBookID = value.RegTellBook_ID;
					}
					else
					{
						this.MobileBook_RegTellBookID = default(int?);
					}
				}
			}
		}
	}
}
