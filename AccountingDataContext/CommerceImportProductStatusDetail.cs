#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommerceImportProductStatusDetail")]
	public partial class CommerceImportProductStatusDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so no allocation happens per change, but listeners cannot tell from these
		/// arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields are named in each ColumnAttribute's Storage, so when rows are loaded
		/// System.Data.Linq writes these fields directly rather than going through the setters, and
		/// no hooks or events fire at that point.
		/// </summary>
		private int _CommerceStatusDetailsDate_ID;
		
		private System.Nullable<int> _CommerceStatusDetailsDate_ImportProductStatusID;
		
		private System.Nullable<int> _CommerceStatusDetailsDate_Refer;
		
		private System.Nullable<int> _CommerceStatusDetailsDate_CommerceId;
		
		private System.Nullable<System.DateTime> _CommerceStatusDetailsDate_DetaleDate;
		
		private string _CommerceStatusDetailsDate_Description;
		
		private System.Nullable<decimal> _CommerceStatusDetailsDate_Price;
		
		/// <summary>
		/// Percent is kept as free text of up to 50 characters, not as a number, and nothing in
		/// this class parses or range-checks it.
		/// </summary>
		private string _CommerceStatusDetailsDate_Percent;
		
		private System.Nullable<bool> _CommerceStatusDetailsDate_IsSelected;
		
		private System.Nullable<decimal> _CommerceStatusDetailsDate_CurrncyAmount;
		
		private System.Nullable<decimal> _CommerceStatusDetailsDate_Nerkh;
		
		private System.Nullable<System.DateTime> _CommerceStatusDetailsDate_TarikhErsal;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks are partial methods. If no other part of the class implements one, the language
    /// drops its calls, so the setters and constructor behave as if those lines were absent.
    /// </summary>
    partial void OnCreated();
    partial void OnCommerceStatusDetailsDate_IDChanging(int value);
    partial void OnCommerceStatusDetailsDate_IDChanged();
    partial void OnCommerceStatusDetailsDate_ImportProductStatusIDChanging(System.Nullable<int> value);
    partial void OnCommerceStatusDetailsDate_ImportProductStatusIDChanged();
    partial void OnCommerceStatusDetailsDate_ReferChanging(System.Nullable<int> value);
    partial void OnCommerceStatusDetailsDate_ReferChanged();
    partial void OnCommerceStatusDetailsDate_CommerceIdChanging(System.Nullable<int> value);
    partial void OnCommerceStatusDetailsDate_CommerceIdChanged();
    partial void OnCommerceStatusDetailsDate_DetaleDateChanging(System.Nullable<System.DateTime> value);
    partial void OnCommerceStatusDetailsDate_DetaleDateChanged();
    partial void OnCommerceStatusDetailsDate_DescriptionChanging(string value);
    partial void OnCommerceStatusDetailsDate_DescriptionChanged();
    partial void OnCommerceStatusDetailsDate_PriceChanging(System.Nullable<decimal> value);
    partial void OnCommerceStatusDetailsDate_PriceChanged();
    partial void OnCommerceStatusDetailsDate_PercentChanging(string value);
    partial void OnCommerceStatusDetailsDate_PercentChanged();
    partial void OnCommerceStatusDetailsDate_IsSelectedChanging(System.Nullable<bool> value);
    partial void OnCommerceStatusDetailsDate_IsSelectedChanged();
    partial void OnCommerceStatusDetailsDate_CurrncyAmountChanging(System.Nullable<decimal> value);
    partial void OnCommerceStatusDetailsDate_CurrncyAmountChanged();
    partial void OnCommerceStatusDetailsDate_NerkhChanging(System.Nullable<decimal> value);
    partial void OnCommerceStatusDetailsDate_NerkhChanged();
    partial void OnCommerceStatusDetailsDate_TarikhErsalChanging(System.Nullable<System.DateTime> value);
    partial void OnCommerceStatusDetailsDate_TarikhErsalChanged();
    #endregion
		
		/// <summary>
		/// A DataContext tracking this object subscribes to PropertyChanging so it can record
		/// original values before they are overwritten. Bound UI or other code can listen to
		/// PropertyChanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The parameterless constructor is also used when query results are materialized, so
		/// OnCreated runs for loaded rows as well as for new objects, before any column field is
		/// filled.
		/// </summary>
		public CommerceImportProductStatusDetail()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this identity value and
		/// it is read back into the field after the row is inserted. Until then a new object holds
		/// 0, so a value set in code is not the one that is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CommerceStatusDetailsDate_ID
		{
			get
			{
				return this._CommerceStatusDetailsDate_ID;
			}
			set
			{
				// Assigning the current value is a no-op: no hooks run and no events are raised,
				// so the change tracker records nothing for that assignment.
				if ((this._CommerceStatusDetailsDate_ID != value))
				{
					// The Changing hook and PropertyChanging both run while the field still holds
					// the old value. If the assignment moved above them, a tracking DataContext
					// would snapshot the new value as the original and could miss the update.
					this.OnCommerceStatusDetailsDate_IDChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_ID = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_ID");
					this.OnCommerceStatusDetailsDate_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_ImportProductStatusID", DbType="Int")]
		public System.Nullable<int> CommerceStatusDetailsDate_ImportProductStatusID
		{
			get
			{
				return this._CommerceStatusDetailsDate_ImportProductStatusID;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and is skipped,
				// while null against 5 counts as a change and raises both events.
				if ((this._CommerceStatusDetailsDate_ImportProductStatusID != value))
				{
					this.OnCommerceStatusDetailsDate_ImportProductStatusIDChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_ImportProductStatusID = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_ImportProductStatusID");
					this.OnCommerceStatusDetailsDate_ImportProductStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_Refer", DbType="Int")]
		public System.Nullable<int> CommerceStatusDetailsDate_Refer
		{
			get
			{
				return this._CommerceStatusDetailsDate_Refer;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_Refer != value))
				{
					this.OnCommerceStatusDetailsDate_ReferChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_Refer = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_Refer");
					this.OnCommerceStatusDetailsDate_ReferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_CommerceId", DbType="Int")]
		public System.Nullable<int> CommerceStatusDetailsDate_CommerceId
		{
			get
			{
				return this._CommerceStatusDetailsDate_CommerceId;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_CommerceId != value))
				{
					this.OnCommerceStatusDetailsDate_CommerceIdChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_CommerceId = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_CommerceId");
					this.OnCommerceStatusDetailsDate_CommerceIdChanged();
				}
			}
		}
		
		/// <summary>
		/// A SQL DateTime column covers a narrower range than System.DateTime. A value outside that
		/// range, such as DateTime.MinValue, passes this setter and fails only when the change is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_DetaleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommerceStatusDetailsDate_DetaleDate
		{
			get
			{
				return this._CommerceStatusDetailsDate_DetaleDate;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_DetaleDate != value))
				{
					this.OnCommerceStatusDetailsDate_DetaleDateChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_DetaleDate = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_DetaleDate");
					this.OnCommerceStatusDetailsDate_DetaleDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The 50-character limit in DbType is not enforced here. A longer string is accepted by
		/// the setter, and its length is left to the database at submit time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_Description", DbType="NVarChar(50)")]
		public string CommerceStatusDetailsDate_Description
		{
			get
			{
				return this._CommerceStatusDetailsDate_Description;
			}
			set
			{
				// String inequality compares contents, so reassigning an equal string is skipped,
				// but switching between null and an empty string counts as a change.
				if ((this._CommerceStatusDetailsDate_Description != value))
				{
					this.OnCommerceStatusDetailsDate_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_Description = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_Description");
					this.OnCommerceStatusDetailsDate_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_Price", DbType="Money")]
		public System.Nullable<decimal> CommerceStatusDetailsDate_Price
		{
			get
			{
				return this._CommerceStatusDetailsDate_Price;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_Price != value))
				{
					this.OnCommerceStatusDetailsDate_PriceChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_Price = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_Price");
					this.OnCommerceStatusDetailsDate_PriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_Percent", DbType="NVarChar(50)")]
		public string CommerceStatusDetailsDate_Percent
		{
			get
			{
				return this._CommerceStatusDetailsDate_Percent;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_Percent != value))
				{
					this.OnCommerceStatusDetailsDate_PercentChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_Percent = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_Percent");
					this.OnCommerceStatusDetailsDate_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_IsSelected", DbType="Bit")]
		public System.Nullable<bool> CommerceStatusDetailsDate_IsSelected
		{
			get
			{
				return this._CommerceStatusDetailsDate_IsSelected;
			}
			set
			{
				// The nullable bool has three states, and null is distinct from false. Moving from
				// null to false is a change and raises events.
				if ((this._CommerceStatusDetailsDate_IsSelected != value))
				{
					this.OnCommerceStatusDetailsDate_IsSelectedChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_IsSelected = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_IsSelected");
					this.OnCommerceStatusDetailsDate_IsSelectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_CurrncyAmount", DbType="Money")]
		public System.Nullable<decimal> CommerceStatusDetailsDate_CurrncyAmount
		{
			get
			{
				return this._CommerceStatusDetailsDate_CurrncyAmount;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_CurrncyAmount != value))
				{
					this.OnCommerceStatusDetailsDate_CurrncyAmountChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_CurrncyAmount = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_CurrncyAmount");
					this.OnCommerceStatusDetailsDate_CurrncyAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_Nerkh", DbType="Money")]
		public System.Nullable<decimal> CommerceStatusDetailsDate_Nerkh
		{
			get
			{
				return this._CommerceStatusDetailsDate_Nerkh;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_Nerkh != value))
				{
					this.OnCommerceStatusDetailsDate_NerkhChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_Nerkh = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_Nerkh");
					this.OnCommerceStatusDetailsDate_NerkhChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceStatusDetailsDate_TarikhErsal", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommerceStatusDetailsDate_TarikhErsal
		{
			get
			{
				return this._CommerceStatusDetailsDate_TarikhErsal;
			}
			set
			{
				if ((this._CommerceStatusDetailsDate_TarikhErsal != value))
				{
					this.OnCommerceStatusDetailsDate_TarikhErsalChanging(value);
					this.SendPropertyChanging();
					this._CommerceStatusDetailsDate_TarikhErsal = value;
					this.SendPropertyChanged("CommerceStatusDetailsDate_TarikhErsal");
					this.OnCommerceStatusDetailsDate_TarikhErsalChanged();
				}
			}
		}

		/// <summary>
		/// The null check means that with no subscribers nothing is raised. Each setter calls this
		/// before writing its field, so subscribers still see the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This runs after the field is written, so handlers that read the named property get the
		/// new value. A fresh EventArgs carrying the property name is created on each call.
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
