/*
 * Declares an empty user control whose constructor does no setup.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    using System.Windows.Controls;

    public partial class ucPosFactor : UserControl
    {
        public ucPosFactor()
        {
        }
    }
}
