using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;

namespace AccountingTests
{
    // 004_Design/CreateDBText/sp.sql against the [Function] methods of SharedDatabaseDataContext
    // (parameters, result class columns) and the tables of the AccountingDataContext model.
    public class StoredProceduresTests
    {
        // The procedures sp.sql holds so far; each name is checked by Procedure_matches_its_mapping.
        public static readonly string[] Done =
        {
            "dbo.Currecny_journal_tafzili",
            "dbo.sp_AccountingDocumentHeader",
            "dbo.sp_AccountingDocumentHeaderCount",
            "dbo.sp_AccountingDocumentLoad",
            "dbo.sp_AccountingDocumentMaxId",
            "dbo.sp_AccountingDocumentType",
            "dbo.sp_AccountingDocumentTypeRowCount",
            "dbo.sp_AllCashRemain",
            "dbo.sp_AllContactCRM",
            "dbo.sp_AllContactCRM_RowCount",
            "dbo.sp_AllDocument",
            "dbo.sp_AllDocumentRowCount",
            "dbo.sp_AllDocumentTajmiee",
            "dbo.sp_AllDocumentTajmieeRowCount",
            "dbo.sp_AllJournalDocument2",
            "dbo.sp_AllJournalDocument2RowCount",
            "dbo.sp_AllPayJournal",
            "dbo.sp_AllPayJournalRowCount",
            "dbo.sp_AllReciveJournal",
            "dbo.sp_AllReciveJournalRowCount",
            "dbo.sp_ALLRecivePayTarmim",
            "dbo.sp_AmanatKalaAll",
            "dbo.sp_AmanatKalaAllRowCount",
            "dbo.sp_AmarProduct2",
            "dbo.sp_AmarProduct_buy_from_one_Customer",
            "dbo.sp_AmarProductFromFacror",
            "dbo.sp_AmarProductWithAttribute",
            "dbo.sp_AmarProductWithAvgFee",
            "dbo.sp_AutomaticFormul",
            "dbo.sp_AvgProductAllOpertaionSeparate",
            "dbo.sp_AvgTotalSaleAmountAndBahaeeTamamShodeh",
            "dbo.sp_BankOperation",
            "dbo.sp_BankOperation_Currency",
            "dbo.sp_BankOperationeMaxId",
            "dbo.sp_BankOperationRowCount",
            "dbo.sp_BankStatus",
            "dbo.sp_CalculateTaraz",
            "dbo.sp_CalculateTarazKol",
            "dbo.sp_CalculateTraileTaraz",
            "dbo.sp_CardexProductRemove",
            "dbo.sp_CardexProductRemoveRowCount",
            "dbo.sp_CashRemainList",
            "dbo.sp_ChartFactorSaleBuy",
            "dbo.sp_ChartFactorSaleBuyRowCont",
            "dbo.sp_CheckFeeBuy",
            "dbo.sp_CheckGroupOwner",
            "dbo.sp_CheckList",
            "dbo.sp_CheckListRowCount",
            "dbo.sp_ChequePerformanceMaxId",
            "dbo.sp_CodingAll",
            "dbo.sp_CodingfloatRefer",
            "dbo.sp_CurrencyCustomerCardex",
            "dbo.sp_CurrencyOrderBuycalc",
            "dbo.sp_CustomerCardexDetail",
            "dbo.sp_DiscountJournal",
            "dbo.sp_DiscountJournalRowCount",
            "dbo.sp_DocumentCashJournal",
            "dbo.sp_DocumentCashJournalArzi",
            "dbo.sp_DocumentCashJournalArziRowCount",
            "dbo.sp_DocumentCashJournalRowCount",
            "dbo.sp_EditReport",
            "dbo.sp_EditReportRowCount",
            "dbo.sp_FacrorsClearingDate",
            "dbo.sp_FactorNotRepeate",
            "dbo.sp_FactorsListMojodi",
            "dbo.sp_FactorsMonitoring",
            "dbo.sp_FeeBuyListAllCustomer",
            "dbo.sp_FinancialRatio",
            "dbo.sp_FloatReferWithCoding",
            "dbo.sp_GetCheck",
            "dbo.sp_GetIdFromReferAndNumber",
            "dbo.sp_HeaderAccountDocumentSummery",
            "dbo.sp_JournalCheck",
            "dbo.sp_JournalCheckRowCount",
            "dbo.sp_JournalChequeOperation",
            "dbo.sp_JournalDocumentShow",
            "dbo.sp_JournalDocumentShowRowCount",
            "dbo.sp_KolAccountingDocumentDetailSummery",
            "dbo.sp_LoadFeeBuy",
            "dbo.sp_MinMaxOrderProductSefaresh",
            "dbo.sp_PermenantJournalDocument",
            "dbo.sp_PrintAllStorage",
            "dbo.sp_PrintNumerator",
            "dbo.sp_ProduceAndConsumeProduct",
            "dbo.sp_ProduceAndConsumeProductTajmiee",
            "dbo.sp_ProduceCanProduce",
            "dbo.sp_ProduceDocumentList",
            "dbo.sp_ProduceHeaderList",
            "dbo.sp_ProduceRozname",
            "dbo.sp_ProduceRoznameRowCount",
            "dbo.sp_ProductCardex",
            "dbo.sp_ProductCardexRowCount",
            "dbo.sp_ProductFormuleProduce",
            "dbo.sp_ProductFormuleProduce_anbardari",
            "dbo.sp_ProductPishFactorCardex",
            "dbo.sp_ProductPishFactorCardexRowCount",
            "dbo.sp_ProductSearch",
            "dbo.sp_ProductSearchWithMojodi",
            "dbo.sp_RatioSaleToReturnSale",
            "dbo.sp_ReminderForUser",
            "dbo.sp_ReportEditBankOperation",
            "dbo.sp_ReportEditBankOperationRowCount",
            "dbo.sp_ReportEditFactor",
            "dbo.sp_ReportEditFactorRowCount",
            "dbo.sp_ReportEditHavale",
            "dbo.sp_ReportEditHavaleRowCount",
            "dbo.sp_ReportEditRecievePay",
            "dbo.sp_ReportEditRecievePayRowCount",
            "dbo.sp_ReturnChequeDocument",
            "dbo.sp_ReturnChequeDocumentRowCount",
            "dbo.sp_SaleBuyAggregate",
            "dbo.sp_SaleBuyDetail",
            "dbo.sp_CustomerCardexDetailRowCount",
            "dbo.sp_PrintNumeratorRowCount",
            "dbo.sp_CustomerCardex",
            "dbo.sp_CustomerCardexRowCount",
            "dbo.sp_CustomerRemainAmountAll",
            "dbo.sp_CustomerAccountLastTop",
            "dbo.sp_CustomerAccountList",
            "dbo.sp_CustomerAccountListRowCount",
            "dbo.sp_CustomerCheckStatus",
            "dbo.sp_NumeratorPrintDoNotUse",
            "dbo.sp_SaleBuyDetailRowCount",
            "dbo.sp_SaleBuyHeader",
            "dbo.sp_SaleBuyHeaderRowCount",
            "dbo.sp_SeeDocumentList",
            "dbo.sp_SeeDocumentListDescription",
            "dbo.sp_SeeDocumentListRowCount",
            "dbo.sp_SeeDocumentListRowCountDescription",
            "dbo.sp_SeeFacrorsList",
            "dbo.sp_SeeFacrorsListRowcount",
            "dbo.sp_SeeFactorClearingList",
            "dbo.sp_SeeFactorClearingListRowcount",
            "dbo.sp_SeeHavaleList",
            "dbo.sp_SeeHavaleListRowcount",
            "dbo.sp_SeePishFacrorsList",
            "dbo.sp_SeePishFacrorsListRowCount",
            "dbo.sp_SeePishProduce",
            "dbo.sp_SeePishProduceDetail",
            "dbo.sp_SeePishProduceDetailRowCount",
            "dbo.sp_SeePishProduceList",
            "dbo.sp_SeePishProduceListRowCount",
            "dbo.sp_SeePishProduceRowCount",
            "dbo.sp_SeeRecivePaymentOperation",
            "dbo.sp_SeeRecivePaymentOperationRowCount",
            "dbo.sp_SerialProductSelect",
            "dbo.sp_SerialProductSelectRowCount",
            "dbo.sp_SerialStatus",
            "dbo.sp_SerialStatusRowCount",
            "dbo.sp_SetPriceList",
            "dbo.sp_ShowPermanentDocument",
            "dbo.sp_ShowPermanentDocumentRowCount",
            "dbo.sp_SingleProductAvgFee",
            "dbo.sp_StatusBankUser",
            "dbo.sp_StatusBankUserCash",
            "dbo.sp_StatusBankUserCheque",
            "dbo.sp_StatusBankUserDeposit",
            "dbo.sp_StorageProduceProductCardex",
            "dbo.sp_StorageProduceProductCardexRowCount",
            "dbo.sp_StorageProductCardex",
            "dbo.sp_StorageProductCardexRowCount",
            "dbo.sp_StoreInOutDetailProduct",
            "dbo.sp_StoreInOutDetailProductRowCount",
            "dbo.sp_StoreInOutProduct",
            "dbo.sp_StoreInOutProductRowCount",
            "dbo.sp_StoreInOutProductHavale",
            "dbo.sp_StoreInOutProductHavaleRowCount",
            "dbo.sp_StoreRemainProductAmount",
            "dbo.sp_TarazDocumntSummery",
            "dbo.sp_TarmimBakOperationDetail",
            "dbo.sp_TarmimCustomerID_InReminder",
            "dbo.sp_TarmimPrimaryFloatCode",
            "dbo.sp_TotalProductRemainAmountAVG",
            "dbo.sp_TotalProductRemainAmountAVG_withDocumentType",
            "dbo.sp_TotalSaleBuy",
            "dbo.sp_UpdateProductLastFee",
            "dbo.sp_UpdateProductLastFeeAllProduct",
            "dbo.sp_VisitorPercentCustomerByCustomer",
            "dbo.sp_VisitorPercentFactorByFactor",
            "dbo.sp_VisitorPercentFactorByFactorRowCount",
            "dbo.usp_AllJournalReceivePaymentHeader",
            "dbo.usp_Amarkala_Anbardari",
            "dbo.usp_Anbardari_AmarKala_per_Storage",
            "dbo.usp_Anbardari_Rozname",
            "dbo.usp_Anbardari_RoznameRowCount",
            "dbo.usp_Anbardari_Talab_Bedehi_Product",
            "dbo.usp_beginig_calc_date_of_leave_sanavat_eidi",
            "dbo.usp_CashList",
            "dbo.usp_ChartSaleBuy_summary",
            "dbo.usp_Control_produceDoc_tavazon",
            "dbo.usp_CostCurrencyGrouped_By_Customer",
            "dbo.usp_CostCurrencyGroupedWithDetails",
            "dbo.usp_CustomerAccessUserLimitation",
            "dbo.usp_CustomerAccessWithRecycle",
            "dbo.usp_CustomerList_with_SubGroupRemain",
            "dbo.usp_DaftarAsnadPardakhti_daryafti",
            "dbo.usp_DashBoardPishFactorsList",
            "dbo.usp_DashBoardPishFactorsListRowCount",
            "dbo.usp_DashBoardTabsCount",
            "dbo.usp_FactorHaveNotTechnicalSerial",
            "dbo.usp_FindDifferenceInAccountingDocument",
            "dbo.usp_FixedAttribute_PishProduce",
            "dbo.usp_GetAll_AvgFee_Products",
            "dbo.usp_GetPackingListMojodi_by_Product",
            "dbo.usp_GetPackinList_Amar",
            "dbo.usp_GetTags",
            "dbo.usp_GiftCardReport",
            "dbo.usp_GroupedRoznameReport",
            "dbo.usp_orderPointProducts_withStoreGroup",
            "dbo.Usp_OrderTracing",
            "dbo.usp_ProductProfits",
            "dbo.usp_ProductProperty",
            "dbo.usp_ProductSerial_amar_Mojod",
            "dbo.usp_ProductCirculate_in_Storage_Header",
            "dbo.usp_ProductKardex_Packing",
            "dbo.usp_Remain_coding_grouped",
            "dbo.usp_ReportEditAllDocument",
            "dbo.usp_ReportEditAllDocumentRowCount",
            "dbo.USP_SaleTracing",
            "dbo.usp_SponsorDetail",
            "dbo.usp_SponsorRemain",
            "dbo.usp_tarmim_Coding_GroupID",
            "dbo.usp_tarmim_factors_not_have_havale",
            "dbo.usp_Tarmim_Havale_Factor_Produce",
            "dbo.usp_Tarmim_Products_AVGFeeBuy",
            "dbo.usp_Tarmim_StorageProductAttribute",
            "dbo.usp_ReportCommerceImportProduct",
            "dbo.usp_ReportContiner",
            "dbo.usp_SerialProductList",
            "dbo.usp_PayrollTasviePersonel",
            "dbo.usp_summaryBillList",
            "dbo.sp_CustomerCardexGroupRemainPerMonth",
            "dbo.sp_CustomerCardexCheckReturnPerMonth",
            "dbo.sp_CustomerCardexSellReturnPerMonth",
            "dbo.sp_SearchRemainInstallment",
            "dbo.usp_productSerial_amar_negative",
            "dbo.sp_CustomerBenefitAvgFee",
            "dbo.sp_CurrencyOrderProductCardex",
            "dbo.sp_CustomerAccountListWithSearchItem",
            "dbo.sp_CustomerAccountListWithSearchItemRowCount",
            "dbo.usp_ImportProduct",
            "dbo.usp_PayRoll_GetLeave_summary",
            "dbo.usp_Bongah_HavaleList",
        };

        public static IEnumerable<object[]> Names() { return Done.Select(n => new object[] { n }); }

        static readonly string SqlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "004_Design", "CreateDBText", "sp.sql");
        static readonly Lazy<string> Sql = new Lazy<string>(() => File.ReadAllText(SqlPath));
        static readonly Lazy<TSqlFragment> Script = new Lazy<TSqlFragment>(Parse);
        static readonly Lazy<Dictionary<string, HashSet<string>>> Model = new Lazy<Dictionary<string, HashSet<string>>>(ReadModel);
        static readonly string[] DateParts = { "year", "yy", "yyyy", "quarter", "qq", "month", "mm", "m", "dayofyear", "dy", "day", "dd", "d", "week", "wk", "weekday", "dw", "hour", "hh", "minute", "mi", "n", "second", "ss", "s" };

        static TSqlFragment Parse()
        {
            IList<ParseError> errors;
            TSqlFragment f = new TSql150Parser(true).Parse(new StringReader(Sql.Value), out errors);
            Assert.True(errors.Count == 0, string.Join("\n", errors.Select(e => "line " + e.Line + ": " + e.Message)));
            return f;
        }

        static string Bare(string name) { return name.Replace("[", "").Replace("]", "").Replace("dbo.", "").ToLowerInvariant(); }

        static string Text(TSqlFragment f) { return Norm(Sql.Value.Substring(f.StartOffset, f.FragmentLength)); }

        static string Norm(string type) { return new string(type.Where(c => !char.IsWhiteSpace(c) && c != '[' && c != ']').ToArray()).ToUpperInvariant(); }

        static Dictionary<string, HashSet<string>> ReadModel()
        {
            var tables = new Dictionary<string, HashSet<string>>();
            foreach (PropertyInfo p in typeof(AccountingDataContext.AccountingDataContextDataContext).GetProperties())
            {
                if (!p.PropertyType.IsGenericType || p.PropertyType.GetGenericTypeDefinition() != typeof(Table<>)) continue;
                Type t = p.PropertyType.GetGenericArguments()[0];
                TableAttribute ta = t.GetCustomAttribute<TableAttribute>();
                string name = Bare(ta != null && ta.Name != null ? ta.Name : t.Name);
                HashSet<string> cols;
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
                string db = Norm(c.DbType ?? "");
                bool notNull = db.Contains("NOTNULL");
                list.Add(Tuple.Create(c.Name ?? m.Name, db.Replace("NOTNULL", "").Replace("IDENTITY", ""), !notNull));
            }
            return list;
        }

        class Collector : TSqlFragmentVisitor
        {
            public readonly List<TSqlFragment> Routines = new List<TSqlFragment>();
            public override void Visit(ProcedureStatementBody node) { Routines.Add(node); }
            public override void Visit(FunctionStatementBody node) { Routines.Add(node); }
        }

        class BodyReader : TSqlFragmentVisitor
        {
            public readonly List<NamedTableReference> Tables = new List<NamedTableReference>();
            public readonly List<ColumnReferenceExpression> Columns = new List<ColumnReferenceExpression>();
            public readonly HashSet<string> LocalNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> Ctes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<DeclareTableVariableBody> TableVariables = new List<DeclareTableVariableBody>();
            public readonly List<SelectStatement> ResultSelects = new List<SelectStatement>();
            public readonly List<string> InsertMismatches = new List<string>();
            public override void Visit(NamedTableReference node) { Tables.Add(node); }
            public override void Visit(ColumnReferenceExpression node) { if (node.ColumnType == ColumnType.Regular) Columns.Add(node); }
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
                var source = node.InsertSpecification.InsertSource as SelectInsertSource;
                var pending = new Stack<QueryExpression>();
                if (source != null) pending.Push(source.Select);
                int columns = node.InsertSpecification.Columns.Count;
                while (pending.Count > 0)
                {
                    QueryExpression q = pending.Pop();
                    if (q is BinaryQueryExpression) { pending.Push(((BinaryQueryExpression)q).FirstQueryExpression); pending.Push(((BinaryQueryExpression)q).SecondQueryExpression); }
                    else if (q is QueryParenthesisExpression) pending.Push(((QueryParenthesisExpression)q).QueryExpression);
                    else if (columns > 0 && q is QuerySpecification && ((QuerySpecification)q).SelectElements.Count != columns)
                        InsertMismatches.Add("line " + q.StartLine + ": " + columns + " columns, " + ((QuerySpecification)q).SelectElements.Count + " values");
                }
            }
            public override void Visit(SelectStatement node)
            {
                var q = node.QueryExpression as QuerySpecification;
                if (node.Into == null && (q == null || !q.SelectElements.All(e => e is SelectSetVariable))) ResultSelects.Add(node);
            }
        }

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
            MethodInfo method = typeof(SharedDLL.SharedDatabaseDataContext).GetMethods()
                .Single(m => m.GetCustomAttribute<FunctionAttribute>() != null && m.GetCustomAttribute<FunctionAttribute>().Name == name);
            var collector = new Collector();
            Script.Value.Accept(collector);
            TSqlFragment routine = collector.Routines.SingleOrDefault(r => Bare(string.Join(".",
                (r is ProcedureStatementBody ? ((ProcedureStatementBody)r).ProcedureReference.Name : ((FunctionStatementBody)r).Name).Identifiers.Select(i => i.Value))) == Bare(name));
            Assert.True(routine != null, name + " is missing from sp.sql");

            // Parameters: names, SQL types and OUTPUT as the [Parameter] attributes and ref declare them.
            IList<ProcedureParameter> sqlParams = routine is ProcedureStatementBody ? ((ProcedureStatementBody)routine).Parameters : ((FunctionStatementBody)routine).Parameters;
            ParameterInfo[] clrParams = method.GetParameters();
            Assert.Equal(clrParams.Select(p => "@" + (p.GetCustomAttribute<ParameterAttribute>().Name ?? p.Name) + " " + Norm(p.GetCustomAttribute<ParameterAttribute>().DbType) + (p.ParameterType.IsByRef ? " OUTPUT" : "")).ToList(),
                sqlParams.Select(p => p.VariableName.Value + " " + Text(p.DataType) + (p.Modifier == Microsoft.SqlServer.TransactSql.ScriptDom.ParameterModifier.Output ? " OUTPUT" : "")).ToList());

            var body = new BodyReader();
            routine.Accept(body);

            // Result columns: one result SELECT naming the result class's columns, typed by a table variable.
            Type row = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : null;
            if (row != null)
            {
                List<Tuple<string, string, bool>> expected = ResultColumns(row);
                Assert.True(body.ResultSelects.Count == 1, name + " returns " + body.ResultSelects.Count + " result sets");
                var q = (QuerySpecification)body.ResultSelects[0].QueryExpression;
                Assert.Equal(expected.Select(c => c.Item1).ToList(), q.SelectElements.Select(OutputName).ToList());
                // A column the result class maps with an empty name is SQL's unnamed column: a CAST to its type.
                for (int i = 0; i < expected.Count; i++)
                    if (expected[i].Item1 == "")
                    {
                        var cast = ((SelectScalarExpression)q.SelectElements[i]).Expression as CastCall;
                        Assert.True(cast != null && Text(cast.DataType) == expected[i].Item2, name + ": unnamed column " + i + " is not a CAST to " + expected[i].Item2);
                    }
                expected = expected.Where(c => c.Item1 != "").ToList();
                IList<ColumnDefinition> defs = routine is FunctionStatementBody && ((FunctionStatementBody)routine).ReturnType is TableValuedFunctionReturnType
                    ? ((TableValuedFunctionReturnType)((FunctionStatementBody)routine).ReturnType).DeclareTableVariableBody.Definition.ColumnDefinitions
                    : body.TableVariables.Select(t => t.Definition.ColumnDefinitions).LastOrDefault(d => d.Select(c => c.ColumnIdentifier.Value).SequenceEqual(expected.Select(c => c.Item1)));
                Assert.True(defs != null || expected.Count == 0, name + ": no table variable declares the result columns");
                if (defs == null) defs = new List<ColumnDefinition>();
                Assert.Equal(expected.Select(c => c.Item1 + " " + c.Item2 + (c.Item3 ? " NULL" : " NOT NULL")).ToList(),
                    defs.Select(c => c.ColumnIdentifier.Value + " " + Text(c.DataType) + (c.Constraints.OfType<NullableConstraintDefinition>().Single().Nullable ? " NULL" : " NOT NULL")).ToList());
            }

            Assert.True(body.InsertMismatches.Count == 0, name + " inserts a wrong number of values: " + string.Join("; ", body.InsertMismatches));
            CheckModel(name, body);
        }

        // The helper functions sp.sql adds for the procedures name only model tables and columns too.
        [Fact]
        public void Helpers_name_only_model_tables_and_columns()
        {
            var collector = new Collector();
            Script.Value.Accept(collector);
            foreach (FunctionStatementBody f in collector.Routines.OfType<FunctionStatementBody>())
            {
                var body = new BodyReader();
                f.Accept(body);
                CheckModel(f.Name.BaseIdentifier.Value, body);
            }
        }

        // Tables and columns: only what the AccountingDataContext model maps. A column read from a
        // helper function or a derived table is checked against every name the script defines.
        static void CheckModel(string name, BodyReader body)
        {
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
                if (table.StartsWith("@") || table.StartsWith("#") || body.Ctes.Contains(table)) continue;
                Assert.True(Model.Value.ContainsKey(table), name + " names table " + table + ", which the model doesn't map");
                aliases[t.Alias != null ? t.Alias.Value : table] = table;
                aliases[table] = table;
            }
            foreach (ColumnReferenceExpression c in body.Columns)
            {
                IList<Identifier> ids = c.MultiPartIdentifier.Identifiers;
                string column = ids.Last().Value;
                string table;
                if (ids.Count > 1 && aliases.TryGetValue(ids[ids.Count - 2].Value, out table))
                    Assert.True(Model.Value[table].Contains(column), name + " names " + table + "." + column + ", which the model doesn't map");
                else
                    Assert.True(known.Contains(column) || (ids.Count == 1 && DateParts.Contains(column.ToLowerInvariant())), name + " names column " + column + ", which no table it reads maps");
            }
        }
    }
}
