namespace SharedDLL.DatabaseContext
{
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TEstAlaky")]
	public class StorDataContextDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
        #region Extensibility Method Definitions
        public StorDataContextDataContext() : 
				base(SharedDLL.Properties.Settings.Default.TEstAlakyConnectionString, mappingSource)
        {
        }

        public StorDataContextDataContext(string connection) : 
				base(connection, mappingSource)
        {
        }

        public StorDataContextDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
        {
        }

        public StorDataContextDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
        {
        }

        public StorDataContextDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
        {
        }

        #endregion
        public System.Data.Linq.Table<Storage> Storages
        {
            get
            {
                return this.GetTable<Storage>();
            }
        }
		
		public System.Data.Linq.Table<StorageSalon> StorageSalons
		{
			get
			{
				return this.GetTable<StorageSalon>();
			}
		}
		
		public System.Data.Linq.Table<StorageSalonRent> StorageSalonRents
		{
			get
			{
				return this.GetTable<StorageSalonRent>();
			}
		}
		
		public System.Data.Linq.Table<StoreProduct> StoreProducts
		{
			get
			{
				return this.GetTable<StoreProduct>();
			}
		}
		
		public System.Data.Linq.Table<StoreProductAnbardari> StoreProductAnbardaris
		{
			get
			{
				return this.GetTable<StoreProductAnbardari>();
			}
		}
		
		public System.Data.Linq.Table<SubProductSerial> SubProductSerials
		{
			get
			{
				return this.GetTable<SubProductSerial>();
			}
		}
	}
}
#pragma warning restore 1591
