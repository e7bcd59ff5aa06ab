using System.ComponentModel;

namespace Report.Resources.Fonts
{
    /// <summary>
    /// Text source the report screens declare as a resource and bind labels to (Path=Text, OneWay):
    /// holds one text and tells the bound labels when it changes.
    /// </summary>
    public class MyTraslationFa : INotifyPropertyChanged
    {
        private string text = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value)
                    return;
                text = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }
        }
    }
}
