/*
 * Maps rows of the dbo.ProduceDetailAttribute table to objects for LINQ to SQL. Each column
 * property raises a changing notification before it writes its field and a changed notification
 * after, so a listener such as the DataContext change tracker can record the old state. The
 * foreign key ProduceDetailAttribute_FacrorDetailID and the ProduceDetail reference are kept in
 * step. Assigning the reference rewrites the key and moves this row between parent collections.
 * Writing the key directly is refused once the reference has been loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProduceDetailAttribute")]
	public class ProduceDetailAttribute : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every property because the empty name reports that the object
		/// as a whole is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _ProduceDetailAttribute_AttributeValueID;
		
		private System.Nullable<int> _ProduceDetailAttribute_FacrorDetailID;
		
		private System.Nullable<bool> _ProduceDetailAttribute_Recycle;
		
		private EntityRef<ProduceDetail> _ProduceDetail;

        public ProduceDetailAttribute()
        {
            // A default EntityRef reports no loaded or assigned value, which the key setter and
            // the ProduceDetail setter both test.
            this._ProduceDetail = default(EntityRef<ProduceDetail>);
        }

		
		/// <summary>
		/// The database fills this identity column, and AutoSync.OnInsert reads it back after an
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the current value raises no events, so the row is not marked as
				// changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetailAttribute_AttributeValueID", DbType="Int")]
		public System.Nullable<int> ProduceDetailAttribute_AttributeValueID
		{
			get
			{
				return this._ProduceDetailAttribute_AttributeValueID;
			}
			set
			{
				if ((this._ProduceDetailAttribute_AttributeValueID != value))
				{
					this.SendPropertyChanging();
					this._ProduceDetailAttribute_AttributeValueID = value;
					this.SendPropertyChanged("ProduceDetailAttribute_AttributeValueID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetailAttribute_FacrorDetailID", DbType="Int")]
		public System.Nullable<int> ProduceDetailAttribute_FacrorDetailID
		{
			get
			{
				return this._ProduceDetailAttribute_FacrorDetailID;
			}
			set
			{
				if ((this._ProduceDetailAttribute_FacrorDetailID != value))
				{
					// Once a parent is loaded or assigned, the ProduceDetail property owns this
					// key, so a raw write would make the two disagree. Assign ProduceDetail
					// instead.
					if (this._ProduceDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProduceDetailAttribute_FacrorDetailID = value;
					this.SendPropertyChanged("ProduceDetailAttribute_FacrorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetailAttribute_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProduceDetailAttribute_Recycle
		{
			get
			{
				return this._ProduceDetailAttribute_Recycle;
			}
			set
			{
				if ((this._ProduceDetailAttribute_Recycle != value))
				{
					this.SendPropertyChanging();
					this._ProduceDetailAttribute_Recycle = value;
					this.SendPropertyChanged("ProduceDetailAttribute_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProduceDetail_ProduceDetailAttribute", Storage="_ProduceDetail", ThisKey="ProduceDetailAttribute_FacrorDetailID", OtherKey="ProduceDetail_ID", IsForeignKey=true)]
		public ProduceDetail ProduceDetail
		{
			get
			{
				return this._ProduceDetail.Entity;
			}
			set
			{
				ProduceDetail previousValue = this._ProduceDetail.Entity;
				// The setter also runs when the reference was never loaded, so a first assignment
				// of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._ProduceDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old parent's
						// collection, so any call back into this setter during Remove finds it
						// already null.
						this._ProduceDetail.Entity = null;
						previousValue.ProduceDetailAttributes.Remove(this);
					}
					this._ProduceDetail.Entity = value;
					if ((value != null))
					{
						value.ProduceDetailAttributes.Add(this);
						// The field is written directly to skip the key setter's throw. For
						// example, a parent whose ProduceDetail_ID is 7 makes the key 7.
						this._ProduceDetailAttribute_FacrorDetailID = value.ProduceDetail_ID;
					}
					else
					{
						// Detaching the parent makes the key column null.
						this._ProduceDetailAttribute_FacrorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ProduceDetail");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// This is raised before the field changes so listeners can capture the value being
				// replaced.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carries the name of the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
