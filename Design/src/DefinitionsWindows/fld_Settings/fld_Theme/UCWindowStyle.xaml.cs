/*
 * Shows one general on/off setting as a checkbox with its description, and saves it. The
 * constructor stores the setting code, builds the XAML controls, then loads the stored row for
 * that code into the checkbox and text. The save button writes the checkbox state through
 * DataBase.ClassSettings and shows a confirmation. Errors in loading and in saving both go to the
 * shared SharedDLL.ClassExceptions handler instead of escaping the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using DataBase.GetFromDatabase;


namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for UCWindowStyle.xaml
    /// </summary>
    public partial class UCWindowStyle : UserControl
    {

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        DataBase.GetFromDatabase.GetCodeConfig LoadOperation = new DataBase.GetFromDatabase.GetCodeConfig();

        /// <summary>
        /// Setting code given to the constructor; winStyle uses it to look up the row to show.
        /// </summary>
        int codeSettiong = 0;
        WindowStyle win = WindowStyle.None;

        public UCWindowStyle(int _code)
        {
            // Stored before winStyle runs, because winStyle reads it.
            codeSettiong = _code;
            // Must come before winStyle, which writes to chkwindows and txbwindows, and those
            // exist only after the XAML is built.
            InitializeComponent();
            winStyle();

        }

        void winStyle()
        {
            try
            {
                var qt = LoadOperation.LoadGeneralSettingCode(codeSettiong);
                // When no row is found for the code, the checkbox and text keep whatever the XAML
                // gave them.
                if (qt != null)
                {
                    chkwindows.IsChecked = qt.SettingsGeneral_boolValue;
                    txbwindows.Text = qt.SettingsGeneral_Description;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void btnSavemain_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The checked state is passed twice, once as text from ToString and once as a bool
                // from IsChecked.Value. The 432, the zeros and the user id are passed as they
                // stand. The description goes through Lang.ChangLanguage with an empty key and the
                // given text.
                new DataBase.ClassSettings().SaveGenralSetting(0, 0, chkwindows.IsChecked.ToString(), null,
                    Lang.ChangLanguage("", "برنامه در تمام صفحه مانیتور باز شود"), chkwindows.IsChecked.Value, 432, DataBase.ClassDataBaseGartevel7.USID);
                // Runs only when the save call returned without throwing.
                csGartevelMessageBox.Show(Lang.ChangLanguage("General.Save", "ثبت شد"), "", MessageBoxButton.OK);
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
