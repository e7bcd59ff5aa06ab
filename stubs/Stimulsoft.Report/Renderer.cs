// Stand-in for the outside report library's report assembly (Stimulsoft.Report): the plain
// renderer behind StiReport.Render. A report whose pages hold components is drawn at the
// components' positions (report units are centimetres; bands on a page stack top to bottom);
// any other report becomes a listing of its name, variables and registered data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
	internal static class StiRenderer
	{
		const double PxPerUnit = 96 / 2.54;
		const double PageWidth = 21.0 * PxPerUnit;
		const double PageHeight = 29.7 * PxPerUnit;
		const double Dpi = 192;

		/// <summary>
		/// The library builds rendered pages from the template's bands and data. Here, each
		/// rendered page holds only a bitmap at 192 dpi. The layout path is taken when any page,
		/// enabled or not, has at least one component.
		/// </summary>
		public static List<StiPage> Render(StiReport report)
		{
			bool layout = false;
			foreach (StiPage page in report.Pages)
				if (page.Components.Count > 0)
					layout = true;
			List<BitmapSource> pictures = layout ? RenderLayout(report) : RenderListing(report);
			List<StiPage> pages = new List<StiPage>();
			for (int i = 0; i < pictures.Count; i++)
				pages.Add(new StiPage { Report = report, Name = "Page" + (i + 1), Picture = pictures[i] });
			return pages;
		}

		#region Layout

		static List<BitmapSource> RenderLayout(StiReport report)
		{
			List<BitmapSource> pictures = new List<BitmapSource>();
			foreach (StiPage page in report.Pages)
			{
				if (!page.Enabled)
					continue;
				Canvas canvas = new Canvas { Background = Brushes.White };
				double left = page.Margins.Left * PxPerUnit;
				double top = page.Margins.Top * PxPerUnit;
				double bandTop = top;
				Size extent = new Size(0, 0);
				foreach (StiComponent component in page.Components)
				{
					if (!component.Enabled)
						continue;
					// A band is placed once, directly below the previous band. The library repeats
					// a data band for each row of its source, but registered business objects add
					// no rows here.
					if (component is StiBand)
					{
						double x = left + component.ClientRectangle.X * PxPerUnit;
						Place(canvas, component, x, bandTop, ref extent);
						bandTop += component.ClientRectangle.Height * PxPerUnit;
						extent.Height = Math.Max(extent.Height, bandTop);
					}
					else
						Place(canvas, component, left + component.ClientRectangle.X * PxPerUnit, top + component.ClientRectangle.Y * PxPerUnit, ref extent);
				}
				double width = Math.Max(PageWidth, extent.Width + page.Margins.Right * PxPerUnit);
				double height = Math.Max(PageHeight, extent.Height + page.Margins.Bottom * PxPerUnit);
				canvas.Width = width;
				canvas.Height = height;
				// The layout is drawn one page at a time through a page-sized window; a layout
				// taller than a page is thereby cut into pages.
				Canvas window = new Canvas { Width = width, Height = PageHeight, ClipToBounds = true, Background = Brushes.White };
				window.Children.Add(canvas);
				// Slices step by a fixed A4 height, so a tall layout is cut at those heights even
				// through a component. For example, a height of 1500 px gives slices at 0 and
				// about 1122.5, which makes two pictures. The 0.5 px allowance keeps a rounding
				// remainder from adding an empty page.
				for (double sliceTop = 0; sliceTop < height - 0.5; sliceTop += PageHeight)
				{
					Canvas.SetTop(canvas, -sliceTop);
					window.Measure(new Size(width, PageHeight));
					window.Arrange(new Rect(0, 0, width, PageHeight));
					window.UpdateLayout();
					pictures.Add(Picture(window, width, PageHeight));
				}
			}
			return pictures;
		}

		/// <summary>Draws a component whose top-left corner is at (x, y) on the canvas.</summary>
		static void Place(Canvas canvas, StiComponent component, double x, double y, ref Size extent)
		{
			RectangleD rect = component.ClientRectangle;
			double width = Math.Max(0, rect.Width * PxPerUnit);
			double height = Math.Max(0, rect.Height * PxPerUnit);
			FrameworkElement element = null;
			// Only text, image, rounded-rectangle and container components are drawn in this stub.
			// Any other kind, such as a line or a barcode, still widens the page extent but leaves
			// nothing on the picture, while the library draws it.
			if (component is StiText)
				element = TextElement((StiText)component, width, height);
			else if (component is StiImage)
				element = ImageElement((StiImage)component, width, height);
			else if (component is StiRoundedRectanglePrimitive)
			{
				StiRoundedRectanglePrimitive primitive = (StiRoundedRectanglePrimitive)component;
				double radius = primitive.Round * Math.Min(width, height);
				element = new Rectangle
				{
					Width = width,
					Height = height,
					RadiusX = radius,
					RadiusY = radius,
					Stroke = new SolidColorBrush(ToColor(primitive.Color)),
					StrokeThickness = primitive.Size
				};
			}
			else if (component is StiContainer)
			{
				StiContainer container = (StiContainer)component;
				if (container.Brush != null || HasBorder(container.Border))
					element = new Border { Width = width, Height = height, Background = ToBrush(container.Brush), BorderBrush = BorderBrush(container.Border), BorderThickness = BorderThickness(container.Border) };
			}
			if (element != null)
			{
				Canvas.SetLeft(element, x);
				Canvas.SetTop(element, y);
				canvas.Children.Add(element);
			}
			extent.Width = Math.Max(extent.Width, x + width);
			extent.Height = Math.Max(extent.Height, y + height);
			StiContainer parent = component as StiContainer;
			if (parent != null)
				foreach (StiComponent child in parent.Components)
					if (child.Enabled)
						Place(canvas, child, x + child.ClientRectangle.X * PxPerUnit, y + child.ClientRectangle.Y * PxPerUnit, ref extent);
		}

		static FrameworkElement TextElement(StiText text, double width, double height)
		{
			System.Drawing.Font font = text.Font;
			TextBlock block = new TextBlock
			{
				Text = text.RenderText(),
				FontFamily = new FontFamily(font == null ? "Arial" : font.Name),
				FontSize = (font == null ? 9 : font.SizeInPoints) * 96 / 72,
				Foreground = ToBrush(text.TextBrush) ?? Brushes.Black,
				TextWrapping = text.TextOptions != null && text.TextOptions.WordWrap ? TextWrapping.Wrap : TextWrapping.NoWrap,
				TextTrimming = TextTrimming.None
			};
			if (font != null && font.Bold)
				block.FontWeight = FontWeights.Bold;
			if (font != null && font.Italic)
				block.FontStyle = FontStyles.Italic;
			if (text.TextOptions != null && text.TextOptions.RightToLeft)
				block.FlowDirection = FlowDirection.RightToLeft;
			switch (text.HorAlignment)
			{
				case StiTextHorAlignment.Center:
					block.TextAlignment = TextAlignment.Center;
					block.HorizontalAlignment = HorizontalAlignment.Center;
					break;
				case StiTextHorAlignment.Right:
					block.TextAlignment = TextAlignment.Right;
					block.HorizontalAlignment = HorizontalAlignment.Right;
					break;
				case StiTextHorAlignment.Width:
					block.TextAlignment = TextAlignment.Justify;
					block.HorizontalAlignment = HorizontalAlignment.Stretch;
					break;
				default:
					block.TextAlignment = TextAlignment.Left;
					block.HorizontalAlignment = HorizontalAlignment.Left;
					break;
			}
			block.VerticalAlignment = text.VertAlignment == StiVertAlignment.Center ? VerticalAlignment.Center : text.VertAlignment == StiVertAlignment.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top;
			if (text.TextOptions != null && text.TextOptions.Angle != 0)
				block.LayoutTransform = new RotateTransform(-text.TextOptions.Angle);
			return new Border
			{
				Width = width,
				Height = height,
				Background = ToBrush(text.Brush),
				BorderBrush = BorderBrush(text.Border),
				BorderThickness = BorderThickness(text.Border),
				Padding = new Thickness(text.Margins.Left * PxPerUnit, text.Margins.Top * PxPerUnit, text.Margins.Right * PxPerUnit, text.Margins.Bottom * PxPerUnit),
				Child = block,
				ClipToBounds = true
			};
		}

		static FrameworkElement ImageElement(StiImage image, double width, double height)
		{
			Border border = new Border { Width = width, Height = height, Background = ToBrush(image.Brush), BorderBrush = BorderBrush(image.Border), BorderThickness = BorderThickness(image.Border) };
			System.Drawing.Image picture = image.RenderImage();
			if (picture != null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					stream.Position = 0;
					BitmapImage bitmap = new BitmapImage();
					bitmap.BeginInit();
					bitmap.CacheOption = BitmapCacheOption.OnLoad;
					bitmap.StreamSource = stream;
					bitmap.EndInit();
					border.Child = new Image { Source = bitmap, Stretch = Stretch.Uniform };
				}
			}
			return border;
		}

		static bool HasBorder(StiBorder border)
		{
			return border != null && border.Side != StiBorderSides.None && border.Style != StiPenStyle.None;
		}

		static Brush BorderBrush(StiBorder border)
		{
			return HasBorder(border) ? new SolidColorBrush(ToColor(border.Color)) : null;
		}

		static Thickness BorderThickness(StiBorder border)
		{
			if (!HasBorder(border))
				return new Thickness(0);
			double size = border.Size;
			return new Thickness(
				(border.Side & StiBorderSides.Left) != 0 ? size : 0,
				(border.Side & StiBorderSides.Top) != 0 ? size : 0,
				(border.Side & StiBorderSides.Right) != 0 ? size : 0,
				(border.Side & StiBorderSides.Bottom) != 0 ? size : 0);
		}

		static Color ToColor(System.Drawing.Color color)
		{
			return Color.FromArgb(color.A, color.R, color.G, color.B);
		}

		static Brush ToBrush(StiBrush brush)
		{
			StiSolidBrush solid = brush as StiSolidBrush;
			if (solid == null)
				return null;
			return solid.Color.A == 0 ? null : new SolidColorBrush(ToColor(solid.Color));
		}

		#endregion

		#region Listing

		static List<BitmapSource> RenderListing(StiReport report)
		{
			FlowDocument document = new FlowDocument
			{
				PageWidth = PageWidth,
				PageHeight = PageHeight,
				PagePadding = new Thickness(48),
				ColumnWidth = PageWidth,
				FlowDirection = FlowDirection.RightToLeft,
				FontFamily = new FontFamily("Tahoma"),
				FontSize = 12,
				Background = Brushes.White
			};
			document.Blocks.Add(new Paragraph(new Run(string.IsNullOrEmpty(report.ReportName) ? "Report" : report.ReportName)) { FontSize = 18, FontWeight = FontWeights.Bold });
			if (report.Dictionary.Variables.Count > 0)
			{
				List<string[]> rows = new List<string[]>();
				foreach (StiVariable variable in report.Dictionary.Variables)
					rows.Add(new[] { variable.Name, Format(variable.Object) });
				AddSection(document, "Variables", null, rows);
			}
			foreach (StiRegisteredData data in report.registered)
			{
				string title = string.IsNullOrEmpty(data.Alias) ? data.Name : data.Alias;
				if (data.Value is IEnumerable && !(data.Value is string))
				{
					List<object> items = StiBusinessObject.ToRows(data.Value);
					List<string> columns = Columns(data.Value, items);
					List<string[]> rows = new List<string[]>();
					foreach (object item in items)
					{
						string[] cells = new string[columns.Count];
						for (int i = 0; i < columns.Count; i++)
							cells[i] = Format(StiBusinessObject.ReadColumn(item, columns[i]));
						rows.Add(cells);
					}
					AddSection(document, title, columns, rows);
				}
				else
				{
					List<string[]> rows = new List<string[]>();
					if (data.Value != null)
						foreach (string column in Columns(data.Value, new List<object> { data.Value }))
							rows.Add(new[] { column, Format(StiBusinessObject.ReadColumn(data.Value, column)) });
					AddSection(document, title, null, rows);
				}
			}

			List<BitmapSource> pictures = new List<BitmapSource>();
			DocumentPaginator paginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
			paginator.PageSize = new Size(PageWidth, PageHeight);
			paginator.ComputePageCount();
			for (int i = 0; i < paginator.PageCount; i++)
			{
				DocumentPage page = paginator.GetPage(i);
				DrawingVisual paper = new DrawingVisual();
				using (DrawingContext dc = paper.RenderOpen())
					dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, PageWidth, PageHeight));
				RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(PageWidth * Dpi / 96), (int)Math.Ceiling(PageHeight * Dpi / 96), Dpi, Dpi, PixelFormats.Pbgra32);
				bitmap.Render(paper);
				bitmap.Render(page.Visual);
				bitmap.Freeze();
				pictures.Add(bitmap);
			}
			return pictures;
		}

		static bool IsSimple(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(object);
		}

		/// <summary>Printable columns of the rows: table columns, or the simple public properties.</summary>
		static List<string> Columns(object value, List<object> items)
		{
			List<string> columns = new List<string>();
			DataTable table = value as DataTable ?? (value is DataView ? ((DataView)value).Table : null);
			if (table == null && items.Count > 0 && items[0] is DataRow)
				table = ((DataRow)items[0]).Table;
			if (table != null)
			{
				foreach (DataColumn column in table.Columns)
					if (IsSimple(column.DataType))
						columns.Add(column.ColumnName);
				return columns;
			}
			object first = null;
			foreach (object item in items)
				if (item != null)
				{
					first = item;
					break;
				}
			if (first == null)
				return columns;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(first))
				if (IsSimple(property.PropertyType))
					columns.Add(property.Name);
			return columns;
		}

		static string Format(object value)
		{
			if (value == null || value == DBNull.Value)
				return "";
			if (value is DateTime)
				return ((DateTime)value).ToString("yyyy/MM/dd HH:mm", CultureInfo.CurrentCulture);
			if (value is decimal || value is double || value is float)
				return Convert.ToDecimal(value).ToString("#,0.##", CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		static void AddSection(FlowDocument document, string title, List<string> columns, List<string[]> rows)
		{
			document.Blocks.Add(new Paragraph(new Run(title)) { FontSize = 14, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 12, 0, 4) });
			int count = columns != null ? columns.Count : 2;
			if (count == 0)
			{
				document.Blocks.Add(new Paragraph(new Run(rows.Count + " rows")));
				return;
			}
			Table table = new Table { CellSpacing = 0, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(0.5) };
			for (int i = 0; i < count; i++)
				table.Columns.Add(new TableColumn());
			TableRowGroup group = new TableRowGroup();
			table.RowGroups.Add(group);
			if (columns != null)
				group.Rows.Add(Row(columns.ToArray(), true));
			foreach (string[] cells in rows)
				group.Rows.Add(Row(cells, false));
			document.Blocks.Add(table);
		}

		static TableRow Row(string[] cells, bool header)
		{
			TableRow row = new TableRow();
			if (header)
			{
				row.FontWeight = FontWeights.Bold;
				row.Background = Brushes.Gainsboro;
			}
			foreach (string cell in cells)
				row.Cells.Add(new TableCell(new Paragraph(new Run(cell))) { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(0.5), Padding = new Thickness(3, 1, 3, 1) });
			return row;
		}

		#endregion

		static BitmapSource Picture(Visual visual, double width, double height)
		{
			RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(width * Dpi / 96), (int)Math.Ceiling(height * Dpi / 96), Dpi, Dpi, PixelFormats.Pbgra32);
			bitmap.Render(visual);
			bitmap.Freeze();
			return bitmap;
		}
	}

	/// <summary>The window that shows rendered pages, and the printing of them.</summary>
	internal static class StiPreview
	{
		/// <summary>
		/// This shows a plain scrolling window of page pictures. Unlike the library's viewer, it
		/// has no toolbar for zooming, searching, exporting or printing.
		/// </summary>
		public static void Open(StiReport report, string title, bool dialog)
		{
			StackPanel pages = new StackPanel { Background = Brushes.Gray };
			foreach (StiPage page in report.RenderedPages)
				pages.Children.Add(new Border { Margin = new Thickness(8), Background = Brushes.White, HorizontalAlignment = HorizontalAlignment.Center, Child = new Image { Source = page.Picture, Width = page.Picture.Width, Height = page.Picture.Height } });
			Window window = new Window
			{
				Title = string.IsNullOrEmpty(title) ? "Report" : title,
				Width = 900,
				Height = 700,
				Content = new ScrollViewer { Content = pages, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto }
			};
			if (dialog)
				window.ShowDialog();
			else
				window.Show();
		}

		/// <summary>
		/// The rendered bitmaps are printed as they are, and the report's PrinterSettings take no
		/// part. The copy count is set on the print ticket only when it is above 1.
		/// </summary>
		public static void PrintPages(StiReport report, bool showDialog, short copies)
		{
			PrintDialog dialog = new PrintDialog();
			if (copies > 1)
				dialog.PrintTicket.CopyCount = copies;
			if (showDialog && dialog.ShowDialog() != true)
				return;
			FixedDocument document = new FixedDocument();
			foreach (StiPage page in report.RenderedPages)
			{
				FixedPage fixedPage = new FixedPage { Width = page.Picture.Width, Height = page.Picture.Height };
				fixedPage.Children.Add(new Image { Source = page.Picture, Width = page.Picture.Width, Height = page.Picture.Height });
				PageContent content = new PageContent();
				((System.Windows.Markup.IAddChild)content).AddChild(fixedPage);
				document.Pages.Add(content);
			}
			dialog.PrintDocument(document.DocumentPaginator, string.IsNullOrEmpty(report.ReportName) ? "Report" : report.ReportName);
		}
	}
}
