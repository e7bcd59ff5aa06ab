/*
 * Lets the user pick a customer through the embedded ucCustomer control and hands it back in
 * searchcustomer. The constructor passes the primary-float filter to ucCustomer, restores the
 * stored window size and gives ucCustomer a reference to this window. SelectItem copies the
 * control's current customer and closes, but only for a positive ID. btnNewCustomer_Click opens a
 * quick or full people form, reloads the list and selects a newly saved customer. Escape closes
 * and leaves searchcustomer as an empty csCustomer.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System;
using System.Linq;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.classes;
using System.Data;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winSearchCustomer : Window
    {
        /// <summary>
        /// Grid-setting keys of this window: its size is loaded from and saved under 88.
        /// </summary>
        public enum Tables
        {
            SearchCustome_Width = 88
        }

        /// <summary>
        /// Read by the caller after close; it stays this empty instance unless SelectItem found a
        /// customer with a positive ID.
        /// </summary>
        public csCustomer searchcustomer = new csCustomer();

        /// <summary>
        /// In fast-factor mode the window keeps its own font, and the new-customer button always
        /// uses the quick form.
        /// </summary>
        bool IsFastFactor = false;
        bool OnlyPrimaryFloatCustomer { get; set; } = false;
        public winSearchCustomer(bool _IsFastFactor = false, bool onlyPrimaryFloatCustomer = false)
        {
            OnlyPrimaryFloatCustomer = onlyPrimaryFloatCustomer;
            // 450 by 450 is the default passed in; whatever LoadGridSettingWindow writes back to
            // the out parameters becomes Width and Height.
            int WithForEnd = 450;
            int WeidthForEnd = 450;
            InitializeComponent();
            // Set after InitializeComponent, because ucCustomer exists only once the XAML is
            // loaded.
            ucCustomer.OnlyPrimaryFloatCustomer = this.OnlyPrimaryFloatCustomer;
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSettingWindow(88, WithForEnd, WeidthForEnd, out WithForEnd, out WeidthForEnd);
            this.Width = WithForEnd;
            this.Height = WeidthForEnd;
            IsFastFactor = _IsFastFactor;
            if (!IsFastFactor)
            {
                this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
                this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            }

            ucCustomer.frmPass = this;
        }
        #region Function

        public void SelectItem()
        {
            // An ID of 0 or less counts as no selection, so the window stays open.
            if (ucCustomer.CustomerCode.ID > 0)
            {
                searchcustomer = ucCustomer.CustomerCode;
                Close();
            }
        }





        #endregion


        #region Events

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            #region Esc
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
            #endregion
        }

        private void btnNewCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int idSaveCustomer = 0;
                // The quick form is used when option 405 is on or in fast-factor mode; otherwise
                // the full ucPeople form opens.
                if (CheckOptionFastNewCustomer() || IsFastFactor)
                {
                    var ucFastDefinePeople = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(IsFastFactor);
                    ucFastDefinePeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window wpeople = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucFastDefinePeople };
                    wpeople.FontFamily = FontFamily;
                    wpeople.FontSize = FontSize;
                    wpeople.ShowDialog();
                    idSaveCustomer = ucFastDefinePeople.idCustomerSave;
                    ucCustomer.SearchCustomer();
                }
                else
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople ucPeople = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    ucPeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window wpeople = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucPeople };
                    wpeople.FontFamily = FontFamily;
                    wpeople.FontSize = FontSize;
                    wpeople.ShowDialog();
                    idSaveCustomer = ucPeople.idSaveCustomer;
                    ucCustomer.SearchCustomer();
                }

                // 0 means nothing was saved in the people form. Otherwise the list is reloaded and
                // the new customer is selected by matching Customer_ID.
                if (idSaveCustomer != 0)
                {
                    ucCustomer.SearchCustomer();
                    ucCustomer.CustomerCode = ucCustomer.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    ucCustomer.lblSEarchPersonDef.Text = ucCustomer.CustomerCode.Name + " " + ucCustomer.CustomerCode.Family + " " + ucCustomer.CustomerCode.Code;

                }
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Any exception while reading the option is reported and treated as false. The click then
        /// falls back to the full form unless the window is in fast-factor mode.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            try
            {
                return new ClassUserOptions().CheckOption_BooleanValue(405, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return false;
        }

        #endregion
    }
}
