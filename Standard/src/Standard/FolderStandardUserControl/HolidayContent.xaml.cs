/*
 * Lets the user record a public holiday for one date, and also defines a small holder for a code
 * and name pair. The date comes from the two-argument constructor; the parameterless one leaves it
 * at DateTime.MinValue. Clicking save with a non-empty description inserts one row for that date,
 * sets Flag and closes the window. Any failure is shown in a message box and leaves the window
 * open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System.Globalization;
using System.Data.Odbc;
using Standard.Class;
using DataBase;


namespace Standard.FolderStandardUserControl
{
    public partial class HolidayContent : Window
    {

        UCvacation ucvacation = new UCvacation();
        /// <summary>
        /// Set to true only after the row has been submitted and just before the window closes.
        /// </summary>
        public bool Flag = false;
        public string DataSource = "";
        public string ConnectionMain = "";
        public string ConnectionM = "";
        public string ConnectionS = "";
        csLanguageManage Lang = new csLanguageManage();
        DateTime datebutton;
        public HolidayContent()
        {
            InitializeComponent();
        }

        public HolidayContent(UCvacation _usvacation, DateTime _datebutton)
        {
            InitializeComponent();
            datebutton = _datebutton;
            ucvacation = _usvacation;
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 dbA = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // An empty description saves nothing and keeps the window open so the user can
                    // type one.
                    if (txtholidaydescription.Text != "")
                    {
                        PayRollVacationsPublic objvactionspublic = new PayRollVacationsPublic();
                        // Date drops the time part, so a click at 14:30 on a day stores that day
                        // at midnight.
                        objvactionspublic.VACTIONSPUBLIC_HOLIDAY = datebutton.Date;
                        objvactionspublic.VACTIONSPUBLIC_DESCRIPTION = txtholidaydescription.Text;
                        // Year and number of days are always stored as the fixed value 1, not
                        // computed from the date.
                        objvactionspublic.VACTIONSPUBLIC_YEAR = 1;
                        objvactionspublic.VACTIONSPUBLIC_NUMBEROFDAY = 1;
                        objvactionspublic.USID = ClassDataBaseAsan7.USID.ToString();
                        // InsertOnSubmit only queues the row; SubmitChanges writes it, and Flag
                        // and Close run only if that write succeeds.
                        dbA.PayRollVacationsPublics.InsertOnSubmit(objvactionspublic);
                        dbA.SubmitChanges();
                        Flag = true;
                        Close();
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheHoliday", "لطفا علت تعطیل را وارد فرمایید"), "",MessageBoxButton.OK);
                    }
                   
                }
            }
            catch (Exception ee)
            {
                System.Windows.MessageBox.Show(ee.Message+"\n vacationpublic مشکل در ذخیره جدول");

            }

        }

        private void txtholidaydescription_GotFocus(object sender, RoutedEventArgs e)
        {
            // Switches keyboard input to the fa-IR culture each time the box gains focus, and
            // nothing here restores the previous input language.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("fa-IR"));
            
        }
    }
    public class NobatList
    {
        public int CodeNobat { get; set; }
        public string NameNobat { get; set; }
        public NobatList(int _CodeNobat, string _NameNobat)
        {
            CodeNobat = _CodeNobat;
            NameNobat = _NameNobat;
        }

        /// <summary>
        /// Leaves CodeNobat at 0 and NameNobat at null.
        /// </summary>
        public NobatList()
        {

        }
    }

}
