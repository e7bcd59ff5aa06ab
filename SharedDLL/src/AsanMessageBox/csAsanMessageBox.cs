using SharedDLL.fld_ControlClass.onDemandClass;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using SharedDLL.fld_ControlClass;
using System.Reflection;
using AccountingDataContext;
namespace SharedDLL.AsanMessageBox
{
    /// <summary>
    /// This Class is a kind of substitution that used to make MessageBox's of 
    /// Asan's project More Similar By this class we can make MessageBox that 
    /// have similar window style and add This style to all existing MessageBox  
    /// without cost of revising existing codes.
    /// </summary>
    public static class csAsanMessageBox
    {
        /// <summary>
        /// Must be set before any balloon path runs, because a null value throws on GetType. The
        /// balloon is shown through a public ShowMessage_ToolTip method found by reflection, and if
        /// there is none, nothing is shown.
        /// </summary>
        public static object mainWindow;
        public static MessageBoxResult rs = MessageBoxResult.None;//IT can be used in if clauses to analys the result of message box buttons

        /// <summary>
        /// Returns rs after the modal dialog closes. Every call shares the same rs.
        /// </summary>
        public static MessageBoxResult Show(UserControl Option,bool UserAccess)
        {
            new winAsanMessageBox(Option, UserAccess).ShowDialog();
            return rs;
        }


        /// <summary>
        /// When the balloon setting is on and the button is OK only, the text goes to the main
        /// window. The caption is dropped, nothing blocks, and rs is returned without change.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK)
        {
            AccountingDataContext.SettingsGeneral ss = (new csForSetting()).GetGeneralSetting((int)asanModularSettingENnum.بازخورد_پیغام_پایه_بصورت_بالن_در_پائین_پنجره);
            if (ss != null && ss.SettingsGeneral_boolValue == true && (button == MessageBoxButton.OK))
            {
                MethodInfo mi = mainWindow.GetType().GetMethod("ShowMessage_ToolTip");
                if (mi != null)
                {
                    mi.Invoke(mainWindow,new object[1] { messageBoxText});
                }
            }
            else
            {
                winAsanMessageBox win = new winAsanMessageBox(messageBoxText, caption, button);
                win.ShowDialog();
            }
            return rs;
        }

        /// <summary>
        /// Always shows the balloon, whatever the setting, and the caption is unused.
        /// </summary>
        public static MessageBoxResult ShowBaloon(string messageBoxText, string caption = "")
        {
            MethodInfo mi = mainWindow.GetType().GetMethod("ShowMessage_ToolTip");
            if (mi != null)
            {
                mi.Invoke(mainWindow, new object[1] { messageBoxText });
            }
            return rs;

        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            AccountingDataContext.SettingsGeneral ss = (new csForSetting()).GetGeneralSetting((int)asanModularSettingENnum.بازخورد_پیغام_پایه_بصورت_بالن_در_پائین_پنجره);
            if (ss != null && ss.SettingsGeneral_boolValue == true && (button == MessageBoxButton.OK))
            {
                MethodInfo mi = mainWindow.GetType().GetMethod("ShowMessage_ToolTip");
                if (mi != null)
                {
                    mi.Invoke(mainWindow, new object[1] { messageBoxText });
                }
            }
            else
            {
                winAsanMessageBox win = new winAsanMessageBox(messageBoxText, caption, button,icon);
                win.ShowDialog();
            }
            return rs;
        }
    }
    }
