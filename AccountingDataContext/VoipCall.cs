/*
 * Maps dbo.VoipCall, one call record holding its key, unique id, customer and contact ids,
 * duration, start and end times, caller and callee numbers, user id and note. Each setter compares
 * the new value with the stored one. Only when they differ does it raise PropertyChanging, store
 * the value and raise PropertyChanged with the property name, which is how LINQ to SQL change
 * tracking learns of edits. The class has no associations and no partial hooks.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	[Table(Name = "dbo.VoipCall")]
	public class VoipCall : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _VoipCall_ID;

		private string _VoipCall_UniqeID;

		private int? _VoipCall_CustomerID;

		private int? _VoipCall_ContactID;

		private TimeSpan? _VoipCall_Duration;

		private DateTime? _VoipCall_StartDate;

		private DateTime? _VoipCall_EndDate;

		private string _VoipCall_Caller;

		private string _VoipCall_Callee;

		private int? _VoipCall_USID;

		private string _VoipCall_Note;

		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging call, so nothing is
		/// allocated per set; the property name arrives only with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// AutoSync.OnInsert copies the identity the database generates back into VoipCall_ID after
		/// an insert; a new object holds 0 until then.
		/// </summary>
		[Column(Storage = "_VoipCall_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int VoipCall_ID
		{
			get
			{
				return this._VoipCall_ID;
			}
			set
			{
				if (this._VoipCall_ID != value)
				{
					this.SendPropertyChanging();
					this._VoipCall_ID = value;
					this.SendPropertyChanged("VoipCall_ID");
				}
			}
		}

		/// <summary>
		/// The mapping declares NVarChar(50), but the setter does no length check, so a longer
		/// value goes to the database unchanged.
		/// </summary>
		[Column(Storage = "_VoipCall_UniqeID", DbType = "NVarChar(50)")]
		public string VoipCall_UniqeID
		{
			get
			{
				return this._VoipCall_UniqeID;
			}
			set
			{
				if (this._VoipCall_UniqeID != value)
				{
					this.SendPropertyChanging();
					this._VoipCall_UniqeID = value;
					this.SendPropertyChanged("VoipCall_UniqeID");
				}
			}
		}

		[Column(Storage = "_VoipCall_CustomerID", DbType = "Int")]
		public int? VoipCall_CustomerID
		{
			get
			{
				return this._VoipCall_CustomerID;
			}
			set
			{
				int? customerID = this._VoipCall_CustomerID;
				int? nullable = value;
				// A lifted int? compare written out. Old null and new 0 have equal
				// GetValueOrDefault (0 and 0) but differ in HasValue, so they count as a change;
				// null to null fails both tests and raises nothing.
				if (customerID.GetValueOrDefault() != nullable.GetValueOrDefault() || customerID.HasValue != nullable.HasValue)
				{
					this.SendPropertyChanging();
					this._VoipCall_CustomerID = value;
					this.SendPropertyChanged("VoipCall_CustomerID");
				}
			}
		}

		[Column(Storage = "_VoipCall_ContactID", DbType = "Int")]
		public int? VoipCall_ContactID
		{
			get
			{
				return this._VoipCall_ContactID;
			}
			set
			{
				int? contactID = this._VoipCall_ContactID;
				int? nullable = value;
				if (contactID.GetValueOrDefault() != nullable.GetValueOrDefault() || contactID.HasValue != nullable.HasValue)
				{
					this.SendPropertyChanging();
					this._VoipCall_ContactID = value;
					this.SendPropertyChanged("VoipCall_ContactID");
				}
			}
		}

		[Column(Storage = "_VoipCall_Duration", DbType = "Time")]
		public TimeSpan? VoipCall_Duration
		{
			get
			{
				return this._VoipCall_Duration;
			}
			set
			{
				TimeSpan? voipCallDuration = this._VoipCall_Duration;
				TimeSpan? nullable = value;
				// Same rule as the int? setters, in the other order: HasValue is checked first and
				// values are compared only when both are set. For example, 00:01:30 to 00:02:00 is
				// a change, but null to null is not.
				if (voipCallDuration.HasValue != nullable.HasValue || (voipCallDuration.HasValue && voipCallDuration.GetValueOrDefault() != nullable.GetValueOrDefault()))
				{
					this.SendPropertyChanging();
					this._VoipCall_Duration = value;
					this.SendPropertyChanged("VoipCall_Duration");
				}
			}
		}

		[Column(Storage = "_VoipCall_StartDate", DbType = "DateTime2")]
		public DateTime? VoipCall_StartDate
		{
			get
			{
				return this._VoipCall_StartDate;
			}
			set
			{
				DateTime? voipCallStartDate = this._VoipCall_StartDate;
				DateTime? nullable = value;
				// DateTime equality compares ticks only, so two values that differ only in Kind
				// count as equal and raise no events.
				if (voipCallStartDate.HasValue != nullable.HasValue || (voipCallStartDate.HasValue && voipCallStartDate.GetValueOrDefault() != nullable.GetValueOrDefault()))
				{
					this.SendPropertyChanging();
					this._VoipCall_StartDate = value;
					this.SendPropertyChanged("VoipCall_StartDate");
				}
			}
		}

		[Column(Storage = "_VoipCall_EndDate", DbType = "DateTime2")]
		public DateTime? VoipCall_EndDate
		{
			get
			{
				return this._VoipCall_EndDate;
			}
			set
			{
				DateTime? voipCallEndDate = this._VoipCall_EndDate;
				DateTime? nullable = value;
				if (voipCallEndDate.HasValue != nullable.HasValue || (voipCallEndDate.HasValue && voipCallEndDate.GetValueOrDefault() != nullable.GetValueOrDefault()))
				{
					this.SendPropertyChanging();
					this._VoipCall_EndDate = value;
					this.SendPropertyChanged("VoipCall_EndDate");
				}
			}
		}

		/// <summary>
		/// VarChar(20) is non-Unicode; as with the other strings, != compares contents, so null and
		/// empty differ.
		/// </summary>
		[Column(Storage = "_VoipCall_Caller", DbType = "VarChar(20)")]
		public string VoipCall_Caller
		{
			get
			{
				return this._VoipCall_Caller;
			}
			set
			{
				if (this._VoipCall_Caller != value)
				{
					this.SendPropertyChanging();
					this._VoipCall_Caller = value;
					this.SendPropertyChanged("VoipCall_Caller");
				}
			}
		}

		[Column(Storage = "_VoipCall_Callee", DbType = "VarChar(20)")]
		public string VoipCall_Callee
		{
			get
			{
				return this._VoipCall_Callee;
			}
			set
			{
				if (this._VoipCall_Callee != value)
				{
					this.SendPropertyChanging();
					this._VoipCall_Callee = value;
					this.SendPropertyChanged("VoipCall_Callee");
				}
			}
		}

		[Column(Storage = "_VoipCall_USID", DbType = "Int")]
		public int? VoipCall_USID
		{
			get
			{
				return this._VoipCall_USID;
			}
			set
			{
				int? voipCallUSID = this._VoipCall_USID;
				int? nullable = value;
				if (voipCallUSID.GetValueOrDefault() != nullable.GetValueOrDefault() || voipCallUSID.HasValue != nullable.HasValue)
				{
					this.SendPropertyChanging();
					this._VoipCall_USID = value;
					this.SendPropertyChanged("VoipCall_USID");
				}
			}
		}

		[Column(Storage = "_VoipCall_Note", DbType = "NVarChar(MAX)")]
		public string VoipCall_Note
		{
			get
			{
				return this._VoipCall_Note;
			}
			set
			{
                if (this._VoipCall_Note != value)
                {
                    this.SendPropertyChanging();
                    this._VoipCall_Note = value;
                    this.SendPropertyChanged("VoipCall_Note");
                }
            }
		}

		/// <summary>
		/// No association sets to build, so every field keeps its default: ID 0 and all other
		/// fields null.
		/// </summary>
		public VoipCall()
		{
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, VoipCall.emptyChangingEventArgs);
			}
		}
	}
}
