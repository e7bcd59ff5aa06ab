/*
 * Maps dbo.Fax rows and links each one to an owning Company through the Company_Fax association,
 * matching Fax_Company_ID against Company_ID. The key and the reference are kept consistent from
 * both sides. The key setter refuses changes once the reference has been loaded or assigned. The
 * Company setter updates both ends of the link and copies the key itself, so changing the owner
 * goes through Company rather than the id.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Fax")]
	public class Fax : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Fax_ID;
		
		private System.Nullable<int> _Fax_Company_ID;
		
		private string _Fax_Number;
		
		/// <summary>
		/// default(EntityRef) starts with nothing loaded or assigned, which is what lets
		/// Fax_Company_ID be set directly on a new object.
		/// </summary>
		private EntityRef<Company> _Company;
		
		public Fax()
		{
			this._Company = default(EntityRef<Company>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Fax_ID
		{
			get
			{
				return this._Fax_ID;
			}
			set
			{
				if ((this._Fax_ID != value))
				{
					this.SendPropertyChanging();
					this._Fax_ID = value;
					this.SendPropertyChanged("Fax_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax_Company_ID", DbType="Int")]
		public System.Nullable<int> Fax_Company_ID
		{
			get
			{
				return this._Fax_Company_ID;
			}
			set
			{
				if ((this._Fax_Company_ID != value))
				{
					// Once the reference has been loaded or set, a direct key change would
					// disagree with it, so this throws. For example, after Company = c, writing
					// Fax_Company_ID = 5 fails.
					if (this._Company.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Fax_Company_ID = value;
					this.SendPropertyChanged("Fax_Company_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax_Number", DbType="NVarChar(MAX)")]
		public string Fax_Number
		{
			get
			{
				return this._Fax_Number;
			}
			set
			{
				if ((this._Fax_Number != value))
				{
					this.SendPropertyChanging();
					this._Fax_Number = value;
					this.SendPropertyChanged("Fax_Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Company_Fax", Storage="_Company", ThisKey="Fax_Company_ID", OtherKey="Company_ID", IsForeignKey=true)]
		public Company Company
		{
			get
			{
				return this._Company.Entity;
			}
			set
			{
				Company previousValue = this._Company.Entity;
				// The second test lets the setter run even when the same value, including null, is
				// assigned to a reference that has never been loaded or assigned; that first
				// assignment marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Company.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old company's Faxes is changed, so
						// any re-entry into this setter during Remove finds no previous company.
						this._Company.Entity = null;
						previousValue.Faxes.Remove(this);
					}
					this._Company.Entity = value;
					if ((value != null))
					{
						value.Faxes.Add(this);
						// Writes the field rather than the property, because the property setter
						// would now throw: the reference has just been assigned.
						this._Fax_Company_ID = value.Company_ID;
					}
					else
					{
						this._Fax_Company_ID = default(Nullable<int>);
					}
					// Only "Company" is reported; the key field changed too, but no notice names
					// Fax_Company_ID.
					this.SendPropertyChanged("Company");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
