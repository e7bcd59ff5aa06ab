// Stand-in for DevExpress.XtraPrinting (DevExpress printing library): options of an Excel export.
namespace DevExpress.XtraPrinting
{
    public enum TextExportMode
    {
        /// <summary>Cells hold the values.</summary>
        Value
    }

    public enum XlsExportMode
    {
        SingleFile
    }

    public class XlsExportOptions
    {
        public TextExportMode TextExportMode { get; set; }

        public XlsExportMode ExportMode { get; set; }

    }
}
