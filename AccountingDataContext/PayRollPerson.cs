/*
 * Maps each row of dbo.PayRollPerson to a PayRollPerson object for LINQ to SQL, with one property
 * per column and two references to a PayRollPersonal parent. Each column setter compares the new
 * value with the stored one. Only when they differ does it raise PropertyChanging, store the value
 * and then raise PropertyChanged with the property name, and a DataContext tracking the object
 * relies on that pair to see edits. Both parent references share the single _PERSONALID field, so
 * assigning either one rewrites that key. Once either reference is loaded or assigned, the key can
 * change only through a reference.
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

	/// <summary>
	/// The TableAttribute ties the class to its table, and each ColumnAttribute's Storage names the
	/// private field that LINQ to SQL reads and writes directly when it materializes a row,
	/// bypassing the setter and its events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollPerson")]
	public class PayRollPerson : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter, so PropertyChanging always carries an empty
		/// property name: listeners learn that the object is about to change but not which member,
		/// and no args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private string _PERSON_NCODE;
		
		private string _PERSON_IDNUM;
		
		private string _PERSON_FNAME;
		
		private System.Nullable<System.DateTime> _PERSON_BDATE;
		
		private string _PERSON_RELIGION;
		
		private string _PERSON_GILDER;
		
		private string _PERSON_NATIONALITY;
		
		private System.Nullable<bool> _PERSON_GENDER;
		
		private string _PERSON_PLACEB;
		
		private string _PERSON_PLACEBD;
		
		private string _PERSON_ADDRESS;
		
		private string _PERSON_EMAIL;
		
		private string _PERSON_EDU;
		
		private System.Nullable<int> _PERSON_NCHILDEREN;
		
		private string _PERSON_EDUAS;
		
		private string _PERSON_MSTATUS;
		
		private System.Nullable<bool> _PERSON_MARITAL;
		
		private string _PERSON_HSTATUS;
		
		private string _PERSON_PGRADUATION;
		
		private string _PERSON_ARANK;
		
		private string _PERSON_PCODE;
		
		private System.Nullable<System.DateTime> _PERSON_DATESET;
		
		/// <summary>
		/// The two parent links. A default EntityRef has no loaded or assigned value, and that
		/// state is what lets PERSONALID be set directly on a fresh object.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		/// <summary>
		/// A second link to the same parent type, keyed by the very same _PERSONALID field as the
		/// first.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		public PayRollPerson()
		{
			// Resetting both links to default leaves them empty and unloaded; the PERSONALID guard
			// and both association setters test that state.
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}

		/// <summary>
		/// Identity primary key supplied by the database. AutoSync.OnInsert copies the generated
		/// value back into _ID after the insert, so a new object reads 0 until its row has been
		/// inserted.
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
				// Pattern shared by every column setter below: an equal value raises no events,
				// and PropertyChanging must come before the field write so the tracker can capture
				// the old value first.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(20) describes the database column only; this setter does not check the string's
		/// length.
		/// </summary>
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
				// Nullable comparison: null equals null, so assigning null over null raises
				// nothing, while null against any number counts as a change.
				if ((this._PERSONALID != value))
				{
					// Once either parent link is loaded or assigned, the key must change through
					// PayRollPersonal or PayRollPersonal1 instead; setting it here then throws
					// ForeignKeyReferenceAlreadyHasValueException, keeping the stored key tied to
					// the referenced object.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_NCODE", DbType="NVarChar(MAX)")]
		public string PERSON_NCODE
		{
			get
			{
				return this._PERSON_NCODE;
			}
			set
			{
				if ((this._PERSON_NCODE != value))
				{
					this.SendPropertyChanging();
					this._PERSON_NCODE = value;
					this.SendPropertyChanged("PERSON_NCODE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_IDNUM", DbType="NVarChar(MAX)")]
		public string PERSON_IDNUM
		{
			get
			{
				return this._PERSON_IDNUM;
			}
			set
			{
				if ((this._PERSON_IDNUM != value))
				{
					this.SendPropertyChanging();
					this._PERSON_IDNUM = value;
					this.SendPropertyChanged("PERSON_IDNUM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_FNAME", DbType="NVarChar(MAX)")]
		public string PERSON_FNAME
		{
			get
			{
				return this._PERSON_FNAME;
			}
			set
			{
				if ((this._PERSON_FNAME != value))
				{
					this.SendPropertyChanging();
					this._PERSON_FNAME = value;
					this.SendPropertyChanged("PERSON_FNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_BDATE", DbType="Date")]
		public System.Nullable<System.DateTime> PERSON_BDATE
		{
			get
			{
				return this._PERSON_BDATE;
			}
			set
			{
				if ((this._PERSON_BDATE != value))
				{
					this.SendPropertyChanging();
					this._PERSON_BDATE = value;
					this.SendPropertyChanged("PERSON_BDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_RELIGION", DbType="NVarChar(MAX)")]
		public string PERSON_RELIGION
		{
			get
			{
				return this._PERSON_RELIGION;
			}
			set
			{
				if ((this._PERSON_RELIGION != value))
				{
					this.SendPropertyChanging();
					this._PERSON_RELIGION = value;
					this.SendPropertyChanged("PERSON_RELIGION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_GILDER", DbType="NVarChar(MAX)")]
		public string PERSON_GILDER
		{
			get
			{
				return this._PERSON_GILDER;
			}
			set
			{
				if ((this._PERSON_GILDER != value))
				{
					this.SendPropertyChanging();
					this._PERSON_GILDER = value;
					this.SendPropertyChanged("PERSON_GILDER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_NATIONALITY", DbType="NVarChar(MAX)")]
		public string PERSON_NATIONALITY
		{
			get
			{
				return this._PERSON_NATIONALITY;
			}
			set
			{
				if ((this._PERSON_NATIONALITY != value))
				{
					this.SendPropertyChanging();
					this._PERSON_NATIONALITY = value;
					this.SendPropertyChanged("PERSON_NATIONALITY");
				}
			}
		}
		
		/// <summary>
		/// Nullable bit: true, false and null are three distinct stored states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_GENDER", DbType="Bit")]
		public System.Nullable<bool> PERSON_GENDER
		{
			get
			{
				return this._PERSON_GENDER;
			}
			set
			{
				if ((this._PERSON_GENDER != value))
				{
					this.SendPropertyChanging();
					this._PERSON_GENDER = value;
					this.SendPropertyChanged("PERSON_GENDER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PLACEB", DbType="NVarChar(MAX)")]
		public string PERSON_PLACEB
		{
			get
			{
				return this._PERSON_PLACEB;
			}
			set
			{
				if ((this._PERSON_PLACEB != value))
				{
					this.SendPropertyChanging();
					this._PERSON_PLACEB = value;
					this.SendPropertyChanged("PERSON_PLACEB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PLACEBD", DbType="NVarChar(MAX)")]
		public string PERSON_PLACEBD
		{
			get
			{
				return this._PERSON_PLACEBD;
			}
			set
			{
				if ((this._PERSON_PLACEBD != value))
				{
					this.SendPropertyChanging();
					this._PERSON_PLACEBD = value;
					this.SendPropertyChanged("PERSON_PLACEBD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_ADDRESS", DbType="NVarChar(MAX)")]
		public string PERSON_ADDRESS
		{
			get
			{
				return this._PERSON_ADDRESS;
			}
			set
			{
				if ((this._PERSON_ADDRESS != value))
				{
					this.SendPropertyChanging();
					this._PERSON_ADDRESS = value;
					this.SendPropertyChanged("PERSON_ADDRESS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_EMAIL", DbType="NVarChar(MAX)")]
		public string PERSON_EMAIL
		{
			get
			{
				return this._PERSON_EMAIL;
			}
			set
			{
				if ((this._PERSON_EMAIL != value))
				{
					this.SendPropertyChanging();
					this._PERSON_EMAIL = value;
					this.SendPropertyChanged("PERSON_EMAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_EDU", DbType="NVarChar(MAX)")]
		public string PERSON_EDU
		{
			get
			{
				return this._PERSON_EDU;
			}
			set
			{
				if ((this._PERSON_EDU != value))
				{
					this.SendPropertyChanging();
					this._PERSON_EDU = value;
					this.SendPropertyChanged("PERSON_EDU");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_NCHILDEREN", DbType="Int")]
		public System.Nullable<int> PERSON_NCHILDEREN
		{
			get
			{
				return this._PERSON_NCHILDEREN;
			}
			set
			{
				if ((this._PERSON_NCHILDEREN != value))
				{
					this.SendPropertyChanging();
					this._PERSON_NCHILDEREN = value;
					this.SendPropertyChanged("PERSON_NCHILDEREN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_EDUAS", DbType="NVarChar(MAX)")]
		public string PERSON_EDUAS
		{
			get
			{
				return this._PERSON_EDUAS;
			}
			set
			{
				if ((this._PERSON_EDUAS != value))
				{
					this.SendPropertyChanging();
					this._PERSON_EDUAS = value;
					this.SendPropertyChanged("PERSON_EDUAS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_MSTATUS", DbType="NVarChar(MAX)")]
		public string PERSON_MSTATUS
		{
			get
			{
				return this._PERSON_MSTATUS;
			}
			set
			{
				if ((this._PERSON_MSTATUS != value))
				{
					this.SendPropertyChanging();
					this._PERSON_MSTATUS = value;
					this.SendPropertyChanged("PERSON_MSTATUS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_MARITAL", DbType="Bit")]
		public System.Nullable<bool> PERSON_MARITAL
		{
			get
			{
				return this._PERSON_MARITAL;
			}
			set
			{
				if ((this._PERSON_MARITAL != value))
				{
					this.SendPropertyChanging();
					this._PERSON_MARITAL = value;
					this.SendPropertyChanged("PERSON_MARITAL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_HSTATUS", DbType="NVarChar(MAX)")]
		public string PERSON_HSTATUS
		{
			get
			{
				return this._PERSON_HSTATUS;
			}
			set
			{
				if ((this._PERSON_HSTATUS != value))
				{
					this.SendPropertyChanging();
					this._PERSON_HSTATUS = value;
					this.SendPropertyChanged("PERSON_HSTATUS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PGRADUATION", DbType="NVarChar(MAX)")]
		public string PERSON_PGRADUATION
		{
			get
			{
				return this._PERSON_PGRADUATION;
			}
			set
			{
				if ((this._PERSON_PGRADUATION != value))
				{
					this.SendPropertyChanging();
					this._PERSON_PGRADUATION = value;
					this.SendPropertyChanged("PERSON_PGRADUATION");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_ARANK", DbType="NVarChar(MAX)")]
		public string PERSON_ARANK
		{
			get
			{
				return this._PERSON_ARANK;
			}
			set
			{
				if ((this._PERSON_ARANK != value))
				{
					this.SendPropertyChanging();
					this._PERSON_ARANK = value;
					this.SendPropertyChanged("PERSON_ARANK");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_PCODE", DbType="NVarChar(MAX)")]
		public string PERSON_PCODE
		{
			get
			{
				return this._PERSON_PCODE;
			}
			set
			{
				if ((this._PERSON_PCODE != value))
				{
					this.SendPropertyChanging();
					this._PERSON_PCODE = value;
					this.SendPropertyChanged("PERSON_PCODE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSON_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> PERSON_DATESET
		{
			get
			{
				return this._PERSON_DATESET;
			}
			set
			{
				if ((this._PERSON_DATESET != value))
				{
					this.SendPropertyChanging();
					this._PERSON_DATESET = value;
					this.SendPropertyChanged("PERSON_DATESET");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey both name PERSONALID, so this row's PERSONALID is matched against
		/// the parent's PERSONALID; IsForeignKey marks this side as the one that stores the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPerson", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				// Reading Entity can trigger a deferred load of the parent when the object is
				// attached to a DataContext.
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Also proceeds when the new value equals the current one but the link has never
				// been loaded or assigned, so assigning null to a fresh object still marks the
				// link assigned and raises the events.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old parent is detached first. The link is cleared, then this object is
					// removed from that parent's PayRollPersons collection, and only after that is
					// the new parent stored.
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollPersons.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						// The new parent's PayRollPersons collection gains this object, and its
						// PERSONALID is copied straight into the field, because the PERSONALID
						// property would throw now that the link holds an assigned value. Example:
						// assigning a parent whose PERSONALID is 7 leaves PERSONALID at 7 with no
						// PERSONALID change event.
						value.PayRollPersons.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// With no parent the key becomes null, so the row is stored without a
						// parent key.
						this._PERSONALID = default(Nullable<int>);
					}
					// Only a PayRollPersonal change is announced; listeners watching PERSONALID
					// are not told that the key moved.
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		/// <summary>
		/// Same mechanics as PayRollPersonal but tied to the parent's PayRollPersons1 collection.
		/// Because both links write the one _PERSONALID field, whichever link is assigned last
		/// decides the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollPerson1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						previousValue.PayRollPersons1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollPersons1.Add(this);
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
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args when a handler is attached. It
		/// is virtual, so a subclass can add to or replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh PropertyChangedEventArgs carrying the name passed by the setter; nothing
		/// fires when no handler is attached.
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
