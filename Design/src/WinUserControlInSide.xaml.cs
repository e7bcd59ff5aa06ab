/*
 * Hosts a UserControl in a separate window and can hand it back to the main window. The Loaded
 * handler docks the control, the label click moves it to the main window's center panel and closes
 * this window, and the Closing handler asks for confirmation only while AccessQuestion is still
 * true.
 */
using Design.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design
{
    /// <summary>
    /// Interaction logic for winUserControlInSide.xaml
    /// </summary>
    public partial class WinUserControlInSide : Window
    {
        MainWindowsDev Main;
        /// <summary>
        /// The field initializer on uc runs before this body, so the passed control replaces that
        /// placeholder before Loaded docks it.
        /// </summary>
        public WinUserControlInSide(UserControl _uc,MainWindowsDev main)
        {
            Main = main;
            uc = _uc;
            InitializeComponent();
          new csLanguageManage().ConvertLanguage(this , (int)TextLang.FatsiIndex);
        }
        UserControl uc = new UserControl();
        public bool AccessQuestion = true;
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                dkpWinUsercontrol.Children.Clear();
                dkpWinUsercontrol.Children.Add(uc);
                this.FontFamily = SharedClassStatic.fontfamily;
                this.FontSize = SharedClassStatic.fontsize ;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                
            }
        }

        private void lblWinToMain_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (StaticVariable.mainWindows.dkpCenter.Children.Count > 0)
            {
                StaticVariable.mainWindows.PanelFill("");
            }

            // The control is removed from this panel before it is added to dkpCenter, because a
            // WPF element can have only one parent at a time.
            UserControl uc = dkpWinUsercontrol.Children[0] as UserControl;
            dkpWinUsercontrol.Children.Clear();
            StaticVariable.mainWindows.dkpCenter.Children.Add(uc);
            StaticVariable.mainWindows.stpMaxMin.Visibility = Visibility.Visible;
            // Clearing the flag before Close skips the confirmation in Window_Closing, since the
            // control has moved and is not being discarded.
            AccessQuestion = false;
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The box appears only when Main reports that this control needs a question and the
            // control was not handed back; otherwise closing goes ahead.
            if(Main.Question_required_forColse(uc) && AccessQuestion)
            {
                if (csGartevelMessageBox.Show("ازبسته شدن پنجره اطمینان دارید؟", "",
                    MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                    e.Cancel = false;
                else e.Cancel = true;
            }
        }

      
    }
}
