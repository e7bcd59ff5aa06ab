// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report). Written from how this program uses its report object: it loads a template
// file, takes business objects and variables, renders and then shows, prints or exports.
// This stand-in reads only the template's author, not its layout: a report built in code (pages with
// components) is drawn at the components' positions; any other report is rendered as a plain
// listing of the template name, its variables and the data registered with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Print;

namespace Stimulsoft.Report
{
	public enum StiExportFormat
	{
		None,
		Pdf,
		ImageJpeg
	}

	public enum StiPrintAction
	{
	}

	/// <summary>Pages chosen by number: "2", "1-3" or "1,3,5" (first page is 1).</summary>
	public class StiPagesRange
	{
		public StiPagesRange()
		{
		}

		public StiPagesRange(string pageRanges)
		{
			PageRanges = pageRanges;
		}

		public string PageRanges { get; set; }

		/// <summary>Zero-based indexes of the chosen pages among pageCount pages.</summary>
		internal List<int> GetIndexes(int pageCount)
		{
			List<int> indexes = new List<int>();
			if (string.IsNullOrWhiteSpace(PageRanges))
			{
				for (int i = 0; i < pageCount; i++)
					indexes.Add(i);
				return indexes;
			}
			foreach (string part in PageRanges.Split(','))
			{
				string[] ends = part.Split('-');
				int from, to;
				if (!int.TryParse(ends[0].Trim(), out from))
					continue;
				if (ends.Length < 2 || !int.TryParse(ends[1].Trim(), out to))
					to = from;
				for (int page = from; page <= to; page++)
					if (page >= 1 && page <= pageCount && !indexes.Contains(page - 1))
						indexes.Add(page - 1);
			}
			return indexes;
		}
	}

	public class StiPagesCollection : CollectionBase
	{
		public StiPage this[int index]
		{
			get { return (StiPage)List[index]; }
		}

		public void Add(StiPage page)
		{
			List.Add(page);
		}

		public void AddRange(StiPage[] pages)
		{
			foreach (StiPage page in pages)
				List.Add(page);
		}
	}

	/// <summary>Texts of one language for the report's components.</summary>
	public class StiGlobalizationContainer
	{
		public StiGlobalizationContainer()
		{
		}
	}

	public class StiGlobalizationContainerCollection : CollectionBase
	{
		public void AddRange(StiGlobalizationContainer[] containers)
		{
			foreach (StiGlobalizationContainer container in containers)
				List.Add(container);
		}
	}

	/// <summary>Business data registered under a name.</summary>
	internal class StiRegisteredData
	{
		public string Name;
		public string Alias;
		public object Value;
	}

	public class StiReport : IDisposable
	{
		internal readonly List<StiRegisteredData> registered = new List<StiRegisteredData>();

		public StiReport()
		{
			Dictionary = new StiDictionary();
			Pages = new StiPagesCollection();
			RenderedPages = new StiPagesCollection();
			GlobalizationStrings = new StiGlobalizationContainerCollection();
			PrinterSettings = new StiPrinterSettings();
		}

		public StiDictionary Dictionary { get; set; }

		/// <summary>Template pages: built in code by reports that lay out their own components.</summary>
		public StiPagesCollection Pages { get; }

		/// <summary>Pages produced by the last Render.</summary>
		public StiPagesCollection RenderedPages { get; }

		public StiGlobalizationContainerCollection GlobalizationStrings { get; }
		public StiPrinterSettings PrinterSettings { get; set; }
		public string ReportName { get; set; }
		public string ReportAlias { get; set; }

		/// <summary>Author field of the report, read from the loaded template's ReportAuthor attribute (empty when it has none).</summary>
		public string ReportAuthor { get; set; } = "";

		bool IsRendered { get; set; }

		/// <summary>Value of a report variable; setting it adds the variable when missing.</summary>
		public object this[string name]
		{
			get
			{
				StiVariable variable = Dictionary.Variables[name];
				return variable == null ? null : variable.Object;
			}
			set
			{
				StiVariable variable = Dictionary.Variables[name];
				if (variable == null)
					Dictionary.Variables.Add(new StiVariable(name, value));
				else
					variable.Object = value;
				IsRendered = false;
			}
		}

		#region Template

		/// <summary>Reads the template's author from its root element (a template that is no XML has none).</summary>
		public StiReport Load(string path)
		{
			ReportAuthor = "";
			try
			{
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new MemoryStream(File.ReadAllBytes(path))))
					if (reader.MoveToContent() == System.Xml.XmlNodeType.Element)
						ReportAuthor = reader.GetAttribute("ReportAuthor") ?? "";
			}
			catch (System.Xml.XmlException) { }
			if (string.IsNullOrEmpty(ReportName))
				ReportName = Path.GetFileNameWithoutExtension(path);
			IsRendered = false;
			return this;
		}

		/// <summary>The stand-in has no template script to compile.</summary>
		public void Compile()
		{
		}

		#endregion

		#region Data

		public void RegBusinessObject(string name, object value)
		{
			RegBusinessObject(name, name, name, value);
		}

		public void RegBusinessObject(string category, string name, string alias, object value)
		{
			registered.RemoveAll(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
			registered.Add(new StiRegisteredData { Name = name, Alias = alias, Value = value });
			StiBusinessObject businessObject = Dictionary.BusinessObjects[name];
			if (businessObject != null)
				businessObject.SetData(value);
			IsRendered = false;
		}

		/// <summary>Converts a value read from data to the type a report column declares.</summary>
		public static object ChangeType(object value, Type conversionType, bool convertNulls)
		{
			if (value == DBNull.Value)
				value = null;
			Type target = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (value == null)
			{
				if (!convertNulls || !target.IsValueType || target != conversionType)
					return null;
				return Activator.CreateInstance(target);
			}
			if (target.IsInstanceOfType(value))
				return value;
			if (target == typeof(string))
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			if (target.IsEnum)
				return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
			if (target == typeof(TimeSpan))
				return value is DateTime ? ((DateTime)value).TimeOfDay : TimeSpan.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
			if (target == typeof(Guid))
				return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
			foreach (System.Reflection.MethodInfo method in target.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
				if ((method.Name == "op_Implicit" || method.Name == "op_Explicit") && method.ReturnType == target)
				{
					System.Reflection.ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value))
						return method.Invoke(null, new[] { value });
				}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
				return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
			TypeConverter converter = TypeDescriptor.GetConverter(target);
			if (converter.CanConvertFrom(value.GetType()))
				return converter.ConvertFrom(value);
			return value;
		}

		#endregion

		#region Render, show, print

		public StiReport Render()
		{
			RenderedPages.Clear();
			foreach (StiPage page in StiRenderer.Render(this))
				RenderedPages.Add(page);
			IsRendered = true;
			return this;
		}

		public void RenderWithWpf(bool showProgress)
		{
			Render();
		}

		void EnsureRendered()
		{
			if (!IsRendered)
				Render();
		}

		public void Show()
		{
			EnsureRendered();
			StiPreview.Open(this, ReportName, false);
		}

		public void ShowWithWpf()
		{
			Show();
		}

		/// <summary>
		/// There is no designer in this stand-in: the rendered report opens in the preview, its title
		/// saying so.
		/// </summary>
		public void Design()
		{
			EnsureRendered();
			StiPreview.Open(this, (ReportName ?? "") + " - designer not available, preview only", true);
		}

		public void Print()
		{
			Print(true, 1);
		}

		public void Print(bool showPrintDialog)
		{
			Print(showPrintDialog, 1);
		}

		public void Print(bool showPrintDialog, short copies)
		{
			EnsureRendered();
			StiPreview.PrintPages(this, showPrintDialog, copies);
		}

		public void PrintWithWpf(bool showPrintDialog)
		{
			Print(showPrintDialog, 1);
		}

		#endregion

		#region Export

		public void ExportDocument(StiExportFormat format, string file, StiExportSettings settings)
		{
			using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
				ExportDocument(format, stream, settings);
		}

		public void ExportDocument(StiExportFormat format, Stream stream)
		{
			ExportDocument(format, stream, null);
		}

		void ExportDocument(StiExportFormat format, Stream stream, StiExportSettings settings)
		{
			EnsureRendered();
			StiPagesRange range = settings == null ? null : settings.PageRange;
			switch (format)
			{
				case StiExportFormat.Pdf:
					StiExportWriter.WritePdf(this, stream, range);
					break;
				case StiExportFormat.ImageJpeg:
					StiExportWriter.WriteJpeg(this, stream, range);
					break;
				default:
					throw new NotSupportedException("Export format " + format + " is not supported.");
			}
		}

		#endregion

		public void Dispose()
		{
			registered.Clear();
			RenderedPages.Clear();
		}
	}
}
