/*
 * Holds one row of a LINQ to SQL result set that combines several Float figures, their text forms,
 * a Bit flag, a DateTime, an int count, a name and ids. Each ColumnAttribute ties a result column,
 * matched by property name, to the Storage field that the materializer writes directly after the
 * empty constructor runs. Every member is nullable or a string, so any column can read as null.
 * Consumers must check each value before using it.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_PayRoll_GetLeave_summaryResult
	{
		
		private System.Nullable<double> _real_talab_morkhasi_in_min;
		
		private string _real_talabMorkhasi;
		
		private System.Nullable<bool> _personal_state;
		
		private System.Nullable<double> _Default_total_talab_morkhasi_in_hours;
		
		private System.Nullable<System.DateTime> _date_tasvie_morkhasi;
		
		private System.Nullable<int> _cnt_tasvie;
		
		private string _leave_in_time;
		
		private System.Nullable<double> _totalLeave;
		
		private System.Nullable<double> _leave_in_day;
		
		private string _fullname;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<long> _row;
		
		public usp_PayRoll_GetLeave_summaryResult()
		{
		}
		
		/// <summary>
		/// Float read as double; the text column real_talabMorkhasi is a separate column and is not
		/// derived from this value here, so the two agree only as far as the query makes them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_real_talab_morkhasi_in_min", DbType="Float")]
		public System.Nullable<double> real_talab_morkhasi_in_min
		{
			get
			{
				return this._real_talab_morkhasi_in_min;
			}
			set
			{
				if ((this._real_talab_morkhasi_in_min != value))
				{
					this._real_talab_morkhasi_in_min = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_real_talabMorkhasi", DbType="NVarChar(MAX)")]
		public string real_talabMorkhasi
		{
			get
			{
				return this._real_talabMorkhasi;
			}
			set
			{
				if ((this._real_talabMorkhasi != value))
				{
					this._real_talabMorkhasi = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to Nullable&lt;bool&gt;, giving three states: true, false and null. A test like
		/// personal_state == true is false for null, while personal_state.Value throws on null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personal_state", DbType="Bit")]
		public System.Nullable<bool> personal_state
		{
			get
			{
				return this._personal_state;
			}
			set
			{
				if ((this._personal_state != value))
				{
					this._personal_state = value;
				}
			}
		}
		
		/// <summary>
		/// Another double; since SQL Float and double are both binary, exact equality checks
		/// against other computed figures can fail, so compare with a tolerance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Default_total_talab_morkhasi_in_hours", DbType="Float")]
		public System.Nullable<double> Default_total_talab_morkhasi_in_hours
		{
			get
			{
				return this._Default_total_talab_morkhasi_in_hours;
			}
			set
			{
				if ((this._Default_total_talab_morkhasi_in_hours != value))
				{
					this._Default_total_talab_morkhasi_in_hours = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; HasValue must be checked before Value, since Value on a null throws
		/// InvalidOperationException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_tasvie_morkhasi", DbType="DateTime")]
		public System.Nullable<System.DateTime> date_tasvie_morkhasi
		{
			get
			{
				return this._date_tasvie_morkhasi;
			}
			set
			{
				if ((this._date_tasvie_morkhasi != value))
				{
					this._date_tasvie_morkhasi = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int; GetValueOrDefault() turns a NULL into 0 when a number is needed for
		/// display or arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cnt_tasvie", DbType="Int")]
		public System.Nullable<int> cnt_tasvie
		{
			get
			{
				return this._cnt_tasvie;
			}
			set
			{
				if ((this._cnt_tasvie != value))
				{
					this._cnt_tasvie = value;
				}
			}
		}
		
		/// <summary>
		/// Held as text, so it cannot be added to or compared with the Float figures without
		/// parsing first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leave_in_time", DbType="NVarChar(MAX)")]
		public string leave_in_time
		{
			get
			{
				return this._leave_in_time;
			}
			set
			{
				if ((this._leave_in_time != value))
				{
					this._leave_in_time = value;
				}
			}
		}
		
		/// <summary>
		/// totalLeave and leave_in_day are separate Float columns; this class computes neither from
		/// the other or from any other member.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalLeave", DbType="Float")]
		public System.Nullable<double> totalLeave
		{
			get
			{
				return this._totalLeave;
			}
			set
			{
				if ((this._totalLeave != value))
				{
					this._totalLeave = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leave_in_day", DbType="Float")]
		public System.Nullable<double> leave_in_day
		{
			get
			{
				return this._leave_in_day;
			}
			set
			{
				if ((this._leave_in_day != value))
				{
					this._leave_in_day = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) string that is null when the column is NULL; string.IsNullOrEmpty covers
		/// both that and blank text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="NVarChar(MAX)")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int; grouping rows by it in LINQ to Objects puts every null into a single group
		/// whose key is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					this._PERSONALID = value;
				}
			}
		}
		
		/// <summary>
		/// long; ordering rows in code with OrderBy on this column places nulls first, because the
		/// default comparer treats null as less than any value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row", DbType="BigInt")]
		public System.Nullable<long> row
		{
			get
			{
				return this._row;
			}
			set
			{
				if ((this._row != value))
				{
					this._row = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
