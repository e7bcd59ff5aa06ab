/*
 * Maps each row of dbo.PayRollAdvanced to a PayRollAdvanced object for LINQ to SQL. A row holds an
 * amount, a received amount, two dates, a description, a user id, a nullable bit state and
 * ADVANCED_Atf for one person. Setters ignore unchanged values; otherwise they call the Changing
 * hook, raise PropertyChanging, write, raise PropertyChanged and call the Changed hook, in that
 * order, so a DataContext can record original values. PERSONALID links the row to two
 * PayRollPersonal navigation properties that share it and update the person's PayRollAdvanceds and
 * PayRollAdvanceds1 collections.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollAdvanced")]
	public partial class PayRollAdvanced : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance with an empty property name is reused for every PropertyChanging
		/// event, so that event never says which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ADVANCED_ID;
		
		private System.Nullable<double> _ADVANCED_AMONT;
		
		private System.Nullable<System.DateTime> _ADVANCED_DATESET;
		
		private System.Nullable<int> _ADVANCED_Atf;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<double> _ADVANCED_RECIVEAMOUNT;
		
		private string _ADVANCED_DESCRIPTION;
		
		private System.Nullable<System.DateTime> _ADVANCED_DATE;
		
		private string _USERID;
		
		private System.Nullable<bool> _ADVANCED_STATE;
		
		/// <summary>
		/// These two references are both keyed on _PERSONALID and start neither loaded nor
		/// assigned; once either is filled, PERSONALID can no longer be set directly.
		/// </summary>
		private EntityRef<PayRollPersonal> _PayRollPersonal;
		
		private EntityRef<PayRollPersonal> _PayRollPersonal1;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Optional hooks. Without a body elsewhere in the partial class the calls vanish; with
		/// one, a Changing hook sees the new value before anything is written.
		/// </summary>
		partial void OnCreated();
		partial void OnADVANCED_IDChanging(int value);
		partial void OnADVANCED_IDChanged();
		partial void OnADVANCED_AMONTChanging(System.Nullable<double> value);
		partial void OnADVANCED_AMONTChanged();
		partial void OnADVANCED_DATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnADVANCED_DATESETChanged();
		partial void OnADVANCED_AtfChanging(System.Nullable<int> value);
		partial void OnADVANCED_AtfChanged();
		partial void OnPERSONALIDChanging(System.Nullable<int> value);
		partial void OnPERSONALIDChanged();
		partial void OnADVANCED_RECIVEAMOUNTChanging(System.Nullable<double> value);
		partial void OnADVANCED_RECIVEAMOUNTChanged();
		partial void OnADVANCED_DESCRIPTIONChanging(string value);
		partial void OnADVANCED_DESCRIPTIONChanged();
		partial void OnADVANCED_DATEChanging(System.Nullable<System.DateTime> value);
		partial void OnADVANCED_DATEChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OnADVANCED_STATEChanging(System.Nullable<bool> value);
		partial void OnADVANCED_STATEChanged();
		#endregion

		/// <summary>
		/// Sets both references to empty before OnCreated, so a hook body runs on a fully
		/// initialized object.
		/// </summary>
		public PayRollAdvanced()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
			OnCreated();
		}

		/// <summary>
		/// Database identity key, read back into this property by AutoSync.OnInsert once the row is
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ADVANCED_ID
		{
			get
			{
				return this._ADVANCED_ID;
			}
			set
			{
				if ((this._ADVANCED_ID != value))
				{
					this.OnADVANCED_IDChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_ID = value;
					this.SendPropertyChanged("ADVANCED_ID");
					this.OnADVANCED_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_AMONT", DbType="Float")]
		public System.Nullable<double> ADVANCED_AMONT
		{
			get
			{
				return this._ADVANCED_AMONT;
			}
			set
			{
				// Float maps to double. Because NaN never equals itself, assigning double.NaN over
				// a stored NaN still counts as a change and raises both events.
				if ((this._ADVANCED_AMONT != value))
				{
					this.OnADVANCED_AMONTChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_AMONT = value;
					this.SendPropertyChanged("ADVANCED_AMONT");
					this.OnADVANCED_AMONTChanged();
				}
			}
		}
		
		/// <summary>
		/// A Date column keeps only the day, so any time-of-day in the assigned DateTime is not
		/// kept once stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> ADVANCED_DATESET
		{
			get
			{
				return this._ADVANCED_DATESET;
			}
			set
			{
				if ((this._ADVANCED_DATESET != value))
				{
					this.OnADVANCED_DATESETChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_DATESET = value;
					this.SendPropertyChanged("ADVANCED_DATESET");
					this.OnADVANCED_DATESETChanged();
				}
			}
		}
		
		/// <summary>
		/// A plain nullable int column with no association attached to it here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_Atf", DbType="Int")]
		public System.Nullable<int> ADVANCED_Atf
		{
			get
			{
				return this._ADVANCED_Atf;
			}
			set
			{
				if ((this._ADVANCED_Atf != value))
				{
					this.OnADVANCED_AtfChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_Atf = value;
					this.SendPropertyChanged("ADVANCED_Atf");
					this.OnADVANCED_AtfChanged();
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
					// Guards the shared key: once either reference is loaded or assigned, this
					// throws. Set the key on a fresh object first, or move the row to another
					// person by assigning PayRollPersonal.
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
		
		/// <summary>
		/// Stored separately from ADVANCED_AMONT, and nothing in this class relates the two values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_RECIVEAMOUNT", DbType="Float")]
		public System.Nullable<double> ADVANCED_RECIVEAMOUNT
		{
			get
			{
				return this._ADVANCED_RECIVEAMOUNT;
			}
			set
			{
				if ((this._ADVANCED_RECIVEAMOUNT != value))
				{
					this.OnADVANCED_RECIVEAMOUNTChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_RECIVEAMOUNT = value;
					this.SendPropertyChanged("ADVANCED_RECIVEAMOUNT");
					this.OnADVANCED_RECIVEAMOUNTChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed length limit. The setter compares the old and new text by
		/// content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string ADVANCED_DESCRIPTION
		{
			get
			{
				return this._ADVANCED_DESCRIPTION;
			}
			set
			{
				if ((this._ADVANCED_DESCRIPTION != value))
				{
					this.OnADVANCED_DESCRIPTIONChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_DESCRIPTION = value;
					this.SendPropertyChanged("ADVANCED_DESCRIPTION");
					this.OnADVANCED_DESCRIPTIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> ADVANCED_DATE
		{
			get
			{
				return this._ADVANCED_DATE;
			}
			set
			{
				if ((this._ADVANCED_DATE != value))
				{
					this.OnADVANCED_DATEChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_DATE = value;
					this.SendPropertyChanged("ADVANCED_DATE");
					this.OnADVANCED_DATEChanged();
				}
			}
		}
		
		/// <summary>
		/// The column allows 20 characters; longer text passes the setter unchanged because no
		/// length check is made.
		/// </summary>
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit gives three states: null, false and true. Going from null to false counts
		/// as a change and raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADVANCED_STATE", DbType="Bit")]
		public System.Nullable<bool> ADVANCED_STATE
		{
			get
			{
				return this._ADVANCED_STATE;
			}
			set
			{
				if ((this._ADVANCED_STATE != value))
				{
					this.OnADVANCED_STATEChanging(value);
					this.SendPropertyChanging();
					this._ADVANCED_STATE = value;
					this.SendPropertyChanged("ADVANCED_STATE");
					this.OnADVANCED_STATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAdvanced", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				// Enters when the person differs or when the reference was never loaded or
				// assigned. On first use, assigning the same person still records the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Clearing the reference before removing this row from the old person's
					// collection means a callback into this setter with null finds nothing to do.
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollAdvanceds.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollAdvanceds.Add(this);
						// Copies the person's key straight into the field, skipping the PERSONALID
						// guard, hooks and events. For example, assigning a person with PERSONALID
						// 12 leaves this row's key at 12, and assigning null clears it.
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
		/// Uses the same _PERSONALID as PayRollPersonal and the PayRollAdvanceds1 collection. The
		/// most recent assignment to either reference sets the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollAdvanced1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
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
						previousValue.PayRollAdvanceds1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollAdvanceds1.Add(this);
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
		/// Fires before the field changes so a tracker can snapshot the old values; it is skipped
		/// when nobody subscribes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write with the property's name, so a bound view can refresh that single
		/// value.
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
#pragma warning restore 1591
