using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AsanControls
{
    /// <summary>
    /// The program's text box for numbers. Only a number can be typed or pasted: digits (Persian
    /// and Arabic-Indic digits and the Persian decimal point are turned into Latin ones), one
    /// decimal point, group separators and a leading minus sign. The value is read back from
    /// Text, which the forms parse with decimal.Parse and the like. Group separators that code
    /// writes into Text (for example with the format "#,##") or that the user types are kept,
    /// but the box adds none itself: the forms that show separators add them in their own
    /// KeyUp handlers, and others read whole numbers such as years, cheque numbers and codes
    /// with int.Parse or by their length.
    /// </summary>
    public class AsanNumericTextBox : TextBox
    {
        public AsanNumericTextBox()
        {
            DataObject.AddPastingHandler(this, OnPasting);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!IsReadOnly && e.Text.Length > 0)
            {
                string input = ToLatinDigits(e.Text);
                if (!IsNumber(TextAfterInput(input)))
                {
                    e.Handled = true;
                    return;
                }
                if (input != e.Text)
                {
                    // A Persian digit is written as the Latin one, so the number can be parsed.
                    InsertText(input);
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // A space does not come through text input, so it is refused here.
            if (e.Key == Key.Space && !IsReadOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            e.CancelCommand();
            if (IsReadOnly || !e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
            {
                return;
            }
            string pasted = e.SourceDataObject.GetData(DataFormats.UnicodeText, true) as string;
            if (pasted == null)
            {
                return;
            }
            string input = ToLatinDigits(pasted.Trim());
            if (IsNumber(TextAfterInput(input)))
            {
                InsertText(input);
            }
        }

        private string TextAfterInput(string input)
        {
            string text = Text ?? "";
            int start = SelectionStart;
            return text.Remove(start, SelectionLength).Insert(start, input);
        }

        private void InsertText(string input)
        {
            int start = SelectionStart;
            SelectedText = input;
            Select(start + input.Length, 0);
        }

        /// <summary>
        /// True when the text is empty or a number as it may stand while being typed: an optional
        /// leading minus, digits and group separators, and at most one decimal point.
        /// </summary>
        private static bool IsNumber(string text)
        {
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            bool decimalSeen = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c >= '0' && c <= '9')
                {
                    continue;
                }
                if (c == '-' && i == 0)
                {
                    continue;
                }
                if (c == '.' || format.NumberDecimalSeparator.IndexOf(c) >= 0)
                {
                    if (decimalSeen)
                    {
                        return false;
                    }
                    decimalSeen = true;
                    continue;
                }
                if (!decimalSeen && (c == ',' || format.NumberGroupSeparator.IndexOf(c) >= 0))
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        private static string ToLatinDigits(string text)
        {
            var result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= '\u06F0' && c <= '\u06F9')
                {
                    result.Append((char)('0' + (c - '\u06F0')));
                }
                else if (c >= '\u0660' && c <= '\u0669')
                {
                    result.Append((char)('0' + (c - '\u0660')));
                }
                else if (c == '\u066B')
                {
                    // The Persian decimal point.
                    result.Append('.');
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
