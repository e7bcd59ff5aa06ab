/*
 * Shows one dependent record in a WPF dialog for editing. A constructor stores the record, a row
 * number and either the register window or an info object, with a flag marking which. The Loaded
 * handler then copies the record into text boxes, a gender radio pair and birth-date combo boxes.
 * The ID and national-code boxes accept only numeric input, and Cancel closes only after the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Personals.FolderPersonalsEdit
{
    /// <summary>
    /// Interaction logic for EditDependence.xaml
    /// </summary>
    public partial class EditDependence : Window
    {
        private PersonalsRegister RP = new PersonalsRegister();
        private AccountingDataContext.PayRollDependence Dep = new AccountingDataContext.PayRollDependence();
        private Personals.Class.InfoContent IC;
        private int RowNum = 0;
        /// <summary>
        /// False when built by the register window constructor, true when built by the info object
        /// one.
        /// </summary>
        private bool status;
        public void Dictionary(string Name)
        {
            //----- Change Theme
            Resources.MergedDictionaries.Clear();
            // Clearing first makes each call replace the previous theme rather than stack another
            // dictionary.
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
        }

        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public EditDependence(PersonalsRegister main, AccountingDataContext.PayRollDependence dep, int rownum)
        {
            InitializeComponent();
            RP = main;
            Dep = dep;
            RowNum = rownum;
            status =false;
        }
        public EditDependence(Personals.Class.InfoContent main, AccountingDataContext.PayRollDependence dep, int rownum)
        {
            InitializeComponent();
            IC = main;            
            Dep = dep;
            RowNum = rownum;
            status = true;
        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Any answer but OK returns and leaves the dialog open.
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AreYouSure", "آیا مطمئن هستید؟"), Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                return;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            TxtNCode.Text = Dep.DEPENDENCE_NCODE;
            TxtName.Text = Dep.DEPENDENCE_NAME;
            TxtFamily.Text = Dep.DEPENDENCE_FAMILY;
            TxtID.Text = Dep.DEPENDENCE_IDNUM;
            TxtFatherName.Text = Dep.DEPENDENCE_FNAME;
            // Any value other than false selects the second radio button.
            if (Dep.DEPENDENCE_GENDER == false)
                RadioGENDER1.IsChecked = true;
            else
                RadioGENDER2.IsChecked = true;
            TxtBirthPlace.Text = Dep.DEPENDENCE_BPLACE;
            TxtDependences.Text = Dep.DEPENDENCE_DEPEND;
            for (int i = 1340; i <= 1399; i++)
            {
                CmbBYear.Items.Add(i);
            }
            for (int i = 1; i <= 12; i++)
            {
                CmbBMounth.Items.Add(i);
            }
            for (int i = 1; i <= 31; i++)
            {
                CmbBDay.Items.Add(i);
            }
            // The items are added before selecting, so each index is the date part minus the first
            // item: day 15 gives index 14, and year 1365 gives 25. The birth date must be set,
            // because .Value is read.
            CmbBDay.SelectedIndex = Dep.DEPENDENCE_BDATE.Value.Day - 1;
            CmbBMounth.SelectedIndex = Dep.DEPENDENCE_BDATE.Value.Month - 1;
            CmbBYear.SelectedIndex = Dep.DEPENDENCE_BDATE.Value.Year - 1340;
        }
        private void TxtID_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk must parse as an Int32. If Convert throws, the event is marked
                // handled and the text never reaches the box, so '7' passes and 'a' is dropped.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void TxtNCode_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the national code box.
            TxtNCode.Focus();
        }
    }
}
