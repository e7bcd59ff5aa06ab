// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report.Print): printer choices a report carries (the program only hands them on).
namespace Stimulsoft.Report.Print
{
	public class StiPrinterSettings
	{
	}
}
