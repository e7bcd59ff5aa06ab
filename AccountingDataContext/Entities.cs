/*
 * Maps seven tables in the dbo schema to LINQ to SQL entity classes, one class per table, with
 * each public property bound to a column through the private field named in its Storage setting.
 * Every setter takes the same path: it compares the incoming value with the stored one and, only
 * when they differ, raises PropertyChanging, writes the field, then raises PropertyChanged with
 * the property's own name. A DataContext tracking these objects depends on that order, because the
 * changing notice arrives while the field still holds its old value. No class holds any logic
 * beyond this. Prices, flags and dates are stored exactly as assigned, and nothing is computed
 * from other fields.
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

	/// <summary>
	/// Row of dbo.Combination. It holds a product reference, three AttValue integers, four money
	/// amounts, a timestamp, an active flag and a user reference. None of these values are checked
	/// or linked to one another here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Combination")]
	public class Combination : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance is shared by every Combination and reused for every property. Its
		/// property name is empty, so a PropertyChanging listener learns only that some property on
		/// the sender is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Combination_ID;
		
		private System.Nullable<int> _Combination_ProductID;
		
		private System.Nullable<int> _Combination_AttValue1;
		
		private System.Nullable<int> _Combination_AttValue2;
		
		private System.Nullable<int> _Combination_AttValue3;
		
		private System.Nullable<decimal> _Combination_BasePrice;
		
		private System.Nullable<decimal> _Combination_PercentDiscount;
		
		private System.Nullable<decimal> _Combination_PriceDiscount;
		
		private System.Nullable<decimal> _Combination_FinalPrice;
		
		private System.Nullable<System.DateTime> _Combination_LastUpdateDate;
		
		private System.Nullable<bool> _Combination_IsActive;
		
		private System.Nullable<int> _Combination_UserID;
		
    /// <summary>
    /// Leaves every field at its default. The key is 0 and all nullable columns are null until
    /// assigned or loaded from a row.
    /// </summary>
    public Combination()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database's IDENTITY assigns the key on
		/// insert, and the new value is read back into _Combination_ID after the insert is
		/// submitted. Before that, a freshly constructed object reports 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Combination_ID
		{
			get
			{
				return this._Combination_ID;
			}
			set
			{
				// Plain int comparison. Assigning the current key again, for example 5 over 5,
				// raises no events and leaves the object unmodified for change tracking.
				if ((this._Combination_ID != value))
				{
					this.SendPropertyChanging();
					this._Combination_ID = value;
					this.SendPropertyChanged("Combination_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_ProductID", DbType="Int")]
		public System.Nullable<int> Combination_ProductID
		{
			get
			{
				return this._Combination_ProductID;
			}
			set
			{
				// Nullable<int> inequality treats two nulls as equal and null against any number
				// as unequal. Null over null is skipped, while 0 over null raises both events.
				if ((this._Combination_ProductID != value))
				{
					this.SendPropertyChanging();
					this._Combination_ProductID = value;
					this.SendPropertyChanged("Combination_ProductID");
				}
			}
		}
		
		/// <summary>
		/// The three AttValue columns are independent nullable integers. Nothing here requires them
		/// to be filled in order or to differ from each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_AttValue1", DbType="Int")]
		public System.Nullable<int> Combination_AttValue1
		{
			get
			{
				return this._Combination_AttValue1;
			}
			set
			{
				if ((this._Combination_AttValue1 != value))
				{
					this.SendPropertyChanging();
					this._Combination_AttValue1 = value;
					this.SendPropertyChanged("Combination_AttValue1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_AttValue2", DbType="Int")]
		public System.Nullable<int> Combination_AttValue2
		{
			get
			{
				return this._Combination_AttValue2;
			}
			set
			{
				if ((this._Combination_AttValue2 != value))
				{
					this.SendPropertyChanging();
					this._Combination_AttValue2 = value;
					this.SendPropertyChanged("Combination_AttValue2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_AttValue3", DbType="Int")]
		public System.Nullable<int> Combination_AttValue3
		{
			get
			{
				return this._Combination_AttValue3;
			}
			set
			{
				if ((this._Combination_AttValue3 != value))
				{
					this.SendPropertyChanging();
					this._Combination_AttValue3 = value;
					this.SendPropertyChanged("Combination_AttValue3");
				}
			}
		}
		
		/// <summary>
		/// The Money database type keeps four decimal places. A decimal with more digits assigned
		/// here will not come back from the database with all of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_BasePrice", DbType="Money")]
		public System.Nullable<decimal> Combination_BasePrice
		{
			get
			{
				return this._Combination_BasePrice;
			}
			set
			{
				// Decimal equality compares numeric value, not scale. Assigning 10.00m over a
				// stored 10.0m counts as no change and raises no events.
				if ((this._Combination_BasePrice != value))
				{
					this.SendPropertyChanging();
					this._Combination_BasePrice = value;
					this.SendPropertyChanged("Combination_BasePrice");
				}
			}
		}
		
		/// <summary>
		/// Holds only what is assigned. Nothing in this class uses it with BasePrice to produce a
		/// price.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_PercentDiscount", DbType="Money")]
		public System.Nullable<decimal> Combination_PercentDiscount
		{
			get
			{
				return this._Combination_PercentDiscount;
			}
			set
			{
				if ((this._Combination_PercentDiscount != value))
				{
					this.SendPropertyChanging();
					this._Combination_PercentDiscount = value;
					this.SendPropertyChanged("Combination_PercentDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_PriceDiscount", DbType="Money")]
		public System.Nullable<decimal> Combination_PriceDiscount
		{
			get
			{
				return this._Combination_PriceDiscount;
			}
			set
			{
				if ((this._Combination_PriceDiscount != value))
				{
					this.SendPropertyChanging();
					this._Combination_PriceDiscount = value;
					this.SendPropertyChanged("Combination_PriceDiscount");
				}
			}
		}
		
		/// <summary>
		/// Stored independently. Changing BasePrice or either discount does not update this value,
		/// so whatever writes those must also set FinalPrice if it should stay consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_FinalPrice", DbType="Money")]
		public System.Nullable<decimal> Combination_FinalPrice
		{
			get
			{
				return this._Combination_FinalPrice;
			}
			set
			{
				if ((this._Combination_FinalPrice != value))
				{
					this.SendPropertyChanging();
					this._Combination_FinalPrice = value;
					this.SendPropertyChanged("Combination_FinalPrice");
				}
			}
		}
		
		/// <summary>
		/// Not stamped automatically. No setter in this class touches this field, so it changes
		/// only when assigned directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_LastUpdateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Combination_LastUpdateDate
		{
			get
			{
				return this._Combination_LastUpdateDate;
			}
			set
			{
				// DateTime equality compares ticks only. Two values with the same ticks but
				// different Kind count as equal and raise nothing.
				if ((this._Combination_LastUpdateDate != value))
				{
					this.SendPropertyChanging();
					this._Combination_LastUpdateDate = value;
					this.SendPropertyChanged("Combination_LastUpdateDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable bool has three states. Null is a value distinct from false, so moving from null
		/// to false raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_IsActive", DbType="Bit")]
		public System.Nullable<bool> Combination_IsActive
		{
			get
			{
				return this._Combination_IsActive;
			}
			set
			{
				if ((this._Combination_IsActive != value))
				{
					this.SendPropertyChanging();
					this._Combination_IsActive = value;
					this.SendPropertyChanged("Combination_IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Combination_UserID", DbType="Int")]
		public System.Nullable<int> Combination_UserID
		{
			get
			{
				return this._Combination_UserID;
			}
			set
			{
				if ((this._Combination_UserID != value))
				{
					this.SendPropertyChanging();
					this._Combination_UserID = value;
					this.SendPropertyChanged("Combination_UserID");
				}
			}
		}
		
		/// <summary>
		/// Raised just before a field is overwritten, always with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised just after a field is overwritten, carrying the exact property name as a string.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skips raising when nobody has subscribed. Being virtual, a subclass can override it to
		/// add behaviour around every property change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments per call from the literal name passed by each setter. Renaming a
		/// property without updating that literal would report a stale name to listeners.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Row of dbo.FinancialRatio. It holds a 64-bit Coding value and two free-text columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FinancialRatio")]
	public class FinancialRatio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FinancialRatio_ID;
		
		private System.Nullable<long> _FinancialRatio_Coding;
		
		private string _FinancialRatio_Title;
		
		private string _FinancialRatio_TagName;
		
    public FinancialRatio()
		{
		}
		
		/// <summary>
		/// Unlike the IDENTITY keys elsewhere in this file, this key is not database-generated. The
		/// caller must assign FinancialRatio_ID before inserting, and two new objects left at the
		/// default 0 would share the same primary key value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinancialRatio_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int FinancialRatio_ID
		{
			get
			{
				return this._FinancialRatio_ID;
			}
			set
			{
				if ((this._FinancialRatio_ID != value))
				{
					this.SendPropertyChanging();
					this._FinancialRatio_ID = value;
					this.SendPropertyChanged("FinancialRatio_ID");
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, so Coding values beyond the int range fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinancialRatio_Coding", DbType="BigInt")]
		public System.Nullable<long> FinancialRatio_Coding
		{
			get
			{
				return this._FinancialRatio_Coding;
			}
			set
			{
				if ((this._FinancialRatio_Coding != value))
				{
					this.SendPropertyChanging();
					this._FinancialRatio_Coding = value;
					this.SendPropertyChanged("FinancialRatio_Coding");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) sets no length cap on the column, and nothing here trims or validates the
		/// text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinancialRatio_Title", DbType="NVarChar(MAX)")]
		public string FinancialRatio_Title
		{
			get
			{
				return this._FinancialRatio_Title;
			}
			set
			{
				// String inequality compares contents ordinally. An equal string held in a
				// different instance raises nothing, while a change in letter case alone counts as
				// a change.
				if ((this._FinancialRatio_Title != value))
				{
					this.SendPropertyChanging();
					this._FinancialRatio_Title = value;
					this.SendPropertyChanged("FinancialRatio_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinancialRatio_TagName", DbType="NVarChar(MAX)")]
		public string FinancialRatio_TagName
		{
			get
			{
				return this._FinancialRatio_TagName;
			}
			set
			{
				if ((this._FinancialRatio_TagName != value))
				{
					this.SendPropertyChanging();
					this._FinancialRatio_TagName = value;
					this.SendPropertyChanged("FinancialRatio_TagName");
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

	/// <summary>
	/// Row of dbo.PayRoll_TalabMorkhasi_In_Min, linking a PersonalID to a minute count.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRoll_TalabMorkhasi_In_Min")]
	public class PayRoll_TalabMorkhasi_In_Min : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TalabMorkhasi_ID;
		
		private System.Nullable<int> _TalabMorkhasi_PersonalID;
		
		private System.Nullable<decimal> _TalabMorkhasi_Minute;
		
    public PayRoll_TalabMorkhasi_In_Min()
		{
		}
		
		/// <summary>
		/// Database-generated IDENTITY key, synced back after insert in the same way as the
		/// Combination key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TalabMorkhasi_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TalabMorkhasi_ID
		{
			get
			{
				return this._TalabMorkhasi_ID;
			}
			set
			{
				if ((this._TalabMorkhasi_ID != value))
				{
					this.SendPropertyChanging();
					this._TalabMorkhasi_ID = value;
					this.SendPropertyChanged("TalabMorkhasi_ID");
				}
			}
		}
		
		/// <summary>
		/// Nullable and unconstrained here. Null and any integer are both accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TalabMorkhasi_PersonalID", DbType="Int")]
		public System.Nullable<int> TalabMorkhasi_PersonalID
		{
			get
			{
				return this._TalabMorkhasi_PersonalID;
			}
			set
			{
				if ((this._TalabMorkhasi_PersonalID != value))
				{
					this.SendPropertyChanging();
					this._TalabMorkhasi_PersonalID = value;
					this.SendPropertyChanged("TalabMorkhasi_PersonalID");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has scale zero, so the column stores no fractional part. A value such as
		/// 12.5 assigned here will not round-trip as 12.5 even though the property type allows it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TalabMorkhasi_Minute", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> TalabMorkhasi_Minute
		{
			get
			{
				return this._TalabMorkhasi_Minute;
			}
			set
			{
				if ((this._TalabMorkhasi_Minute != value))
				{
					this.SendPropertyChanging();
					this._TalabMorkhasi_Minute = value;
					this.SendPropertyChanged("TalabMorkhasi_Minute");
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

	/// <summary>
	/// Row of dbo.PayRollConfig, pairing a name and description with an optional integer setting.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollConfig")]
	public class PayRollConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PayRollConfig_ID;
		
		private string _PayRollConfig_Name;

		/// <summary>
		/// Declared with the int? shorthand, which is the same type as the
		/// System.Nullable&lt;int&gt; used by the property.
		/// </summary>
		private int? _PayRollConfig_Value;

		private string _PayRollConfig_Description;
		
    public PayRollConfig()
		{
		}
		
		/// <summary>
		/// Key is not generated by the database. Each new row needs an explicit, distinct
		/// PayRollConfig_ID before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRollConfig_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PayRollConfig_ID
		{
			get
			{
				return this._PayRollConfig_ID;
			}
			set
			{
				if ((this._PayRollConfig_ID != value))
				{
					this.SendPropertyChanging();
					this._PayRollConfig_ID = value;
					this.SendPropertyChanged("PayRollConfig_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRollConfig_Name", DbType="NVarChar(MAX)")]
		public string PayRollConfig_Name
		{
			get
			{
				return this._PayRollConfig_Name;
			}
			set
			{
				if ((this._PayRollConfig_Name != value))
				{
					this.SendPropertyChanging();
					this._PayRollConfig_Name = value;
					this.SendPropertyChanged("PayRollConfig_Name");
				}
			}
		}
		
		/// <summary>
		/// Null is a valid stored state, distinct from 0. Readers of this value must handle the
		/// missing case themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRollConfig_Value", DbType="Int")]
		public System.Nullable<int> PayRollConfig_Value
		{
			get
			{
				return this._PayRollConfig_Value;
			}
			set
			{
				if ((this._PayRollConfig_Value != value))
				{
					this.SendPropertyChanging();
					this._PayRollConfig_Value = value;
					this.SendPropertyChanged("PayRollConfig_Value");
				}
			}
		}
		
		/// <summary>
		/// Free text with no length cap. Null and empty are treated as different values by the
		/// setter's comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRollConfig_Description", DbType="NVarChar(MAX)")]
		public string PayRollConfig_Description
		{
			get
			{
				return this._PayRollConfig_Description;
			}
			set
			{
				if ((this._PayRollConfig_Description != value))
				{
					this.SendPropertyChanging();
					this._PayRollConfig_Description = value;
					this.SendPropertyChanged("PayRollConfig_Description");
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

	/// <summary>
	/// Row of dbo.ProductDesign, holding only an identity key, a title and a description.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductDesign")]
	public class ProductDesign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductDesign_ID;
		
		private string _ProductDesign_Title;
		
		private string _ProductDesign_Description;

    public ProductDesign()
		{
		}
		
		/// <summary>
		/// IDENTITY key, filled from the database on insert and 0 before that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDesign_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductDesign_ID
		{
			get
			{
				return this._ProductDesign_ID;
			}
			set
			{
				if ((this._ProductDesign_ID != value))
				{
					this.SendPropertyChanging();
					this._ProductDesign_ID = value;
					this.SendPropertyChanged("ProductDesign_ID");
				}
			}
		}
		
		/// <summary>
		/// Stored as given. No uniqueness or non-empty rule is enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDesign_Title", DbType="NVarChar(MAX)")]
		public string ProductDesign_Title
		{
			get
			{
				return this._ProductDesign_Title;
			}
			set
			{
				if ((this._ProductDesign_Title != value))
				{
					this.SendPropertyChanging();
					this._ProductDesign_Title = value;
					this.SendPropertyChanged("ProductDesign_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDesign_Description", DbType="NVarChar(MAX)")]
		public string ProductDesign_Description
		{
			get
			{
				return this._ProductDesign_Description;
			}
			set
			{
				if ((this._ProductDesign_Description != value))
				{
					this.SendPropertyChanging();
					this._ProductDesign_Description = value;
					this.SendPropertyChanged("ProductDesign_Description");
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

	/// <summary>
	/// Row of dbo.ProductModel. It has the same shape and behaviour as ProductDesign, differing
	/// only in table and member names.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductModel")]
	public class ProductModel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductModel_ID;
		
		private string _ProductModel_Title;
		
		private string _ProductModel_Description;

    /// <summary>
    /// Leaves the key at 0 and both text fields null until assigned or loaded.
    /// </summary>
    public ProductModel()
		{
		}
		
		/// <summary>
		/// IDENTITY key, read back into _ProductModel_ID after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductModel_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductModel_ID
		{
			get
			{
				return this._ProductModel_ID;
			}
			set
			{
				if ((this._ProductModel_ID != value))
				{
					this.SendPropertyChanging();
					this._ProductModel_ID = value;
					this.SendPropertyChanged("ProductModel_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductModel_Title", DbType="NVarChar(MAX)")]
		public string ProductModel_Title
		{
			get
			{
				return this._ProductModel_Title;
			}
			set
			{
				if ((this._ProductModel_Title != value))
				{
					this.SendPropertyChanging();
					this._ProductModel_Title = value;
					this.SendPropertyChanged("ProductModel_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductModel_Description", DbType="NVarChar(MAX)")]
		public string ProductModel_Description
		{
			get
			{
				return this._ProductModel_Description;
			}
			set
			{
				if ((this._ProductModel_Description != value))
				{
					this.SendPropertyChanging();
					this._ProductModel_Description = value;
					this.SendPropertyChanged("ProductModel_Description");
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

	/// <summary>
	/// Row of dbo.ProductProduce, again a key with a title and a description, behaving like the two
	/// classes above.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductProduce")]
	public class ProductProduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductProduce_ID;
		
		private string _ProductProduce_Title;
		
		private string _ProductProduce_Description;

		public ProductProduce()
		{
		}
		
		/// <summary>
		/// Database-generated key, so assigning it on a new object has no bearing on the value the
		/// insert produces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductProduce_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductProduce_ID
		{
			get
			{
				return this._ProductProduce_ID;
			}
			set
			{
				if ((this._ProductProduce_ID != value))
				{
					this.SendPropertyChanging();
					this._ProductProduce_ID = value;
					this.SendPropertyChanged("ProductProduce_ID");
				}
			}
		}
		
		/// <summary>
		/// Title text with no length limit. Assigning the same contents again raises no
		/// notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductProduce_Title", DbType="NVarChar(MAX)")]
		public string ProductProduce_Title
		{
			get
			{
				return this._ProductProduce_Title;
			}
			set
			{
				if ((this._ProductProduce_Title != value))
				{
					this.SendPropertyChanging();
					this._ProductProduce_Title = value;
					this.SendPropertyChanged("ProductProduce_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductProduce_Description", DbType="NVarChar(MAX)")]
		public string ProductProduce_Description
		{
			get
			{
				return this._ProductProduce_Description;
			}
			set
			{
				if ((this._ProductProduce_Description != value))
				{
					this.SendPropertyChanging();
					this._ProductProduce_Description = value;
					this.SendPropertyChanged("ProductProduce_Description");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the class's own shared empty-name arguments, so listeners here also cannot tell
		/// which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Name comes from each setter's string literal and must match the property name for
		/// listeners to react correctly.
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
