/*
 * Runs the program's cheque checks and a payment edit through the LINQ to SQL model, with a fake
 * ADO.NET layer in place of SQL Server. Model hands the context a Conn, and Conn makes Cmd
 * objects. Each Cmd reader takes the table from the query's FROM clause and keeps the rows of
 * Tables that Where evaluates as true. It then returns either a 0/1 EXISTS flag or one int column,
 * and it appends each column read to Answers. Both lists are static, so a test sets the tables it
 * needs and clears Answers before reading it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.OperationRegister;
using Xunit;

namespace AccountingTests
{
    /// <summary>
    /// The cheque checks and the payment edit run through the program's own LINQ to SQL queries;
    /// the connection below answers each query from a few rows held here, evaluating the WHERE
    /// clause the model writes (column = or <> parameter, IS NULL, NOT, AND, OR).
    /// </summary>
    public class ChequeStateTests
    {
        /// <summary>
        /// Rows by table name, each a column-to-value map; a table absent from the map yields no
        /// rows, and a column absent from a row reads as null.
        /// </summary>
        static readonly Dictionary<string, List<Dictionary<string, object>>> Tables = new Dictionary<string, List<Dictionary<string, object>>>();
        /// <summary>
        /// One entry per non-EXISTS query, in execution order: the selected column and the values
        /// of the kept rows.
        /// </summary>
        static readonly List<Tuple<string, List<object>>> Answers = new List<Tuple<string, List<object>>>();

        /// <summary>
        /// Parameter list over a plain List; name lookups match ParameterName exactly, and an
        /// absent name gives index -1, so the by-name accessors throw ArgumentOutOfRangeException.
        /// </summary>
        class Rows : DbParameterCollection
        {
            readonly List<DbParameter> l = new List<DbParameter>();
            public override int Count => l.Count;
            public override object SyncRoot => l;
            public override int Add(object value) { l.Add((DbParameter)value); return l.Count - 1; }
            public override void AddRange(Array values) { foreach (var v in values) Add(v); }
            public override void Clear() => l.Clear();
            public override bool Contains(object value) => l.Contains((DbParameter)value);
            public override bool Contains(string value) => IndexOf(value) >= 0;
            public override void CopyTo(Array array, int index) => ((System.Collections.ICollection)l).CopyTo(array, index);
            public override System.Collections.IEnumerator GetEnumerator() => l.GetEnumerator();
            public override int IndexOf(object value) => l.IndexOf((DbParameter)value);
            public override int IndexOf(string parameterName) => l.FindIndex(p => p.ParameterName == parameterName);
            public override void Insert(int index, object value) => l.Insert(index, (DbParameter)value);
            public override void Remove(object value) => l.Remove((DbParameter)value);
            public override void RemoveAt(int index) => l.RemoveAt(index);
            public override void RemoveAt(string parameterName) => l.RemoveAt(IndexOf(parameterName));
            protected override DbParameter GetParameter(int index) => l[index];
            protected override DbParameter GetParameter(string parameterName) => l[IndexOf(parameterName)];
            protected override void SetParameter(int index, DbParameter value) => l[index] = value;
            protected override void SetParameter(string parameterName, DbParameter value) => l[IndexOf(parameterName)] = value;
        }

        class Cmd : DbCommand
        {
            readonly Rows ps = new Rows();
            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get; set; }
            protected override DbParameterCollection DbParameterCollection => ps;
            protected override DbTransaction DbTransaction { get; set; }
            public override void Cancel() { }
            /// <summary>
            /// Writes change nothing in Tables and report 0 affected rows.
            /// </summary>
            public override int ExecuteNonQuery() => 0;
            public override object ExecuteScalar() => null;
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() => new System.Data.SqlClient.SqlParameter();

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                string sql = CommandText;
                // FROM [dbo].[Check] AS [t0] gives Check; with no such clause the name is empty
                // and the query sees no rows.
                string table = Regex.Match(sql, @"FROM \[dbo\]\.\[(\w+)\] AS \[t0\]").Groups[1].Value;
                // Only the WHERE text up to the end of its line is evaluated; a query with no
                // WHERE keeps every row.
                Match where = Regex.Match(sql, @"WHERE ([^\n]*)");
                // A row is kept only when the condition is true; false and unknown (null) both
                // drop it.
                var rows = (Tables.ContainsKey(table) ? Tables[table] : new List<Dictionary<string, object>>())
                    .Where(r => !where.Success || new Where(where.Groups[1].Value, r, ps).Eval() == true).ToList();
                var result = new DataTable();
                // A WHEN EXISTS query gets one int column holding 1 if any row was kept, 0 if
                // none, and adds nothing to Answers.
                if (sql.Contains("WHEN EXISTS"))
                {
                    result.Columns.Add("value", typeof(int));
                    result.Rows.Add(rows.Count > 0 ? 1 : 0);
                }
                else
                {
                    // Only the first [t0] column after SELECT, with an optional TOP (1), is
                    // answered, always typed int.
                    string column = Regex.Match(sql, @"SELECT (?:TOP \(1\) )?\[t0\]\.\[(\w+)\]").Groups[1].Value;
                    result.Columns.Add(column, typeof(int));
                    foreach (var r in rows) result.Rows.Add(r.ContainsKey(column) ? r[column] : DBNull.Value);
                    Answers.Add(Tuple.Create(column, rows.Select(r => r.ContainsKey(column) ? r[column] : null).ToList()));
                }
                return result.CreateDataReader();
            }
        }

        /// <summary>Evaluates the model's WHERE text on one row, with SQL's unknown as null.</summary>
        class Where
        {
            /// <summary>
            /// t holds the tokens and i is the cursor the parsing methods advance; a new Where is
            /// built per row.
            /// </summary>
            readonly List<string> t; int i; readonly Dictionary<string, object> row; readonly Rows ps;
            public Where(string text, Dictionary<string, object> row, Rows ps)
            {
                // Spaces and any other text are skipped; IS NOT NULL matches whole at its start,
                // so its NOT is never read as a separate NOT.
                t = Regex.Matches(text, @"\[t0\]\.\[\w+\]|@p\d+|IS NOT NULL|IS NULL|<>|=|\(|\)|AND|OR|NOT|\d+").Cast<Match>().Select(m => m.Value).ToList();
                this.row = row; this.ps = ps;
            }
            /// <summary>
            /// Precedence runs OR, AND, NOT, then one comparison; resetting i lets Eval be called
            /// again.
            /// </summary>
            public bool? Eval() { i = 0; return Or(); }
            /// <summary>
            /// Three-valued OR: true if either side is true, else unknown if either is unknown;
            /// unknown OR false stays unknown.
            /// </summary>
            bool? Or() { var a = And(); while (i < t.Count && t[i] == "OR") { i++; var b = And(); a = a == true || b == true ? true : (a == null || b == null ? (bool?)null : false); } return a; }
            /// <summary>
            /// Three-valued AND: false wins, so unknown AND false is false, unknown AND true is
            /// unknown.
            /// </summary>
            bool? And() { var a = Not(); while (i < t.Count && t[i] == "AND") { i++; var b = Not(); a = a == false || b == false ? false : (a == null || b == null ? (bool?)null : true); } return a; }
            bool? Not() { if (t[i] == "NOT") { i++; var a = Not(); return a == null ? (bool?)null : !a; } return Atom(); }
            bool? Atom()
            {
                // The second increment steps over the closing parenthesis.
                if (t[i] == "(") { i++; var a = Or(); i++; return a; }
                object left = Value(t[i++]);
                string op = t[i++];
                if (op == "IS NULL") return left == null;
                if (op == "IS NOT NULL") return left != null;
                object right = Value(t[i++]);
                // A comparison with a null side is unknown, so = and <> never keep such a row.
                if (left == null || right == null) return null;
                // Decimal comparison lets bools and ints mix: a Check_Recycle of false equals a
                // parameter of 0, both becoming 0.
                bool eq = Convert.ToDecimal(left) == Convert.ToDecimal(right);
                return op == "=" ? eq : !eq;
            }
            object Value(string token)
            {
                // "[t0].[" is six characters, so "[t0].[Check_ID]" yields Check_ID.
                if (token.StartsWith("[t0]")) { string c = token.Substring(6, token.Length - 7); return row.ContainsKey(c) ? row[c] : null; }
                // First throws if no parameter has the name; DBNull becomes null so it acts as SQL
                // NULL.
                if (token.StartsWith("@")) { var v = ps.Cast<DbParameter>().First(p => p.ParameterName == token).Value; return v == DBNull.Value ? null : v; }
                return int.Parse(token);
            }
        }

        /// <summary>
        /// Tracks only open and closed state; transactions throw NotSupportedException.
        /// </summary>
        class Conn : DbConnection
        {
            ConnectionState st = ConnectionState.Closed;
            public override string ConnectionString { get; set; } = "";
            public override string Database => "Accounting";
            public override string DataSource => "local";
            public override string ServerVersion => "10.0.0";
            public override ConnectionState State => st;
            public override void ChangeDatabase(string databaseName) { }
            public override void Close() { st = ConnectionState.Closed; }
            public override void Open() { st = ConnectionState.Open; }
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
            protected override DbCommand CreateDbCommand() => new Cmd { Connection = this };
        }

        [Provider(typeof(Sql2008Provider))]
        class Model : AccountingDataContextDataContext
        {
            public Model() : base(new Conn()) { }
        }

        /// <summary>
        /// Row("Check_ID", 5, "Check_ReferID", 20) gives {Check_ID: 5, Check_ReferID: 20}; a
        /// repeated name keeps its last value.
        /// </summary>
        static Dictionary<string, object> Row(params object[] pairs)
        {
            var r = new Dictionary<string, object>();
            for (int k = 0; k < pairs.Length; k += 2) r[(string)pairs[k]] = pairs[k + 1];
            return r;
        }

        /// <summary>The cheque states (Check_ReferID) an operation lets through.</summary>
        static List<int> Allowed(ChequeOperation op)
        {
            var allowed = new List<int>();
            // Each state is tried alone: Check is replaced by one unrecycled cheque, id 5, in that
            // state, under a new Model.
            for (int state = 20; state <= 27; state++)
            {
                Tables["Check"] = new List<Dictionary<string, object>> { Row("Check_ID", 5, "Check_Recycle", false, "Check_ReferID", state) };
                using (var db = new Model())
                {
                    var result = new csCheque_CanDoIt().Can_Do_it(new csListCheckDocument { CheckID = 5 }, new csCustomerDocumnet { CheckID = 5 }, null,
                        new CheckShareintoAccount { CheckID = 5 }, 5, new CheckShareintoAccount { CheckID = 5 }, op, db);
                    // A false Result adds the state; states are tried in ascending order, so the
                    // list is ascending, e.g. [20, 26].
                    if (!result.Result) allowed.Add(state);
                }
            }
            return allowed;
        }

        [Fact]
        public void Each_cheque_operation_lets_through_the_states_its_screens_offer()
        {
            // Put into an account: received (20) and returned customer cheques (26).
            Assert.Equal(new[] { 20, 26 }, Allowed(ChequeOperation.be_hesab_gozashtan));
            // Collection: the cheques in collection (23), the list the collection window shows.
            Assert.Equal(new[] { 23 }, Allowed(ChequeOperation.vosol_kardan));
            // Cashing: received and returned customer cheques (ucShowChequOperation allows 20 and 26).
            Assert.Equal(new[] { 20, 26 }, Allowed(ChequeOperation.Naghd_Kardan));
            // Passing: an issued own cheque (22) may be passed, a passed one (24) not again.
            var pass = Allowed(ChequeOperation.pass_kardan);
            // Only the listed states are pinned here; the rest of 20–27 may fall either way.
            Assert.Contains(22, pass);
            Assert.DoesNotContain(24, pass);
            // Handing on a customer cheque in a payment: the received cheques the pay screen lists (20),
            // not one in collection (23) or collected (25).
            var handOn = Allowed(ChequeOperation.pardakhtCustomer);
            Assert.Contains(20, handOn);
            Assert.DoesNotContain(23, handOn);
            Assert.DoesNotContain(25, handOn);
        }

        [Fact]
        public void A_payment_edit_picks_out_its_bank_line_and_cheque_actions_to_undo()
        {
            // The lines SavePayment writes for one payment: a bank line (8) on bank operation 70, a
            // customer cheque handed on (21, cheque 31, action 41) and an own cheque (22, cheque 32,
            // action 42).
            Tables["RecivePaymentDetail"] = new List<Dictionary<string, object>>
            {
                Row("RecivePaymentDetail_RecivePaymentID", 9, "RecivePaymentDetail_ReferID", 8, "RecivePaymentDetail_BankOperationID", 70),
                Row("RecivePaymentDetail_RecivePaymentID", 9, "RecivePaymentDetail_ReferID", 21, "RecivePaymentDetail_CheckID", 31, "RecivePaymentDetail_CheckPerformanceID", 41),
                Row("RecivePaymentDetail_RecivePaymentID", 9, "RecivePaymentDetail_ReferID", 22, "RecivePaymentDetail_CheckID", 32, "RecivePaymentDetail_CheckPerformanceID", 42),
            };
            // Answers holds reads from earlier queries; clearing it makes index 0 this edit's
            // first column read.
            Answers.Clear();
            using (var db = new Model())
            {
                // What follows the four reads (the delete and save) needs the database and screens,
                // and the class's translator field reaches WPF types, so the engine is made without
                // its field initializers; only the lines the edit picks out are looked at here.
                var engine = (InsertRecivePayment)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(InsertRecivePayment));
                // Exceptions from the steps after the reads are swallowed; only what reached
                // Answers is judged.
                try { engine.EditReciveAndPayBase(out var code, out var messages, 0, null, null, null, null, null, null, 1, 1, 4, 9, db); }
                catch (Exception) { }
            }
            // In the order EditReciveAndPayBase reads them: bank operations to undo, cheques to
            // recycle, own-cheque actions and customer-cheque actions to undo (the last two go to
            // DeleteRecivePayment's OwnCheckPerformance and CustomerCheckPerformance).
            Assert.Equal("RecivePaymentDetail_BankOperationID", Answers[0].Item1);
            // Only the bank line (refer 8) has a BankOperationID.
            Assert.Equal(new object[] { 70 }, Answers[0].Item2);
            Assert.Equal("RecivePaymentDetail_CheckID", Answers[1].Item1);
            // Neither cheque line, refer 21 or 22, is picked for recycling.
            Assert.Empty(Answers[1].Item2);
            // 42 is the own-cheque line's action (refer 22), 41 the customer-cheque line's (refer
            // 21).
            Assert.Equal(new object[] { 42 }, Answers[2].Item2);
            Assert.Equal(new object[] { 41 }, Answers[3].Item2);
        }
    }
}
