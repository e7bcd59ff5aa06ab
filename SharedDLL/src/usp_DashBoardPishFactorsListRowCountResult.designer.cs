namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public partial class usp_DashBoardPishFactorsListRowCountResult
	{

		private int? _RowCountAll;

		public usp_DashBoardPishFactorsListRowCountResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowCountAll", DbType = "Int")]
		public int? RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
