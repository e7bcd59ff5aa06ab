/*
 * Maps two more string columns of Unit, each kept in a private field, and raises the class's
 * change events only when a set actually changes the value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of Unit that the callers use beyond the original mapping.
	/// </summary>
	public partial class Unit
	{
		private string _Unit_Name;

		[Column(Storage="_Unit_Name")]
		public string Unit_Name
		{
			get
			{
				return this._Unit_Name;
			}
			set
			{
				// String != compares contents, so setting an equal string raises nothing, while
				// null and empty count as different.
				if (this._Unit_Name != value)
				{
					this.SendPropertyChanging();
					this._Unit_Name = value;
					this.SendPropertyChanged("Unit_Name");
				}
			}
		}

		private string _Unit_Title;

		[Column(Storage="_Unit_Title")]
		public string Unit_Title
		{
			get
			{
				return this._Unit_Title;
			}
			set
			{
				if (this._Unit_Title != value)
				{
					this.SendPropertyChanging();
					this._Unit_Title = value;
					this.SendPropertyChanged("Unit_Title");
				}
			}
		}
	}
}
