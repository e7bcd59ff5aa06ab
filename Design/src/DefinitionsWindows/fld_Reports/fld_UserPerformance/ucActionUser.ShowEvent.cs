using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    public partial class ucActionUser
    {
        /// <summary>
        /// Shows the focused log row in the shared event window: its date, time, user and
        /// description in a read-only panel. With t equal to zero (replay steps, Next/Prev) only
        /// the content of the already open window is swapped; otherwise the window is opened,
        /// unless LoadUserPerformance has already shown the event's own screen in it.
        /// </summary>
        private void ShowEvent(int t)
        {
            try
            {
                if (show == null || (t != 0 && show.dkpMain.Children.Count > 0))
                    return;
                csEventLog row = grdEventLog.GetRow(viewdev.FocusedRowHandle) as csEventLog;
                if (row == null)
                    row = grdEventLog.SelectedItem as csEventLog;
                if (row == null)
                    return;

                StackPanel panel = new StackPanel() { Margin = new Thickness(10) };
                panel.Children.Add(new TextBlock() { Text = row.Date + "  " + row.Time, Margin = new Thickness(3) });
                if (!string.IsNullOrEmpty(row.userName))
                    panel.Children.Add(new TextBlock() { Text = row.userName, Margin = new Thickness(3) });
                panel.Children.Add(new TextBlock()
                {
                    Text = string.IsNullOrEmpty(row.LongDescription) ? row.Desc : row.LongDescription,
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(3)
                });
                UserControl uc = new UserControl() { Content = panel, FlowDirection = FlowDirection.RightToLeft };
                ShowinWindow(uc, t);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
