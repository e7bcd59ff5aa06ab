// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report.Export): export settings and the writers that turn rendered pages into
// JPEG pictures or a PDF file (one picture per page).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Export
{
	public class StiExportSettings
	{
		/// <summary>Pages to export; null means all.</summary>
		public StiPagesRange PageRange { get; set; }
	}

	public class StiJpegExportSettings : StiExportSettings
	{
	}

	public class StiPdfExportSettings : StiExportSettings
	{
		/// <summary>
		/// In this stub, WritePdf reads only PageRange, so these five flags change nothing in the
		/// output. In the library, they govern the export, for instance embedding fonts and
		/// compressing the file.
		/// </summary>
		public bool EmbeddedFonts { get; set; }
		public bool PdfACompliance { get; set; }
		public bool StandardPdfFonts { get; set; }
		public bool Compressed { get; set; }
		public bool UseUnicode { get; set; }
	}

	/// <summary>
	/// This service and the PDF service below have no members in this stub. In the library, the
	/// export services carry the export methods. Here, exporting goes only through
	/// StiReport.ExportDocument and StiExportWriter.
	/// </summary>
	public class StiJpegExportService
	{
	}

	public class StiPdfExportService
	{
	}

	internal static class StiExportWriter
	{
		static List<BitmapSource> Chosen(StiReport report, StiPagesRange range)
		{
			List<BitmapSource> pictures = new List<BitmapSource>();
			int count = report.RenderedPages.Count;
			List<int> indexes = range == null ? new StiPagesRange().GetIndexes(count) : range.GetIndexes(count);
			foreach (int index in indexes)
				pictures.Add(report.RenderedPages[index].Picture);
			return pictures;
		}

		static byte[] Jpeg(BitmapSource picture, int quality)
		{
			JpegBitmapEncoder encoder = new JpegBitmapEncoder();
			encoder.QualityLevel = quality;
			encoder.Frames.Add(BitmapFrame.Create(new FormatConvertedBitmap(picture, PixelFormats.Bgr24, null, 0)));
			using (MemoryStream stream = new MemoryStream())
			{
				encoder.Save(stream);
				return stream.ToArray();
			}
		}

		/// <summary>One JPEG picture of the chosen pages, stacked top to bottom when there are several.</summary>
		public static void WriteJpeg(StiReport report, Stream stream, StiPagesRange range)
		{
			List<BitmapSource> pictures = Chosen(report, range);
			if (pictures.Count == 0)
				throw new InvalidOperationException("The report has no rendered page in the chosen range.");
			BitmapSource picture = pictures[0];
			if (pictures.Count > 1)
			{
				double width = 0, height = 0;
				foreach (BitmapSource page in pictures)
				{
					width = Math.Max(width, page.Width);
					height += page.Height;
				}
				DrawingVisual visual = new DrawingVisual();
				using (DrawingContext dc = visual.RenderOpen())
				{
					dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
					double top = 0;
					foreach (BitmapSource page in pictures)
					{
						dc.DrawImage(page, new Rect(0, top, page.Width, page.Height));
						top += page.Height;
					}
				}
				RenderTargetBitmap stacked = new RenderTargetBitmap((int)Math.Ceiling(width * picture.DpiX / 96), (int)Math.Ceiling(height * picture.DpiY / 96), picture.DpiX, picture.DpiY, PixelFormats.Pbgra32);
				stacked.Render(visual);
				picture = stacked;
			}
			byte[] bytes = Jpeg(picture, 90);
			stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>A PDF file with one page per chosen report page, each page a JPEG picture.</summary>
		public static void WritePdf(StiReport report, Stream stream, StiPagesRange range)
		{
			// Each chosen page goes into the file as one JPEG picture, so its text cannot be
			// selected or searched. The library's PDF export writes text and vector shapes
			// instead.
			List<BitmapSource> pictures = Chosen(report, range);
			List<long> offsets = new List<long>();
			long position = 0;
			Action<byte[]> write = bytes =>
			{
				stream.Write(bytes, 0, bytes.Length);
				position += bytes.Length;
			};
			Action<string> text = s => write(Encoding.ASCII.GetBytes(s));
			Action<int> begin = number =>
			{
				while (offsets.Count < number)
					offsets.Add(0);
				offsets[number - 1] = position;
				text(number + " 0 obj\n");
			};

			text("%PDF-1.4\n");
			// Objects: 1 catalog, 2 page tree, then per page: page, contents, picture.
			StringBuilder kids = new StringBuilder();
			for (int i = 0; i < pictures.Count; i++)
				kids.Append(3 + i * 3).Append(" 0 R ");
			begin(1);
			text("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
			begin(2);
			text("<< /Type /Pages /Kids [" + kids + "] /Count " + pictures.Count + " >>\nendobj\n");
			for (int i = 0; i < pictures.Count; i++)
			{
				BitmapSource picture = pictures[i];
				string width = (picture.Width * 72 / 96).ToString("0.##", CultureInfo.InvariantCulture);
				string height = (picture.Height * 72 / 96).ToString("0.##", CultureInfo.InvariantCulture);
				int page = 3 + i * 3;
				byte[] content = Encoding.ASCII.GetBytes("q " + width + " 0 0 " + height + " 0 0 cm /Im0 Do Q\n");
				byte[] jpeg = Jpeg(picture, 90);
				begin(page);
				text("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /XObject << /Im0 " + (page + 2) + " 0 R >> >> /Contents " + (page + 1) + " 0 R >>\nendobj\n");
				begin(page + 1);
				text("<< /Length " + content.Length + " >>\nstream\n");
				write(content);
				text("endstream\nendobj\n");
				begin(page + 2);
				text("<< /Type /XObject /Subtype /Image /Width " + picture.PixelWidth + " /Height " + picture.PixelHeight + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
				write(jpeg);
				text("\nendstream\nendobj\n");
			}
			long xref = position;
			text("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets)
				text(offset.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
			text("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
		}
	}
}
