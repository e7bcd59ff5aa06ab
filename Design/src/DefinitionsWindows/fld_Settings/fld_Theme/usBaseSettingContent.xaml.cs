/*
 * Shows one settings row: a header text and a check box, with the header, check state and setting
 * code kept in public fields for the owning screen to read. The five-argument constructor also
 * shows a button and a text showing a customer name. The button opens a modal people search and
 * stores the chosen customer's ID and full name in CustomerId and NameFamilyCustomer. The Checked
 * and Unchecked handlers keep ischk in step with the box.
 */
using DataBase.GetFromDatabase;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Controls;
using static SharedDLL.fld_ControlClass.fld_Repository.RepositoryService;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for usBaseSettingContent.xaml
    /// </summary>
    public partial class usBaseSettingContent : UserControl
    {
        public string headerst = "";
        public bool ischk = false;
        /// <summary>
        /// SettingCode is only stored here; this control never reads it.
        /// </summary>
        public int? SettingCode = 0;
        public int CustomerId = 0;
        public string NameFamilyCustomer = "";

        public usBaseSettingContent(string _headerst, bool _ischk, int? _SettingCode)
        {
            headerst = _headerst;
            ischk = _ischk;
            SettingCode = _SettingCode;
            InitializeComponent();
            txbTextContent.Text = _headerst;
            chkChecked.IsChecked = _ischk;
        }
        /// <summary>
        /// The customer name passed in is only displayed: CustomerId stays 0 until a customer is
        /// picked through the button.
        /// </summary>
        public usBaseSettingContent(string _headerst, bool _ischk, int? _SettingCode, bool isbtnshow, string customername)
        {
            headerst = _headerst;
            ischk = _ischk;
            SettingCode = _SettingCode;
            InitializeComponent();
            btnsetintValue.Visibility = Visibility.Visible;
            txbStringValue.Text = customername;
            txbTextContent.Text = _headerst;
            chkChecked.IsChecked = _ischk;
        }
        private void chkChecked_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null IsChecked (an indeterminate box) is stored as false.
                ischk = chkChecked.IsChecked ?? false;
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");
            }
        }
        private void btnsetintValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The search control is hosted in a new window sized to the control plus 20 by 30
                // pixels of margin. ShowDialog blocks until the window closes.
                var Fc = new Window();
                Fc.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                var uc = new SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel();
                uc.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();
                uc.lblSEarchPersonDef.Text = "";
                uc.TreeDevSelect();
                Fc.Content = uc;
                Fc.Height = uc.Height + 30;
                Fc.Width = uc.Width + 20;
                Fc.ShowDialog();
                // Only an ID above zero counts as a selection; otherwise CustomerId, the name and
                // the shown text keep their previous values.
                if (uc.CustomerCode.ID > 0)
                {
                    // The stored name joins Name and Family with one space, for example a Name of
                    // "Ali" and a Family of "Rezaei" give "Ali Rezaei".
                    NameFamilyCustomer = uc.CustomerCode.Name + " " + uc.CustomerCode.Family;
                    CustomerId = uc.CustomerCode.ID;
                    txbStringValue.Text = NameFamilyCustomer;
                }
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");

            }
        }

        /// <summary>
        /// This handler and chkChecked_Checked keep ischk matching the box, so the owner can read
        /// the field instead of the control.
        /// </summary>
        private void chkChecked_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                ischk = false;
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");
            }
        }
    }
}
