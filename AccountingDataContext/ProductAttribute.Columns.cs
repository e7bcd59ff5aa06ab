/*
 * Adds four nullable flag columns to ProductAttribute, each with a backing field and a setter that
 * raises change events only when the value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of ProductAttribute that the callers use beyond the original mapping.
	/// </summary>
	public partial class ProductAttribute
	{
		/// <summary>
		/// Backing field named as Storage, so LINQ to SQL fills it directly on load without running
		/// the setter.
		/// </summary>
		private bool? _IsClassification;

		[Column(Storage="_IsClassification")]
		public bool? IsClassification
		{
			get
			{
				return this._IsClassification;
			}
			set
			{
				// Lifted bool? comparison: null, false and true differ from one another, so null
				// to false counts as a change.
				if (this._IsClassification != value)
				{
					// Raised before the write so the change tracker sees the value as it was
					// before.
					this.SendPropertyChanging();
					this._IsClassification = value;
					this.SendPropertyChanged("IsClassification");
				}
			}
		}

		/// <summary>
		/// Same pattern as IsClassification: changing-event, write, then changed-event.
		/// </summary>
		private bool? _IsColumn;

		[Column(Storage="_IsColumn")]
		public bool? IsColumn
		{
			get
			{
				return this._IsColumn;
			}
			set
			{
				if (this._IsColumn != value)
				{
					this.SendPropertyChanging();
					this._IsColumn = value;
					this.SendPropertyChanged("IsColumn");
				}
			}
		}

		private bool? _IsFlag;

		[Column(Storage="_IsFlag")]
		public bool? IsFlag
		{
			get
			{
				return this._IsFlag;
			}
			set
			{
				if (this._IsFlag != value)
				{
					this.SendPropertyChanging();
					this._IsFlag = value;
					this.SendPropertyChanged("IsFlag");
				}
			}
		}

		private bool? _IsMain;

		[Column(Storage="_IsMain")]
		public bool? IsMain
		{
			get
			{
				return this._IsMain;
			}
			set
			{
				// Reassigning the current value raises no events and leaves the row unchanged.
				if (this._IsMain != value)
				{
					this.SendPropertyChanging();
					this._IsMain = value;
					this.SendPropertyChanged("IsMain");
				}
			}
		}
	}
}
