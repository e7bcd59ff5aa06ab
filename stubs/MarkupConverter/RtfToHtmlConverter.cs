// Stand-in for the outside markup converter library MarkupConverter (RTF to HTML). Written from
// how this program uses it: RTF text from a rich text box becomes an HTML body for an e-mail.
// The RTF is read by WPF into a flow document, whose paragraphs, lists, tables and text runs
// (bold, italic, underline, colour, size) are written out as HTML.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace MarkupConverter
{
	public static class RtfToHtmlConverter
	{
		public static string ConvertRtfToHtml(string rtfText)
		{
			if (string.IsNullOrEmpty(rtfText))
				return "";
			FlowDocument document = new FlowDocument();
			TextRange range = new TextRange(document.ContentStart, document.ContentEnd);
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(rtfText)))
				range.Load(stream, DataFormats.Rtf);
			StringBuilder html = new StringBuilder();
			html.Append("<html><body>");
			foreach (Block block in document.Blocks)
				WriteBlock(html, block);
			html.Append("</body></html>");
			return html.ToString();
		}

		static void WriteBlock(StringBuilder html, Block block)
		{
			if (block is Paragraph)
			{
				Paragraph paragraph = (Paragraph)block;
				html.Append("<p").Append(BlockStyle(paragraph)).Append('>');
				foreach (Inline inline in paragraph.Inlines)
					WriteInline(html, inline);
				html.Append("</p>");
			}
			else if (block is List)
			{
				List list = (List)block;
				bool ordered = list.MarkerStyle == TextMarkerStyle.Decimal || list.MarkerStyle == TextMarkerStyle.LowerLatin || list.MarkerStyle == TextMarkerStyle.UpperLatin || list.MarkerStyle == TextMarkerStyle.LowerRoman || list.MarkerStyle == TextMarkerStyle.UpperRoman;
				html.Append(ordered ? "<ol>" : "<ul>");
				foreach (ListItem item in list.ListItems)
				{
					html.Append("<li>");
					foreach (Block inner in item.Blocks)
						WriteBlock(html, inner);
					html.Append("</li>");
				}
				html.Append(ordered ? "</ol>" : "</ul>");
			}
			else if (block is Table)
			{
				html.Append("<table border=\"1\" style=\"border-collapse:collapse\">");
				foreach (TableRowGroup group in ((Table)block).RowGroups)
					foreach (TableRow row in group.Rows)
					{
						html.Append("<tr>");
						foreach (TableCell cell in row.Cells)
						{
							html.Append("<td>");
							foreach (Block inner in cell.Blocks)
								WriteBlock(html, inner);
							html.Append("</td>");
						}
						html.Append("</tr>");
					}
				html.Append("</table>");
			}
			else if (block is Section)
			{
				html.Append("<div").Append(BlockStyle(block)).Append('>');
				foreach (Block inner in ((Section)block).Blocks)
					WriteBlock(html, inner);
				html.Append("</div>");
			}
			else
			{
				TextRange range = new TextRange(block.ContentStart, block.ContentEnd);
				html.Append("<p>").Append(WebUtility.HtmlEncode(range.Text)).Append("</p>");
			}
		}

		static string BlockStyle(Block block)
		{
			StringBuilder style = new StringBuilder();
			if (block.FlowDirection == FlowDirection.RightToLeft)
				style.Append("direction:rtl;");
			switch (block.TextAlignment)
			{
				case TextAlignment.Center:
					style.Append("text-align:center;");
					break;
				case TextAlignment.Right:
					style.Append("text-align:right;");
					break;
				case TextAlignment.Justify:
					style.Append("text-align:justify;");
					break;
			}
			style.Append("margin:0;");
			return " style=\"" + style + "\"";
		}

		static void WriteInline(StringBuilder html, Inline inline)
		{
			if (inline is LineBreak)
			{
				html.Append("<br/>");
				return;
			}
			StringBuilder style = new StringBuilder();
			if (inline.FontWeight.ToOpenTypeWeight() >= FontWeights.Bold.ToOpenTypeWeight())
				style.Append("font-weight:bold;");
			if (inline.FontStyle == FontStyles.Italic || inline.FontStyle == FontStyles.Oblique)
				style.Append("font-style:italic;");
			if (inline.TextDecorations != null && inline.TextDecorations.Count > 0)
				style.Append("text-decoration:underline;");
			SolidColorBrush foreground = inline.Foreground as SolidColorBrush;
			if (foreground != null)
				style.AppendFormat("color:#{0:X2}{1:X2}{2:X2};", foreground.Color.R, foreground.Color.G, foreground.Color.B);
			SolidColorBrush background = inline.Background as SolidColorBrush;
			if (background != null)
				style.AppendFormat("background-color:#{0:X2}{1:X2}{2:X2};", background.Color.R, background.Color.G, background.Color.B);
			style.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "font-size:{0:0.#}pt;", inline.FontSize * 72 / 96);
			if (inline.FontFamily != null)
				style.Append("font-family:'").Append(inline.FontFamily.Source.Replace("'", "")).Append("';");
			html.Append("<span style=\"").Append(style).Append("\">");
			if (inline is Run)
				html.Append(WebUtility.HtmlEncode(((Run)inline).Text).Replace("\n", "<br/>"));
			else if (inline is Span)
				foreach (Inline inner in ((Span)inline).Inlines)
					WriteInline(html, inner);
			html.Append("</span>");
		}
	}
}
