/*
 * Maps one row of dbo.PayRollReagentAndTheSponsor to an object that LINQ to SQL can query, track
 * and save, linked by PERSONALID to PayRollPersonal through two separate associations. Each column
 * setter ignores a value equal to the current one. Otherwise it runs the matching partial Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged with the property name
 * and then runs the Changed hook. The two association setters keep the PayRollPersonal side's
 * collections in step and copy its PERSONALID into the shared key field. That is why the plain
 * PERSONALID setter refuses changes once either reference is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollReagentAndTheSponsor")]
	public partial class PayRollReagentAndTheSponsor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and every setter. Its property name is empty, so
		/// PropertyChanging listeners learn only that this object is about to change, not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private string _REAGENTANDTHESPONSOR_NAME;
		
		private string _REAGENTANDTHESPONSOR_FAMILY;
		
		private System.Nullable<short> _REAGENTANDTHESPONSOR_TITLE;
		
		private string _REAGENTANDTHESPONSOR_TELL;
		
		private System.Nullable<System.DateTime> _REAGENTANDTHESPONSOR_DATESET;
		
		/// <summary>
		/// Backing store for the PayRollPersonal association; this and _PayRollPersonal1 both
		/// resolve through the same PERSONALID key.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Another part of this partial class may implement these hooks; when none does, the calls to
    /// them are removed along with the declarations, so setters pay nothing for them.
    /// </summary>
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUSIDChanging(string value);
    partial void OnUSIDChanged();
    partial void OnPERSONALIDChanging(System.Nullable<int> value);
    partial void OnPERSONALIDChanged();
    partial void OnREAGENTANDTHESPONSOR_NAMEChanging(string value);
    partial void OnREAGENTANDTHESPONSOR_NAMEChanged();
    partial void OnREAGENTANDTHESPONSOR_FAMILYChanging(string value);
    partial void OnREAGENTANDTHESPONSOR_FAMILYChanged();
    partial void OnREAGENTANDTHESPONSOR_TITLEChanging(System.Nullable<short> value);
    partial void OnREAGENTANDTHESPONSOR_TITLEChanged();
    partial void OnREAGENTANDTHESPONSOR_TELLChanging(string value);
    partial void OnREAGENTANDTHESPONSOR_TELLChanged();
    partial void OnREAGENTANDTHESPONSOR_DATESETChanging(System.Nullable<System.DateTime> value);
    partial void OnREAGENTANDTHESPONSOR_DATESETChanged();
    #endregion
		
    public PayRollReagentAndTheSponsor()
    {
      // Both references start in the default state, neither loaded nor assigned, so PERSONALID
      // stays directly settable until an association is assigned or loaded; OnCreated runs after
      // this, so a hook sees that state.
      this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
      this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
      OnCreated();
    }
		
		/// <summary>
		/// The database assigns this identity on insert, and AutoSync.OnInsert copies it back into
		/// _ID after the row is saved, so a new object reads 0 until then unless set.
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
				// Equal values return early with no hooks or events, so assigning the same ID
				// again marks nothing as changed.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					// PropertyChanging is raised before the field is written so a listener can
					// still read the old value.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
					this.OnUSIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.OnUSIDChanged();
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
				// Nullable comparison treats null against null as equal and null against 5 as
				// different, so clearing an already empty key raises nothing.
				if ((this._PERSONALID != value))
				{
					// Once either association holds a loaded or assigned entity, the key can
					// change only through that association's setter, so this throws before any
					// hook or event runs.
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_NAME", DbType="NVarChar(MAX)")]
		public string REAGENTANDTHESPONSOR_NAME
		{
			get
			{
				return this._REAGENTANDTHESPONSOR_NAME;
			}
			set
			{
				if ((this._REAGENTANDTHESPONSOR_NAME != value))
				{
					this.OnREAGENTANDTHESPONSOR_NAMEChanging(value);
					this.SendPropertyChanging();
					this._REAGENTANDTHESPONSOR_NAME = value;
					this.SendPropertyChanged("REAGENTANDTHESPONSOR_NAME");
					this.OnREAGENTANDTHESPONSOR_NAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_FAMILY", DbType="NVarChar(MAX)")]
		public string REAGENTANDTHESPONSOR_FAMILY
		{
			get
			{
				return this._REAGENTANDTHESPONSOR_FAMILY;
			}
			set
			{
				if ((this._REAGENTANDTHESPONSOR_FAMILY != value))
				{
					this.OnREAGENTANDTHESPONSOR_FAMILYChanging(value);
					this.SendPropertyChanging();
					this._REAGENTANDTHESPONSOR_FAMILY = value;
					this.SendPropertyChanged("REAGENTANDTHESPONSOR_FAMILY");
					this.OnREAGENTANDTHESPONSOR_FAMILYChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_TITLE", DbType="SmallInt")]
		public System.Nullable<short> REAGENTANDTHESPONSOR_TITLE
		{
			get
			{
				return this._REAGENTANDTHESPONSOR_TITLE;
			}
			set
			{
				if ((this._REAGENTANDTHESPONSOR_TITLE != value))
				{
					this.OnREAGENTANDTHESPONSOR_TITLEChanging(value);
					this.SendPropertyChanging();
					this._REAGENTANDTHESPONSOR_TITLE = value;
					this.SendPropertyChanged("REAGENTANDTHESPONSOR_TITLE");
					this.OnREAGENTANDTHESPONSOR_TITLEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_TELL", DbType="NVarChar(MAX)")]
		public string REAGENTANDTHESPONSOR_TELL
		{
			get
			{
				return this._REAGENTANDTHESPONSOR_TELL;
			}
			set
			{
				if ((this._REAGENTANDTHESPONSOR_TELL != value))
				{
					this.OnREAGENTANDTHESPONSOR_TELLChanging(value);
					this.SendPropertyChanging();
					this._REAGENTANDTHESPONSOR_TELL = value;
					this.SendPropertyChanged("REAGENTANDTHESPONSOR_TELL");
					this.OnREAGENTANDTHESPONSOR_TELLChanged();
				}
			}
		}
		
		/// <summary>
		/// Date column: only the calendar day is stored, so a time of day set here does not survive
		/// a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REAGENTANDTHESPONSOR_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> REAGENTANDTHESPONSOR_DATESET
		{
			get
			{
				return this._REAGENTANDTHESPONSOR_DATESET;
			}
			set
			{
				if ((this._REAGENTANDTHESPONSOR_DATESET != value))
				{
					this.OnREAGENTANDTHESPONSOR_DATESETChanging(value);
					this.SendPropertyChanging();
					this._REAGENTANDTHESPONSOR_DATESET = value;
					this.SendPropertyChanged("REAGENTANDTHESPONSOR_DATESET");
					this.OnREAGENTANDTHESPONSOR_DATESETChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollReagentAndTheSponsor", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// The HasLoadedOrAssignedValue test lets a first assignment of null through on a
				// fresh object: previousValue and value are both null, yet the body runs, marks
				// the reference as assigned and sets _PERSONALID to null.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the old owner's collection drops this row, so
						// if that removal sets this property back to null, the guard above sees no
						// change and stops.
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollReagentAndTheSponsors.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollReagentAndTheSponsors.Add(this);
						// The key is copied straight into the field, bypassing the PERSONALID
						// setter and its exception; only a PayRollPersonal change event is raised,
						// none for PERSONALID.
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						// Assigning null clears the key too, so PERSONALID 7 becomes null.
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollReagentAndTheSponsor1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						previousValue.PayRollReagentAndTheSponsors1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollReagentAndTheSponsors1.Add(this);
						// Writes the same _PERSONALID as PayRollPersonal, so whichever association
						// is assigned last decides the stored key.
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
			// The null check is needed because raising an event with no subscribers would throw
			// NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is made per call because each one carries the changed
				// property's name, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
