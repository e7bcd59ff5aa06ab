// Stand-in for the Word Application automation object: starting Word fails (no Word here).
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Word program. Creating it throws the COMException Word's missing COM class gives.
    /// </summary>
    public class Application
    {
        public Application()
        {
            throw WordNotAvailable.Error();
        }

        public Documents Documents
        {
            get { throw WordNotAvailable.Error(); }
        }

        public Document ActiveDocument
        {
            get { throw WordNotAvailable.Error(); }
        }

        public bool Visible
        {
            get { throw WordNotAvailable.Error(); }
            set { throw WordNotAvailable.Error(); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            throw WordNotAvailable.Error();
        }
    }
}
