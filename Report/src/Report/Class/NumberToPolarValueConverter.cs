/*
 * An empty class with only a parameterless constructor and no state.
 */
using System.Windows;
using System.Windows.Controls;

namespace Report.Class
{
    public class NumberToPolarValueConverter
    {
        public NumberToPolarValueConverter()
        {

        }
    }
}
