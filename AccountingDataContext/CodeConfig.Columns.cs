/*
 * Maps four more string columns onto CodeConfig, all in one pattern: a private field named as
 * Storage that LINQ to SQL fills directly on load, and a setter that raises notifications only
 * when the value really changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of CodeConfig that the callers use beyond the original mapping.
	/// </summary>
	public partial class CodeConfig
	{
		private string _CodeConfig_SanaCode;

		/// <summary>
		/// No Name is given, so the column name is taken from the property name,
		/// CodeConfig_SanaCode.
		/// </summary>
		[Column(Storage="_CodeConfig_SanaCode")]
		public string CodeConfig_SanaCode
		{
			get
			{
				return this._CodeConfig_SanaCode;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal copy raises
				// nothing, while "ab" to "AB" counts as a change.
				if (this._CodeConfig_SanaCode != value)
				{
					this.SendPropertyChanging();
					this._CodeConfig_SanaCode = value;
					this.SendPropertyChanged("CodeConfig_SanaCode");
				}
			}
		}

		private string _CodeConfig_ShortName;

		[Column(Storage="_CodeConfig_ShortName")]
		public string CodeConfig_ShortName
		{
			get
			{
				return this._CodeConfig_ShortName;
			}
			set
			{
				if (this._CodeConfig_ShortName != value)
				{
					this.SendPropertyChanging();
					this._CodeConfig_ShortName = value;
					this.SendPropertyChanged("CodeConfig_ShortName");
				}
			}
		}

		private string _MainCodeConfig_ID1;

		[Column(Storage="_MainCodeConfig_ID1")]
		public string MainCodeConfig_ID1
		{
			get
			{
				return this._MainCodeConfig_ID1;
			}
			set
			{
				if (this._MainCodeConfig_ID1 != value)
				{
					this.SendPropertyChanging();
					this._MainCodeConfig_ID1 = value;
					this.SendPropertyChanged("MainCodeConfig_ID1");
				}
			}
		}

		private string _SubCodeConfig_ID1;

		[Column(Storage="_SubCodeConfig_ID1")]
		public string SubCodeConfig_ID1
		{
			get
			{
				return this._SubCodeConfig_ID1;
			}
			set
			{
				if (this._SubCodeConfig_ID1 != value)
				{
					// The changing notice goes out while the field still holds the old value; the
					// changed notice follows the assignment.
					this.SendPropertyChanging();
					this._SubCodeConfig_ID1 = value;
					this.SendPropertyChanged("SubCodeConfig_ID1");
				}
			}
		}
	}
}
