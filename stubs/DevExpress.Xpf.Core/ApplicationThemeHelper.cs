// Stand-in for DevExpress.Xpf.Core (ApplicationThemeHelper): holds the application's theme name
// and hands it to the open windows. The stand-in has no theme resources of its own, so a theme
// name changes no look; it is kept, and passed on as an inherited property, for code that reads it.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper
    {
        /// <summary>The theme name handed to every element of a window by UpdateApplicationThemeName.</summary>
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached(
            "ThemeName", typeof(string), typeof(ApplicationThemeHelper),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>The theme name of the application; setting it alone changes only the stored name.</summary>
        public static string ApplicationThemeName { get; set; }

        public static string GetThemeName(DependencyObject element)
        {
            return (string)element.GetValue(ThemeNameProperty);
        }

        public static void SetThemeName(DependencyObject element, string value)
        {
            element.SetValue(ThemeNameProperty, value);
        }

        /// <summary>Gives ApplicationThemeName to every open window of the application.</summary>
        public static void UpdateApplicationThemeName()
        {
            Application application = Application.Current;
            if (application == null)
                return;
            foreach (Window window in application.Windows)
                SetThemeName(window, ApplicationThemeName);
        }
    }
}
