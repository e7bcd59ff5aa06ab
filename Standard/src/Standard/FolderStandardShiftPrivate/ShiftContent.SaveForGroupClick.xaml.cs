/*
 * Runs FillForGroup when the save-for-group button is clicked, and reports any exception it throws
 * in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using Microsoft.Windows.Controls;

namespace Standard.FolderStandardShiftPrivate
{
    /// <summary>
    /// Interaction logic for ShiftContent.xaml
    /// </summary>
    public partial class ShiftContent : UserControl
    {
        private void BtnsaveForGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FillForGroup();
            }
            catch (Exception msg)
            {
                // Only the message text is shown and the exception is not rethrown, so the click
                // handler returns normally.
                MessageBox.Show(msg.Message);
            }
        }
    }
}
