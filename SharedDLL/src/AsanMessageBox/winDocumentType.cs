using System.Collections.Generic;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace SharedDLL.AsanMessageBox
{
    /// <summary>
    /// The later name of the document-type window (SharedDLL.GartevelMessageBox.winDocumentType),
    /// which some callers use by this full name: the same window.
    /// </summary>
    public class winDocumentType : SharedDLL.GartevelMessageBox.winDocumentType
    {
        public winDocumentType(int _defaultValue = 1)
            : base(_defaultValue)
        {
        }

        public winDocumentType(bool DocumentTypeShow, List<csCodingfloatReferWithDetail> _lstCodingFloatRefer, int _defaultValue = 1)
            : base(DocumentTypeShow, _lstCodingFloatRefer, _defaultValue)
        {
        }
    }
}
