/*
 * Handles a caught exception in two steps: it appends the exception to the XML error log through
 * Controller, then shows it in a modal, topmost tool window built around a ucMessageBox. exeption
 * returns at once in the WPF designer. Otherwise it moves the work onto the application
 * dispatcher, builds a timestamped text of type, message and stack trace, and picks a caption from
 * the exception's type name before handing the box to WinSetting. WinSetting applies the shared
 * font settings and opens the window as a dialog. A failure inside this handling is reported in a
 * plain message box instead.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows;

namespace SharedDLL
{
    public static class ClassExceptions
    {
        public static Boolean flagShowException { get; set; }

        public static void exeption(Exception ex, String ErrCode = "")
        {
            // GetIsInDesignMode needs an element, hence the throwaway DependencyObject; at design
            // time nothing is logged or shown.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;
            // Each call gets a new Controller, but its log path is static, so every instance
            // appends to the same Exceptions.xml.
            Controller ObjController = new Controller();
            try
            {
                #region ذخیره سازی
                // Invoke runs synchronously on the UI thread, so the caller waits until the entry
                // is written and the dialog is closed. Anything thrown inside surfaces in the
                // catch below.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {

                    // Each of the three lines carries its own timestamp; this text is passed to
                    // ucMessageBox as its last argument.
                    String str = System.DateTime.Now.ToString() + "   Exception type :" + ex.GetType() + Environment.NewLine
                        + System.DateTime.Now.ToString() + "   Exception message: " + ex.Message + Environment.NewLine
                        + System.DateTime.Now.ToString() + "   Stack trace: " + ex.StackTrace + Environment.NewLine;


                    // Matching uses the exact short type name, so a subclass such as
                    // ArgumentNullException never hits a listed case and falls to default. Every
                    // branch logs first and differs from the others only in the caption.
                    switch (ex.GetType().Name)
                    {
                        case "NullReferenceException":
                            ObjController.AddNewExceptionInformation(ex);
                            // Captions come from ChangLanguage as a translation key plus fallback
                            // text.
                            WinSetting(new ucMessageBox(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.TheFieldIsEmpty", "فیلد مورد نظر خالی است"), ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "OutOfMemoryException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("PayRoll.NotEnoughMemoryToRun", "نبود حافظه کافی برای اجرا"), ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "AppDomainUnloadedException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "BadImageFormatException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("DataBase.PhotoFormatIsWrong", "فرمت عکس اشتباه است"), ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "CannotUnloadAppDomainException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "ExecutionEngineException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "InvalidProgramException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "ThreadAbortException":
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        case "IndexOutOfRangeException":
                            ObjController.AddNewExceptionInformation(ex);
                            // This caption is a fixed English literal and bypasses translation.
                            WinSetting(new ucMessageBox("An Array index is out of range", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                        default:
                            ObjController.AddNewExceptionInformation(ex);
                            WinSetting(new ucMessageBox("", ex.Message, ex.GetType() + Environment.NewLine, "1", ex.StackTrace, str));
                            break;
                    }
                }));

                #endregion

            }
            catch (Exception ex2)
            {
                // Only the handling failure's own message is shown here; the original exception is
                // not displayed.
                System.Windows.MessageBox.Show(ex2.Message);
            }
        }

        /// <summary>
        /// Builds a content-sized, centered, resizable tool window. Font size applies only when
        /// FontSizeP &gt; 0, and the font family only when FontNameP is non-null, so the WPF
        /// defaults otherwise stay.
        /// </summary>
        public static void WinSetting(ucMessageBox Meesage)
        {
            System.Windows.Window win = new System.Windows.Window();
            win.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            if (SharedClassStatic.FontSizeP > 0)
                win.FontSize = SharedClassStatic.FontSizeP;
            if (SharedClassStatic.FontNameP != null)
                win.FontFamily = new System.Windows.Media.FontFamily(SharedClassStatic.FontNameP);
            win.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            win.Topmost = true;

            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
            win.Content = Meesage;
            // ShowDialog blocks until the user closes the window.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                win.ShowDialog();
            }));

        }

    }
}
