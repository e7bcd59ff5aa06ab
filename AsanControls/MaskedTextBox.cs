using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MaskedTextBox.Control
{
    /// <summary>
    /// A text box that holds its text to a mask. Each '0' of the mask is the place of one digit,
    /// shown as '_' until it is typed, and every other mask character stays where it is and
    /// cannot be typed over. The mask is the time of day "00:00" (hours and minutes), which is
    /// how the forms read Text: hours from Substring(0, 2), minutes from Substring(3, 2), and a
    /// '_' in Text means the time is not complete yet.
    /// </summary>
    public class MaskedTextBox : TextBox
    {
        private const string Mask = "00:00";
        private const char Prompt = '_';

        public MaskedTextBox()
        {
            FlowDirection = FlowDirection.LeftToRight;
            IsUndoEnabled = false;
            MaxLength = Mask.Length;
            DataObject.AddPastingHandler(this, OnPasting);
            CommandManager.AddPreviewExecutedHandler(this, OnPreviewCommand);
            Text = Mask.Replace('0', Prompt);
        }

        /// <summary>
        /// True when every digit place of the mask is filled and the text is a valid time of day
        /// (hours 00 to 23, minutes 00 to 59).
        /// </summary>
        public bool IsTextValid()
        {
            string text = Text ?? "";
            if (text.Length != Mask.Length)
            {
                return false;
            }
            for (int i = 0; i < Mask.Length; i++)
            {
                if (Mask[i] == '0' ? text[i] < '0' || text[i] > '9' : text[i] != Mask[i])
                {
                    return false;
                }
            }
            TimeSpan time;
            return TimeSpan.TryParseExact(text, @"hh\:mm", CultureInfo.InvariantCulture, out time);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // The text is always written by the mask, never by the text box itself.
            e.Handled = true;
            if (!IsReadOnly)
            {
                TypeDigits(e.Text);
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!IsReadOnly)
            {
                if (e.Key == Key.Back)
                {
                    Erase(true);
                    e.Handled = true;
                    return;
                }
                if (e.Key == Key.Delete)
                {
                    Erase(false);
                    e.Handled = true;
                    return;
                }
                if (e.Key == Key.Space)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnPreviewKeyDown(e);
        }

        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            e.CancelCommand();
            if (!IsReadOnly && e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
            {
                TypeDigits(e.SourceDataObject.GetData(DataFormats.UnicodeText, true) as string ?? "");
            }
        }

        /// <summary>
        /// Cut copies the selection and empties its digit places, so the mask stays whole.
        /// </summary>
        private void OnPreviewCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Cut)
            {
                e.Handled = true;
                if (SelectionLength > 0)
                {
                    Clipboard.SetText(SelectedText);
                    if (!IsReadOnly)
                    {
                        Erase(false);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the digits of the input into the next free digit places from the caret, over
        /// the selection if there is one. Other characters are ignored.
        /// </summary>
        private void TypeDigits(string input)
        {
            var text = new StringBuilder(CurrentText());
            int position = SelectionStart;
            if (SelectionLength > 0)
            {
                ClearPlaces(text, SelectionStart, SelectionLength);
            }
            foreach (char c in input)
            {
                int digit = DigitValue(c);
                if (digit < 0)
                {
                    continue;
                }
                while (position < Mask.Length && Mask[position] != '0')
                {
                    position++;
                }
                if (position >= Mask.Length)
                {
                    break;
                }
                text[position] = (char)('0' + digit);
                position++;
            }
            // The caret goes past any fixed characters, to where the next digit will go.
            while (position < Mask.Length && Mask[position] != '0')
            {
                position++;
            }
            SetText(text.ToString(), position);
        }

        /// <summary>
        /// Empties the selected digit places, or the one before the caret (backward) or at it.
        /// </summary>
        private void Erase(bool backward)
        {
            var text = new StringBuilder(CurrentText());
            int position = SelectionStart;
            if (SelectionLength > 0)
            {
                ClearPlaces(text, SelectionStart, SelectionLength);
            }
            else if (backward)
            {
                position--;
                while (position >= 0 && Mask[position] != '0')
                {
                    position--;
                }
                if (position < 0)
                {
                    return;
                }
                text[position] = Prompt;
            }
            else
            {
                int place = position;
                while (place < Mask.Length && Mask[place] != '0')
                {
                    place++;
                }
                if (place >= Mask.Length)
                {
                    return;
                }
                text[place] = Prompt;
            }
            SetText(text.ToString(), position);
        }

        /// <summary>
        /// The text laid out on the mask: each digit place holds a digit or the prompt.
        /// </summary>
        private string CurrentText()
        {
            string current = Text ?? "";
            var text = new StringBuilder(Mask.Length);
            for (int i = 0; i < Mask.Length; i++)
            {
                if (Mask[i] != '0')
                {
                    text.Append(Mask[i]);
                }
                else if (i < current.Length && DigitValue(current[i]) >= 0)
                {
                    text.Append((char)('0' + DigitValue(current[i])));
                }
                else
                {
                    text.Append(Prompt);
                }
            }
            return text.ToString();
        }

        private static void ClearPlaces(StringBuilder text, int start, int length)
        {
            for (int i = start; i < start + length && i < Mask.Length; i++)
            {
                if (Mask[i] == '0')
                {
                    text[i] = Prompt;
                }
            }
        }

        private void SetText(string text, int caret)
        {
            if (Text != text)
            {
                Text = text;
            }
            Select(Math.Min(caret, text.Length), 0);
        }

        private static int DigitValue(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return c - '0';
            }
            if (c >= '\u06F0' && c <= '\u06F9')
            {
                return c - '\u06F0';
            }
            if (c >= '\u0660' && c <= '\u0669')
            {
                return c - '\u0660';
            }
            return -1;
        }
    }
}
