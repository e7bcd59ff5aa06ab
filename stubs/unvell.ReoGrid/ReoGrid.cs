// Stand-in for the outside spreadsheet control assembly unvell.ReoGrid. Written from how this
// program's import screens use it: a worksheet of cells addressed by (row, column) or "A1", with
// column header texts, widths, read-only cells and range back colours, shown and edited in a WPF
// DataGrid. Values are kept as given or as typed (text), with no automatic formatting.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid.Graphics
{
	public struct SolidColor
	{
		public byte A;
		public byte R;
		public byte G;
		public byte B;

		public SolidColor(byte a, byte r, byte g, byte b)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}

		static SolidColor From(Color color)
		{
			return new SolidColor(color.A, color.R, color.G, color.B);
		}

		public static bool operator ==(SolidColor a, SolidColor b)
		{
			return a.A == b.A && a.R == b.R && a.G == b.G && a.B == b.B;
		}

		public static bool operator !=(SolidColor a, SolidColor b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is SolidColor && this == (SolidColor)obj;
		}

		public override int GetHashCode()
		{
			return (A << 24) | (R << 16) | (G << 8) | B;
		}

		public static SolidColor White { get { return From(Colors.White); } }
		public static SolidColor LightGreen { get { return From(Colors.LightGreen); } }
		public static SolidColor OrangeRed { get { return From(Colors.OrangeRed); } }
		public static SolidColor IndianRed { get { return From(Colors.IndianRed); } }
	}
}

namespace unvell.ReoGrid.DataFormat
{
	public enum CellDataFormatFlag
	{
		General,
		Number,
		Text
	}
}

namespace unvell.ReoGrid
{
	public enum WorksheetSettings
	{
		Edit_AutoFormatCell
	}

	public class ColumnHeader : INotifyPropertyChanged
	{
		string text;
		double width = 70;

		internal ColumnHeader(int index)
		{
			Index = index;
			text = Worksheet.ColumnName(index);
		}

		public int Index { get; private set; }

		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				Changed("Text");
			}
		}

		public double Width
		{
			get { return width; }
			set
			{
				width = value;
				Changed("Width");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		void Changed(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}

	public class ColumnHeaderCollection
	{
		readonly Worksheet sheet;

		internal ColumnHeaderCollection(Worksheet sheet)
		{
			this.sheet = sheet;
		}

		public ColumnHeader this[int index]
		{
			get
			{
				sheet.EnsureSize(0, index + 1);
				return sheet.headers[index];
			}
		}
	}

	public class Cell
	{
		readonly Worksheet sheet;

		internal Cell(Worksheet sheet, int row, int column)
		{
			this.sheet = sheet;
			Row = row;
			Column = column;
		}

		public int Row { get; private set; }
		public int Column { get; private set; }

		public object Data
		{
			get { return sheet[Row, Column]; }
			set { sheet[Row, Column] = value; }
		}

		public bool IsReadOnly
		{
			get { return sheet.readOnly.Contains(Worksheet.Key(Row, Column)); }
			set { sheet.SetReadOnly(Row, Column, value); }
		}
	}

	public class CellCollection
	{
		readonly Worksheet sheet;

		internal CellCollection(Worksheet sheet)
		{
			this.sheet = sheet;
		}

		public Cell this[int row, int column]
		{
			get
			{
				sheet.EnsureSize(row + 1, column + 1);
				return new Cell(sheet, row, column);
			}
		}
	}

	public class RangeStyle
	{
		readonly ReferenceRange range;

		internal RangeStyle(ReferenceRange range)
		{
			this.range = range;
		}

		/// <summary>Back colour of the range's first cell (transparent when none was set); setting it colours every cell of the range.</summary>
		public SolidColor BackColor
		{
			get
			{
				SolidColor color;
				range.Sheet.backColors.TryGetValue(Worksheet.Key(range.Row, range.Column), out color);
				return color;
			}
			set { range.ForEach((row, column) => range.Sheet.backColors[Worksheet.Key(row, column)] = value); range.Sheet.OnChanged(); }
		}
	}

	/// <summary>A block of cells given by an address such as "A1:E1000".</summary>
	public class ReferenceRange
	{
		internal ReferenceRange(Worksheet sheet, int row, int column, int endRow, int endColumn)
		{
			Sheet = sheet;
			Row = row;
			Column = column;
			EndRow = endRow;
			EndColumn = endColumn;
			Style = new RangeStyle(this);
		}

		internal Worksheet Sheet { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
		public int EndRow { get; private set; }
		public int EndColumn { get; private set; }
		public RangeStyle Style { get; private set; }

		/// <summary>Makes every cell of the range read-only (or editable again).</summary>
		public bool IsReadonly
		{
			set { ForEach((row, column) => Sheet.SetReadOnly(row, column, value)); }
		}

		internal void ForEach(Action<int, int> action)
		{
			for (int row = Row; row <= EndRow; row++)
				for (int column = Column; column <= EndColumn; column++)
					action(row, column);
		}
	}

	public class RangeCollection
	{
		readonly Worksheet sheet;

		internal RangeCollection(Worksheet sheet)
		{
			this.sheet = sheet;
		}

		public ReferenceRange this[string address]
		{
			get { return sheet.Range(address); }
		}
	}

	public class Worksheet
	{
		internal readonly DataTable table = new DataTable("Sheet1");
		internal readonly List<ColumnHeader> headers = new List<ColumnHeader>();
		internal readonly HashSet<long> readOnly = new HashSet<long>();
		internal readonly Dictionary<long, SolidColor> backColors = new Dictionary<long, SolidColor>();
		internal readonly Dictionary<long, CellDataFormatFlag> formats = new Dictionary<long, CellDataFormatFlag>();
		readonly Dictionary<WorksheetSettings, bool> settings = new Dictionary<WorksheetSettings, bool>();

		public Worksheet()
		{
			ColumnHeaders = new ColumnHeaderCollection(this);
			Cells = new CellCollection(this);
			Ranges = new RangeCollection(this);
			EnsureSize(200, 26);
		}

		/// <summary>Raised when columns, colours or read-only cells change, so the control can redraw.</summary>
		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public ColumnHeaderCollection ColumnHeaders { get; private set; }
		public CellCollection Cells { get; private set; }
		public RangeCollection Ranges { get; private set; }

		public int RowCount
		{
			get { return table.Rows.Count; }
			set
			{
				EnsureSize(value, 0);
				while (table.Rows.Count > value && value >= 0)
					table.Rows.RemoveAt(table.Rows.Count - 1);
			}
		}

		public int ColumnCount
		{
			get { return table.Columns.Count; }
		}

		/// <summary>Index of the last row holding a value, or -1 when the sheet is empty.</summary>
		public int MaxContentRow
		{
			get
			{
				for (int row = table.Rows.Count - 1; row >= 0; row--)
					foreach (object value in table.Rows[row].ItemArray)
						if (value != null && value != DBNull.Value && !(value is string && (string)value == ""))
							return row;
				return -1;
			}
		}

		public object this[int row, int column]
		{
			get
			{
				if (row < 0 || column < 0 || row >= table.Rows.Count || column >= table.Columns.Count)
					return null;
				object value = table.Rows[row][column];
				return value == DBNull.Value ? null : value;
			}
			set
			{
				EnsureSize(row + 1, column + 1);
				table.Rows[row][column] = value ?? DBNull.Value;
			}
		}

		/// <summary>The cell at an address such as "Q1".</summary>
		public object this[string address]
		{
			get
			{
				int row, column;
				ParseCell(address, out row, out column);
				return this[row, column];
			}
			set
			{
				int row, column;
				ParseCell(address, out row, out column);
				this[row, column] = value;
			}
		}

		public void SetColumnsWidth(int column, int count, ushort width)
		{
			EnsureSize(0, column + count);
			for (int i = column; i < column + count; i++)
				headers[i].Width = width;
			OnChanged();
		}

		/// <summary>
		/// The setting is only stored here and nothing reads it, whereas ReoGrid uses
		/// Edit_AutoFormatCell to decide whether typed input is converted, for example into a
		/// number.
		/// </summary>
		public void SetSettings(WorksheetSettings setting, bool value)
		{
			settings[setting] = value;
		}

		public void SetRangeDataFormat(string address, CellDataFormatFlag format)
		{
			SetRangeDataFormat(address, format, null);
		}

		/// <summary>
		/// Unlike ReoGrid, this stub only records the format per cell: formatArgs is ignored and
		/// nothing reads the recorded formats, so values are neither converted nor shown
		/// differently.
		/// </summary>
		public void SetRangeDataFormat(string address, CellDataFormatFlag format, object formatArgs)
		{
			Range(address).ForEach((row, column) => formats[Key(row, column)] = format);
		}

		internal static long Key(int row, int column)
		{
			return ((long)row << 20) | (uint)column;
		}

		internal void SetReadOnly(int row, int column, bool value)
		{
			if (value)
				readOnly.Add(Key(row, column));
			else
				readOnly.Remove(Key(row, column));
		}

		internal void EnsureSize(int rows, int columns)
		{
			bool grew = false;
			while (table.Columns.Count < columns)
			{
				int index = table.Columns.Count;
				table.Columns.Add(ColumnName(index), typeof(object));
				headers.Add(new ColumnHeader(index));
				grew = true;
			}
			while (table.Rows.Count < rows)
				table.Rows.Add(table.NewRow());
			if (grew)
				OnChanged();
		}

		/// <summary>Column letters: 0 is A, 25 is Z, 26 is AA.</summary>
		internal static string ColumnName(int index)
		{
			string name = "";
			index++;
			while (index > 0)
			{
				int rest = (index - 1) % 26;
				name = (char)('A' + rest) + name;
				index = (index - 1) / 26;
			}
			return name;
		}

		static void ParseCell(string address, out int row, out int column)
		{
			address = address.Trim().ToUpperInvariant();
			int i = 0;
			column = 0;
			while (i < address.Length && address[i] >= 'A' && address[i] <= 'Z')
			{
				column = column * 26 + (address[i] - 'A' + 1);
				i++;
			}
			if (i == 0 || i == address.Length)
				throw new ArgumentException("Not a cell address: " + address);
			row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture) - 1;
			column--;
		}

		internal ReferenceRange Range(string address)
		{
			string[] ends = address.Split(':');
			int row, column, endRow, endColumn;
			ParseCell(ends[0], out row, out column);
			if (ends.Length > 1)
				ParseCell(ends[1], out endRow, out endColumn);
			else
			{
				endRow = row;
				endColumn = column;
			}
			EnsureSize(endRow + 1, endColumn + 1);
			return new ReferenceRange(this, Math.Min(row, endRow), Math.Min(column, endColumn), Math.Max(row, endRow), Math.Max(column, endColumn));
		}
	}

	/// <summary>Shows the current worksheet in a grid: one column per sheet column, cells editable unless read-only.</summary>
	public class ReoGridControl : DataGrid
	{
		public ReoGridControl()
		{
			CurrentWorksheet = new Worksheet();
			AutoGenerateColumns = false;
			CanUserAddRows = false;
			CanUserDeleteRows = false;
			CanUserSortColumns = false;
			SelectionUnit = DataGridSelectionUnit.Cell;
			HeadersVisibility = DataGridHeadersVisibility.All;
			LoadingRow += (s, e) => e.Row.Header = (e.Row.GetIndex() + 1).ToString(CultureInfo.InvariantCulture);
			BeginningEdit += OnBeginningEdit;
			CanUserReorderColumns = false;
			CurrentWorksheet.Changed += (s, e) =>
			{
				if (rebuildPending)
					return;
				rebuildPending = true;
				Dispatcher.BeginInvoke(new Action(Rebuild));
			};
			Rebuild();
			ItemsSource = CurrentWorksheet.table.DefaultView;
		}

		bool rebuildPending;

		public Worksheet CurrentWorksheet { get; private set; }

		void OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
		{
			int row = e.Row.GetIndex();
			int column = e.Column.DisplayIndex;
			if (CurrentWorksheet.readOnly.Contains(Worksheet.Key(row, column)))
				e.Cancel = true;
		}

		void Rebuild()
		{
			rebuildPending = false;
			Worksheet sheet = CurrentWorksheet;
			Columns.Clear();
			for (int i = 0; i < sheet.headers.Count; i++)
			{
				ColumnHeader header = sheet.headers[i];
				DataGridTextColumn column = new DataGridTextColumn { Binding = new Binding(sheet.table.Columns[i].ColumnName), Width = header.Width };
				BindingOperations.SetBinding(column, DataGridColumn.HeaderProperty, new Binding("Text") { Source = header });
				Style style = new Style(typeof(DataGridCell));
				MultiBinding background = new MultiBinding { Converter = new BackColorConverter(sheet, i) };
				background.Bindings.Add(new Binding());
				style.Setters.Add(new Setter(DataGridCell.BackgroundProperty, background));
				column.CellStyle = style;
				Columns.Add(column);
			}
			Items.Refresh();
		}

		class BackColorConverter : IMultiValueConverter
		{
			readonly Worksheet sheet;
			readonly int column;

			public BackColorConverter(Worksheet sheet, int column)
			{
				this.sheet = sheet;
				this.column = column;
			}

			public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
			{
				DataRowView row = values.Length > 0 ? values[0] as DataRowView : null;
				SolidColor color;
				if (row != null && sheet.backColors.TryGetValue(Worksheet.Key(sheet.table.Rows.IndexOf(row.Row), column), out color))
					return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
				return DependencyProperty.UnsetValue;
			}

			public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
			{
				throw new NotSupportedException();
			}
		}
	}
}
