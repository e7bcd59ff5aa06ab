/*
 * Maps rows of the dbo.RegionMessage table to a LINQ to SQL entity with an identity key and three
 * text columns. Every setter ignores an unchanged value; otherwise it runs a partial hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged and runs a second hook, which is the
 * order change tracking relies on. The entity has no associations, so no setter guards a foreign
 * key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RegionMessage")]
	public partial class RegionMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance for every changing notification; it names no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RegionMessage_Id;
		
		private string _RegionMessage_PostallCode;
		
		private string _RegionMessage_RegionName;
		
		private string _RegionMessage_ActiveNumber;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRegionMessage_IdChanging(int value);
    partial void OnRegionMessage_IdChanged();
    partial void OnRegionMessage_PostallCodeChanging(string value);
    partial void OnRegionMessage_PostallCodeChanged();
    partial void OnRegionMessage_RegionNameChanging(string value);
    partial void OnRegionMessage_RegionNameChanged();
    partial void OnRegionMessage_ActiveNumberChanging(string value);
    partial void OnRegionMessage_ActiveNumberChanged();
    #endregion
		
		/// <summary>
		/// Only the partial hook runs, since there are no related collections or references to
		/// build.
		/// </summary>
		public RegionMessage()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database and read back after insert because of AutoSync.OnInsert; a
		/// freshly created object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionMessage_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RegionMessage_Id
		{
			get
			{
				return this._RegionMessage_Id;
			}
			set
			{
				if ((this._RegionMessage_Id != value))
				{
					this.OnRegionMessage_IdChanging(value);
					this.SendPropertyChanging();
					this._RegionMessage_Id = value;
					this.SendPropertyChanged("RegionMessage_Id");
					this.OnRegionMessage_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionMessage_PostallCode", DbType="NVarChar(MAX)")]
		public string RegionMessage_PostallCode
		{
			get
			{
				return this._RegionMessage_PostallCode;
			}
			set
			{
				// Compares string contents, so a null to null or equal-text assignment raises no
				// events.
				if ((this._RegionMessage_PostallCode != value))
				{
					this.OnRegionMessage_PostallCodeChanging(value);
					this.SendPropertyChanging();
					this._RegionMessage_PostallCode = value;
					this.SendPropertyChanged("RegionMessage_PostallCode");
					this.OnRegionMessage_PostallCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionMessage_RegionName", DbType="NVarChar(MAX)")]
		public string RegionMessage_RegionName
		{
			get
			{
				return this._RegionMessage_RegionName;
			}
			set
			{
				if ((this._RegionMessage_RegionName != value))
				{
					this.OnRegionMessage_RegionNameChanging(value);
					this.SendPropertyChanging();
					this._RegionMessage_RegionName = value;
					this.SendPropertyChanged("RegionMessage_RegionName");
					this.OnRegionMessage_RegionNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegionMessage_ActiveNumber", DbType="NVarChar(MAX)")]
		public string RegionMessage_ActiveNumber
		{
			get
			{
				return this._RegionMessage_ActiveNumber;
			}
			set
			{
				if ((this._RegionMessage_ActiveNumber != value))
				{
					this.OnRegionMessage_ActiveNumberChanging(value);
					this.SendPropertyChanging();
					this._RegionMessage_ActiveNumber = value;
					this.SendPropertyChanged("RegionMessage_ActiveNumber");
					this.OnRegionMessage_ActiveNumberChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates new arguments carrying the changed property's name.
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
