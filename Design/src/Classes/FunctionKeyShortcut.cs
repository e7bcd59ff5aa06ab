/*
 * Opens report windows from function keys: F9 opens the accounting document search report and F8
 * the private phone book report. Each report is hosted in a WinUserControlInSide owned by the main
 * window. Both handlers cast the passed object to MainWindowsDev, set its header and title, check
 * form permission, write a log entry and show the window.
 */
using AccountingDataContext;
using DataBase;
using Design;
using Design.DefinitionsWindows.fld_MessageProject;
using Report.SQLReport.Controls.ShowOperation;
using System.Windows.Input;


namespace Design.Classes
{
    public class FunctionKeyShortcut
    {

        #region [1] Functions

        /// <summary>
        /// Any key other than F9 and F8 is ignored, and F8 is routed to the method named F10.
        /// </summary>
        public void FunctionKey(Key key, object _frmPass)
        {
            if (key == Key.F9)
                F9(_frmPass);
            else if (key == Key.F8)
                F10(_frmPass);
        }

        /// <summary>
        /// The object must be a MainWindowsDev, otherwise the as-cast gives null and the first
        /// assignment throws. Header and title are set before the permission check, so they stay
        /// changed even when opening is refused.
        /// </summary>
        private void F9(object _frmpass)
        {
          
            (_frmpass as MainWindowsDev).Header = "ReportOpNoteShowAccountDoc";
            (_frmpass as MainWindowsDev).TitleForm = "گزارشات دفتر عملیات - مشاهده اسناد حسابداری";

            UcReportSearchAccountDoc OpenForm = new UcReportSearchAccountDoc(true);
            // Permission is looked up by the form's ToString text; when it is refused, nothing is
            // logged or shown.
            if (!(_frmpass as MainWindowsDev).IsPermitOpenForm((OpenForm.ToString()))) return;
            OpenForm.FontSize = StaticVariable.mainWindows.FontSize;
            OpenForm.FontFamily = StaticVariable.mainWindows.FontFamily;

            OpenForm.frmPass = _frmpass;
            WinUserControlInSide winadd = new WinUserControlInSide(OpenForm, (_frmpass as MainWindowsDev));
            new ClassSettings().SaveLog((int)ListLogString.مشاهده_اسناد, 0, null, null, null, null, null);
            winadd.Show();
        }

        /// <summary>
        /// Unlike F9, this does not copy the main window's font settings. It writes two log
        /// entries: the document-view entry before Show and the phone book entry after it.
        /// </summary>
        private void F10(object _frmpass)
        {
         

            (_frmpass as MainWindowsDev).Header = "EditPhoneBookMessage";
            (_frmpass as MainWindowsDev).TitleForm = "گزارشات - دفتر تلفن";
            ucReportPhoneBookPrivate OpenForm = new ucReportPhoneBookPrivate();
            if (!(_frmpass as MainWindowsDev).IsPermitOpenForm((OpenForm.ToString()))) return;
            WinUserControlInSide winadd = new WinUserControlInSide(OpenForm, (_frmpass as MainWindowsDev));
            new ClassSettings().SaveLog((int)ListLogString.مشاهده_اسناد, 0, null, null, null, null, null);
            winadd.Show();
            new ClassSettings().SaveLog((int)ListLogString.مشاهده_گزارش_دفتر_تلفن, 0, null, null, null, null, null);
        }
        #endregion
    }
}
