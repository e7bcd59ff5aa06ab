/*
 * Maps a row of dbo.Numerator for LINQ to SQL and reports each column change through the two
 * property-change events, which a DataContext can listen to in order to track edits. Every column
 * setter follows one order: compare with the stored field, raise PropertyChanging, store the
 * value, then raise PropertyChanged with the property name. An equal value does nothing. The
 * NumeratorPrints collection is tied to this row through its attach and detach callbacks, which
 * point each print's Numerator reference here or clear it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Numerator")]
	public class Numerator : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed for every changing notice, so
		/// a listener learns that this object is about to change but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Numerator_ID;
		
		private long _Numerator_Numerator;
		
		private System.Nullable<int> _Numerator_USID;
		
		private System.Nullable<System.DateTime> _Numerator_CeateDate;
		
		private System.Nullable<int> _Numerator_ProductID;
		
		private System.Nullable<int> _Numerator_Ratio;
		
		private string _Numerator_PrintedSerial;

		/// <summary>
		/// Holds the children whose NumeratorPrint_NumeratorID matches Numerator_ID. It is created
		/// in the constructor and only reassigned there, so the getter never returns null.
		/// </summary>
		private EntitySet<NumeratorPrint> _NumeratorPrints;

		public Numerator()
		{
			this._NumeratorPrints = new EntitySet<NumeratorPrint>(new Action<NumeratorPrint>(this.attach_NumeratorPrints), new Action<NumeratorPrint>(this.detach_NumeratorPrints));
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert, and AutoSync.OnInsert writes the new
		/// value back into this property once the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Numerator_ID
		{
			get
			{
				return this._Numerator_ID;
			}
			set
			{
				if ((this._Numerator_ID != value))
				{
					this.SendPropertyChanging();
					this._Numerator_ID = value;
					this.SendPropertyChanged("Numerator_ID");
				}
			}
		}
		
		/// <summary>
		/// BigInt NOT NULL maps to a non-nullable long, so a new object holds 0 here until it is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_Numerator", DbType="BigInt NOT NULL")]
		public long Numerator_Numerator
		{
			get
			{
				return this._Numerator_Numerator;
			}
			set
			{
				if ((this._Numerator_Numerator != value))
				{
					this.SendPropertyChanging();
					this._Numerator_Numerator = value;
					this.SendPropertyChanged("Numerator_Numerator");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_USID", DbType="Int")]
		public System.Nullable<int> Numerator_USID
		{
			get
			{
				return this._Numerator_USID;
			}
			set
			{
				// This is a lifted comparison. Null against null counts as equal and raises no
				// events, while null against 5 differs and raises both.
				if ((this._Numerator_USID != value))
				{
					this.SendPropertyChanging();
					this._Numerator_USID = value;
					this.SendPropertyChanged("Numerator_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_CeateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Numerator_CeateDate
		{
			get
			{
				return this._Numerator_CeateDate;
			}
			set
			{
				if ((this._Numerator_CeateDate != value))
				{
					this.SendPropertyChanging();
					this._Numerator_CeateDate = value;
					this.SendPropertyChanged("Numerator_CeateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_ProductID", DbType="Int")]
		public System.Nullable<int> Numerator_ProductID
		{
			get
			{
				return this._Numerator_ProductID;
			}
			set
			{
				if ((this._Numerator_ProductID != value))
				{
					this.SendPropertyChanging();
					this._Numerator_ProductID = value;
					this.SendPropertyChanged("Numerator_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_Ratio", DbType="Int")]
		public System.Nullable<int> Numerator_Ratio
		{
			get
			{
				return this._Numerator_Ratio;
			}
			set
			{
				if ((this._Numerator_Ratio != value))
				{
					this.SendPropertyChanging();
					this._Numerator_Ratio = value;
					this.SendPropertyChanged("Numerator_Ratio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerator_PrintedSerial", DbType="NVarChar(50)")]
		public string Numerator_PrintedSerial
		{
			get
			{
				return this._Numerator_PrintedSerial;
			}
			set
			{
				if ((this._Numerator_PrintedSerial != value))
				{
					this.SendPropertyChanging();
					this._Numerator_PrintedSerial = value;
					this.SendPropertyChanged("Numerator_PrintedSerial");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Numerator_NumeratorPrint", Storage="_NumeratorPrints", ThisKey="Numerator_ID", OtherKey="NumeratorPrint_NumeratorID")]
		public EntitySet<NumeratorPrint> NumeratorPrints
		{
			get
			{
				return this._NumeratorPrints;
			}
			set
			{
				// Assign replaces the set's contents with the given items. Items leaving or
				// entering the set pass through detach_NumeratorPrints or attach_NumeratorPrints.
				this._NumeratorPrints.Assign(value);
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

		private void attach_NumeratorPrints(NumeratorPrint entity)
		{
			// Raises the changing notice on this parent before the child's back-reference moves,
			// so a listener sees this row as about to change.
			this.SendPropertyChanging();
			entity.Numerator = this;
		}
		
		/// <summary>
		/// Runs when a print leaves the set. Clearing its Numerator reference keeps the child from
		/// still pointing at this row.
		/// </summary>
		private void detach_NumeratorPrints(NumeratorPrint entity)
		{
			this.SendPropertyChanging();
			entity.Numerator = null;
		}
	}
}
