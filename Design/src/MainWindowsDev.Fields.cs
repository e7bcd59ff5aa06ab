using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;

namespace Design
{
    /// <summary>
    /// The fields of the main window that its other pieces use and none of them declares.
    /// </summary>
    public partial class MainWindowsDev
    {
        // Translation of the window's texts; set from csTranseStatic.Langu after the login.
        public SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang;

        // The chat room window, made when the chat is first opened.
        public Window winWall;

        // The tooltip that lists the short messages shown by ShowMessage_ToolTip.
        public ToolTip castToolTip;

        // The menus the current user may open, filled by LoadAccessUserMenu and searched by the header search box.
        public List<AllEventAccess> lstAccessMenu;

        // Set once the window is built, so the message and secretary panels build their buttons on their first Loaded only.
        public bool flagItem;
        public bool flagSec;

        // The pre-invoice refresh: its thread and its timer (option 1520).
        public Thread PishFactorThread;
        public TimerRefresh PishFactorTimer;

        // The header's menu search box, kept when it is loaded.
        public AutoCompleteBox AtSearchHeader;

        // The progress bar shown in the center panel while all data are deleted.
        public SharedDLL.fld_Control.UcProgressbar ucprogressBarMainWindow = new SharedDLL.fld_Control.UcProgressbar();

        // Window style index for GetWindowLong/SetWindowLong.
        private const int GWL_STYLE = -16;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
