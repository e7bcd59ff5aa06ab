/*
 * Warns that matching people already exist and lets the user decide whether to save anyway. The
 * constructor binds the matches to grdCheckPeople: the customers by default, or the drivers when
 * IsDriver is set, with the visible columns switched to suit. Save and Cancel both close the
 * window and differ only in the IssavePermit value they leave behind.
 */
using System.Collections.Generic;
using System.Windows;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL.Model.Bongah;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winCheckPeople.xaml
    /// </summary>
    public partial class winCheckPeople : Window
    {
        private CustomerOperationSaveAndLoad LoadOperation= new CustomerOperationSaveAndLoad();
        /// <summary>
        /// Stays false unless Save is clicked, so closing the window any other way also reads as no
        /// permission.
        /// </summary>
        public bool IssavePermit = false;
        public winCheckPeople()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name, phone and mobile arguments are not used; only the two lists and IsDriver
        /// affect what is shown. When IsDriver is false _Driver is ignored, and when it is true
        /// _Customer is ignored.
        /// </summary>
        public winCheckPeople(string _FirstName, string _LastName, string _Tell, string _Mobile, List<Customer>
            _Customer, List<CarDriver> _Driver = null, bool IsDriver = false)
        {
            InitializeComponent();
            if (!IsDriver)
            {
                grdCheckPeople.ItemsSource = null;
                grdCheckPeople.ItemsSource = _Customer;
                txbNotification.Text = "شخصی با مشخصات فوق در جدول اشخاص موجود می باشد";
                txbWarning.Text = "لیست افرادی که قبلا با این مشحصات ثبت شده اند";
            }
            else
            {
                colMobile.Visibility = Visibility.Collapsed;
                grdCheckPeople.ItemsSource = null;
                grdCheckPeople.ItemsSource = _Driver;
                txbNotification.Text = "شخصی با مشخصات فوق در جدول رانندگان موجود می باشد";
                txbWarning.Text = "لیست افرادی که قبلا با این مشحصات ثبت شده اند";
                colMobile.Visibility = Visibility.Collapsed;
                colName.Visibility = Visibility.Collapsed;
                colCode.Visibility = Visibility.Collapsed;
                colTel.Visibility = Visibility.Collapsed;
                colFamily.Visibility = Visibility.Collapsed;

                colFullName.Visibility = Visibility.Visible;
                colCarNumber.Visibility = Visibility.Visible;
                colTellBongah.Visibility = Visibility.Visible;
            }
        }

        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            IssavePermit = false;
            Close();
        }

        private void BtnSave_OnClick(object sender, RoutedEventArgs e)
        {
            IssavePermit = true;
            Close();
        }
    }
}
