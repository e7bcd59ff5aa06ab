using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email.RichTextBoxAsan
{
    /// <summary>
    /// The e-mail body editor: a rich text box (mainRTB) whose document the send screen reads.
    /// </summary>
    public partial class UCRichtextbox : UserControl
    {
        public UCRichtextbox()
        {
            InitializeComponent();
        }
    }
}
