/*
 * Maps rows of dbo.CommerceProductCalendar to objects for System.Data.Linq. Each column has a
 * backing field and a property whose setter skips equal values, calls a partial Changing hook,
 * raises PropertyChanging, stores the value, raises PropertyChanged with its name, and then calls
 * a partial Changed hook. The key is an identity filled in on insert, and every other column may
 * be null. Notifications go out through SendPropertyChanging and SendPropertyChanged, which do
 * nothing while no handler is attached.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommerceProductCalendar")]
	public partial class CommerceProductCalendar : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is reused for every PropertyChanging raise. Its empty property name means a
		/// listener learns only that some property of this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CommerceProductCalendar_ID;
		
		private System.Nullable<int> _CommerceProductCalendar_ProductId;
		
		private System.Nullable<decimal> _CommerceProductCalendar_ProductFee;
		
		private string _CommerceProductCalendar_Description;
		
		/// <summary>
		/// Nothing in this class sets CreatDate. It stays null unless the caller or the database
		/// supplies a value.
		/// </summary>
		private System.Nullable<System.DateTime> _CommerceProductCalendar_CreatDate;
		
		private System.Nullable<int> _CommerceProductCalendar_CustomeridComboBox;
		
		private string _CommerceProductCalendar_CustomerTextBoc;
		
		private System.Nullable<int> _CommerceProductCalendar_CurrncyId;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial method declarations. Without an implementation in another part of the
    /// class, each call to them is removed and costs nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnCommerceProductCalendar_IDChanging(int value);
    partial void OnCommerceProductCalendar_IDChanged();
    partial void OnCommerceProductCalendar_ProductIdChanging(System.Nullable<int> value);
    partial void OnCommerceProductCalendar_ProductIdChanged();
    partial void OnCommerceProductCalendar_ProductFeeChanging(System.Nullable<decimal> value);
    partial void OnCommerceProductCalendar_ProductFeeChanged();
    partial void OnCommerceProductCalendar_DescriptionChanging(string value);
    partial void OnCommerceProductCalendar_DescriptionChanged();
    partial void OnCommerceProductCalendar_CreatDateChanging(System.Nullable<System.DateTime> value);
    partial void OnCommerceProductCalendar_CreatDateChanged();
    partial void OnCommerceProductCalendar_CustomeridComboBoxChanging(System.Nullable<int> value);
    partial void OnCommerceProductCalendar_CustomeridComboBoxChanged();
    partial void OnCommerceProductCalendar_CustomerTextBocChanging(string value);
    partial void OnCommerceProductCalendar_CustomerTextBocChanged();
    partial void OnCommerceProductCalendar_CurrncyIdChanging(System.Nullable<int> value);
    partial void OnCommerceProductCalendar_CurrncyIdChanged();
    #endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// OnCreated runs for objects built in code and for rows materialized from queries, and it
		/// runs before any column value is present.
		/// </summary>
		public CommerceProductCalendar()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert copies it back into the field
		/// after an insert. New objects carry 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CommerceProductCalendar_ID
		{
			get
			{
				return this._CommerceProductCalendar_ID;
			}
			set
			{
				// An equal value returns early, so repeated assignments raise no events and leave
				// the row unmarked as changed.
				if ((this._CommerceProductCalendar_ID != value))
				{
					this.OnCommerceProductCalendar_IDChanging(value);
					// PropertyChanging has to fire before the field is overwritten, because a
					// tracking DataContext copies the original values at this moment.
					this.SendPropertyChanging();
					this._CommerceProductCalendar_ID = value;
					this.SendPropertyChanged("CommerceProductCalendar_ID");
					this.OnCommerceProductCalendar_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_ProductId", DbType="Int")]
		public System.Nullable<int> CommerceProductCalendar_ProductId
		{
			get
			{
				return this._CommerceProductCalendar_ProductId;
			}
			set
			{
				if ((this._CommerceProductCalendar_ProductId != value))
				{
					this.OnCommerceProductCalendar_ProductIdChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_ProductId = value;
					this.SendPropertyChanged("CommerceProductCalendar_ProductId");
					this.OnCommerceProductCalendar_ProductIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_ProductFee", DbType="Money")]
		public System.Nullable<decimal> CommerceProductCalendar_ProductFee
		{
			get
			{
				return this._CommerceProductCalendar_ProductFee;
			}
			set
			{
				if ((this._CommerceProductCalendar_ProductFee != value))
				{
					this.OnCommerceProductCalendar_ProductFeeChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_ProductFee = value;
					this.SendPropertyChanged("CommerceProductCalendar_ProductFee");
					this.OnCommerceProductCalendar_ProductFeeChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any length. The 250-character limit in DbType applies only when the
		/// database stores the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_Description", DbType="NVarChar(250)")]
		public string CommerceProductCalendar_Description
		{
			get
			{
				return this._CommerceProductCalendar_Description;
			}
			set
			{
				if ((this._CommerceProductCalendar_Description != value))
				{
					this.OnCommerceProductCalendar_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_Description = value;
					this.SendPropertyChanged("CommerceProductCalendar_Description");
					this.OnCommerceProductCalendar_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_CreatDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommerceProductCalendar_CreatDate
		{
			get
			{
				return this._CommerceProductCalendar_CreatDate;
			}
			set
			{
				if ((this._CommerceProductCalendar_CreatDate != value))
				{
					this.OnCommerceProductCalendar_CreatDateChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_CreatDate = value;
					this.SendPropertyChanged("CommerceProductCalendar_CreatDate");
					this.OnCommerceProductCalendar_CreatDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_CustomeridComboBox", DbType="Int")]
		public System.Nullable<int> CommerceProductCalendar_CustomeridComboBox
		{
			get
			{
				return this._CommerceProductCalendar_CustomeridComboBox;
			}
			set
			{
				if ((this._CommerceProductCalendar_CustomeridComboBox != value))
				{
					this.OnCommerceProductCalendar_CustomeridComboBoxChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_CustomeridComboBox = value;
					this.SendPropertyChanged("CommerceProductCalendar_CustomeridComboBox");
					this.OnCommerceProductCalendar_CustomeridComboBoxChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) places no practical length limit on this text column, unlike the
		/// 250-character Description.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_CustomerTextBoc", DbType="NVarChar(MAX)")]
		public string CommerceProductCalendar_CustomerTextBoc
		{
			get
			{
				return this._CommerceProductCalendar_CustomerTextBoc;
			}
			set
			{
				if ((this._CommerceProductCalendar_CustomerTextBoc != value))
				{
					this.OnCommerceProductCalendar_CustomerTextBocChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_CustomerTextBoc = value;
					this.SendPropertyChanged("CommerceProductCalendar_CustomerTextBoc");
					this.OnCommerceProductCalendar_CustomerTextBocChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProductCalendar_CurrncyId", DbType="Int")]
		public System.Nullable<int> CommerceProductCalendar_CurrncyId
		{
			get
			{
				return this._CommerceProductCalendar_CurrncyId;
			}
			set
			{
				if ((this._CommerceProductCalendar_CurrncyId != value))
				{
					this.OnCommerceProductCalendar_CurrncyIdChanging(value);
					this.SendPropertyChanging();
					this._CommerceProductCalendar_CurrncyId = value;
					this.SendPropertyChanged("CommerceProductCalendar_CurrncyId");
					this.OnCommerceProductCalendar_CurrncyIdChanged();
				}
			}
		}

		/// <summary>
		/// Each setter calls this while the old value is still in place. With no subscribers, the
		/// null check skips the raise.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Handlers receive the name of the changed property and can read its new value, because
		/// the field is already assigned.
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
