/*
 * WPF user control code-behind; its constructor only loads the control's XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsTouch;

public partial class People : UserControl
{
    public People()
    {
        InitializeComponent();
    }
}
