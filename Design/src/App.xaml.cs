using System.Windows;

namespace Design
{
    /// <summary>
    /// The program's entry: it starts the main window, whose constructor shows the login window as a
    /// dialog and builds itself only after a successful login.
    /// </summary>
    public partial class App : Application
    {
    }
}
