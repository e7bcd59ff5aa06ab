/*
 * Maps three SQL Server tables (dbo.PayRollTAXCOMPANY, dbo.PayRollTaxPrivate and dbo.PayRollTell)
 * to LINQ to SQL entity classes, whose attributes tell a DataContext which column each property
 * reads and writes. Every property setter follows the same steps: compare with the stored value,
 * raise PropertyChanging, store the value, then raise PropertyChanged, so the change tracker sees
 * the edit before it happens. PayRollTaxPrivate and PayRollTell each hold two references to
 * PayRollPersonal, and both references are keyed on the same PERSONALID field. Their association
 * setters keep the matching collections on PayRollPersonal in step and copy that entity's key into
 * PERSONALID. Once either reference is loaded or assigned, setting PERSONALID directly throws.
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
	/// <summary>
	/// Entity for dbo.PayRollTAXCOMPANY, with no associations to other entities. ID is the primary
	/// key but is not database-generated, so the caller must assign a unique ID before inserting a
	/// row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTAXCOMPANY")]
	public class PayRollTAXCOMPANY : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing field for the primary key; if never set it stays 0, and 0 is the value that
		/// would be inserted.
		/// </summary>
		private int _ID;
		/// <summary>
		/// The string fields from here through _TAXBRANCH_SEMATSIGNATURE2 map NVarChar(MAX)
		/// columns, and a null field corresponds to a database NULL.
		/// </summary>
		private string _TAXBRANCH_IDLICENCE;
		/// <summary>
		/// The nullable int fields map plain Int columns, so a row can hold no value here instead
		/// of 0.
		/// </summary>
		private System.Nullable<int> _TAXBRANCH_BRANCHCODE;
		private System.Nullable<int> _TAXBRANCH_MAVADI;
		private string _TAXBRANCH_MAVADINAME;
		private string _TAXBRANCH_NAME;
		private string _TAXBRANCH_Family;
		private string _TAXBRANCH_POSTALCODE;
		private string _TAXBRANCH_BRANCHNAME;
		private string _TAXBRANCH_IDEGTESADI;
		private string _TAXBRANCH_TELL;
		private string _TAXBRANCH_TAXOFFICECODE;
		private string _TAXBRANCH_CENTRALOFFICENAME;
		private string _TAXBRANCH_ADDRESS;
		private string _TAXBRANCH_NATIONALCODE1;
		private string _TAXBRANCH_NAMESIGNATURE1;
		private string _TAXBRANCH_FAMILYSIGNATURE1;
		private string _TAXBRANCH_SEMATSIGNATURE1;
		private string _TAXBRANCH_NATIONALCODE2;
		private string _TAXBRANCH_NAMESIGNATURE2;
		private string _TAXBRANCH_FAMILYSIGNATURE2;
		private string _TAXBRANCH_SEMATSIGNATURE2;
		/// <summary>
		/// Maps an NVarChar(20) column, unlike the other text fields on this class, so its text is
		/// limited to 20 characters by the column type.
		/// </summary>
		private string _USID;
		private System.Nullable<System.DateTime> _DATESET;
		/// <summary>
		/// Does no setup, so a new instance has ID 0, null strings and null nullable values until
		/// properties are assigned.
		/// </summary>
		public PayRollTAXCOMPANY()
		{
		}
		/// <summary>
		/// The primary-key property; every setter below in this class follows the same compare,
		/// notify, store and notify sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held returns without raising any event, so the
				// tracker does not see a change for a no-op assignment.
				if ((this._ID != value))
				{
					// Raised before the field changes so that a subscriber can still read the old
					// value at this point.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_IDLICENCE", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_IDLICENCE
		{
			get
			{
				return this._TAXBRANCH_IDLICENCE;
			}
			set
			{
				// String != compares contents, so assigning a different string object with the
				// same text raises nothing.
				if ((this._TAXBRANCH_IDLICENCE != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_IDLICENCE = value;
					this.SendPropertyChanged("TAXBRANCH_IDLICENCE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_BRANCHCODE", DbType="Int")]
		public System.Nullable<int> TAXBRANCH_BRANCHCODE
		{
			get
			{
				return this._TAXBRANCH_BRANCHCODE;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and returns early,
				// while null against 0 counts as different and raises both events.
				if ((this._TAXBRANCH_BRANCHCODE != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_BRANCHCODE = value;
					this.SendPropertyChanged("TAXBRANCH_BRANCHCODE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_MAVADI", DbType="Int")]
		public System.Nullable<int> TAXBRANCH_MAVADI
		{
			get
			{
				return this._TAXBRANCH_MAVADI;
			}
			set
			{
				if ((this._TAXBRANCH_MAVADI != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_MAVADI = value;
					this.SendPropertyChanged("TAXBRANCH_MAVADI");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_MAVADINAME", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_MAVADINAME
		{
			get
			{
				return this._TAXBRANCH_MAVADINAME;
			}
			set
			{
				if ((this._TAXBRANCH_MAVADINAME != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_MAVADINAME = value;
					this.SendPropertyChanged("TAXBRANCH_MAVADINAME");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_NAME", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_NAME
		{
			get
			{
				return this._TAXBRANCH_NAME;
			}
			set
			{
				if ((this._TAXBRANCH_NAME != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_NAME = value;
					this.SendPropertyChanged("TAXBRANCH_NAME");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_Family", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_Family
		{
			get
			{
				return this._TAXBRANCH_Family;
			}
			set
			{
				if ((this._TAXBRANCH_Family != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_Family = value;
					this.SendPropertyChanged("TAXBRANCH_Family");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_POSTALCODE", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_POSTALCODE
		{
			get
			{
				return this._TAXBRANCH_POSTALCODE;
			}
			set
			{
				if ((this._TAXBRANCH_POSTALCODE != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_POSTALCODE = value;
					this.SendPropertyChanged("TAXBRANCH_POSTALCODE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_BRANCHNAME", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_BRANCHNAME
		{
			get
			{
				return this._TAXBRANCH_BRANCHNAME;
			}
			set
			{
				if ((this._TAXBRANCH_BRANCHNAME != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_BRANCHNAME = value;
					this.SendPropertyChanged("TAXBRANCH_BRANCHNAME");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_IDEGTESADI", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_IDEGTESADI
		{
			get
			{
				return this._TAXBRANCH_IDEGTESADI;
			}
			set
			{
				if ((this._TAXBRANCH_IDEGTESADI != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_IDEGTESADI = value;
					this.SendPropertyChanged("TAXBRANCH_IDEGTESADI");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_TELL", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_TELL
		{
			get
			{
				return this._TAXBRANCH_TELL;
			}
			set
			{
				if ((this._TAXBRANCH_TELL != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_TELL = value;
					this.SendPropertyChanged("TAXBRANCH_TELL");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_TAXOFFICECODE", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_TAXOFFICECODE
		{
			get
			{
				return this._TAXBRANCH_TAXOFFICECODE;
			}
			set
			{
				if ((this._TAXBRANCH_TAXOFFICECODE != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_TAXOFFICECODE = value;
					this.SendPropertyChanged("TAXBRANCH_TAXOFFICECODE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_CENTRALOFFICENAME", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_CENTRALOFFICENAME
		{
			get
			{
				return this._TAXBRANCH_CENTRALOFFICENAME;
			}
			set
			{
				if ((this._TAXBRANCH_CENTRALOFFICENAME != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_CENTRALOFFICENAME = value;
					this.SendPropertyChanged("TAXBRANCH_CENTRALOFFICENAME");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_ADDRESS", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_ADDRESS
		{
			get
			{
				return this._TAXBRANCH_ADDRESS;
			}
			set
			{
				if ((this._TAXBRANCH_ADDRESS != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_ADDRESS = value;
					this.SendPropertyChanged("TAXBRANCH_ADDRESS");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_NATIONALCODE1", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_NATIONALCODE1
		{
			get
			{
				return this._TAXBRANCH_NATIONALCODE1;
			}
			set
			{
				if ((this._TAXBRANCH_NATIONALCODE1 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_NATIONALCODE1 = value;
					this.SendPropertyChanged("TAXBRANCH_NATIONALCODE1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_NAMESIGNATURE1", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_NAMESIGNATURE1
		{
			get
			{
				return this._TAXBRANCH_NAMESIGNATURE1;
			}
			set
			{
				if ((this._TAXBRANCH_NAMESIGNATURE1 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_NAMESIGNATURE1 = value;
					this.SendPropertyChanged("TAXBRANCH_NAMESIGNATURE1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_FAMILYSIGNATURE1", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_FAMILYSIGNATURE1
		{
			get
			{
				return this._TAXBRANCH_FAMILYSIGNATURE1;
			}
			set
			{
				if ((this._TAXBRANCH_FAMILYSIGNATURE1 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_FAMILYSIGNATURE1 = value;
					this.SendPropertyChanged("TAXBRANCH_FAMILYSIGNATURE1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_SEMATSIGNATURE1", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_SEMATSIGNATURE1
		{
			get
			{
				return this._TAXBRANCH_SEMATSIGNATURE1;
			}
			set
			{
				if ((this._TAXBRANCH_SEMATSIGNATURE1 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_SEMATSIGNATURE1 = value;
					this.SendPropertyChanged("TAXBRANCH_SEMATSIGNATURE1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_NATIONALCODE2", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_NATIONALCODE2
		{
			get
			{
				return this._TAXBRANCH_NATIONALCODE2;
			}
			set
			{
				if ((this._TAXBRANCH_NATIONALCODE2 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_NATIONALCODE2 = value;
					this.SendPropertyChanged("TAXBRANCH_NATIONALCODE2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_NAMESIGNATURE2", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_NAMESIGNATURE2
		{
			get
			{
				return this._TAXBRANCH_NAMESIGNATURE2;
			}
			set
			{
				if ((this._TAXBRANCH_NAMESIGNATURE2 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_NAMESIGNATURE2 = value;
					this.SendPropertyChanged("TAXBRANCH_NAMESIGNATURE2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_FAMILYSIGNATURE2", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_FAMILYSIGNATURE2
		{
			get
			{
				return this._TAXBRANCH_FAMILYSIGNATURE2;
			}
			set
			{
				if ((this._TAXBRANCH_FAMILYSIGNATURE2 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_FAMILYSIGNATURE2 = value;
					this.SendPropertyChanged("TAXBRANCH_FAMILYSIGNATURE2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXBRANCH_SEMATSIGNATURE2", DbType="NVarChar(MAX)")]
		public string TAXBRANCH_SEMATSIGNATURE2
		{
			get
			{
				return this._TAXBRANCH_SEMATSIGNATURE2;
			}
			set
			{
				if ((this._TAXBRANCH_SEMATSIGNATURE2 != value))
				{
					this.SendPropertyChanging();
					this._TAXBRANCH_SEMATSIGNATURE2 = value;
					this.SendPropertyChanged("TAXBRANCH_SEMATSIGNATURE2");
				}
			}
		}

		/// <summary>
		/// USID is NVarChar(20), like USERID on PayRollTaxPrivate and USID on PayRollTell.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATESET
		{
			get
			{
				return this._DATESET;
			}
			set
			{
				// Lifted comparison on DateTime?, so clearing a stored date to null counts as a
				// change.
				if ((this._DATESET != value))
				{
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
				}
			}
		}

		/// <summary>
		/// These two events are the INotifyPropertyChanging and INotifyPropertyChanged members;
		/// they are only raised through the two helper methods below.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Passes the shared args with an empty property name, so a PropertyChanging handler is
		/// told that the object changed but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Skips raising the event when no handler is subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Unlike the changing notification, this builds new args carrying the property name each
		/// time it runs.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// A static field, so one instance of these args is shared by every PayRollTAXCOMPANY
        /// object.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

	/// <summary>
	/// Entity for dbo.PayRollTaxPrivate. Each row holds three Float values and an optional
	/// PERSONALID that links it to a PayRollPersonal row through two associations.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTaxPrivate")]
	public class PayRollTaxPrivate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _TAXPRIVATE_ID;
		private string _USERID;
		private System.Nullable<System.DateTime> _DETESET;
		private System.Nullable<int> _PERSONALID;
		private System.Nullable<double> _TAXPRIVATE_FROMAMOUNT;
		private System.Nullable<double> _TAXPRIVATE_TOAMOUNT;
		private System.Nullable<double> _TAXPRIVATE_PERSENT;
		/// <summary>
		/// Both references use PERSONALID as their key; they differ only in which PayRollPersonal
		/// collection they join.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		/// <summary>
		/// Both EntityRefs start at their default state, with no entity and
		/// HasLoadedOrAssignedValue false, until they are loaded or one of the association setters
		/// runs.
		/// </summary>
		public PayRollTaxPrivate()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		/// <summary>
		/// Identity key: the database generates the value, and AutoSync.OnInsert reads it back into
		/// this property after the insert, so a new object holds 0 until the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXPRIVATE_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TAXPRIVATE_ID
		{
			get
			{
				return this._TAXPRIVATE_ID;
			}
			set
			{
				if ((this._TAXPRIVATE_ID != value))
				{
					this.SendPropertyChanging();
					this._TAXPRIVATE_ID = value;
					this.SendPropertyChanged("TAXPRIVATE_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(20)")]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				if ((this._USERID != value))
				{
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}

		/// <summary>
		/// Mapped to a Date column, so only the date part of the value corresponds to the column
		/// type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DETESET", DbType="Date")]
		public System.Nullable<System.DateTime> DETESET
		{
			get
			{
				return this._DETESET;
			}
			set
			{
				if ((this._DETESET != value))
				{
					this.SendPropertyChanging();
					this._DETESET = value;
					this.SendPropertyChanged("DETESET");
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
					// Once either reference has been loaded or assigned, the key can only change
					// through PayRollPersonal or PayRollPersonal1. Those setters write _PERSONALID
					// directly, so they do not reach this throw.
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
		/// The three amounts are double? values on Float columns. NaN compares unequal even to NaN,
		/// so assigning NaN over a stored NaN still raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXPRIVATE_FROMAMOUNT", DbType="Float")]
		public System.Nullable<double> TAXPRIVATE_FROMAMOUNT
		{
			get
			{
				return this._TAXPRIVATE_FROMAMOUNT;
			}
			set
			{
				if ((this._TAXPRIVATE_FROMAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._TAXPRIVATE_FROMAMOUNT = value;
					this.SendPropertyChanged("TAXPRIVATE_FROMAMOUNT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXPRIVATE_TOAMOUNT", DbType="Float")]
		public System.Nullable<double> TAXPRIVATE_TOAMOUNT
		{
			get
			{
				return this._TAXPRIVATE_TOAMOUNT;
			}
			set
			{
				if ((this._TAXPRIVATE_TOAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._TAXPRIVATE_TOAMOUNT = value;
					this.SendPropertyChanged("TAXPRIVATE_TOAMOUNT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAXPRIVATE_PERSENT", DbType="Float")]
		public System.Nullable<double> TAXPRIVATE_PERSENT
		{
			get
			{
				return this._TAXPRIVATE_PERSENT;
			}
			set
			{
				if ((this._TAXPRIVATE_PERSENT != value))
				{
					this.SendPropertyChanging();
					this._TAXPRIVATE_PERSENT = value;
					this.SendPropertyChanged("TAXPRIVATE_PERSENT");
				}
			}
		}

		/// <summary>
		/// Assigning a PayRollPersonal moves this row from the old owner's PayRollTaxPrivates
		/// collection to the new owner's and takes over its key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTaxPrivate", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Runs when the entity differs, or when the reference has never been loaded or
				// assigned, so even assigning null the first time records the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before this row is dropped from the old owner's
						// collection, and the new owner is attached only after that.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollTaxPrivates.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollTaxPrivates.Add(this);
						// Copies the owner's key into the field rather than through the PERSONALID
						// property, which avoids its throw and its notifications. For example,
						// assigning a person whose PERSONALID is 7 stores 7 here.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Setting the reference to null clears the key as well, so the row points
						// to no person.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}

		/// <summary>
		/// Same steps as PayRollPersonal, but through PayRollTaxPrivates1. Because both setters
		/// write the shared _PERSONALID, whichever setter runs last decides the key that is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTaxPrivate1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						// Removes this row from the old owner's second collection,
						// PayRollTaxPrivates1, rather than from PayRollTaxPrivates.
						previousValue.PayRollTaxPrivates1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollTaxPrivates1.Add(this);
						// Overwrites the same key that the PayRollPersonal setter writes; for
						// example, assigning a person with key 9 here stores 9 even if
						// PayRollPersonal still holds a person with key 7.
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
		/// Uses the same shared args without a property name as the helper in PayRollTAXCOMPANY.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Builds new args carrying the name of the changed property on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// Shared static args, one instance for all PayRollTaxPrivate objects.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

	/// <summary>
	/// Entity for dbo.PayRollTell: a text value and date for a PayRollPersonal row, with the same
	/// two-reference key setup as PayRollTaxPrivate.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTell")]
	public class PayRollTell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _ID;
		private string _USID;
		private System.Nullable<int> _PERSONALID;
		private string _TELL_TELL;
		private System.Nullable<System.DateTime> _TELL_DATESET;
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		/// <summary>
		/// Both references start unloaded, so PERSONALID can be set directly until one of them is
		/// loaded or assigned.
		/// </summary>
		public PayRollTell()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		/// <summary>
		/// Identity key that the database fills in and that AutoSync.OnInsert reads back after an
		/// insert; until then a new object holds 0.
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
					// The same guard as in PayRollTaxPrivate: after either reference is loaded or
					// assigned, the key has to change through an association setter.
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
		/// Maps an NVarChar(20) column, so the stored text is limited to 20 characters by the
		/// column type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELL_TELL", DbType="NVarChar(20)")]
		public string TELL_TELL
		{
			get
			{
				return this._TELL_TELL;
			}
			set
			{
				if ((this._TELL_TELL != value))
				{
					this.SendPropertyChanging();
					this._TELL_TELL = value;
					this.SendPropertyChanged("TELL_TELL");
				}
			}
		}

		/// <summary>
		/// Maps a Date column, like DETESET on PayRollTaxPrivate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TELL_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> TELL_DATESET
		{
			get
			{
				return this._TELL_DATESET;
			}
			set
			{
				if ((this._TELL_DATESET != value))
				{
					this.SendPropertyChanging();
					this._TELL_DATESET = value;
					this.SendPropertyChanged("TELL_DATESET");
				}
			}
		}
		
		/// <summary>
		/// Moves this row between owners' PayRollTells collections and takes over the new owner's
		/// key, or clears the key when assigned null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTell", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The unloaded-reference test lets the first assignment record the reference as
				// assigned, even when the entity is unchanged.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollTells.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollTells.Add(this);
						// Written to the field directly, so the PERSONALID setter's throw and
						// notifications do not run.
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
		/// Second association over the same key, tied to PayRollTells1; it shares _PERSONALID with
		/// PayRollPersonal, so the setter called last decides the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollTell1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						// The reference is emptied before this row leaves the old owner's
						// PayRollTells1 collection.
						previousValue.PayRollTells1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollTells1.Add(this);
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
		/// Raises PropertyChanging with the shared args, which carry no property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Raises PropertyChanged with new args naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// Static, so one args instance is shared by every PayRollTell object.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
