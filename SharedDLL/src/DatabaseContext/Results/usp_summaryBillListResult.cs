/*
 * Holds one row of a summary result: thirty-six nullable double columns mapped from Float, plus
 * two NVarChar(MAX) strings, a nullable Int and a nullable BigInt. LINQ to SQL builds each
 * instance with the empty constructor and writes every column into the private field named by its
 * Storage value, bypassing the setters. The getters return those fields as stored, so a NULL
 * column reads as null rather than 0. The setters compare with the lifted != operator and assign
 * only on a change.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_summaryBillListResult
	{
		
		/// <summary>
		/// Each sum field below is double?, an 8-byte binary float with about 15 to 17 significant
		/// digits, so amounts beyond that precision lose their lowest digits.
		/// </summary>
		private System.Nullable<double> _sum_Eidi_daryafti;
		
		private System.Nullable<double> _sumEidi;
		
		private System.Nullable<double> _sumTax;
		
		private System.Nullable<double> _sumDirkard;
		
		private System.Nullable<double> _sumBimeTakmily;
		
		private System.Nullable<double> _sumBime;
		
		private System.Nullable<double> _sumSick;
		
		private System.Nullable<double> _sumKasrLoan;
		
		private System.Nullable<double> _sumAbsence;
		
		private System.Nullable<double> _sumTobikhi;
		
		private System.Nullable<double> _sumNOPAYMENT;
		
		private System.Nullable<double> _sumTransportation;
		
		private System.Nullable<double> _sumShift;
		
		private System.Nullable<double> _sumSanavatRozane;
		
		private System.Nullable<double> _sumPorsant;
		
		private System.Nullable<double> _sumRefahAndAngize;
		
		private System.Nullable<double> _sumPersuade;
		
		private System.Nullable<double> _sumPadash;
		
		private System.Nullable<double> _sumOverTime;
		
		private System.Nullable<double> _sumOverShiftNight;
		
		private System.Nullable<double> _sumOverHoliday;
		
		private System.Nullable<double> _sumMission;
		
		private System.Nullable<double> _sumMazaya;
		
		private System.Nullable<double> _sumMaskan;
		
		private System.Nullable<double> _sumLunch;
		
		private System.Nullable<double> _sumGrocery;
		
		private System.Nullable<double> _sumFamilyRight;
		
		private System.Nullable<double> _sumEfficiency;
		
		private System.Nullable<double> _sumDorKari;
		
		private System.Nullable<double> _sumChildren;
		
		private System.Nullable<double> _sumBossRight;
		
		private System.Nullable<double> _sumBon;
		
		private System.Nullable<double> _sumSanavat;
		
		private System.Nullable<double> _sumIncomes;
		
		private System.Nullable<double> _sumKasri;
		
		private System.Nullable<double> _sumDaysOfWorking;
		
		private string _PersonalNumber;
		
		private string _FullName;
		
		private System.Nullable<int> _PersonalID;
		
		private System.Nullable<long> _radif;
		
		public usp_summaryBillListResult()
		{
		}
		
		/// <summary>
		/// SQL Server Float defaults to the 8-byte form, which matches double exactly, so no
		/// precision is lost between column and property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sum_Eidi_daryafti", DbType="Float")]
		public System.Nullable<double> sum_Eidi_daryafti
		{
			get
			{
				return this._sum_Eidi_daryafti;
			}
			set
			{
				// Double != treats 0.0 and -0.0 as equal, so setting -0.0 over 0.0 is skipped and
				// the stored sign stays.
				if ((this._sum_Eidi_daryafti != value))
				{
					this._sum_Eidi_daryafti = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumEidi", DbType="Float")]
		public System.Nullable<double> sumEidi
		{
			get
			{
				return this._sumEidi;
			}
			set
			{
				if ((this._sumEidi != value))
				{
					this._sumEidi = value;
				}
			}
		}
		
		/// <summary>
		/// A NULL sumTax stays null; sumTax.GetValueOrDefault() returns 0 for it, while
		/// sumTax.Value throws InvalidOperationException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumTax", DbType="Float")]
		public System.Nullable<double> sumTax
		{
			get
			{
				return this._sumTax;
			}
			set
			{
				if ((this._sumTax != value))
				{
					this._sumTax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumDirkard", DbType="Float")]
		public System.Nullable<double> sumDirkard
		{
			get
			{
				return this._sumDirkard;
			}
			set
			{
				if ((this._sumDirkard != value))
				{
					this._sumDirkard = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumBimeTakmily", DbType="Float")]
		public System.Nullable<double> sumBimeTakmily
		{
			get
			{
				return this._sumBimeTakmily;
			}
			set
			{
				if ((this._sumBimeTakmily != value))
				{
					this._sumBimeTakmily = value;
				}
			}
		}
		
		/// <summary>
		/// Math.Round on the underlying value uses banker's rounding by default, so 2.5 rounds to 2
		/// and 3.5 to 4; passing MidpointRounding.AwayFromZero changes that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumBime", DbType="Float")]
		public System.Nullable<double> sumBime
		{
			get
			{
				return this._sumBime;
			}
			set
			{
				if ((this._sumBime != value))
				{
					this._sumBime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumSick", DbType="Float")]
		public System.Nullable<double> sumSick
		{
			get
			{
				return this._sumSick;
			}
			set
			{
				if ((this._sumSick != value))
				{
					this._sumSick = value;
				}
			}
		}
		
		/// <summary>
		/// Subtracting totals can leave tiny residues: 0.3 - 0.1 gives 0.19999999999999998, so
		/// tests for zero should allow a tolerance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumKasrLoan", DbType="Float")]
		public System.Nullable<double> sumKasrLoan
		{
			get
			{
				return this._sumKasrLoan;
			}
			set
			{
				if ((this._sumKasrLoan != value))
				{
					this._sumKasrLoan = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumAbsence", DbType="Float")]
		public System.Nullable<double> sumAbsence
		{
			get
			{
				return this._sumAbsence;
			}
			set
			{
				if ((this._sumAbsence != value))
				{
					this._sumAbsence = value;
				}
			}
		}
		
		/// <summary>
		/// The ?? operator gives a plain double with a fallback, so sumTobikhi ?? 0 turns a null
		/// into 0 and leaves 12.5 as 12.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumTobikhi", DbType="Float")]
		public System.Nullable<double> sumTobikhi
		{
			get
			{
				return this._sumTobikhi;
			}
			set
			{
				if ((this._sumTobikhi != value))
				{
					this._sumTobikhi = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumNOPAYMENT", DbType="Float")]
		public System.Nullable<double> sumNOPAYMENT
		{
			get
			{
				return this._sumNOPAYMENT;
			}
			set
			{
				if ((this._sumNOPAYMENT != value))
				{
					this._sumNOPAYMENT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumTransportation", DbType="Float")]
		public System.Nullable<double> sumTransportation
		{
			get
			{
				return this._sumTransportation;
			}
			set
			{
				if ((this._sumTransportation != value))
				{
					this._sumTransportation = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumShift", DbType="Float")]
		public System.Nullable<double> sumShift
		{
			get
			{
				return this._sumShift;
			}
			set
			{
				if ((this._sumShift != value))
				{
					this._sumShift = value;
				}
			}
		}
		
		/// <summary>
		/// Casting to long? truncates toward zero: (long?)sumSanavatRozane turns 99.99 into 99 and
		/// -1.5 into -1, and stays null for null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumSanavatRozane", DbType="Float")]
		public System.Nullable<double> sumSanavatRozane
		{
			get
			{
				return this._sumSanavatRozane;
			}
			set
			{
				if ((this._sumSanavatRozane != value))
				{
					this._sumSanavatRozane = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumPorsant", DbType="Float")]
		public System.Nullable<double> sumPorsant
		{
			get
			{
				return this._sumPorsant;
			}
			set
			{
				if ((this._sumPorsant != value))
				{
					this._sumPorsant = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumRefahAndAngize", DbType="Float")]
		public System.Nullable<double> sumRefahAndAngize
		{
			get
			{
				return this._sumRefahAndAngize;
			}
			set
			{
				if ((this._sumRefahAndAngize != value))
				{
					this._sumRefahAndAngize = value;
				}
			}
		}
		
		/// <summary>
		/// double.Equals treats NaN as equal to NaN even though the == and != operators do not, so
		/// Equals and the setter's test can disagree for NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumPersuade", DbType="Float")]
		public System.Nullable<double> sumPersuade
		{
			get
			{
				return this._sumPersuade;
			}
			set
			{
				if ((this._sumPersuade != value))
				{
					this._sumPersuade = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumPadash", DbType="Float")]
		public System.Nullable<double> sumPadash
		{
			get
			{
				return this._sumPadash;
			}
			set
			{
				if ((this._sumPadash != value))
				{
					this._sumPadash = value;
				}
			}
		}
		
		/// <summary>
		/// Comparisons such as sumOverTime &gt; 0 return false when sumOverTime is null, so a null
		/// row and a zero row both fail the test.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumOverTime", DbType="Float")]
		public System.Nullable<double> sumOverTime
		{
			get
			{
				return this._sumOverTime;
			}
			set
			{
				if ((this._sumOverTime != value))
				{
					this._sumOverTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumOverShiftNight", DbType="Float")]
		public System.Nullable<double> sumOverShiftNight
		{
			get
			{
				return this._sumOverShiftNight;
			}
			set
			{
				if ((this._sumOverShiftNight != value))
				{
					this._sumOverShiftNight = value;
				}
			}
		}
		
		/// <summary>
		/// Enumerable.Sum over double? values skips nulls, so a set of 100.5, null and 50 totals
		/// 150.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumOverHoliday", DbType="Float")]
		public System.Nullable<double> sumOverHoliday
		{
			get
			{
				return this._sumOverHoliday;
			}
			set
			{
				if ((this._sumOverHoliday != value))
				{
					this._sumOverHoliday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumMission", DbType="Float")]
		public System.Nullable<double> sumMission
		{
			get
			{
				return this._sumMission;
			}
			set
			{
				if ((this._sumMission != value))
				{
					this._sumMission = value;
				}
			}
		}
		
		/// <summary>
		/// OrderBy on this property puts null rows first, then NaN, then numbers in ascending
		/// order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumMazaya", DbType="Float")]
		public System.Nullable<double> sumMazaya
		{
			get
			{
				return this._sumMazaya;
			}
			set
			{
				if ((this._sumMazaya != value))
				{
					this._sumMazaya = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumMaskan", DbType="Float")]
		public System.Nullable<double> sumMaskan
		{
			get
			{
				return this._sumMaskan;
			}
			set
			{
				if ((this._sumMaskan != value))
				{
					this._sumMaskan = value;
				}
			}
		}
		
		/// <summary>
		/// Formatting with ToString("N2") under the invariant culture shows 1234.5 as 1,234.50,
		/// while the stored double is unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumLunch", DbType="Float")]
		public System.Nullable<double> sumLunch
		{
			get
			{
				return this._sumLunch;
			}
			set
			{
				if ((this._sumLunch != value))
				{
					this._sumLunch = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumGrocery", DbType="Float")]
		public System.Nullable<double> sumGrocery
		{
			get
			{
				return this._sumGrocery;
			}
			set
			{
				if ((this._sumGrocery != value))
				{
					this._sumGrocery = value;
				}
			}
		}
		
		/// <summary>
		/// Converting to decimal needs an explicit cast, (decimal?)sumFamilyRight, which stays null
		/// for null and throws OverflowException for values beyond decimal's range of about 7.9e28.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumFamilyRight", DbType="Float")]
		public System.Nullable<double> sumFamilyRight
		{
			get
			{
				return this._sumFamilyRight;
			}
			set
			{
				if ((this._sumFamilyRight != value))
				{
					this._sumFamilyRight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumEfficiency", DbType="Float")]
		public System.Nullable<double> sumEfficiency
		{
			get
			{
				return this._sumEfficiency;
			}
			set
			{
				if ((this._sumEfficiency != value))
				{
					this._sumEfficiency = value;
				}
			}
		}
		
		/// <summary>
		/// Converting to float halves the precision, so a value of 16777217 becomes 16777216.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumDorKari", DbType="Float")]
		public System.Nullable<double> sumDorKari
		{
			get
			{
				return this._sumDorKari;
			}
			set
			{
				if ((this._sumDorKari != value))
				{
					this._sumDorKari = value;
				}
			}
		}
		
		/// <summary>
		/// Whole numbers up to 2^53, which is 9,007,199,254,740,992, are exact in double; beyond
		/// that, neighbouring whole numbers can no longer be told apart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumChildren", DbType="Float")]
		public System.Nullable<double> sumChildren
		{
			get
			{
				return this._sumChildren;
			}
			set
			{
				if ((this._sumChildren != value))
				{
					this._sumChildren = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumBossRight", DbType="Float")]
		public System.Nullable<double> sumBossRight
		{
			get
			{
				return this._sumBossRight;
			}
			set
			{
				if ((this._sumBossRight != value))
				{
					this._sumBossRight = value;
				}
			}
		}
		
		/// <summary>
		/// Dividing a double by zero, for example sumBon / 0.0 with sumBon at 10, gives Infinity
		/// instead of throwing, unlike decimal division.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumBon", DbType="Float")]
		public System.Nullable<double> sumBon
		{
			get
			{
				return this._sumBon;
			}
			set
			{
				if ((this._sumBon != value))
				{
					this._sumBon = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumSanavat", DbType="Float")]
		public System.Nullable<double> sumSanavat
		{
			get
			{
				return this._sumSanavat;
			}
			set
			{
				if ((this._sumSanavat != value))
				{
					this._sumSanavat = value;
				}
			}
		}
		
		/// <summary>
		/// Lifted arithmetic propagates null: if sumIncomes is 1000 and sumKasri is null,
		/// sumIncomes - sumKasri is null, not 1000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumIncomes", DbType="Float")]
		public System.Nullable<double> sumIncomes
		{
			get
			{
				return this._sumIncomes;
			}
			set
			{
				if ((this._sumIncomes != value))
				{
					this._sumIncomes = value;
				}
			}
		}
		
		/// <summary>
		/// Binary doubles make exact comparisons fragile: 0.1 + 0.2 yields 0.30000000000000004,
		/// which the setter treats as different from 0.3 and stores.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumKasri", DbType="Float")]
		public System.Nullable<double> sumKasri
		{
			get
			{
				return this._sumKasri;
			}
			set
			{
				if ((this._sumKasri != value))
				{
					this._sumKasri = value;
				}
			}
		}
		
		/// <summary>
		/// sumDaysOfWorking is double, so fractional values such as 29.5 are kept; casting to int
		/// truncates toward zero and gives 29.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumDaysOfWorking", DbType="Float")]
		public System.Nullable<double> sumDaysOfWorking
		{
			get
			{
				return this._sumDaysOfWorking;
			}
			set
			{
				if ((this._sumDaysOfWorking != value))
				{
					this._sumDaysOfWorking = value;
				}
			}
		}
		
		/// <summary>
		/// PersonalNumber is a string, so text such as "00123" keeps its leading zeros, unlike
		/// PersonalID, which is an int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PersonalNumber", DbType="NVarChar(MAX)")]
		public string PersonalNumber
		{
			get
			{
				return this._PersonalNumber;
			}
			set
			{
				if ((this._PersonalNumber != value))
				{
					this._PersonalNumber = value;
				}
			}
		}
		
		/// <summary>
		/// FullName is a reference type with no lifted semantics, so calling FullName.Trim() on a
		/// row whose column was NULL throws NullReferenceException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(MAX)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		/// <summary>
		/// PersonalID is Nullable&lt;int&gt;; a row whose column is NULL reads null here, and
		/// comparisons like PersonalID == 5 are then false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PersonalID", DbType="Int")]
		public System.Nullable<int> PersonalID
		{
			get
			{
				return this._PersonalID;
			}
			set
			{
				if ((this._PersonalID != value))
				{
					this._PersonalID = value;
				}
			}
		}
		
		/// <summary>
		/// radif is long?, so comparing it with an int such as 1 promotes the int and works without
		/// a cast.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
