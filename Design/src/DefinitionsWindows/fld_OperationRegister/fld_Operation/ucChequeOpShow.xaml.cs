/*
 * WPF user control whose layout comes from its XAML, loaded by the parameterless constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucChequeOpShow.xaml
    /// </summary>
    public partial class ucChequeOpShow : UserControl
    {
        public ucChequeOpShow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() loads the XAML components before this constructor's body runs.
        /// </summary>
        public ucChequeOpShow(int chequeNum) : this()
        {
        }
    }
}
