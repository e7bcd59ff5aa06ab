namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public partial class usp_DashBoardTabsCountResult
	{

		private int? _RegisterdePishFactors;

		private int? _NotVerified;

		private int? _VerifiedCount;

		private int? _ConfirmedCount;

		private int? _factorCount;

		public usp_DashBoardTabsCountResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegisterdePishFactors", DbType = "Int")]
		public int? RegisterdePishFactors
		{
			get
			{
				return this._RegisterdePishFactors;
			}
			set
			{
				if ((this._RegisterdePishFactors != value))
				{
					this._RegisterdePishFactors = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotVerified", DbType = "Int")]
		public int? NotVerified
		{
			get
			{
				return this._NotVerified;
			}
			set
			{
				if ((this._NotVerified != value))
				{
					this._NotVerified = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VerifiedCount", DbType = "Int")]
		public int? VerifiedCount
		{
			get
			{
				return this._VerifiedCount;
			}
			set
			{
				if ((this._VerifiedCount != value))
				{
					this._VerifiedCount = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConfirmedCount", DbType = "Int")]
		public int? ConfirmedCount
		{
			get
			{
				return this._ConfirmedCount;
			}
			set
			{
				if ((this._ConfirmedCount != value))
				{
					this._ConfirmedCount = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_factorCount", DbType = "Int")]
		public int? factorCount
		{
			get
			{
				return this._factorCount;
			}
			set
			{
				if ((this._factorCount != value))
				{
					this._factorCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
