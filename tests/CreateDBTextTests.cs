using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AccountingDataContext;
using Xunit;

namespace AccountingTests
{
    public class CreateDBTextTests
    {
        internal static readonly string Folder = FindFolder();

        private static string FindFolder()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "Design", "CreateDBText")))
                    return dir.FullName;
            throw new DirectoryNotFoundException("Design/CreateDBText");
        }

        // Reads a data file the way its BULK INSERT does: the format file's fields in order, each
        // ended by its terminator, ANSI (1256) text; checks the format file against the columns the
        // model creates for the entity, in the model's order.
        private static List<Dictionary<string, string>> Read<T>(string dataFile, string formatFile)
        {
            var columns = new AttributeMappingSource().GetModel(typeof(AccountingDataContextDataContext)).GetTable(typeof(T))
                .RowType.PersistentDataMembers.Where(m => !m.IsAssociation).Select(m => m.MappedName).ToList();
            string[] fmt = File.ReadAllLines(Path.Combine(Folder, "Design", "CreateDBText", formatFile));
            Assert.Equal(columns.Count, int.Parse(fmt[1]));
            var fields = fmt.Skip(2).Where(l => l.Trim() != "").Select(l => Regex.Match(l, @"^(\d+)\s+SQLCHAR\s+0\s+0\s+""([^""]*)""\s+(\d+)\s+(\S+)\s+(\S+)$")).ToList();
            Assert.All(fields, f => Assert.True(f.Success));
            Assert.Equal(columns, fields.Select(f => f.Groups[4].Value).ToList());
            Assert.Equal(Enumerable.Range(1, columns.Count), fields.Select(f => int.Parse(f.Groups[3].Value)));
            Assert.Equal("\\r\\n", fields.Last().Groups[2].Value);
            string separator = Regex.Unescape(fields[0].Groups[2].Value);
            Assert.All(fields.Take(fields.Count - 1), f => Assert.Equal(separator, Regex.Unescape(f.Groups[2].Value)));

            string text = Encoding.GetEncoding(1256).GetString(File.ReadAllBytes(Path.Combine(Folder, "Design", "CreateDBText", dataFile)));
            Assert.EndsWith("\r\n", text);
            var rows = new List<Dictionary<string, string>>();
            foreach (string line in text.Substring(0, text.Length - 2).Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                string[] values = line.Split(new[] { separator }, StringSplitOptions.None);
                Assert.Equal(columns.Count, values.Length);
                rows.Add(columns.Select((c, i) => new { c, v = values[i] }).ToDictionary(x => x.c, x => x.v));
            }
            return rows;
        }

        // The .cs files of the 14 parts (the folders holding a src folder).
        internal static IEnumerable<string> PartSources()
        {
            return Directory.GetDirectories(Folder).Where(d => Directory.Exists(Path.Combine(d, "src"))).SelectMany(d => Directory.GetFiles(Path.Combine(d, "src"), "*.cs", SearchOption.AllDirectories));
        }

        // The types of these assemblies of the built program (Design's output, which the README's
        // command builds), less the ones Mono can't load (WPF's).
        internal static List<Type> ProgramTypes(IEnumerable<string> assemblies)
        {
            var types = new List<Type>();
            foreach (string assembly in assemblies)
            {
                try { types.AddRange(System.Reflection.Assembly.LoadFrom(Path.Combine(Folder, "Design", "bin", "Debug", "net48", assembly)).GetTypes()); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types.AddRange(e.Types.Where(t => t != null)); }
            }
            return types;
        }

        private static string Source(string path)
        {
            return File.ReadAllText(Path.Combine(Folder, path));
        }

        [Fact]
        public void The_chart_of_accounts_holds_every_account_the_seeded_settings_post_to_under_its_parents()
        {
            var rows = Read<Coding>("coding.txt", "Coding.fmt");
            var codes = new HashSet<long>(rows.Select(r => long.Parse(r["Coding_Coding"])));

            Assert.All(rows, r => Assert.True(r["Coding_Parent"] == "0" || codes.Contains(long.Parse(r["Coding_Parent"])), r["Coding_Coding"]));
            Assert.All(rows, r => Assert.Equal("0", r["Coding_Recycle"]));
            var posted = Regex.Matches(Source("DataBase/src/CreateDataBase.cs"), @"\b(?:CodeConfig_Coding|Cash_Coding|Bank_Coding|CurrencyUnit_CostCoding) = *(\d+)")
                .Cast<Match>().Select(m => long.Parse(m.Groups[1].Value)).Where(c => c > 0).Distinct().ToList();
            Assert.NotEmpty(posted);
            Assert.Empty(posted.Where(c => !codes.Contains(c)));
        }

        [Fact]
        public void Refer_control_and_translation_files_hold_the_ids_the_code_names()
        {
            var refers = Read<Refer>("setlstRefertxt.txt", "Refer.fmt");
            foreach (int id in new[] { 1, 2, 3, 4, 31, 32 })
                Assert.Contains(refers, r => r["Refer_ID"] == id.ToString() && r["Refer_Name"] != "");

            var controls = Read<AllControl>("setlstAllControltxt.txt", "AllControl.fmt");
            Assert.NotEmpty(controls);
            Assert.All(controls, r => Assert.True(r["Control_Name"] != "" && r["Control_Assembly"] != "" && r["Control_Title"] != ""));
            // The repair's control settings item (ucAutoTarmim.Update_AllControl) writes to these rows
            // without checking that they exist.
            var repaired = Regex.Matches(Source("Design/src/DefinitionsWindows/fld_Settings/fld_Standard/ucAutoTarmim.xaml.cs"),
                @"var (\w+) = ControlAll\.Where\(q => q\.Control_ID == (\d+)\)\.FirstOrDefault\(\);\s*\1\.").Cast<Match>().Select(m => m.Groups[2].Value).ToList();
            Assert.NotEmpty(repaired);
            Assert.Empty(repaired.Where(id => !controls.Any(r => r["Control_ID"] == id)));
            // Control_ID is an identity column: a load that does not keep the file's ids renumbers the rows.
            var loads = PartSources().SelectMany(File.ReadAllLines).Where(l => l.Contains("[AllControl] FROM")).ToList();
            Assert.NotEmpty(loads);
            Assert.All(loads, l => Assert.Contains("KEEPIDENTITY", l));

            var texts = Read<TextValueTable>("setTextValueTables.txt", "TextvalueTable.fmt");
            foreach (string key in new[] { "General.Doc", "Message.ManualDocument" })
                Assert.Contains(texts, r => r["TextValue_TagKey"] == key && r["TextValue_PersianTranslateText"] != "");
        }

        // The log's foreign key needs an Event row for every event the code writes: here the ones a
        // SaveLog or CheckAccessUser call (or the grid print and Excel export, which check and log
        // their last argument) names through a number, an enum member or a constant (also under an
        // (int) or (Int32) cast), or through a variable or field that the class's files give such a
        // value before the call (a compared refer is no id, a number 0 logs nothing); the members'
        // values read from the built program (Design's output, which the README's command builds).
        [Fact]
        public void Every_event_the_code_logs_or_checks_by_name_has_an_event_row()
        {
            var call = new Regex(@"\b(?:(?<log>SaveLog|CheckAccessUser)|PrintDev|ExcelExport)\s*\(");
            var term = new Regex(@"(?<![\w.])(?:\((?:int|Int32)\)\s*)?(?:(?<num>0x[0-9a-fA-F]+|\d+)|(?<name>[\p{L}_][\w.]*))(?![\w.]|\s*\()");
            var files = PartSources().ToDictionary(f => f, f => Regex.Replace(File.ReadAllText(f), @"/\*.*?\*/|//[^\n]*|@""(?:[^""]|"""")*""|""(?:[^""\\\n]|\\.)*""|'(?:[^'\\\n]|\\.)'", m => m.Value.StartsWith("/") ? " " : "\"\"", RegexOptions.Singleline));
            var names = new List<string>();
            var numbers = new List<string>();
            Action<string, string, int> follow = null;
            follow = (expr, file, depth) =>
            {
                foreach (Match m in term.Matches(expr))
                {
                    string before = expr.Substring(0, m.Index).TrimEnd(), after = expr.Substring(m.Index + m.Length).TrimStart();
                    if (Regex.IsMatch(before, "[=!<>]=?$") || Regex.IsMatch(after, "^[=!<>]"))
                        continue;
                    string name = Regex.Replace(m.Groups["name"].Value, @"^this\.", "");
                    if (m.Groups["num"].Success)
                        numbers.Add(Convert.ToInt64(m.Groups["num"].Value, m.Groups["num"].Value.StartsWith("0x") ? 16 : 10) + " (" + Path.GetFileName(file) + ")");
                    else if (name.Contains("."))
                        names.Add(name);
                    else if (depth < 3 && !new[] { "int", "Int32", "null", "true", "false" }.Contains(name))
                    {
                        // The assignments to the variable or field in the class's files (the file's
                        // name up to its first dot), when the value is plain: numbers, members, casts
                        // and choices, no arithmetic.
                        string stem = Path.GetFileName(file).Split('.')[0];
                        var assign = new Regex(@"(?<![\w.])(?:this\.)?" + Regex.Escape(name) + @"\s*=(?![=>])\s*([^;{}]*);");
                        foreach (var f in files.Where(f => Path.GetDirectoryName(f.Key) == Path.GetDirectoryName(file) && Path.GetFileName(f.Key).Split('.')[0] == stem))
                            foreach (Match a in assign.Matches(f.Value))
                                if (!Regex.IsMatch(a.Groups[1].Value, @"[-+*/\[]|\b(?:new|typeof)\b"))
                                    follow(a.Groups[1].Value, f.Key, depth + 1);
                    }
                }
            };
            foreach (var file in files)
                foreach (Match m in call.Matches(file.Value))
                {
                    var args = new List<string> { "" };
                    for (int i = m.Index + m.Length, depth = 0; i < file.Value.Length && (depth > 0 || file.Value[i] != ')'); i++)
                    {
                        depth += file.Value[i] == '(' ? 1 : file.Value[i] == ')' ? -1 : 0;
                        if (depth == 0 && file.Value[i] == ',')
                            args.Add("");
                        else
                            args[args.Count - 1] += file.Value[i];
                    }
                    string expr = m.Groups["log"].Success ? args[0] : args.Count == 3 ? args[2] : "";
                    if (!Regex.IsMatch(expr, @"^\s*(?:int|Int32)\??\s"))
                        follow(expr, file.Key, 0);
                }
            names = names.Distinct().ToList();
            List<Type> types = ProgramTypes(new[] { "Design.exe", "SharedDLL.dll", "DataBase.dll", "ReportSQLReport.dll", "Report.dll", "Setting.dll", "Standard.dll", "Clock.dll", "Personals.dll", "Distribution1.dll", "PrintClasses.dll" });
            var rows = new HashSet<string>(Read<Event>("EventText.txt", "event.fmt").Select(r => r["Event_ID"]));
            var missing = numbers.Where(n => n.Split(' ')[0] != "0" && !rows.Contains(n.Split(' ')[0])).Distinct().ToList();
            foreach (string name in names)
            {
                string owner = name.Substring(0, name.LastIndexOf('.')), member = name.Substring(name.LastIndexOf('.') + 1);
                foreach (Type t in types.Where(t => { string n = (t.FullName ?? "").Replace('+', '.'); return n == owner || n.EndsWith("." + owner); }))
                {
                    var field = t.GetField(member, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                    if (field != null && field.IsLiteral && (t.IsEnum || field.FieldType == typeof(int)) && !rows.Contains(Convert.ToInt64(field.GetRawConstantValue()).ToString()))
                        missing.Add(name + " = " + field.GetRawConstantValue());
                }
            }
            Assert.True(names.Count > 100);
            Assert.True(missing.Count == 0, string.Join(", ", missing));
        }
    }
}
