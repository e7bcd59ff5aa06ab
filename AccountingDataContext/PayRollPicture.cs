/*
 * Maps each row of dbo.PayRollPicture, a stored image with its key and set date, to a LINQ to SQL
 * entity linked to a PayRollPersonal through two references that share one _PERSONALID field.
 * Column setters act only when the value differs, raising PropertyChanging, writing the field and
 * then raising PropertyChanged. Assigning either reference removes this picture from the old
 * parent's PayRollPictures or PayRollPictures1 collection, adds it to the new parent's, and copies
 * the parent's PERSONALID into the key. Once a reference is loaded or assigned, PERSONALID can no
 * longer be set directly.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollPicture")]
	public class PayRollPicture : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every PropertyChanging event this class
		/// raises.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Data.Linq.Binary _PICTURE_PICTURE;
		
		private System.Nullable<System.DateTime> _PICTURE_DATESET;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		public PayRollPicture()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}

		/// <summary>
		/// Database-generated identity key, copied back into _ID after insert because of
		/// AutoSync.OnInsert; a new picture reads 0 until then.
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
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException when either link already
					// holds a loaded or assigned parent, so the key has to be changed by assigning
					// a link instead.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		/// <summary>
		/// Nullable Image column. UpdateCheck.Never leaves it out of the optimistic concurrency
		/// check, so an update does not compare the stored picture against the original.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PICTURE_PICTURE", DbType="Image", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary PICTURE_PICTURE
		{
			get
			{
				return this._PICTURE_PICTURE;
			}
			set
			{
				if ((this._PICTURE_PICTURE != value))
				{
					this.SendPropertyChanging();
					this._PICTURE_PICTURE = value;
					this.SendPropertyChanged("PICTURE_PICTURE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PICTURE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> PICTURE_DATESET
		{
			get
			{
				return this._PICTURE_DATESET;
			}
			set
			{
				if ((this._PICTURE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._PICTURE_DATESET = value;
					this.SendPropertyChanged("PICTURE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPicture", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Runs when the parent differs or when the link has never been loaded or assigned,
				// so a first assignment of null still marks the link assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollPictures.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						// Writes _PERSONALID directly because the PERSONALID setter would throw
						// now that the link is assigned; a null parent clears the key to null
						// instead.
						value.PayRollPictures.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// Mirrors PayRollPersonal using the PayRollPictures1 collection. Both links write the same
		/// key field, so the last assignment decides the stored PERSONALID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPicture1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollPictures1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollPictures1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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
		
		/// <summary>
		/// Only this event carries the property's name; the changing event before it always has an
		/// empty one.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
