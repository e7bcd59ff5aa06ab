/*
 * Adds two nullable int columns to AttributeValue. Their setters raise PropertyChanging with empty
 * arguments and then PropertyChanged with the property name, and they do so only when the value
 * changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of AttributeValue that the callers use beyond the original mapping.
	/// </summary>
	public partial class AttributeValue
	{
		/// <summary>
		/// This column is separate from AttributeVlue_ID, the identity primary key, so setting it
		/// leaves the row's key untouched.
		/// </summary>
		private int? _AttributeValue_ID;

		[Column(Storage="_AttributeValue_ID")]
		public int? AttributeValue_ID
		{
			get
			{
				return this._AttributeValue_ID;
			}
			set
			{
				if (this._AttributeValue_ID != value)
				{
					this.SendPropertyChanging();
					this._AttributeValue_ID = value;
					this.SendPropertyChanged("AttributeValue_ID");
				}
			}
		}

		private int? _AttributeVlue_AttributeKindID;

		[Column(Storage="_AttributeVlue_AttributeKindID")]
		public int? AttributeVlue_AttributeKindID
		{
			get
			{
				return this._AttributeVlue_AttributeKindID;
			}
			set
			{
				if (this._AttributeVlue_AttributeKindID != value)
				{
					this.SendPropertyChanging();
					this._AttributeVlue_AttributeKindID = value;
					this.SendPropertyChanged("AttributeVlue_AttributeKindID");
				}
			}
		}
	}
}
