/*
 * Records the end of employment for one personnel record. On confirm, it loads the row whose id
 * was passed to the constructor and checks the chosen end date against the stored start date. It
 * then writes the end date and state flag in one submit, sets flagdel on the calling edit control
 * and closes. The parameterless constructor leaves the id at 0 and the caller unset, so only the
 * two-argument constructor feeds this save path.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Personals.Class;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for PersonalEndEmploy.xaml
    /// </summary>
    public partial class PersonalEndEmploy : Window
    {
        csLanguageManage Lang = new csLanguageManage();
        int personalid = 0;
        USpersonalRegisterEdit personaldelete;
        public PersonalEndEmploy()
        {
            InitializeComponent();
        }
        public PersonalEndEmploy(USpersonalRegisterEdit _personaldelete,int _personalid)
        {
            InitializeComponent();
            personalid = _personalid;
            personaldelete = _personaldelete;
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Defaults the picker to today with the time stripped, so the check on save compares
            // whole days.
            DatePickerEndEmploy.SelectedDateTime = DateTime.Now.Date;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _PayRollDBDataContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var PersonalResult = from p in _PayRollDBDataContext.PayRollPersonals
                                         where personalid == p.PERSONALID
                                         select p;
                    // If no row matches the id, nothing happens: no message is shown and the
                    // window stays open.
                    if (PersonalResult.Count() != 0)
                    {
                        // Only the date parts are compared, with >=, so an end date equal to the
                        // start date is accepted and one a day earlier shows the warning below. A
                        // null start date or picker value throws on .Value and ends in the catch.
                        if (DatePickerEndEmploy.SelectedDateTime.Value.Date >= PersonalResult.First().PERSONAL_WBDATE.Value.Date)
                        {
                            PersonalResult.First().PERSONAL_DATEENDEMPLOY = DatePickerEndEmploy.SelectedDateTime.Value.Date;
                            // The state flag changes in the same SubmitChanges as the end date, so
                            // both are written together or not at all.
                            PersonalResult.First().PERSONAL_STATE = true;
                            _PayRollDBDataContext.SubmitChanges();
                            // Reached only after SubmitChanges returns without throwing, so the
                            // caller sees flagdel set only when the row was saved.
                            personaldelete.flagdel = true;
                            this.Close();
                        }
                        else
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.Dear", "کاربر گرامی") + "  \n " + Lang.ChangLanguage("PayRoll.LeavingDateMustBeGreaterThanStartDate", "تاریخ ترک کار باید از تاریخ شروع به کار بزرگتر باشد"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
