/*
 * Maps the two-column dbo.AllBank table, an identity key plus a name, for LINQ to SQL. It uses the
 * same pattern as the other entities: when a value actually differs, the setter raises
 * PropertyChanging, assigns the field, then raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AllBank")]
	public partial class AllBank : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public AllBank()
		{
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
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _AllBank_ID;
		private string _AllBank_Name;
		/// <summary>
		/// Filled by the database on insert and copied back by AutoSync.OnInsert. It stays 0 on a
		/// new object until the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AllBank_ID
		{
			get
			{
				return this._AllBank_ID;
			}
			set
			{
				if ((this._AllBank_ID != value))
				{
					this.SendPropertyChanging();
					this._AllBank_ID = value;
					this.SendPropertyChanged("AllBank_ID");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllBank_Name", DbType="NVarChar(MAX)")]
		public string AllBank_Name
		{
			get
			{
				return this._AllBank_Name;
			}
			set
			{
				// An equal string, including null replaced by null, leaves the field untouched and
				// raises neither event.
				if ((this._AllBank_Name != value))
				{
					this.SendPropertyChanging();
					this._AllBank_Name = value;
					this.SendPropertyChanged("AllBank_Name");
				}
			}
		}
	}
}
