// Stand-in for the Word Documents collection: no Word is reached.
namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            throw WordNotAvailable.Error();
        }
    }
}
