/*
 * Parses Design/CreateDBText/sp.sql with the ScriptDom T-SQL parser and compares each procedure or
 * function the program calls with its LINQ to SQL [Function] mapping. FindCalled gathers mapped
 * methods of DataContext subclasses in the build output, keeps those whose names appear as calls
 * in the sources, and keys them by SQL name; Names turns them into theory cases. Collector finds
 * each routine and BodyReader walks it, and the test checks its parameters, its single result
 * SELECT, the type and nullability of each result column, the INSERTs into the result's table
 * variable, and every table and column name against the result class and the model that ReadModel
 * reads. The Lazy fields parse the script and read the model once per run.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;

namespace AccountingTests
{
    // Design/CreateDBText/sp.sql against the [Function] methods the code calls (parameters,
    // result class columns) and the tables of the AccountingDataContext model.
    public class StoredProceduresTests
    {
        // Every [Function] of the model and of each data context in the built program (Design's
        // output, which the README's command builds) that the code calls (".Name(" in a part's source).
        static readonly string Root = CreateDBTextTests.Folder;
        /// <summary>
        /// Lazy, so the reflection and the source scan run once, when the theory data is first
        /// asked for.
        /// </summary>
        static readonly Lazy<Dictionary<string, MethodInfo>> Called = new Lazy<Dictionary<string, MethodInfo>>(FindCalled);

        static Dictionary<string, MethodInfo> FindCalled()
        {
            string output = Path.Combine(Root, "Design", "bin", "Debug", "net48");
            // Only projects (from .csproj files anywhere under the root) whose DLL or EXE is
            // present in Design's output are loaded.
            IEnumerable<string> files = Directory.GetFiles(Root, "*.csproj", SearchOption.AllDirectories)
                .SelectMany(project => new[] { ".dll", ".exe" }.Select(e => Path.GetFileNameWithoutExtension(project) + e))
                .Where(file => File.Exists(Path.Combine(output, file)));
            // Walks the base types: IsAssignableFrom would load the fields of WPF classes, which Mono lacks.
            List<MethodInfo> functions = CreateDBTextTests.ProgramTypes(files)
                .Where(t => { for (Type b = t.BaseType; b != null; b = b.BaseType) if (b == typeof(DataContext)) return true; return false; })
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                .Where(m => m.GetCustomAttribute<FunctionAttribute>() != null).ToList();
            // A name counts as called when it follows a dot and comes before an opening
            // parenthesis in any source, for example "GetX" in "db . GetX (".
            var calls = new HashSet<string>(CreateDBTextTests.PartSources()
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\.\s*(\w+)\s*\(").Cast<Match>().Select(m => m.Groups[1].Value)));
            // Grouping by the SQL name keeps one method when several contexts map the same
            // routine; the first one found is used.
            return functions.Where(m => calls.Contains(m.Name)).GroupBy(m => m.GetCustomAttribute<FunctionAttribute>().Name).ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// Sorted so that the theory cases come in a stable order.
        /// </summary>
        public static IEnumerable<object[]> Names() { return Called.Value.Keys.OrderBy(n => n).Select(n => new object[] { n }); }

        static readonly string SqlPath = Path.Combine(Root, "Design", "CreateDBText", "sp.sql");
        static readonly Lazy<string> Sql = new Lazy<string>(() => File.ReadAllText(SqlPath));
        /// <summary>
        /// Parse reads Sql, so the parser and Text both work on the same string and the file is
        /// read once.
        /// </summary>
        static readonly Lazy<TSqlFragment> Script = new Lazy<TSqlFragment>(Parse);
        static readonly Lazy<Dictionary<string, HashSet<string>>> Model = new Lazy<Dictionary<string, HashSet<string>>>(ReadModel);
        /// <summary>
        /// Date-part words in DATEADD, DATEDIFF or DATEPART calls parse as one-part column
        /// references; CheckModel lets these bare names through.
        /// </summary>
        static readonly string[] DateParts = { "year", "yy", "yyyy", "quarter", "qq", "month", "mm", "m", "dayofyear", "dy", "day", "dd", "d", "week", "wk", "weekday", "dw", "hour", "hh", "minute", "mi", "n", "second", "ss", "s" };

        static TSqlFragment Parse()
        {
            IList<ParseError> errors;
            // The true argument turns on quoted identifiers; any parse error fails with each
            // error's line and message.
            TSqlFragment f = new TSql150Parser(true).Parse(new StringReader(Sql.Value), out errors);
            Assert.True(errors.Count == 0, string.Join("\n", errors.Select(e => "line " + e.Line + ": " + e.Message)));
            return f;
        }

        /// <summary>
        /// For example "[dbo].[Sales]" becomes "sales"; routine and table names are compared in
        /// this form on both sides.
        /// </summary>
        static string Bare(string name) { return name.Replace("[", "").Replace("]", "").Replace("dbo.", "").ToLowerInvariant(); }

        /// <summary>
        /// Slices the fragment's own source text by offset, so a type compares as written, for
        /// example "decimal (18, 2)" becomes "DECIMAL(18,2)".
        /// </summary>
        static string Text(TSqlFragment f) { return Norm(Sql.Value.Substring(f.StartOffset, f.FragmentLength)); }

        static string Norm(string type) { return new string(type.Where(c => !char.IsWhiteSpace(c) && c != '[' && c != ']').ToArray()).ToUpperInvariant(); }

        /// <summary>
        /// Maps each bare table name to its mapped column names; the Bongah tables are added with
        /// Add, which throws if a name was already read from the model.
        /// </summary>
        static Dictionary<string, HashSet<string>> ReadModel()
        {
            var tables = new Dictionary<string, HashSet<string>>();
            foreach (PropertyInfo p in typeof(AccountingDataContext.AccountingDataContextDataContext).GetProperties())
            {
                // Only Table<T> properties are tables; every other property is skipped.
                if (!p.PropertyType.IsGenericType || p.PropertyType.GetGenericTypeDefinition() != typeof(Table<>)) continue;
                Type t = p.PropertyType.GetGenericArguments()[0];
                TableAttribute ta = t.GetCustomAttribute<TableAttribute>();
                string name = Bare(ta != null && ta.Name != null ? ta.Name : t.Name);
                HashSet<string> cols;
                // Properties over the same table merge into one column set, which compares names
                // without regard to case.
                if (!tables.TryGetValue(name, out cols)) tables[name] = cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                {
                    ColumnAttribute c = m.GetCustomAttribute<ColumnAttribute>();
                    if (c != null) cols.Add(c.Name ?? m.Name);
                }
            }
            // The transport tables of BongahDataContext.
            foreach (var t in CreateDatabaseTests.BongahTables()) tables.Add(t.Key, t.Value);
            return tables;
        }

        // Name, SQL type (normalized) and nullability of each mapped member of a result class.
        static List<Tuple<string, string, bool>> ResultColumns(Type t)
        {
            var list = new List<Tuple<string, string, bool>>();
            foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                ColumnAttribute c = m.GetCustomAttribute<ColumnAttribute>();
                if (c == null) continue;
                // For example DbType "Int NOT NULL" normalizes to "INTNOTNULL"; NOT NULL and
                // IDENTITY are stripped once nullability has been read, leaving "INT".
                string db = Norm(c.DbType ?? "");
                bool notNull = db.Contains("NOTNULL");
                Type clr = m is PropertyInfo ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
                clr = Nullable.GetUnderlyingType(clr) ?? clr;
                // A numeric or decimal member mapped to a CHAR or TEXT column fails here, before
                // any comparison with the script.
                Assert.False((clr.IsPrimitive || clr == typeof(decimal)) && (db.Contains("CHAR") || db.Contains("TEXT")), t.Name + "." + m.Name + " reads a number from text");
                // The third item is true when the column may be NULL; a member without a DbType
                // gets an empty type and counts as nullable.
                list.Add(Tuple.Create(c.Name ?? m.Name, db.Replace("NOTNULL", "").Replace("IDENTITY", ""), !notNull));
            }
            return list;
        }

        /// <summary>
        /// Gathers every procedure and function body in the visited tree; the theory then picks one
        /// by name.
        /// </summary>
        class Collector : TSqlFragmentVisitor
        {
            public readonly List<TSqlFragment> Routines = new List<TSqlFragment>();
            public override void Visit(ProcedureStatementBody node) { Routines.Add(node); }
            public override void Visit(FunctionStatementBody node) { Routines.Add(node); }
        }

        /// <summary>
        /// One pass over a routine, or over the whole script, records its table references, regular
        /// column references, the names the SQL defines itself, CTE names, table variables and
        /// result SELECTs, and notes INSERT count mismatches and duplicate column declarations.
        /// </summary>
        class BodyReader : TSqlFragmentVisitor
        {
            public readonly List<NamedTableReference> Tables = new List<NamedTableReference>();
            public readonly List<ColumnReferenceExpression> Columns = new List<ColumnReferenceExpression>();
            public readonly HashSet<string> LocalNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> Ctes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<DeclareTableVariableBody> TableVariables = new List<DeclareTableVariableBody>();
            public readonly List<SelectStatement> ResultSelects = new List<SelectStatement>();
            public readonly List<string> InsertMismatches = new List<string>();
            public readonly List<InsertStatement> Inserts = new List<InsertStatement>();
            public readonly List<string> DuplicateColumns = new List<string>();
            public override void Visit(NamedTableReference node) { Tables.Add(node); }
            /// <summary>
            /// Wildcards and other special column kinds are not Regular and are not recorded.
            /// </summary>
            public override void Visit(ColumnReferenceExpression node) { if (node.ColumnType == ColumnType.Regular) Columns.Add(node); }
            /// <summary>
            /// "AS name" aliases count as local names, so a later reference to one does not have to
            /// exist in the model.
            /// </summary>
            public override void Visit(SelectScalarExpression node) { if (node.ColumnName != null) LocalNames.Add(node.ColumnName.Value); }
            public override void Visit(CommonTableExpression node)
            {
                Ctes.Add(node.ExpressionName.Value);
                foreach (Identifier i in node.Columns) LocalNames.Add(i.Value);
            }
            public override void Visit(DeclareTableVariableBody node)
            {
                TableVariables.Add(node);
                foreach (ColumnDefinition c in node.Definition.ColumnDefinitions) LocalNames.Add(c.ColumnIdentifier.Value);
            }
            public override void Visit(InsertStatement node)
            {
                Inserts.Add(node);
                var source = node.InsertSpecification.InsertSource as SelectInsertSource;
                int columns = node.InsertSpecification.Columns.Count;
                // The count is checked only when the INSERT lists its columns, and each SELECT of
                // a UNION is checked on its own.
                foreach (QuerySpecification q in source == null ? new List<QuerySpecification>() : Specifications(source.Select))
                    if (columns > 0 && q.SelectElements.Count != columns)
                        InsertMismatches.Add("line " + q.StartLine + ": " + columns + " columns, " + q.SelectElements.Count + " values");
            }
            public override void Visit(TableDefinition node)
            {
                foreach (var same in node.ColumnDefinitions.GroupBy(c => c.ColumnIdentifier.Value, StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1))
                    DuplicateColumns.Add("line " + node.StartLine + ": " + string.Join(", ", same.Select(c => c.ColumnIdentifier.Value)));
            }
            public override void Visit(SelectStatement node)
            {
                var q = node.QueryExpression as QuerySpecification;
                // SELECT INTO and SELECTs made only of "@v = ..." assignments return no rows, so
                // they are not result sets.
                if (node.Into == null && (q == null || !q.SelectElements.All(e => e is SelectSetVariable))) ResultSelects.Add(node);
            }
        }

        /// <summary>
        /// The name a select element shows as: its alias, else the last part of a column reference
        /// ("t.Price" gives "Price"), "*" for an element that is not a scalar expression, and ""
        /// for an unnamed expression.
        /// </summary>
        static string OutputName(SelectElement e)
        {
            var s = e as SelectScalarExpression;
            if (s == null) return "*";
            if (s.ColumnName != null) return s.ColumnName.Value;
            var c = s.Expression as ColumnReferenceExpression;
            return c != null ? c.MultiPartIdentifier.Identifiers.Last().Value : "";
        }

        [Theory]
        [MemberData(nameof(Names))]
        public void Procedure_matches_its_mapping(string name)
        {
            // SingleOrDefault finds the routine whose bare name equals the mapped name, and throws
            // if the script defines it twice.
            MethodInfo method = Called.Value[name];
            var collector = new Collector();
            Script.Value.Accept(collector);
            TSqlFragment routine = collector.Routines.SingleOrDefault(r => Bare(string.Join(".",
                (r is ProcedureStatementBody ? ((ProcedureStatementBody)r).ProcedureReference.Name : ((FunctionStatementBody)r).Name).Identifiers.Select(i => i.Value))) == Bare(name));
            Assert.True(routine != null, name + " is missing from sp.sql");

            // Parameters: names, SQL types and OUTPUT as the [Parameter] attributes and ref declare them.
            IList<ProcedureParameter> sqlParams = routine is ProcedureStatementBody ? ((ProcedureStatementBody)routine).Parameters : ((FunctionStatementBody)routine).Parameters;
            ParameterInfo[] clrParams = method.GetParameters();
            // Both sides are rendered as "@name TYPE" plus " OUTPUT" for an output parameter, so
            // order, names, types and direction compare as one list; on the mapping side a ref
            // parameter is the OUTPUT one.
            Assert.Equal(clrParams.Select(p => "@" + (p.GetCustomAttribute<ParameterAttribute>().Name ?? p.Name) + " " + Norm(p.GetCustomAttribute<ParameterAttribute>().DbType) + (p.ParameterType.IsByRef ? " OUTPUT" : "")).ToList(),
                sqlParams.Select(p => p.VariableName.Value + " " + Text(p.DataType) + (p.Modifier == Microsoft.SqlServer.TransactSql.ScriptDom.ParameterModifier.Output ? " OUTPUT" : "")).ToList());

            var body = new BodyReader();
            routine.Accept(body);

            // Result columns: one result SELECT naming the result class's columns, each typed by the column
            // it reads of the table variable it selects from (one column may be read under two names).
            Type row = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : null;
            // Only a generic return type has a row class; a method returning a plain value skips
            // the result checks.
            if (row != null)
            {
                List<Tuple<string, string, bool>> expected = ResultColumns(row);
                Assert.True(body.ResultSelects.Count == 1, name + " returns " + body.ResultSelects.Count + " result sets");
                var q = (QuerySpecification)body.ResultSelects[0].QueryExpression;
                // The names must match in order, not only as a set.
                Assert.Equal(expected.Select(c => c.Item1).ToList(), q.SelectElements.Select(OutputName).ToList());
                // A column the result class maps with an empty name is SQL's unnamed column: a CAST to its type.
                for (int i = 0; i < expected.Count; i++)
                    if (expected[i].Item1 == "")
                    {
                        var cast = ((SelectScalarExpression)q.SelectElements[i]).Expression as CastCall;
                        Assert.True(cast != null && Text(cast.DataType) == expected[i].Item2, name + ": unnamed column " + i + " is not a CAST to " + expected[i].Item2);
                    }
                // Indexes of the named result columns; only these are checked against the declared
                // columns.
                List<int> named = Enumerable.Range(0, expected.Count).Where(i => expected[i].Item1 != "").ToList();
                // The first table variable in the result's FROM is taken as the source of its
                // columns.
                var from = q.FromClause == null ? null : q.FromClause.TableReferences.OfType<VariableTableReference>().FirstOrDefault();
                // When a variable name is declared more than once, the last declaration is used.
                DeclareTableVariableBody table = from == null ? null : body.TableVariables.LastOrDefault(t => Same(t.VariableName.Value, from.Variable.Name));
                // A table-valued function's RETURNS table takes precedence over any table variable
                // in its body.
                IList<ColumnDefinition> defs = routine is FunctionStatementBody && ((FunctionStatementBody)routine).ReturnType is TableValuedFunctionReturnType
                    ? ((TableValuedFunctionReturnType)((FunctionStatementBody)routine).ReturnType).DeclareTableVariableBody.Definition.ColumnDefinitions
                    : table == null ? null : table.Definition.ColumnDefinitions;
                Assert.True(defs != null || named.Count == 0, name + ": no table variable declares the result columns");
                if (defs == null) defs = new List<ColumnDefinition>();
                Assert.Equal(named.Select(i => expected[i].Item1 + " " + expected[i].Item2 + (expected[i].Item3 ? " NULL" : " NOT NULL")).ToList(),
                    named.Select(i =>
                    {
                        var read = ((SelectScalarExpression)q.SelectElements[i]).Expression as ColumnReferenceExpression;
                        // Each column is looked up under the name of the source column it reads,
                        // so for "x.a AS b" the declaration of a is checked against b's mapped
                        // type; an expression falls back to the output name.
                        ColumnDefinition c = defs.FirstOrDefault(d => Same(d.ColumnIdentifier.Value, read != null ? read.MultiPartIdentifier.Identifiers.Last().Value : expected[i].Item1));
                        // For example, the expected "Price DECIMAL(18,2) NULL" must equal the
                        // rendered declaration of the column read.
                        return expected[i].Item1 + " " + (c == null ? "(no such column)" : Text(c.DataType) + (AllowsNull(c) ? " NULL" : " NOT NULL"));
                    }).ToList());

                // What the result SELECT and the INSERTs into its table variable put in each column: no amount
                // kept as decimal or money cast to a whole number on the way, and no NOT NULL column filled
                // straight from the outer side of a join.
                foreach (int i in named)
                    Assert.True(!IsAmount(expected[i].Item2) || WholeNumberCasts(q.SelectElements[i]).Count == 0, name + ": " + expected[i].Item1 + " is cast to a whole number");
                // Only INSERTs whose target is the result's table variable are checked, and none
                // when the result reads no table variable.
                foreach (InsertStatement insert in body.Inserts.Where(s => table != null && s.InsertSpecification.Target is VariableTableReference
                    && Same(((VariableTableReference)s.InsertSpecification.Target).Variable.Name, table.VariableName.Value)))
                {
                    // Without a column list, the values fill the declared columns in order.
                    List<string> columns = insert.InsertSpecification.Columns.Count > 0
                        ? insert.InsertSpecification.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                        : defs.Select(c => c.ColumnIdentifier.Value).ToList();
                    var source = insert.InsertSpecification.InsertSource as SelectInsertSource;
                    foreach (QuerySpecification spec in source == null ? new List<QuerySpecification>() : Specifications(source.Select))
                    {
                        // The aliases of every table on the outer side of a join in this SELECT's
                        // FROM, whose columns may be NULL.
                        HashSet<string> outer = OuterSides(spec.FromClause == null ? new List<TableReference>() : spec.FromClause.TableReferences, false);
                        // Math.Min keeps the loop in range when the counts differ;
                        // InsertMismatches reports that case.
                        for (int i = 0; i < Math.Min(columns.Count, spec.SelectElements.Count); i++)
                        {
                            ColumnDefinition c = defs.FirstOrDefault(d => Same(d.ColumnIdentifier.Value, columns[i]));
                            if (c == null) continue;
                            Assert.True(!IsAmount(Text(c.DataType)) || WholeNumberCasts(spec.SelectElements[i]).Count == 0,
                                name + ": " + columns[i] + " is cast to a whole number (line " + spec.SelectElements[i].StartLine + ")");
                            // The parentheses around the value are removed next, so "(t.a)" is
                            // seen as the column t.a.
                            var value = spec.SelectElements[i] is SelectScalarExpression ? ((SelectScalarExpression)spec.SelectElements[i]).Expression : null;
                            while (value is ParenthesisExpression) value = ((ParenthesisExpression)value).Expression;
                            IList<Identifier> ids = value is ColumnReferenceExpression ? ((ColumnReferenceExpression)value).MultiPartIdentifier.Identifiers : new List<Identifier>();
                            // Only a qualified reference can be traced to a join side: ids[Count -
                            // 2] is its table or alias, and bare columns and expressions pass.
                            Assert.True(AllowsNull(c) || ids.Count < 2 || !outer.Contains(ids[ids.Count - 2].Value),
                                name + ": NOT NULL column " + columns[i] + " takes " + string.Join(".", ids.Select(d => d.Value)) + " from the outer side of a join");
                        }
                    }
                }
            }

            // These checks and the model check apply whether or not the routine returns rows.
            Assert.True(body.InsertMismatches.Count == 0, name + " inserts a wrong number of values: " + string.Join("; ", body.InsertMismatches));
            Assert.True(body.DuplicateColumns.Count == 0, name + " declares a column twice (names are case-insensitive): " + string.Join("; ", body.DuplicateColumns));
            CheckModel(name, body);
        }

        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        /// <summary>
        /// Single throws unless the column states exactly one NULL or NOT NULL, so every compared
        /// column must say which.
        /// </summary>
        static bool AllowsNull(ColumnDefinition c) { return c.Constraints.OfType<NullableConstraintDefinition>().Single().Nullable; }

        /// <summary>
        /// Takes the normalized type text, for example "MONEY" or "DECIMAL(18,2)".
        /// </summary>
        static bool IsAmount(string type) { return type == "MONEY" || type.StartsWith("DECIMAL") || type.StartsWith("NUMERIC"); }

        // The CASTs and CONVERTs to a whole-number type anywhere in a fragment.
        static List<DataTypeReference> WholeNumberCasts(TSqlFragment f)
        {
            var casts = new CastReader();
            f.Accept(casts);
            // Matched on the exact type text, so "INT" counts but "DECIMAL(18,0)" does not.
            return casts.Types.Where(t => new[] { "INT", "BIGINT", "SMALLINT", "TINYINT" }.Contains(Text(t))).ToList();
        }

        /// <summary>
        /// Records the target type of every CAST, TRY_CAST, CONVERT and TRY_CONVERT in the visited
        /// fragment, nested ones included.
        /// </summary>
        class CastReader : TSqlFragmentVisitor
        {
            public readonly List<DataTypeReference> Types = new List<DataTypeReference>();
            public override void Visit(CastCall node) { Types.Add(node.DataType); }
            public override void Visit(TryCastCall node) { Types.Add(node.DataType); }
            public override void Visit(ConvertCall node) { Types.Add(node.DataType); }
            public override void Visit(TryConvertCall node) { Types.Add(node.DataType); }
        }

        // The aliases (or names) of the tables a FROM reads on the outer side of a join, whose columns may be NULL.
        static HashSet<string> OuterSides(IEnumerable<TableReference> tables, bool outer)
        {
            // The flag says whether this subtree already lies on an outer side; once set, it holds
            // for every table beneath.
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (TableReference t in tables)
            {
                var q = t as QualifiedJoin;
                var u = t as UnqualifiedJoin;
                if (q != null)
                {
                    // A right join makes the first side nullable, a full join makes both sides
                    // nullable, and any join that is not inner makes the second side nullable.
                    names.UnionWith(OuterSides(new[] { q.FirstTableReference }, outer || q.QualifiedJoinType == QualifiedJoinType.RightOuter || q.QualifiedJoinType == QualifiedJoinType.FullOuter));
                    names.UnionWith(OuterSides(new[] { q.SecondTableReference }, outer || q.QualifiedJoinType != QualifiedJoinType.Inner));
                }
                else if (u != null)
                {
                    names.UnionWith(OuterSides(new[] { u.FirstTableReference }, outer));
                    // OUTER APPLY makes the applied side nullable, while CROSS APPLY and cross
                    // joins pass the flag through unchanged.
                    names.UnionWith(OuterSides(new[] { u.SecondTableReference }, outer || u.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply));
                }
                else if (t is JoinParenthesisTableReference) names.UnionWith(OuterSides(new[] { ((JoinParenthesisTableReference)t).Join }, outer));
                else if (outer && t is TableReferenceWithAlias)
                    names.Add(((TableReferenceWithAlias)t).Alias != null ? ((TableReferenceWithAlias)t).Alias.Value : t is NamedTableReference ? ((NamedTableReference)t).SchemaObject.BaseIdentifier.Value : "");
            }
            return names;
        }

        // The SELECTs of a query, through UNIONs and parentheses.
        static List<QuerySpecification> Specifications(QueryExpression query)
        {
            // Uses an explicit stack, so the second branch of a UNION is listed before the first;
            // the callers check each SELECT on its own.
            var specs = new List<QuerySpecification>();
            var pending = new Stack<QueryExpression>();
            pending.Push(query);
            while (pending.Count > 0)
            {
                QueryExpression q = pending.Pop();
                if (q is BinaryQueryExpression) { pending.Push(((BinaryQueryExpression)q).FirstQueryExpression); pending.Push(((BinaryQueryExpression)q).SecondQueryExpression); }
                else if (q is QueryParenthesisExpression) pending.Push(((QueryParenthesisExpression)q).QueryExpression);
                else if (q is QuerySpecification) specs.Add((QuerySpecification)q);
            }
            return specs;
        }

        // The helper functions sp.sql adds for the procedures name only model tables and columns too.
        [Fact]
        public void Helpers_name_only_model_tables_and_columns()
        {
            // Every function in the script gets the model and duplicate-column checks, whether or
            // not the program calls it.
            var collector = new Collector();
            Script.Value.Accept(collector);
            foreach (FunctionStatementBody f in collector.Routines.OfType<FunctionStatementBody>())
            {
                var body = new BodyReader();
                f.Accept(body);
                CheckModel(f.Name.BaseIdentifier.Value, body);
                Assert.True(body.DuplicateColumns.Count == 0, f.Name.BaseIdentifier.Value + " declares a column twice (names are case-insensitive): " + string.Join("; ", body.DuplicateColumns));
            }
        }

        // Tables and columns: only what the AccountingDataContext model maps. A column read from a
        // helper function or a derived table is checked against every name the script defines.
        static void CheckModel(string name, BodyReader body)
        {
            // A reader over the whole script pools every name any routine defines and every column
            // of each model table any routine reads; a column whose table cannot be resolved only
            // has to appear in that pool.
            var all = new BodyReader();
            Script.Value.Accept(all);
            // Tables and columns: only what the AccountingDataContext model maps.
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var known = new HashSet<string>(all.LocalNames, StringComparer.OrdinalIgnoreCase);
            foreach (NamedTableReference t in all.Tables)
            {
                HashSet<string> cols;
                if (Model.Value.TryGetValue(Bare(t.SchemaObject.BaseIdentifier.Value), out cols)) known.UnionWith(cols);
            }
            foreach (NamedTableReference t in body.Tables)
            {
                string table = Bare(t.SchemaObject.BaseIdentifier.Value);
                // Table variables, temp tables and the routine's own CTEs are not model tables.
                if (table.StartsWith("@") || table.StartsWith("#") || body.Ctes.Contains(table)) continue;
                Assert.True(Model.Value.ContainsKey(table), name + " names table " + table + ", which the model doesn't map");
                // Both the alias and the table's bare name map to the table, so the column check
                // accepts either as a qualifier.
                aliases[t.Alias != null ? t.Alias.Value : table] = table;
                aliases[table] = table;
            }
            foreach (ColumnReferenceExpression c in body.Columns)
            {
                IList<Identifier> ids = c.MultiPartIdentifier.Identifiers;
                string column = ids.Last().Value;
                string table;
                // A column qualified by a known alias must exist in that table; any other column
                // only has to be a known name, or a bare date part when it has one part.
                if (ids.Count > 1 && aliases.TryGetValue(ids[ids.Count - 2].Value, out table))
                    Assert.True(Model.Value[table].Contains(column), name + " names " + table + "." + column + ", which the model doesn't map");
                else
                    Assert.True(known.Contains(column) || (ids.Count == 1 && DateParts.Contains(column.ToLowerInvariant())), name + " names column " + column + ", which no table it reads maps");
            }
        }
    }
}
