/*
 * Opens the document-type dialog and turns the user's choice into an ID, falling back to 1 when
 * nothing valid is picked.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.fld_ControlClass.fld_Project
{
    public class csDefinitProject
    {

        public int ProjectId { get; set; }
        public string ProjectTitle { get; set; }
        public string ProjectDes { get; set; }

        /// <summary>
        /// Starts from 1 and shows the dialog only when DocTypeShow is true or the list has
        /// entries. When DocTypeShow is false the list's Count is read, so the list must not be
        /// null then.
        /// </summary>
        public int SelectProject(bool DocTypeShow = true, List<csCodingfloatReferWithDetail> _lstCodingFloatRefer = null)
        {
            int _documenttypeid = 1;
            if (DocTypeShow || _lstCodingFloatRefer.Count > 0)
            {
                SharedDLL.GartevelMessageBox.winDocumentType win = new SharedDLL.GartevelMessageBox.winDocumentType(DocTypeShow, _lstCodingFloatRefer, 1);
                win.ShowDialog();
                // A result of zero or less is treated as no choice, and the default of 1 is kept.
                if (win.DocumentTypeID > 0)
                {
                    _documenttypeid = win.DocumentTypeID;
                }

            }
                return _documenttypeid;
        }
        /// <summary>
        /// Always shows the dialog with the given ID preselected. It returns the chosen ID, or 1 if
        /// none was chosen, so the passed ID is never returned unless the user picks it again.
        /// </summary>
        public int LoadPreviousProject(bool DocTypeShow, List<csCodingfloatReferWithDetail> _lstCodingFloatRefer, int DocumentTypeid)
        {
            
                SharedDLL.GartevelMessageBox.winDocumentType win = new SharedDLL.GartevelMessageBox.winDocumentType(true, null, DocumentTypeid);
                win.ShowDialog();
                if (win.DocumentTypeID > 0)
                {
                    DocumentTypeid = win.DocumentTypeID;
                }
                else
                {
                    DocumentTypeid = 1;
                }
            
            return DocumentTypeid;
        }

    }
}
