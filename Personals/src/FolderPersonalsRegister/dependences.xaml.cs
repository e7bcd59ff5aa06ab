/*
 * Collects one dependant's details: national code, name, family, ID, father name, birth place,
 * gender, dependence type and a Persian-calendar birth date. Window_Loaded fills the day, month
 * and year combos with a localized placeholder at index 0 followed by numbers, and BtnOk_Click
 * treats index 0 as nothing chosen. Pressing Return walks focus from field to field, and Left
 * walks across the date combos. registerpersonal is the PersonalsRegister passed in, whose name
 * and family boxes are copied into this form when the dependence type changes. All user-facing
 * text comes from Lang.ChangLanguage with a key and a default string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for dependences.xaml
    /// </summary>
    public partial class dependences : Window
    {
        /// <summary>
        /// Assigned only by the PersonalsRegister constructor; CmbDependence_SelectionChanged reads
        /// its TxtNAME and TxtFAMILY.
        /// </summary>
        public PersonalsRegister registerpersonal;

        /// <summary>
        /// Replaces every merged dictionary with a single one loaded from Name, which may be a
        /// relative or absolute URI.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }

        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
        }

        //***************  مربوط به ترجمه *****************
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public dependences(PersonalsRegister main)
        {
            InitializeComponent();
            registerpersonal = main;
        }
        public dependences()
        {

        }
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 is the placeholder added first in Window_Loaded, so it means no year was
            // chosen; the message is shown, focus returns to the combo, and nothing is cleared.
            if (CmbBYear.SelectedIndex == 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseSelectYear", "لطفا سال را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                CmbBYear.Focus();
                return;
            }
            if (CmbBMounth.SelectedIndex == 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseSelectTheMonth", "لطفا ماه را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                CmbBMounth.Focus();
                return;
            }
            if (CmbBYear.SelectedIndex == 0)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseSelectYear", "لطفا سال را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                CmbBYear.Focus();
                return;
            }
            string SEX;
            // Only a checked RadioGENDER1 gives the woman text; unchecked or a null IsChecked
            // gives the man text.
            if (RadioGENDER1.IsChecked == true)
            {
                SEX = Lang.ChangLanguage("Fixed.TheWoman", "زن");
            }else
            {
                SEX = Lang.ChangLanguage("PayRoll.TheMan", "مرد");
            }

            #region پاک کردن تکست         
            // Resets the form for the next entry, leaving focus on TxtNCode, the start of the
            // Return chain.
            TxtBirthPlace.Text = "";
            // Setting index 0 can raise CmbDependence_SelectionChanged, which refills TxtFamily
            // from registerpersonal, so clearing TxtFamily has to stay after this line.
            CmbDependence.SelectedIndex = 0;
            TxtFamily.Text = "";
            TxtFatherName.Text = "";
            TxtID.Text = "";
            TxtName.Text = "";
            TxtNCode.Text = "";
            TxtNCode.Focus();
            RadioGENDER1.IsChecked = true;
            CmbBYear.SelectedIndex = 0;
            CmbBMounth.SelectedIndex = 0;
            CmbBDay.SelectedIndex = 0;
            #endregion

        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            #region پاک کردن تکست         
            RadioGENDER1.IsChecked = true;
            RadioGENDER2.IsChecked = false;
            TxtBirthPlace.Text = "";
            // As in BtnOk_Click, TxtFamily is cleared after this so the refill from the selection
            // handler does not remain.
            CmbDependence.SelectedIndex = 0;
            TxtFamily.Text = "";
            TxtFatherName.Text = "";
            TxtID.Text = "";
            TxtName.Text = "";
            TxtNCode.Text = "";
            TxtNCode.Focus();
            CmbBYear.SelectedIndex = 0;
            CmbBMounth.SelectedIndex = 0;
            CmbBDay.SelectedIndex = 0;
            #endregion
        }

        /// <summary>
        /// Each combo gets its placeholder first, so index k maps straight to a value: month and
        /// day index 5 mean 5, and year index k means 1339 + k.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            #region روز ماه سال
            CmbBDay.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
            CmbBMounth.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
            CmbBYear.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
               

            DateTime _date1 = DateTime.Now;
            PersianCalendar calendar1 = new PersianCalendar();
            // The current year in the Persian calendar sets the upper end of the year list.
            int _year1 = calendar1.GetYear(_date1);
            // The year list runs from 1340 through the current Persian year, both included.
            for (int i = 1340; i <= _year1; i++)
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

            CmbBDay.SelectedIndex = 0;
            CmbBMounth.SelectedIndex = 0;
            CmbBYear.SelectedIndex = 0;
            #endregion

        }

        private void TxtNCode_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // Same filter as TxtID: a character accepted by Convert.ToInt32 is kept, anything
                // else is cancelled.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtID_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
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

        /// <summary>
        /// Return chain: TxtNCode, TxtName, TxtFamily, TxtID, TxtFatherName, then CmbBDay.
        /// </summary>
        private void TxtNCode_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                TxtName.Focus();
        }

        private void TxtName_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                TxtFamily.Focus();
        }

        private void TxtFamily_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                TxtID.Focus();
        }

        private void TxtID_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                TxtFatherName.Focus();
        }

        private void TxtFatherName_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                CmbBDay.Focus();
        }

        /// <summary>
        /// The date combos advance on Left rather than Return: day, then month, then year.
        /// </summary>
        private void CmbBDay_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Left)
                CmbBMounth.Focus();
        }

        private void CmbBMounth_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Left)
                CmbBYear.Focus();
        }

        private void TxtBirthPlace_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                CmbDependence.Focus();
        }

        /// <summary>
        /// Return submits the form by calling BtnOk_Click directly with this key event's sender and
        /// arguments.
        /// </summary>
        private void TxtDependences_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                BtnOk_Click(sender, e);
        }

        private void CmbDependence_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Father name is copied only when dependence index 1 is selected and RadioGENDER2 is
            // checked.
            if(CmbDependence.SelectedIndex == 1 && RadioGENDER2.IsChecked == true)
             TxtFatherName.Text = registerpersonal.TxtNAME.Text;
            // Not governed by the if above, so the family text is copied from registerpersonal on
            // every selection change.
            TxtFamily.Text = registerpersonal.TxtFAMILY.Text;
        }
    }
}
