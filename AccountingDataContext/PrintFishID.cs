/*
 * Maps rows of dbo.PrintFishID to objects for LINQ to SQL. Each row pairs an original and a new
 * decimal value with a Refer number, a flag and an optional object ID. Every column is a private
 * field behind a property whose setter skips unchanged values and otherwise raises
 * PropertyChanging before and PropertyChanged after the write. The class has no associations to
 * other entities.
 */
namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrintFishID")]
	public partial class PrintFishID : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments for all PropertyChanging events, so listeners get no
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PrintFishID_ID;
		
		private decimal _PrintFishID_OriginalFishID;
		
		private int _PrintFishID_Refer;
		
		private decimal _PrintFishID_NewFishID;
		
		private bool _PrintFishID_IncreaseWithOther;
		
		private System.Nullable<int> _PrintFishID_ObjectID;
		
		/// <summary>
		/// Partial hooks that a separate part of this class may implement; calls to unimplemented
		/// ones are removed by the language.
		/// </summary>
		partial void OnCreated();
		partial void OnPrintFishID_IDChanging(int value);
		partial void OnPrintFishID_IDChanged();
		partial void OnPrintFishID_OriginalFishIDChanging(decimal value);
		partial void OnPrintFishID_OriginalFishIDChanged();
		partial void OnPrintFishID_ReferChanging(int value);
		partial void OnPrintFishID_ReferChanged();
		partial void OnPrintFishID_NewFishIDChanging(decimal value);
		partial void OnPrintFishID_NewFishIDChanged();
		partial void OnPrintFishID_IncreaseWithOtherChanging(bool value);
		partial void OnPrintFishID_IncreaseWithOtherChanged();
		partial void OnPrintFishID_ObjectIDChanging(System.Nullable<int> value);
		partial void OnPrintFishID_ObjectIDChanged();
		
		public PrintFishID()
		{
			// No field is initialised here, so a new row holds 0 for the decimals and Refer, false
			// for the flag and null for ObjectID until they are set.
			OnCreated();
		}
		
		/// <summary>
		/// The identity key is produced by the database and copied back after insert; it reads 0
		/// before submission.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrintFishID_ID
		{
			get
			{
				return this._PrintFishID_ID;
			}
			set
			{
				if ((this._PrintFishID_ID != value))
				{
					this.OnPrintFishID_IDChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_ID = value;
					this.SendPropertyChanged("PrintFishID_ID");
					this.OnPrintFishID_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) allows up to 18 digits with no fractional part, while the C# decimal
		/// property can hold fractions.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_OriginalFishID", DbType="Decimal(18,0) NOT NULL")]
		public decimal PrintFishID_OriginalFishID
		{
			get
			{
				return this._PrintFishID_OriginalFishID;
			}
			set
			{
				// Plain decimal equality, so re-assigning the same value raises no events.
				if ((this._PrintFishID_OriginalFishID != value))
				{
					this.OnPrintFishID_OriginalFishIDChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_OriginalFishID = value;
					this.SendPropertyChanged("PrintFishID_OriginalFishID");
					this.OnPrintFishID_OriginalFishIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_Refer", DbType="Int NOT NULL")]
		public int PrintFishID_Refer
		{
			get
			{
				return this._PrintFishID_Refer;
			}
			set
			{
				if ((this._PrintFishID_Refer != value))
				{
					this.OnPrintFishID_ReferChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_Refer = value;
					this.SendPropertyChanged("PrintFishID_Refer");
					this.OnPrintFishID_ReferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_NewFishID", DbType="Decimal(18,0) NOT NULL")]
		public decimal PrintFishID_NewFishID
		{
			get
			{
				return this._PrintFishID_NewFishID;
			}
			set
			{
				if ((this._PrintFishID_NewFishID != value))
				{
					this.OnPrintFishID_NewFishIDChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_NewFishID = value;
					this.SendPropertyChanged("PrintFishID_NewFishID");
					this.OnPrintFishID_NewFishIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL, so the property is a plain bool and always has a value to send.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_IncreaseWithOther", DbType="Bit NOT NULL")]
		public bool PrintFishID_IncreaseWithOther
		{
			get
			{
				return this._PrintFishID_IncreaseWithOther;
			}
			set
			{
				if ((this._PrintFishID_IncreaseWithOther != value))
				{
					this.OnPrintFishID_IncreaseWithOtherChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_IncreaseWithOther = value;
					this.SendPropertyChanged("PrintFishID_IncreaseWithOther");
					this.OnPrintFishID_IncreaseWithOtherChanged();
				}
			}
		}
		
		/// <summary>
		/// The only nullable column here; null to null is treated as unchanged by the lifted
		/// comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintFishID_ObjectID", DbType="Int")]
		public System.Nullable<int> PrintFishID_ObjectID
		{
			get
			{
				return this._PrintFishID_ObjectID;
			}
			set
			{
				if ((this._PrintFishID_ObjectID != value))
				{
					this.OnPrintFishID_ObjectIDChanging(value);
					this.SendPropertyChanging();
					this._PrintFishID_ObjectID = value;
					this.SendPropertyChanged("PrintFishID_ObjectID");
					this.OnPrintFishID_ObjectIDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no PropertyChanging handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments carrying the property name for each change.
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
