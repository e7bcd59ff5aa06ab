using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Pluralization;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using AccountingDataContext;
using DataBase;
using SharedDLL.Model.Bongah;
using Xunit;

namespace AccountingTests
{
    public class CreateDatabaseTests
    {
        // The model as CreateDataBase.CreateAsanDataBase creates a new database with it, over a
        // connection that keeps the script instead of sending it to a server.
        [Provider(typeof(Sql2008Provider))]
        private class Model : AccountingDataContextDataContext
        {
            public Model(ScriptConnection connection) : base(connection) { }
        }

        private class ScriptConnection : DbConnection
        {
            public readonly List<string> Script = new List<string>();
            private ConnectionState state = ConnectionState.Closed;
            private string database = "NewDb";
            public override string ConnectionString { get; set; } = "Data Source=localhost;Initial Catalog=NewDb";
            public override string Database => database;
            public override string DataSource => "localhost";
            public override string ServerVersion => "10.00.1600";
            public override ConnectionState State => state;
            public override void ChangeDatabase(string databaseName) { database = databaseName; }
            public override void Open() { state = ConnectionState.Open; }
            public override void Close() { state = ConnectionState.Closed; }
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new System.NotSupportedException(); }
            protected override DbCommand CreateDbCommand() { return new ScriptCommand(this); }
        }

        private class ScriptCommand : DbCommand
        {
            private readonly ScriptConnection connection;
            private readonly SqlCommand parameters = new SqlCommand();
            public ScriptCommand(ScriptConnection connection) { this.connection = connection; }
            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get { return connection; } set { } }
            protected override DbParameterCollection DbParameterCollection => parameters.Parameters;
            protected override DbTransaction DbTransaction { get; set; }
            public override int ExecuteNonQuery() { connection.Script.Add(CommandText); return 0; }
            public override object ExecuteScalar() { throw new System.NotSupportedException(); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw new System.NotSupportedException(); }
            protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
            public override void Cancel() { }
            public override void Prepare() { }
        }

        // The script the model's CreateDatabase() sends.
        private static readonly System.Lazy<string> Script = new System.Lazy<string>(() =>
        {
            var connection = new ScriptConnection();
            using (var db = new Model(connection))
                db.CreateDatabase();
            return string.Join("\n", connection.Script);
        });

        [Fact]
        public void A_new_database_gets_every_mapped_table_and_every_table_its_foreign_keys_point_at()
        {
            string script = Script.Value;

            var created = new HashSet<string>(Regex.Matches(script, @"CREATE TABLE (\[[^\]]+\]\.\[[^\]]+\])").Cast<Match>().Select(m => m.Groups[1].Value));
            var referenced = Regex.Matches(script, @"FOREIGN KEY \([^)]*\) REFERENCES (\[[^\]]+\]\.\[[^\]]+\])").Cast<Match>().Select(m => m.Groups[1].Value).ToList();

            Assert.Contains("[dbo].[Coding]", created);
            Assert.NotEmpty(referenced);
            Assert.Empty(referenced.Where(r => !created.Contains(r)).Distinct());
            // Every [Table] class of the model, a key pointing at it or not.
            var mapped = typeof(AccountingDataContextDataContext).Assembly.GetTypes().Where(t => t.GetCustomAttribute<TableAttribute>() != null)
                .Select(t => t.GetCustomAttribute<TableAttribute>().Name ?? t.Name).Select(n => n.Replace("[", "").Replace("]", ""))
                .Select(n => "[" + (n.Contains(".") ? n : "dbo." + n).Replace(".", "].[") + "]");
            Assert.Empty(mapped.Where(t => !created.Contains(t)));
        }

        // The operands of the given opcodes in a method of the program, in order, read from its IL.
        // The method is found by its metadata token: Mono can't list the members of a class whose
        // fields are WPF types. A byte that only looks like one of the opcodes, and a member of a WPF
        // type, resolve to nothing.
        internal static List<T> Operands<T>(Module module, string method, System.Func<int, T> resolve, params byte[] opcodes)
        {
            MethodBase body = null;
            for (int token = 0x06000001; body == null; token++)
                try { MethodBase m = module.ResolveMethod(token); if (m.Name == method) body = m; }
                catch (System.SystemException e) when (!(e is System.ArgumentException)) { }
            byte[] il = body.GetMethodBody().GetILAsByteArray();
            var operands = new List<T>();
            for (int i = 0; i + 4 < il.Length; i++)
                if (opcodes.Contains(il[i]))
                    try { operands.Add(resolve(System.BitConverter.ToInt32(il, i + 1))); }
                    catch (System.SystemException) { }
            return operands;
        }

        // The tables BongahDataContext.CreateTables adds, by lower-case name with their columns: the
        // context keeps Entity Framework's conventions, which name each set's row class in the plural
        // (EF's own pluralizer) unless a [Table] names it, and map its scalar properties. (EF's own
        // model can't be built under Mono: it lists every type of SharedDLL, WPF's among them, and
        // Mono's DefinedTypes throws past EF's guard.)
        public static Dictionary<string, HashSet<string>> BongahTables()
        {
            Assert.Equal(typeof(DbContext), typeof(BongahDataContext).GetMethod("OnModelCreating", BindingFlags.NonPublic | BindingFlags.Instance).DeclaringType);
            var plural = new EnglishPluralizationService();
            return typeof(BongahDataContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0])
                .ToDictionary(t => (t.GetCustomAttribute<System.ComponentModel.DataAnnotations.Schema.TableAttribute>()?.Name ?? plural.Pluralize(t.Name)).ToLowerInvariant(), t => new HashSet<string>(
                    t.GetProperties().Where(c => c.PropertyType.IsValueType || c.PropertyType == typeof(string)).Select(c => c.Name), System.StringComparer.OrdinalIgnoreCase));
        }

        // CreateAsanDataBase adds the transport tables right after it creates the accounting ones,
        // under the names the new-year copy keeps, and none of them is an accounting table again.
        [Fact]
        public void A_new_database_gets_the_transport_tables_beside_the_accounting_tables()
        {
            Module dataBase = typeof(Referal).Module;
            List<MethodBase> calls = Operands(dataBase, "CreateAsanDataBase", dataBase.ResolveMethod, 0x28, 0x6F);
            int create = calls.FindIndex(c => c.DeclaringType == typeof(System.Data.Linq.DataContext) && c.Name == "CreateDatabase");
            Assert.Equal(typeof(BongahDataContext).GetMethod("CreateTables"), calls[create + 1]);

            var accounting = Regex.Matches(Script.Value, @"CREATE TABLE \[dbo\]\.\[([^\]]+)\]").Cast<Match>().Select(m => m.Groups[1].Value.ToLowerInvariant());
            var transport = BongahTables().Keys;

            Assert.Subset(new HashSet<string>(transport), new HashSet<string> { "cardrivers", "sizes", "sizeprices" });
            Assert.Empty(transport.Intersect(accounting));
        }
    }
}
