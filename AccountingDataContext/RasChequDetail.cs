/*
 * Maps each row of dbo.RasChequDetail to a tracked object with an identity key, a required integer
 * column RasChequDetail_RasChequID, a serial string, an optional date, a Money amount and an
 * optional day count. Each setter compares the new value and, only on a change, raises
 * PropertyChanging, stores it and raises PropertyChanged with the property's name. No association
 * is declared, so RasChequDetail_RasChequID is a plain column that nothing here checks against
 * another table.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RasChequDetail")]
	public class RasChequDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
        #region  PropertyChanged/ing
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires the event PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((null != PropertyChanging))
            {
                // Every instance passes the same static argument object, whose property name is
                // empty.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Fires the event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">The name of a publid property</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((null != PropertyChanged))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	    #endregion


		private int _RasChequDetail_ID;
		
		private int _RasChequDetail_RasChequID;
		
		private string _RasChequDetail__SerialChequ;
		
		private System.Nullable<System.DateTime> _RasChequDetail_DateChequ;
		
		private System.Nullable<decimal> _RasChequDetail_Amount;
		
		private System.Nullable<int> _RasChequDetail_AverageDay;

		public RasChequDetail()
		{
		}

		/// <summary>
		/// Generated by the database on insert and copied back by AutoSync.OnInsert; before then a
		/// new object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RasChequDetail_ID
		{
			get
			{
				return this._RasChequDetail_ID;
			}
			set
			{
				if ((this._RasChequDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail_ID = value;
					this.SendPropertyChanged("RasChequDetail_ID");
				}
			}
		}
		
		/// <summary>
		/// This column is NOT NULL and held in a plain int, so a new object holds 0 until set, and
		/// setting 0 on it raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail_RasChequID", DbType="Int NOT NULL")]
		public int RasChequDetail_RasChequID
		{
			get
			{
				return this._RasChequDetail_RasChequID;
			}
			set
			{
				if ((this._RasChequDetail_RasChequID != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail_RasChequID = value;
					this.SendPropertyChanged("RasChequDetail_RasChequID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail__SerialChequ", DbType="NVarChar(MAX)")]
		public string RasChequDetail__SerialChequ
		{
			get
			{
				return this._RasChequDetail__SerialChequ;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another instance
				// raises no events, while null to an empty string counts as a change.
				if ((this._RasChequDetail__SerialChequ != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail__SerialChequ = value;
					this.SendPropertyChanged("RasChequDetail__SerialChequ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail_DateChequ", DbType="DateTime")]
		public System.Nullable<System.DateTime> RasChequDetail_DateChequ
		{
			get
			{
				return this._RasChequDetail_DateChequ;
			}
			set
			{
				// DateTime comparison includes the time of day, so two values on the same date but
				// at different times count as a change.
				if ((this._RasChequDetail_DateChequ != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail_DateChequ = value;
					this.SendPropertyChanged("RasChequDetail_DateChequ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> RasChequDetail_Amount
		{
			get
			{
				return this._RasChequDetail_Amount;
			}
			set
			{
				// Decimal comparison is by value, so 1.0 and 1.00 are equal and assigning one over
				// the other raises no events.
				if ((this._RasChequDetail_Amount != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail_Amount = value;
					this.SendPropertyChanged("RasChequDetail_Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RasChequDetail_AverageDay", DbType="Int")]
		public System.Nullable<int> RasChequDetail_AverageDay
		{
			get
			{
				return this._RasChequDetail_AverageDay;
			}
			set
			{
				// Null over null raises nothing, while 0 over null counts as a change.
				if ((this._RasChequDetail_AverageDay != value))
				{
					this.SendPropertyChanging();
					this._RasChequDetail_AverageDay = value;
					this.SendPropertyChanged("RasChequDetail_AverageDay");
				}
			}
		}
	}
}
