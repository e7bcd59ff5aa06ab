/*
 * Maps rows of dbo.AmanatKalaRange for LINQ to SQL. Each row holds two nullable integer bounds and
 * a nullable money amount under an identity key. The class stores the bounds as given and does not
 * compare AmanatRange_fromMin with AmanatRange_ToMin or with other rows, so any ordering or
 * overlap rule is left to the code that writes them.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AmanatKalaRange")]
	public class AmanatKalaRange : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public AmanatKalaRange()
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
		private int _id;
		private System.Nullable<int> _AmanatRange_fromMin;
		private System.Nullable<int> _AmanatRange_ToMin;
		private System.Nullable<decimal> _AmanatRange_Amount;
		/// <summary>
		/// The lower-case id is the identity key, filled on insert and copied back by
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		/// <summary>
		/// Either bound may be NULL, and the setter accepts that without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatRange_fromMin", DbType="Int")]
		public System.Nullable<int> AmanatRange_fromMin
		{
			get
			{
				return this._AmanatRange_fromMin;
			}
			set
			{
				if ((this._AmanatRange_fromMin != value))
				{
					this.SendPropertyChanging();
					this._AmanatRange_fromMin = value;
					this.SendPropertyChanged("AmanatRange_fromMin");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatRange_ToMin", DbType="Int")]
		public System.Nullable<int> AmanatRange_ToMin
		{
			get
			{
				return this._AmanatRange_ToMin;
			}
			set
			{
				if ((this._AmanatRange_ToMin != value))
				{
					this.SendPropertyChanging();
					this._AmanatRange_ToMin = value;
					this.SendPropertyChanged("AmanatRange_ToMin");
				}
			}
		}
		/// <summary>
		/// Money maps to decimal; a SQL Server money column keeps four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmanatRange_Amount", DbType="Money")]
		public System.Nullable<decimal> AmanatRange_Amount
		{
			get
			{
				return this._AmanatRange_Amount;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so replacing 1.0 with 1.00 raises no
				// events and the field keeps the old value's scale.
				if ((this._AmanatRange_Amount != value))
				{
					this.SendPropertyChanging();
					this._AmanatRange_Amount = value;
					this.SendPropertyChanged("AmanatRange_Amount");
				}
			}
		}
	}
}
