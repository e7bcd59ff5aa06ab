/*
 * Maps dbo.PostalRegion rows for LINQ to SQL and holds the set of Customer rows whose
 * Customer_PostalRegion_ID matches PostalRegion_ID. The EntitySet is built in the constructor with
 * two callbacks. Adding a Customer to Customers points that customer back at this region, and
 * removing one clears its region, keeping both sides of the link in agreement.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PostalRegion")]
	public class PostalRegion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PostalRegion_ID;
		
		/// <summary>
		/// A Float column, read and written as double?. The setter's equality test is an exact
		/// double comparison.
		/// </summary>
		private System.Nullable<double> _PostalRegion_Region;
		
		private string _PostalRegion_Title;
		
		private EntitySet<Customer> _Customers;
		
		public PostalRegion()
		{
			// The set must exist before any customer is attached. The callbacks bound here run on
			// each Add and Remove.
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegion_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PostalRegion_ID
		{
			get
			{
				return this._PostalRegion_ID;
			}
			set
			{
				if ((this._PostalRegion_ID != value))
				{
					this.SendPropertyChanging();
					this._PostalRegion_ID = value;
					this.SendPropertyChanged("PostalRegion_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegion_Region", DbType="Float")]
		public System.Nullable<double> PostalRegion_Region
		{
			get
			{
				return this._PostalRegion_Region;
			}
			set
			{
				if ((this._PostalRegion_Region != value))
				{
					this.SendPropertyChanging();
					this._PostalRegion_Region = value;
					this.SendPropertyChanged("PostalRegion_Region");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalRegion_Title", DbType="NVarChar(MAX)")]
		public string PostalRegion_Title
		{
			get
			{
				return this._PostalRegion_Title;
			}
			set
			{
				if ((this._PostalRegion_Title != value))
				{
					this.SendPropertyChanging();
					this._PostalRegion_Title = value;
					this.SendPropertyChanged("PostalRegion_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PostalRegion_Customer", Storage="_Customers", ThisKey="PostalRegion_ID", OtherKey="Customer_PostalRegion_ID")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				// Assign replaces the set's contents rather than swapping the EntitySet object, so
				// the callbacks wired in the constructor stay in effect.
				this._Customers.Assign(value);
			}
		}
		#region INotifyPropertyChanging Members
public event PropertyChangingEventHandler PropertyChanging;

protected virtual void SendPropertyChanging()
{
if((this.PropertyChanging != null))
{
this.PropertyChanging(this, emptyChangingEventArgs);
}
}

#endregion

#region INotifyPropertyChanged Members
public event PropertyChangedEventHandler PropertyChanged;

protected virtual void SendPropertyChanged(string propertyName)
{
if((this.PropertyChanged != null))
{
this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
}
#endregion
		
		/// <summary>
		/// Raises PropertyChanging on the region, then sets the customer's PostalRegion to this, so
		/// the customer's own reference names this region.
		/// </summary>
		private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.PostalRegion = this;
		}
		
		private void detach_Customers(Customer entity)
		{
			// Clears the customer's PostalRegion when the customer leaves the set.
			this.SendPropertyChanging();
			entity.PostalRegion = null;
		}
	}
}
#pragma warning restore 1591
