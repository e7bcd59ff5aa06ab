using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace SharedDLL.Model.Bongah
{
    /// <summary>
    /// Entity Framework context of the transport (bongah) tables. It opens the same database as the
    /// accounting context, through the connection string the program keeps in
    /// SharedClassStatic.GartevelConnectionString, and never creates or migrates the schema itself:
    /// CreateTables adds its tables to the database the program makes. Each table takes the plural
    /// of its row class (dbo.CarDrivers, dbo.Sizes, dbo.SizePrices ...), the names the new-year copy
    /// keeps.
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
        /// Creates this model's tables in the existing database the connection string names (the
        /// script Entity Framework writes for the model, without the CREATE DATABASE).
        /// </summary>
        public static void CreateTables(string connectionString)
        {
            using (BongahDataContext db = new BongahDataContext(connectionString))
                db.Database.ExecuteSqlCommand(((IObjectContextAdapter)db).ObjectContext.CreateDatabaseScript());
        }
    }
}
