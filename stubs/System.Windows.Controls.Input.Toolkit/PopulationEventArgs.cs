// Stand-in for System.Windows.Controls.Input.Toolkit (PopulatingEventArgs, PopulatedEventArgs): the
// arguments an AutoCompleteBox's suggestion events carry, which the program's handlers take.
using System.Collections;

namespace System.Windows.Controls
{
    /// <summary>The text the suggestions are about to be found for; Cancel stops the search.</summary>
    public class PopulatingEventArgs : RoutedEventArgs
    {
        public PopulatingEventArgs(string parameter)
        {
            Parameter = parameter;
        }

        public string Parameter { get; private set; }

        public bool Cancel { get; set; }
    }

    /// <summary>The suggestions found.</summary>
    public class PopulatedEventArgs : RoutedEventArgs
    {
        public PopulatedEventArgs(IEnumerable data)
        {
            Data = data;
        }

        public IEnumerable Data { get; private set; }
    }
}
