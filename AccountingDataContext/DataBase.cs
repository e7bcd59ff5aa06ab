/*
 * Defines LINQ to SQL entity classes for four tables, with one class per table and one property
 * per mapped column. Every setter follows the same sequence: it compares the new value with the
 * stored field, raises PropertyChanging, writes the field, then raises PropertyChanged with the
 * property name. A DataContext or any other listener can follow edits through these events.
 * Guaranty also holds two foreign-key references in EntityRef fields, and its association setters
 * keep three things in step: the reference, the scalar key column, and the related object's
 * Guaranties collection. Once a reference has been loaded or assigned, its key column can only
 * change through the association property.
 */
namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;


	/// <summary>
	/// Maps dbo.Formul; apart from the identity key, every column is nullable, and the property
	/// types mirror that.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Formul")]
	public class Formul : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared by all Formul instances; PropertyChanging is always raised with an
		/// empty property name, so listeners learn that the object is about to change but not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; it stays 0 on a new object until the database
		/// supplies a value.
		/// </summary>
		private int _Formul_ID;
		
		private string _Formul_Title;
		
		private string _Formul_Formul;
		
		private System.Nullable<int> _Formul_USID;
		
		private System.Nullable<System.DateTime> _Formul_DateSet;
		
		private System.Nullable<bool> _Formul_Recycle;
		
		private System.Nullable<int> _Formul_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Formul_RecycleDateSet;
		

		public Formul()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this key when the row is
		/// inserted, and LINQ to SQL writes it back into _Formul_ID after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Formul_ID
		{
			get
			{
				return this._Formul_ID;
			}
			set
			{
				// The equality guard means that reassigning the current value raises no events, so
				// the object is not reported as changed.
				if ((this._Formul_ID != value))
				{
					// PropertyChanging comes before the write so that a listener still sees the
					// old value.
					this.SendPropertyChanging();
					this._Formul_ID = value;
					this.SendPropertyChanged("Formul_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_Title", DbType="NVarChar(MAX)")]
		public string Formul_Title
		{
			get
			{
				return this._Formul_Title;
			}
			set
			{
				// The string != operator compares contents, so assigning a different string
				// instance with the same text, such as "Tax" over "Tax", raises nothing; null over
				// null also raises nothing.
				if ((this._Formul_Title != value))
				{
					this.SendPropertyChanging();
					this._Formul_Title = value;
					this.SendPropertyChanged("Formul_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_Formul", DbType="NVarChar(MAX)")]
		public string Formul_Formul
		{
			get
			{
				return this._Formul_Formul;
			}
			set
			{
				if ((this._Formul_Formul != value))
				{
					this.SendPropertyChanging();
					this._Formul_Formul = value;
					this.SendPropertyChanged("Formul_Formul");
				}
			}
		}
		
		/// <summary>
		/// Nullable int column; a null value here is distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_USID", DbType="Int")]
		public System.Nullable<int> Formul_USID
		{
			get
			{
				return this._Formul_USID;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null and null count as equal, null and 5
				// differ, and 5 and 5 are equal, so only a real change fires events.
				if ((this._Formul_USID != value))
				{
					this.SendPropertyChanging();
					this._Formul_USID = value;
					this.SendPropertyChanged("Formul_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Formul_DateSet
		{
			get
			{
				return this._Formul_DateSet;
			}
			set
			{
				// Nullable DateTime compares by value, so the same instant assigned again is
				// ignored, while null versus any date counts as a change.
				if ((this._Formul_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Formul_DateSet = value;
					this.SendPropertyChanged("Formul_DateSet");
				}
			}
		}
		
		/// <summary>
		/// Nullable bit column with three states: true, false and null; moving between null and
		/// false counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_Recycle", DbType="Bit")]
		public System.Nullable<bool> Formul_Recycle
		{
			get
			{
				return this._Formul_Recycle;
			}
			set
			{
				if ((this._Formul_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Formul_Recycle = value;
					this.SendPropertyChanged("Formul_Recycle");
				}
			}
		}
		
		/// <summary>
		/// The same guarded pattern applies to the companion Recycle user and date columns, which
		/// are not tied to Formul_Recycle in any way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Formul_RecycleUSID
		{
			get
			{
				return this._Formul_RecycleUSID;
			}
			set
			{
				if ((this._Formul_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Formul_RecycleUSID = value;
					this.SendPropertyChanged("Formul_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formul_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Formul_RecycleDateSet
		{
			get
			{
				return this._Formul_RecycleDateSet;
			}
			set
			{
				if ((this._Formul_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Formul_RecycleDateSet = value;
					this.SendPropertyChanged("Formul_RecycleDateSet");
				}
			}
		}
		
		/// <summary>
		/// Raised before each accepted change, always with emptyChangingEventArgs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the method does nothing, so a detached object can be edited freely;
		/// the method is virtual, so a subclass can change how the event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carrying the property name is created for each call, unlike the
		/// shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps dbo.GridSetting; each row holds one column's name, index, With value and visibility,
	/// along with a user ID and a date.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GridSetting")]
	public class GridSetting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name changing args as in Formul, one instance for this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GridSettings_ID;
		
		private System.Nullable<int> _GridSettings_ReferID;
		
		private string _GridSettings_ColumnName;
		
		private System.Nullable<int> _GridSettings_Index;
		
		private System.Nullable<double> _GridSettings_With;
		
		private System.Nullable<bool> _GridSettings_Visible;
		
		private System.Nullable<int> _GridSettings_USID;
		
		private System.Nullable<System.DateTime> _GridSettings_DateSet;

		public GridSetting()
		{
		}
		
		/// <summary>
		/// Identity primary key, filled in from the database after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GridSettings_ID
		{
			get
			{
				return this._GridSettings_ID;
			}
			set
			{
				if ((this._GridSettings_ID != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_ID = value;
					this.SendPropertyChanged("GridSettings_ID");
				}
			}
		}
		
		/// <summary>
		/// ReferID is a plain nullable int with no association declared on it, so any value can be
		/// set without a check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_ReferID", DbType="Int")]
		public System.Nullable<int> GridSettings_ReferID
		{
			get
			{
				return this._GridSettings_ReferID;
			}
			set
			{
				if ((this._GridSettings_ReferID != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_ReferID = value;
					this.SendPropertyChanged("GridSettings_ReferID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) string; the comparison is by content, and null is allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_ColumnName", DbType="NVarChar(MAX)")]
		public string GridSettings_ColumnName
		{
			get
			{
				return this._GridSettings_ColumnName;
			}
			set
			{
				if ((this._GridSettings_ColumnName != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_ColumnName = value;
					this.SendPropertyChanged("GridSettings_ColumnName");
				}
			}
		}
		
		/// <summary>
		/// Nullable int for the column's index; nothing here enforces a range or uniqueness among
		/// rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_Index", DbType="Int")]
		public System.Nullable<int> GridSettings_Index
		{
			get
			{
				return this._GridSettings_Index;
			}
			set
			{
				if ((this._GridSettings_Index != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_Index = value;
					this.SendPropertyChanged("GridSettings_Index");
				}
			}
		}
		
		/// <summary>
		/// A Float column maps to Nullable&lt;double&gt;; double equality is exact, so a value such
		/// as 120.0000001 counts as a change from 120.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_With", DbType="Float")]
		public System.Nullable<double> GridSettings_With
		{
			get
			{
				return this._GridSettings_With;
			}
			set
			{
				if ((this._GridSettings_With != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_With = value;
					this.SendPropertyChanged("GridSettings_With");
				}
			}
		}
		
		/// <summary>
		/// Nullable visibility flag; null, true and false are three separate stored states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_Visible", DbType="Bit")]
		public System.Nullable<bool> GridSettings_Visible
		{
			get
			{
				return this._GridSettings_Visible;
			}
			set
			{
				if ((this._GridSettings_Visible != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_Visible = value;
					this.SendPropertyChanged("GridSettings_Visible");
				}
			}
		}
		
		/// <summary>
		/// Nullable user ID column, handled with the same lifted comparison as the other nullable
		/// ints.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_USID", DbType="Int")]
		public System.Nullable<int> GridSettings_USID
		{
			get
			{
				return this._GridSettings_USID;
			}
			set
			{
				if ((this._GridSettings_USID != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_USID = value;
					this.SendPropertyChanged("GridSettings_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GridSettings_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> GridSettings_DateSet
		{
			get
			{
				return this._GridSettings_DateSet;
			}
			set
			{
				if ((this._GridSettings_DateSet != value))
				{
					this.SendPropertyChanging();
					this._GridSettings_DateSet = value;
					this.SendPropertyChanged("GridSettings_DateSet");
				}
			}
		}
		
		/// <summary>
		/// The same pair of change events as in the other entity classes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Null-checked raise; a detached GridSetting with no listeners raises nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps dbo.GroupPhoneBookMessage; the properties use a PhoneBookGroup_ prefix, which differs
	/// from the class name, and the mapping goes by the Storage and column attributes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GroupPhoneBookMessage")]
	public class GroupPhoneBookMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name changing args, one instance for this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhoneBookGroup_Id;
		
		private string _PhoneBookGroup_GroupName;
		
		private System.Nullable<int> _PhoneBookGroup_UserId;
		
		private System.Nullable<System.DateTime> _PhoneBookGroup_DateSet;
		
		private System.Nullable<int> _PhoneBookGroup_DeleteUserId;
		
		private System.Nullable<System.DateTime> _PhoneBookGroup_DeleteDateTime;
		
		private System.Nullable<bool> _PhoneBookGroup_Recycle;
		

		public GroupPhoneBookMessage()
		{
		}
		
		/// <summary>
		/// Identity key, assigned by the database on insert and synced back into
		/// _PhoneBookGroup_Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhoneBookGroup_Id
		{
			get
			{
				return this._PhoneBookGroup_Id;
			}
			set
			{
				if ((this._PhoneBookGroup_Id != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_Id = value;
					this.SendPropertyChanged("PhoneBookGroup_Id");
				}
			}
		}
		
		/// <summary>
		/// Group name as NVarChar(MAX); setting the same text again raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_GroupName", DbType="NVarChar(MAX)")]
		public string PhoneBookGroup_GroupName
		{
			get
			{
				return this._PhoneBookGroup_GroupName;
			}
			set
			{
				if ((this._PhoneBookGroup_GroupName != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_GroupName = value;
					this.SendPropertyChanged("PhoneBookGroup_GroupName");
				}
			}
		}
		
		/// <summary>
		/// Nullable user ID set alongside DateSet; the two are independent columns, and neither
		/// setter touches the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_UserId", DbType="Int")]
		public System.Nullable<int> PhoneBookGroup_UserId
		{
			get
			{
				return this._PhoneBookGroup_UserId;
			}
			set
			{
				if ((this._PhoneBookGroup_UserId != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_UserId = value;
					this.SendPropertyChanged("PhoneBookGroup_UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PhoneBookGroup_DateSet
		{
			get
			{
				return this._PhoneBookGroup_DateSet;
			}
			set
			{
				if ((this._PhoneBookGroup_DateSet != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_DateSet = value;
					this.SendPropertyChanged("PhoneBookGroup_DateSet");
				}
			}
		}
		
		/// <summary>
		/// The delete user and delete time are separate nullable columns, and setting one never
		/// fills in the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_DeleteUserId", DbType="Int")]
		public System.Nullable<int> PhoneBookGroup_DeleteUserId
		{
			get
			{
				return this._PhoneBookGroup_DeleteUserId;
			}
			set
			{
				if ((this._PhoneBookGroup_DeleteUserId != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_DeleteUserId = value;
					this.SendPropertyChanged("PhoneBookGroup_DeleteUserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_DeleteDateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> PhoneBookGroup_DeleteDateTime
		{
			get
			{
				return this._PhoneBookGroup_DeleteDateTime;
			}
			set
			{
				if ((this._PhoneBookGroup_DeleteDateTime != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_DeleteDateTime = value;
					this.SendPropertyChanged("PhoneBookGroup_DeleteDateTime");
				}
			}
		}
		
		/// <summary>
		/// Recycle flag; it is independent of the delete columns above, so any combination can be
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBookGroup_Recycle", DbType="Bit")]
		public System.Nullable<bool> PhoneBookGroup_Recycle
		{
			get
			{
				return this._PhoneBookGroup_Recycle;
			}
			set
			{
				if ((this._PhoneBookGroup_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PhoneBookGroup_Recycle = value;
					this.SendPropertyChanged("PhoneBookGroup_Recycle");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps dbo.Guaranty; besides its scalar columns, it links to one ProductSerial and one
	/// FactorDetail through foreign-key associations.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Guaranty")]
	public class Guaranty : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name changing args, one instance for this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Guaranty_ID;
		
		private System.Nullable<int> _Guaranty_SerialID;
		
		/// <summary>
		/// Money columns map to Nullable&lt;decimal&gt;, so amounts keep exact decimal digits
		/// instead of binary floating point.
		/// </summary>
		private System.Nullable<decimal> _Guaranty_Price;
		
		/// <summary>
		/// Nullable int count for the Mounth column; no lower or upper bound is checked.
		/// </summary>
		private System.Nullable<int> _Guaranty_Mounth;
		
		private string _Guaranty_Description;
		
		private System.Nullable<int> _Guaranty_USID;
		
		private System.Nullable<System.DateTime> _Guaranty_DateSet;
		
		/// <summary>
		/// Start date, kept separate from DateSet; neither setter derives one from the other.
		/// </summary>
		private System.Nullable<System.DateTime> _Guaranty_StartDate;
		
		private System.Nullable<int> _Guaranty_FactorDetailID;
		
		private System.Nullable<bool> _Guaranty_Recycle;
		
		private System.Nullable<int> _Guaranty_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Guaranty_RecycleDate;
		
		private System.Nullable<int> _Guaranty_EditID;
		
		/// <summary>
		/// Holds the related ProductSerial; it starts empty and becomes set only after a load or an
		/// assignment through the ProductSerial property.
		/// </summary>
		private EntityRef<ProductSerial> _ProductSerial;
		
		/// <summary>
		/// Holds the related FactorDetail in the same way, paired with _Guaranty_FactorDetailID.
		/// </summary>
		private EntityRef<FactorDetail> _FactorDetail;

		public Guaranty()
		{
			// A default EntityRef reports HasLoadedOrAssignedValue as false, which is what allows
			// Guaranty_SerialID and Guaranty_FactorDetailID to be set directly on a fresh object.
			this._ProductSerial = default(EntityRef<ProductSerial>);
			this._FactorDetail = default(EntityRef<FactorDetail>);
		}
		
		/// <summary>
		/// Identity primary key, filled in by the database after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Guaranty_ID
		{
			get
			{
				return this._Guaranty_ID;
			}
			set
			{
				if ((this._Guaranty_ID != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_ID = value;
					this.SendPropertyChanged("Guaranty_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_SerialID", DbType="Int")]
		public System.Nullable<int> Guaranty_SerialID
		{
			get
			{
				return this._Guaranty_SerialID;
			}
			set
			{
				if ((this._Guaranty_SerialID != value))
				{
					// Once a ProductSerial is loaded or assigned, a direct key change would
					// disagree with it, so it throws. For example, after assigning a serial with
					// ID 7, setting 8 throws, while setting 7 is skipped by the equality check
					// without throwing.
					if (this._ProductSerial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Only reached when no reference is held, so changing the key here leaves no
					// related object out of step.
					this.SendPropertyChanging();
					this._Guaranty_SerialID = value;
					this.SendPropertyChanged("Guaranty_SerialID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_Price", DbType="Money")]
		public System.Nullable<decimal> Guaranty_Price
		{
			get
			{
				return this._Guaranty_Price;
			}
			set
			{
				if ((this._Guaranty_Price != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_Price = value;
					this.SendPropertyChanged("Guaranty_Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_Mounth", DbType="Int")]
		public System.Nullable<int> Guaranty_Mounth
		{
			get
			{
				return this._Guaranty_Mounth;
			}
			set
			{
				if ((this._Guaranty_Mounth != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_Mounth = value;
					this.SendPropertyChanged("Guaranty_Mounth");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_Description", DbType="NVarChar(MAX)")]
		public string Guaranty_Description
		{
			get
			{
				return this._Guaranty_Description;
			}
			set
			{
				if ((this._Guaranty_Description != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_Description = value;
					this.SendPropertyChanged("Guaranty_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_USID", DbType="Int")]
		public System.Nullable<int> Guaranty_USID
		{
			get
			{
				return this._Guaranty_USID;
			}
			set
			{
				if ((this._Guaranty_USID != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_USID = value;
					this.SendPropertyChanged("Guaranty_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Guaranty_DateSet
		{
			get
			{
				return this._Guaranty_DateSet;
			}
			set
			{
				if ((this._Guaranty_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_DateSet = value;
					this.SendPropertyChanged("Guaranty_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_StartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Guaranty_StartDate
		{
			get
			{
				return this._Guaranty_StartDate;
			}
			set
			{
				if ((this._Guaranty_StartDate != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_StartDate = value;
					this.SendPropertyChanged("Guaranty_StartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_FactorDetailID", DbType="Int")]
		public System.Nullable<int> Guaranty_FactorDetailID
		{
			get
			{
				return this._Guaranty_FactorDetailID;
			}
			set
			{
				if ((this._Guaranty_FactorDetailID != value))
				{
					// Same rule for FactorDetail: once that reference is loaded or assigned,
					// change the link through the FactorDetail property instead of this key.
					if (this._FactorDetail.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Guaranty_FactorDetailID = value;
					this.SendPropertyChanged("Guaranty_FactorDetailID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_Recycle", DbType="Bit")]
		public System.Nullable<bool> Guaranty_Recycle
		{
			get
			{
				return this._Guaranty_Recycle;
			}
			set
			{
				if ((this._Guaranty_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_Recycle = value;
					this.SendPropertyChanged("Guaranty_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Guaranty_RecycleUSID
		{
			get
			{
				return this._Guaranty_RecycleUSID;
			}
			set
			{
				if ((this._Guaranty_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_RecycleUSID = value;
					this.SendPropertyChanged("Guaranty_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Guaranty_RecycleDate
		{
			get
			{
				return this._Guaranty_RecycleDate;
			}
			set
			{
				if ((this._Guaranty_RecycleDate != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_RecycleDate = value;
					this.SendPropertyChanged("Guaranty_RecycleDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guaranty_EditID", DbType="Int")]
		public System.Nullable<int> Guaranty_EditID
		{
			get
			{
				return this._Guaranty_EditID;
			}
			set
			{
				if ((this._Guaranty_EditID != value))
				{
					this.SendPropertyChanging();
					this._Guaranty_EditID = value;
					this.SendPropertyChanged("Guaranty_EditID");
				}
			}
		}
		
		/// <summary>
		/// Links Guaranty_SerialID on this row to ProductSerial_ID on the serial; IsForeignKey
		/// marks this side as the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProductSerial_Guaranty", Storage="_ProductSerial", ThisKey="Guaranty_SerialID", OtherKey="ProductSerial_ID", IsForeignKey=true)]
		public ProductSerial ProductSerial
		{
			get
			{
				return this._ProductSerial.Entity;
			}
			set
			{
				// The old serial is captured first because it has to be detached from afterwards.
				ProductSerial previousValue = this._ProductSerial.Entity;
				// The body runs when the reference changes, and also when nothing has been loaded
				// yet. So assigning null to a fresh object still marks the reference as assigned
				// and clears the key.
				if (((previousValue != value) 
							|| (this._ProductSerial.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so during that call this
						// guaranty already reports no serial.
						this._ProductSerial.Entity = null;
						previousValue.Guaranties.Remove(this);
					}
					// The new reference is stored before the key is copied, so from this point
					// HasLoadedOrAssignedValue is true and the Guaranty_SerialID setter would
					// throw.
					this._ProductSerial.Entity = value;
					if ((value != null))
					{
						// Adds this guaranty to the new serial's Guaranties collection, keeping
						// both sides of the link in agreement.
						value.Guaranties.Add(this);
						// Writes the backing field directly, bypassing the throwing setter. It
						// copies whatever ID the serial holds at that moment; for example, a
						// serial with ProductSerial_ID 12 sets the key to 12.
						this._Guaranty_SerialID = value.ProductSerial_ID;
					}
					else
					{
						// Clearing the reference also clears the key, so the row is written with a
						// null SerialID.
						this._Guaranty_SerialID = default(Nullable<int>);
					}
					// Only "ProductSerial" is announced, even though the key field changed as
					// well; no Guaranty_SerialID notification is raised.
					this.SendPropertyChanged("ProductSerial");
				}
			}
		}
		
		/// <summary>
		/// Links Guaranty_FactorDetailID to FactorDetail_ID on the related FactorDetail, with this
		/// side holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FactorDetail_Guaranty", Storage="_FactorDetail", ThisKey="Guaranty_FactorDetailID", OtherKey="FactorDetail_ID", IsForeignKey=true)]
		public FactorDetail FactorDetail
		{
			get
			{
				return this._FactorDetail.Entity;
			}
			set
			{
				// Same order as in the ProductSerial setter: capture the old value, detach it,
				// attach the new one, then sync the key.
				FactorDetail previousValue = this._FactorDetail.Entity;
				if (((previousValue != value) 
							|| (this._FactorDetail.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so during that call this guaranty no longer
						// reports the old FactorDetail.
						this._FactorDetail.Entity = null;
						previousValue.Guaranties.Remove(this);
					}
					this._FactorDetail.Entity = value;
					if ((value != null))
					{
						value.Guaranties.Add(this);
						// Direct field write, because Guaranty_FactorDetailID's setter throws once
						// the reference is assigned; a FactorDetail with ID 30 sets the key to 30.
						this._Guaranty_FactorDetailID = value.FactorDetail_ID;
					}
					else
					{
						// A null FactorDetail resets the key to null.
						this._Guaranty_FactorDetailID = default(Nullable<int>);
					}
					this.SendPropertyChanged("FactorDetail");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised once per accepted change, before any fields or references are written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Notifies listeners after the write, carrying either a column name or an association
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
