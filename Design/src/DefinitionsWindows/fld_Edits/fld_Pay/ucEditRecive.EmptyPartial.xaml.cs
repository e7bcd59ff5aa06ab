using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    public partial class ucEditRecive : UserControl
    {
    }
}
