// Stand-in for Word's save format codes: only the one the training window names. Its numeric
// value is written down nowhere in the project, so it takes the C# default.
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatXPS
    }
}
