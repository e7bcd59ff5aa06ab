// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report.Print): printer choices a report carries.
namespace Stimulsoft.Report.Print
{
	public class StiPrinterSettings
	{
		public string PrinterName { get; set; }
		public short Copies { get; set; } = 1;
		public bool ShowDialog { get; set; } = true;
	}
}
