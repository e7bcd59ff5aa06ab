using System.Windows;

namespace Design
{
    /// <summary>
    /// The program's entry: it opens the login window, which leads to the main window.
    /// </summary>
    public partial class App : Application
    {
    }
}
