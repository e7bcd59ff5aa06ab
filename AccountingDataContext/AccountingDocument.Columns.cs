/*
 * Adds two columns to AccountingDocument, a string and a nullable int. Each has a backing field
 * that LINQ to SQL fills on load and a setter that calls SendPropertyChanging and
 * SendPropertyChanged only when the value actually changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// Columns of AccountingDocument that the callers use beyond the original mapping.
	/// </summary>
	public partial class AccountingDocument
	{
		private string _AccountingDocument_DocumentReferance;

		[Column(Storage="_AccountingDocument_DocumentReferance")]
		public string AccountingDocument_DocumentReferance
		{
			get
			{
				return this._AccountingDocument_DocumentReferance;
			}
			set
			{
				// String != compares contents, so assigning an equal string again raises nothing,
				// while going from null to an empty string does raise both notifications.
				if (this._AccountingDocument_DocumentReferance != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocument_DocumentReferance = value;
					this.SendPropertyChanged("AccountingDocument_DocumentReferance");
				}
			}
		}

		private int? _AccountingDocument_DocumentReferanceType;

		[Column(Storage="_AccountingDocument_DocumentReferanceType")]
		public int? AccountingDocument_DocumentReferanceType
		{
			get
			{
				return this._AccountingDocument_DocumentReferanceType;
			}
			set
			{
				if (this._AccountingDocument_DocumentReferanceType != value)
				{
					this.SendPropertyChanging();
					this._AccountingDocument_DocumentReferanceType = value;
					this.SendPropertyChanged("AccountingDocument_DocumentReferanceType");
				}
			}
		}
	}
}
