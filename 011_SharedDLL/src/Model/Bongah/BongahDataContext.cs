using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Entity Framework context of the transport (bongah) tables. It opens the same database as the
    /// accounting context, through the connection string the program keeps in
    /// SharedClassStatic.GartevelConnectionString, and never creates or migrates the schema itself.
    /// </summary>
    public class BongahDataContext : DbContext
    {
        static BongahDataContext()
        {
            Database.SetInitializer<BongahDataContext>(null);
        }

        public BongahDataContext()
            : base(SharedClassStatic.GartevelConnectionString)
        {
        }

        public BongahDataContext(string connectionString)
            : base(connectionString)
        {
        }

        public virtual DbSet<Bongah> Bongah { get; set; }

        public virtual DbSet<BonghahDetail> BongahDetail { get; set; }

        public virtual DbSet<CarDriver> CarDriver { get; set; }

        public virtual DbSet<Size> Size { get; set; }

        public virtual DbSet<SizePrice> SizePrice { get; set; }

        /// <summary>
        /// Each table keeps the name of its row class (dbo.Size, dbo.SizePrice ...), not a plural.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
