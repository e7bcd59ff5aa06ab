/*
 * Maps two more columns onto Coding, a nullable decimal and a string, in the same Storage-field
 * pattern, so loads fill the fields directly and setters notify only on a real change.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of Coding that the callers use beyond the original mapping.
	/// </summary>
	public partial class Coding
	{
		private decimal? _Coding_Remained_N;

		[Column(Storage="_Coding_Remained_N")]
		public decimal? Coding_Remained_N
		{
			get
			{
				return this._Coding_Remained_N;
			}
			set
			{
				// Decimal equality ignores scale: 1.0 and 1.00 are equal, so replacing one with
				// the other raises nothing.
				if (this._Coding_Remained_N != value)
				{
					this.SendPropertyChanging();
					this._Coding_Remained_N = value;
					this.SendPropertyChanged("Coding_Remained_N");
				}
			}
		}

		private string _Coding_Name;

		[Column(Storage="_Coding_Name")]
		public string Coding_Name
		{
			get
			{
				return this._Coding_Name;
			}
			set
			{
				if (this._Coding_Name != value)
				{
					this.SendPropertyChanging();
					this._Coding_Name = value;
					this.SendPropertyChanged("Coding_Name");
				}
			}
		}
	}
}
