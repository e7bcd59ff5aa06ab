/*
 * Adds four string columns, StrKol, ggh, gh and h, to the mapped floatCode entity. Each setter
 * acts only when the value differs: it calls SendPropertyChanging before the field changes and
 * SendPropertyChanged with the property name after.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of floatCode that the callers use beyond the original mapping.
	/// </summary>
	public partial class floatCode
	{
		private string _StrKol;

		/// <summary>
		/// Storage points LINQ to SQL at the backing field, so rows loaded from the database fill
		/// the field directly without going through the setter and its change notifications.
		/// </summary>
		[Column(Storage="_StrKol")]
		public string StrKol
		{
			get
			{
				return this._StrKol;
			}
			set
			{
				if (this._StrKol != value)
				{
					this.SendPropertyChanging();
					this._StrKol = value;
					this.SendPropertyChanged("StrKol");
				}
			}
		}

		private string _ggh;

		[Column(Storage="_ggh")]
		public string ggh
		{
			get
			{
				return this._ggh;
			}
			set
			{
				if (this._ggh != value)
				{
					this.SendPropertyChanging();
					this._ggh = value;
					this.SendPropertyChanged("ggh");
				}
			}
		}

		private string _gh;

		[Column(Storage="_gh")]
		public string gh
		{
			get
			{
				return this._gh;
			}
			set
			{
				if (this._gh != value)
				{
					this.SendPropertyChanging();
					this._gh = value;
					this.SendPropertyChanged("gh");
				}
			}
		}

		private string _h;

		[Column(Storage="_h")]
		public string h
		{
			get
			{
				return this._h;
			}
			set
			{
				if (this._h != value)
				{
					this.SendPropertyChanging();
					this._h = value;
					this.SendPropertyChanged("h");
				}
			}
		}
	}
}
