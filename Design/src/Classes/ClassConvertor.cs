using System;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Controls;
using Design;
using System.Windows;
using SharedDLL;
using Design.ConvertGartevel6ToGartevel7.ConvertClass;

namespace Design.Classes
{
	public class ClassConvertor
	{
		/// <summary>
		/// متد تست برای تبدیل نوع داده
		/// </summary>
		/// <param name="gg">عدد</param>
		/// <returns>برگرداندن عدد ضرب شده در 10 عدد</returns>
		public static int showMessage(int gg)
		{
			// Result is gg times 10; for example 7 gives 70. The product is not range-checked, so
			// large inputs wrap in the default unchecked context.
			int mm = gg*10;
			return (mm);
		}

		/// <summary>
		/// تبدیل به عدد اعشاری
		/// </summary>
		/// <param name="Text">متنی که قرار است به نوع عدد اعشاری تبدیل شود</param>
		/// <returns>در صورتی که تبدیل انجام نشود مقدار نال را برمی کرداند</returns>
		public static float? ConvertToFloat(string Text)
		{
			try
			{
				float reultConvert;
				// Empty text counts as 0, not null. Null is kept for text that does not parse. A
				// null Text skips this check, and TryParse then returns false.
				if (Text == "") return 0;
				if (float.TryParse(Text, out reultConvert))
					return float.Parse(Text);
				else
					return null;
			}
			catch (Exception ex) { ClassExceptions.exeption(ex, ""); return null; }
		}


		public static double? ConvertToDouble(string Text)
		{
			try
			{
				double reultConvert;
				if (Text == "") return 0;
				if (double.TryParse(Text, out reultConvert))
					return double.Parse(Text);
				else
					return null;
			}
			catch (Exception ex) { ClassExceptions.exeption(ex, ""); return null; }
		}

		public static int? ConvertToint(string Text)
		{
			try
			{
				int reultConvert;
				if (Text == "") return 0;
				if (int.TryParse(Text, out reultConvert))
					return int.Parse(Text);
				else
					return null;
			}
			catch (Exception ex) { ClassExceptions.exeption(ex, ""); return null; }
		}

		public static decimal? ConvertTodecimal(string Text)
		{
			try
			{
				decimal reultConvert;
				if (Text == "") return 0;
				// Thousands separators are removed before parsing, so "1,250,000" becomes 1250000.
				// The other converters do not do this and return null for such text.
				Text = System.Text.RegularExpressions.Regex.Replace(Text, ",", "");
				if (decimal.TryParse(Text, out reultConvert))
					return decimal.Parse(Text);
				else
					return null;
			}
			catch (Exception ex) { ClassExceptions.exeption(ex, ""); return null; }
		}

		/// <summary>
		/// تبدیل فایل استیمول به فایل پی دی اف
		/// </summary>
		/// <param name="report">فایل استیمول</param>
		/// <param name="Description">توضیحات فایل</param>
		/// <returns>فایل پیوست ایمیل</returns>
		public SharedDLL.fld_ControlClass.fld_Email.csEmailAttach ConvertStimulReport_To_pdf(Stimulsoft.Report.StiReport report,string Description)
		{
			try
			{
                System.IO.MemoryStream document = new System.IO.MemoryStream();
				// The export writes the whole PDF into memory, so a large report is held entirely
				// in RAM.
				report.ExportDocument(Stimulsoft.Report.StiExportFormat.Pdf, document);
				byte[] file = new byte[document.Length];
				// ToArray allocates its own array, replacing the one created on the previous line.
				file = document.ToArray();
				// The attachment name is always "MyReport" with extension pdf, whatever the report
				// is; it is stamped with local time.
				SharedDLL.fld_ControlClass.fld_Email.csEmailAttach EmaiAttach = new SharedDLL.fld_ControlClass.fld_Email.csEmailAttach()
				{
					DateSet = DateTime.Now,
					Description = Description,
					FileBinary = file,
					FileName ="MyReport",
					FileExtention="pdf"
					
				};
				return EmaiAttach;
			}
			catch (Exception ex) { ClassExceptions.exeption(ex, ""); return null; }
		}

	}
}
