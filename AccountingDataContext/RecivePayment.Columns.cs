/*
 * Adds four columns to RecivePayment, one string and three nullable ints, each stored in its own
 * field named as Storage and set through a guard that skips equal values. A real change raises the
 * changing event, writes the field, then raises the changed event with the property name.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of RecivePayment that the callers use beyond the original mapping.
	/// </summary>
	public partial class RecivePayment
	{
		/// <summary>
		/// Filled directly by LINQ to SQL on load, bypassing the setter.
		/// </summary>
		private string _RecivePayment_Amonat;

		[Column(Storage="_RecivePayment_Amonat")]
		public string RecivePayment_Amonat
		{
			get
			{
				return this._RecivePayment_Amonat;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events; null
				// and an empty string count as different.
				if (this._RecivePayment_Amonat != value)
				{
					// Must come before the write so the tracker can record the old value.
					this.SendPropertyChanging();
					this._RecivePayment_Amonat = value;
					this.SendPropertyChanged("RecivePayment_Amonat");
				}
			}
		}

		private int? _RecivePayment_CustomerCodingID;

		[Column(Storage="_RecivePayment_CustomerCodingID")]
		public int? RecivePayment_CustomerCodingID
		{
			get
			{
				return this._RecivePayment_CustomerCodingID;
			}
			set
			{
				// Lifted int? comparison: null and 0 are different values, so either change raises
				// both events.
				if (this._RecivePayment_CustomerCodingID != value)
				{
					this.SendPropertyChanging();
					this._RecivePayment_CustomerCodingID = value;
					this.SendPropertyChanged("RecivePayment_CustomerCodingID");
				}
			}
		}

		private int? _RecivePayment_ItemID;

		[Column(Storage="_RecivePayment_ItemID")]
		public int? RecivePayment_ItemID
		{
			get
			{
				return this._RecivePayment_ItemID;
			}
			set
			{
				if (this._RecivePayment_ItemID != value)
				{
					this.SendPropertyChanging();
					this._RecivePayment_ItemID = value;
					// The name passed must match the property for listeners bound by name.
					this.SendPropertyChanged("RecivePayment_ItemID");
				}
			}
		}

		private int? _RecivePayment_ModuleID;

		[Column(Storage="_RecivePayment_ModuleID")]
		public int? RecivePayment_ModuleID
		{
			get
			{
				return this._RecivePayment_ModuleID;
			}
			set
			{
				if (this._RecivePayment_ModuleID != value)
				{
					this.SendPropertyChanging();
					this._RecivePayment_ModuleID = value;
					// ModuleID uses the same guard and event order as the other three columns.
					this.SendPropertyChanged("RecivePayment_ModuleID");
				}
			}
		}
	}
}
