using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_General
{
    /// <summary>
    /// The paging bar under the report grids: Standard's GridPaging under the name the report views use.
    /// </summary>
    public class GridPaging : Standard.FolderStandardUserControl.GridPaging
    {
        /// <summary>
        /// The page size box of the bar; the reports read the chosen size from it.
        /// </summary>
        public ComboBox cbPageSize
        {
            get { return (ComboBox)FindName("cbPageSize"); }
        }
    }
}
