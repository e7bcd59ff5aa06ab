// Stand-in for the Word automation interop: no Word program is reached, so every call reports it.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    internal static class WordNotAvailable
    {
        // HRESULT REGDB_E_CLASSNOTREG: the Word COM class is not registered on this machine.
        internal static COMException Error()
        {
            return new COMException("Word is not available.", unchecked((int)0x80040154));
        }
    }
}
