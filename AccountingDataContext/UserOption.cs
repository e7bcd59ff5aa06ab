/*
 * Maps dbo.UserOption for LINQ to SQL as an identity key, a nullable code and a description, plus
 * two collections of UserOptionDetail rows. A column setter does nothing if the value is equal.
 * Otherwise it calls its partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and calls its Changed hook. Both EntitySets call attach and detach methods that
 * point each detail's back-reference at this option, or clear it.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserOption")]
	public partial class UserOption : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _UserOption_ID;
		
		private System.Nullable<int> _UserOption_Code;
		
		private string _UserOption_Description;
		
		private EntitySet<UserOptionDetail> _UserOptionDetails;
		
		private EntitySet<UserOptionDetail> _UserOptionDetails1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks with no body here; if no other part of the class implements one, the compiler
    /// drops every call to it.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnUserOption_IDChanging(int value);
    partial void OnUserOption_IDChanged();
    partial void OnUserOption_CodeChanging(System.Nullable<int> value);
    partial void OnUserOption_CodeChanged();
    partial void OnUserOption_DescriptionChanging(string value);
    partial void OnUserOption_DescriptionChanged();
    #endregion
		
		public UserOption()
		{
			// These run before OnCreated, so an implementation of that hook already finds both
			// sets ready; the set calls the attach method on add and the detach method on remove.
			this._UserOptionDetails = new EntitySet<UserOptionDetail>(new Action<UserOptionDetail>(this.attach_UserOptionDetails), new Action<UserOptionDetail>(this.detach_UserOptionDetails));
			this._UserOptionDetails1 = new EntitySet<UserOptionDetail>(new Action<UserOptionDetail>(this.attach_UserOptionDetails1), new Action<UserOptionDetail>(this.detach_UserOptionDetails1));
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert copies the identity the database generates back into this property
		/// after the insert, so a new object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOption_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UserOption_ID
		{
			get
			{
				return this._UserOption_ID;
			}
			set
			{
				if ((this._UserOption_ID != value))
				{
					// Order matters here: the Changing hook sees the new value while the field
					// still holds the old one.
					this.OnUserOption_IDChanging(value);
					this.SendPropertyChanging();
					this._UserOption_ID = value;
					this.SendPropertyChanged("UserOption_ID");
					this.OnUserOption_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOption_Code", DbType="Int")]
		public System.Nullable<int> UserOption_Code
		{
			get
			{
				return this._UserOption_Code;
			}
			set
			{
				// Lifted != on int? treats null to null as no change and null to 0 as a change.
				if ((this._UserOption_Code != value))
				{
					this.OnUserOption_CodeChanging(value);
					this.SendPropertyChanging();
					this._UserOption_Code = value;
					this.SendPropertyChanged("UserOption_Code");
					this.OnUserOption_CodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOption_Description", DbType="NVarChar(MAX)")]
		public string UserOption_Description
		{
			get
			{
				return this._UserOption_Description;
			}
			set
			{
				if ((this._UserOption_Description != value))
				{
					this.OnUserOption_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._UserOption_Description = value;
					this.SendPropertyChanged("UserOption_Description");
					this.OnUserOption_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserOption_UserOptionDetail", Storage="_UserOptionDetails", ThisKey="UserOption_ID", OtherKey="UserOptionDetail_UserOption_Id")]
		public EntitySet<UserOptionDetail> UserOptionDetails
		{
			get
			{
				return this._UserOptionDetails;
			}
			set
			{
				// Assign fills the existing set with the given items and does not replace the set
				// object, so the attach and detach callbacks stay wired.
				this._UserOptionDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Same key pair as UserOptionDetails, but its callbacks set the detail's UserOption1
		/// reference instead of UserOption.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserOption_UserOptionDetail1", Storage="_UserOptionDetails1", ThisKey="UserOption_ID", OtherKey="UserOptionDetail_UserOption_Id")]
		public EntitySet<UserOptionDetail> UserOptionDetails1
		{
			get
			{
				return this._UserOptionDetails1;
			}
			set
			{
				this._UserOptionDetails1.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// All PropertyChanging calls share one args object with an empty name, so
				// listeners are not told which property is changing.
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
		
		private void attach_UserOptionDetails(UserOptionDetail entity)
		{
			this.SendPropertyChanging();
			entity.UserOption = this;
		}
		
		private void detach_UserOptionDetails(UserOptionDetail entity)
		{
			this.SendPropertyChanging();
			entity.UserOption = null;
		}
		
		private void attach_UserOptionDetails1(UserOptionDetail entity)
		{
			this.SendPropertyChanging();
			entity.UserOption1 = this;
		}
		
		private void detach_UserOptionDetails1(UserOptionDetail entity)
		{
			this.SendPropertyChanging();
			entity.UserOption1 = null;
		}

		/// <summary>
		/// Static, so it is initialized before any instance can call SendPropertyChanging, even
		/// though it is declared last.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
