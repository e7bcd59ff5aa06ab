using System.Runtime.CompilerServices;

// The shortcut rows (AllControl: CreateDBText's setlstAllControltxt.txt and the repair screen)
// name these report screens in the assembly "Report", and the main window loads them by that
// name; this build keeps them in ReportSQLReport, so Report forwards them there.
[assembly: TypeForwardedTo(typeof(Report.SQLReport.Controls.List.UcReportAmarProduct2))]
[assembly: TypeForwardedTo(typeof(Report.SQLReport.Controls.UcReportAllCashPay))]
[assembly: TypeForwardedTo(typeof(Report.SQLReport.Controls.Daftar.UcReportEditDocument))]
[assembly: TypeForwardedTo(typeof(Report.SQLReport.Controls.Document.UcReportShowChequeOp))]
[assembly: TypeForwardedTo(typeof(Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor))]
