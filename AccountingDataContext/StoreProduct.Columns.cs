/*
 * Adds two string and two nullable int columns to the partial StoreProduct entity. LINQ to SQL
 * reads and writes each through the private field named in Storage, and each setter notifies only
 * on a real change. Column names and types come from the property names and CLR types, since the
 * attributes set neither.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of StoreProduct that the callers use beyond the original mapping.
	/// </summary>
	public partial class StoreProduct
	{
		private string _Name;

		[Column(Storage="_Name")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// The comparison is ordinal: null and "" are distinct, and a change of letter case
				// counts.
				if (this._Name != value)
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}

		private int? _StoreID;

		[Column(Storage="_StoreID")]
		public int? StoreID
		{
			get
			{
				return this._StoreID;
			}
			set
			{
				if (this._StoreID != value)
				{
					this.SendPropertyChanging();
					this._StoreID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}

		private string _StoreName;

		[Column(Storage="_StoreName")]
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				if (this._StoreName != value)
				{
					this.SendPropertyChanging();
					this._StoreName = value;
					this.SendPropertyChanged("StoreName");
				}
			}
		}

		private int? _StoreNum;

		[Column(Storage="_StoreNum")]
		public int? StoreNum
		{
			get
			{
				return this._StoreNum;
			}
			set
			{
				if (this._StoreNum != value)
				{
					this.SendPropertyChanging();
					this._StoreNum = value;
					this.SendPropertyChanged("StoreNum");
				}
			}
		}
	}
}
