// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): conditional formatting of rows whose field matches a value.
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.ConditionalFormatting;

namespace DevExpress.Xpf.Grid
{
    public class FormatCondition
    {
        public string FieldName { get; set; }

        public ConditionRule ValueRule { get; set; }

        public object Value1 { get; set; }

        /// <summary>When true the whole row is restyled.</summary>
        public bool ApplyToRow { get; set; }

        /// <summary>The name of a ready-made look, such as "GreenFillWithDarkGreenText".</summary>
        public string PredefinedFormatName { get; set; }

        /// <summary>Adds to a row style the trigger that gives matching rows this condition's look.</summary>
        internal void AddTo(Style rowStyle)
        {
            // Only Equal is applied in this stub; DevExpress also applies rules such as Greater
            // and Between.
            if (ValueRule != ConditionRule.Equal || string.IsNullOrEmpty(FieldName))
                return;
            // ApplyToRow is ignored: matches always restyle the row, while DevExpress formats only
            // the cell when it is false.
            DataTrigger trigger = new DataTrigger { Binding = new Binding("Row." + FieldName), Value = Value1 };
            Brush fill;
            Brush text;
            LookOf(PredefinedFormatName, out fill, out text);
            if (fill != null)
                trigger.Setters.Add(new Setter(Control.BackgroundProperty, fill));
            if (text != null)
                trigger.Setters.Add(new Setter(Control.ForegroundProperty, text));
            rowStyle.Triggers.Add(trigger);
        }

        private static void LookOf(string name, out Brush fill, out Brush text)
        {
            fill = null;
            text = null;
            if (string.IsNullOrEmpty(name))
                return;
            string lower = name.ToLowerInvariant();
            if (lower.Contains("greenfill"))
                fill = new SolidColorBrush(Color.FromRgb(0xC6, 0xEF, 0xCE));
            else if (lower.Contains("redfill"))
                fill = new SolidColorBrush(Color.FromRgb(0xFF, 0xC7, 0xCE));
            else if (lower.Contains("yellowfill"))
                fill = new SolidColorBrush(Color.FromRgb(0xFF, 0xEB, 0x9C));
            if (lower.Contains("darkgreentext"))
                text = new SolidColorBrush(Color.FromRgb(0x00, 0x61, 0x00));
            else if (lower.Contains("darkredtext") || lower.Contains("redtext"))
                text = new SolidColorBrush(Color.FromRgb(0x9C, 0x00, 0x06));
        }
    }

    public class FormatConditionCollection : ObservableCollectionCore<FormatCondition>
    {
    }
}
