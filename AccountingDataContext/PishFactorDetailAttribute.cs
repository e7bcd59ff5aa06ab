/*
 * Maps rows of dbo.PishFactorDetailAttribute for LINQ to SQL and links each row to at most one
 * PishFactorDeatail through the PishFactorDetailAttribute_FacrorDetailID column. The key column
 * and the PishFactorDeatail reference are kept in step. Setting the reference rewrites the key,
 * removes this object from the old parent's PishFactorDetailAttributes set and adds it to the new
 * one. Setting the key directly is refused once a parent is loaded or assigned. Column setters
 * raise PropertyChanging before and PropertyChanged after a real change.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PishFactorDetailAttribute")]
	public partial class PishFactorDetailAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _PishFactorDetailAttribute_AttributeValueID;
		
		private System.Nullable<int> _PishFactorDetailAttribute_FacrorDetailID;
		
		private System.Nullable<bool> _PishFactorDetailAttribute_Recycle;
		
		/// <summary>
		/// Starts as a default EntityRef, so HasLoadedOrAssignedValue stays false until a parent is
		/// loaded or assigned. While it is false, the key column can be written freely.
		/// </summary>
		private EntityRef<PishFactorDeatail> _PishFactorDeatail;
		
		public PishFactorDetailAttribute()
		{
			this._PishFactorDeatail = default(EntityRef<PishFactorDeatail>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetailAttribute_AttributeValueID", DbType="Int")]
		public System.Nullable<int> PishFactorDetailAttribute_AttributeValueID
		{
			get
			{
				return this._PishFactorDetailAttribute_AttributeValueID;
			}
			set
			{
				if ((this._PishFactorDetailAttribute_AttributeValueID != value))
				{
					this.SendPropertyChanging();
					this._PishFactorDetailAttribute_AttributeValueID = value;
					this.SendPropertyChanged("PishFactorDetailAttribute_AttributeValueID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetailAttribute_FacrorDetailID", DbType="Int")]
		public System.Nullable<int> PishFactorDetailAttribute_FacrorDetailID
		{
			get
			{
				return this._PishFactorDetailAttribute_FacrorDetailID;
			}
			set
			{
				if ((this._PishFactorDetailAttribute_FacrorDetailID != value))
				{
					// Once a parent object is in place, the key may only change through the
					// PishFactorDeatail property. Changing the raw key here would leave it out of
					// step with that object, so LINQ to SQL's exception is thrown instead.
					if (this._PishFactorDeatail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PishFactorDetailAttribute_FacrorDetailID = value;
					this.SendPropertyChanged("PishFactorDetailAttribute_FacrorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDetailAttribute_Recycle", DbType="Bit")]
		public System.Nullable<bool> PishFactorDetailAttribute_Recycle
		{
			get
			{
				return this._PishFactorDetailAttribute_Recycle;
			}
			set
			{
				if ((this._PishFactorDetailAttribute_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PishFactorDetailAttribute_Recycle = value;
					this.SendPropertyChanged("PishFactorDetailAttribute_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PishFactorDeatail_PishFactorDetailAttribute", Storage="_PishFactorDeatail", ThisKey="PishFactorDetailAttribute_FacrorDetailID", OtherKey="PishFactorDetail_ID", IsForeignKey=true)]
		public PishFactorDeatail PishFactorDeatail
		{
			get
			{
				return this._PishFactorDeatail.Entity;
			}
			set
			{
				PishFactorDeatail previousValue = this._PishFactorDeatail.Entity;
				// This branch also runs when the value equals the current one but nothing has been
				// loaded or assigned yet. For example, setting null on a fresh object still marks
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._PishFactorDeatail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so any call back into this
						// setter from the old parent's set finds the previous value already null
						// and does nothing.
						this._PishFactorDeatail.Entity = null;
						previousValue.PishFactorDetailAttributes.Remove(this);
					}
					this._PishFactorDeatail.Entity = value;
					if ((value != null))
					{
						// The object is added only after the reference holds the new parent, so a
						// call back into this setter sees an equal value and stops.
						value.PishFactorDetailAttributes.Add(this);
						// Writes the field, not the property, because the property would now
						// throw: the reference is assigned. With a parent whose
						// PishFactorDetail_ID is 12 the key becomes 12; with null it becomes null.
						this._PishFactorDetailAttribute_FacrorDetailID = value.PishFactorDetail_ID;
					}
					else
					{
						this._PishFactorDetailAttribute_FacrorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PishFactorDeatail");
				}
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
	}
}
#pragma warning restore 1591
