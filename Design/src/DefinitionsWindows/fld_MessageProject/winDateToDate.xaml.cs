/*
 * Collects a date range, a send time and a choice between the due day and the day before, and
 * hands them to the caller through static fields on csAllMethod. Nothing is returned from the
 * window itself, so the caller must read those static fields after the window closes. Select
 * stores both picked dates. Cancel stores null for both dates but still stores the time and the
 * day choice, so a caller can tell the two apart only by the dates.
 */
using AsanControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data.Linq;
using DataBase;
using DataBase.Class;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class winDateToDate : Window
    {
        public winDateToDate()
        {
            this.InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage new_Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            new_Lang.ConvertLanguage(this, 2);
        }

        /// <summary>
        /// Lets the user drag the window by pressing the left mouse button anywhere on it.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The null check is needed because WPF can raise Checked while the XAML is still loading,
        /// before lblVaziat has been created.
        /// </summary>
        private void rdbday_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lblVaziat != null)
                {
                    lblVaziat.Text = "روز سررسید";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdbYesterDay_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lblVaziat != null)
                    lblVaziat.Text = "روز قبل از سررسید";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws if txtTime.Value cannot be converted; the handler catches it and
        /// the window stays open without storing the remaining values.
        /// </summary>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Classes.csAllMethod.StartDate = dtpStartDate.SelectedDateTime;
                Classes.csAllMethod.EndDate = dtpEndDate.SelectedDateTime;
                Classes.csAllMethod.TimeSend = Convert.ToInt32(this.txtTime.Value);
                // IsChecked.Value throws if the radio button is in the indeterminate (null) state.
                Classes.csAllMethod.DaOrYesterDaypb = rdbday.IsChecked.Value ? true : false;
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Classes.csAllMethod.StartDate = null;
                Classes.csAllMethod.EndDate = null;
                Classes.csAllMethod.TimeSend = Convert.ToInt32(this.txtTime.Value);
                Classes.csAllMethod.DaOrYesterDaypb = rdbday.IsChecked.Value ? true : false;
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
