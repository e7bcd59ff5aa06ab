using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Driver definition screen (the file was not shipped; written from its callers). Opened empty
    /// from the main menu and from the agency slip, where it registers a new driver together with
    /// the person account the driver row points to (InsertEditeCarDriver.InsertCarDriver); opened
    /// with a driver from ucDriverEdit, where it edits or deletes that driver. After a save the
    /// new driver's id and car number are left in idSaveDriver and CarNumber for the caller.
    /// </summary>
    public partial class ucDrivers : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Id of the driver saved by this screen; 0 while nothing was saved.
        /// </summary>
        public int idSaveDriver = 0;

        /// <summary>
        /// Car number of the saved driver, copied into the agency slip by its caller.
        /// </summary>
        public string CarNumber = "";

        /// <summary>
        /// The driver being edited (0 for a new driver) and the person it points to.
        /// </summary>
        int carDriverID = 0;
        int customerID = 0;

        public ucDrivers()
        {
            InitializeComponent();
            Lang.ConvertLanguage(this);
            btnDelete.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Edit form of one driver: the fields are filled from the row, and the parent heading is
        /// the one the driver's person account stands under.
        /// </summary>
        public ucDrivers(int _carDriverID, int? _customerID, CarDriver _driver)
        {
            InitializeComponent();
            Lang.ConvertLanguage(this);
            carDriverID = _carDriverID;
            customerID = _customerID ?? 0;
            if (_driver != null)
            {
                txtDriverName.Text = _driver.FullName;
                txtCarNumber.Text = _driver.CarNumber;
                txtMobile.Text = _driver.CellPhone;
                txtNationalCode.Text = _driver.NationalCode;
                txtNumcertification.Text = _driver.LicenseNumber;
                txtOffice.Text = _driver.OfficeName;
                txtAddress.Text = _driver.Address;
            }
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    long? coding = dbCon.Customers.Where(w => w.Customer_ID == customerID).Select(w => w.Customer_Coding).FirstOrDefault();
                    long? parent = dbCon.Codings.Where(w => w.Coding_Coding == coding).Select(w => w.Coding_Parent).FirstOrDefault();
                    if (parent != null && ucParentAccount.SelectTreeGridWithCoding(parent.Value) != null)
                        ucParentAccount.txbCodingName.Text = ucParentAccount.SelectCoding.Title + " " + ucParentAccount.SelectCoding.Coding;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void txtDriverName_Loaded(object sender, RoutedEventArgs e)
        {
            txtDriverName.Focus();
        }

        private void txtPersian_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo(1065));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtDriverName.Text.Trim() == "")
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterDriverName", "نام راننده را وارد کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                csCoding parent = ucParentAccount.SelectCoding;
                if (parent == null || parent.ID == null || parent.ID <= 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectCoding", "سرفصل حساب را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (carDriverID > 0)
                    EditDriver(parent);
                else
                    InsertDriver(parent);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// A new driver: drivers of the same name or mobile are shown first (winCheckPeople in its
        /// driver form) and the save goes on only when the user confirms. The person account takes
        /// the next free code under the picked heading.
        /// </summary>
        private void InsertDriver(csCoding parent)
        {
            string name = txtDriverName.Text.Trim();
            string mobile = txtMobile.Text.Trim();
            List<CarDriver> repeated;
            using (var db = new BongahDataContext())
            {
                repeated = db.CarDriver.Where(w => w.FullName == name || (mobile != "" && w.CellPhone == mobile)).ToList();
            }
            if (repeated.Count > 0)
            {
                winCheckPeople w = new winCheckPeople("", name, mobile, mobile, null, repeated, true);
                w.ShowDialog();
                if (!w.IssavePermit) return;
            }

            long coding = new csCustomerAutocode().Customer_Coding(parent.Coding);
            if (coding <= 0)
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "زیرگروههای خالی برای این کدینگ یافت نشد لطفا کدینگ دیگری را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            Customer customer = new Customer()
            {
                Customer_CustomerCode = Convert.ToInt64(new csCustomerAutocode().Get_Auto_Code("0")),
                Customer_ParentNum = 0,
                Customer_CurrencyUnit_ID = 1,
                Customer_Name = "",
                Customer_family = name,
                Customer_Tell = mobile,
                Customer_Mobile = mobile,
                Customer_National_Code = txtNationalCode.Text.Trim(),
                Customer_Address = txtAddress.Text.Trim(),
                Customer_USID = SharedClassStatic.USID,
                Customer_DateSet = DateTime.Now,
                Customer_Coding = coding,
                Customer_Recycle = false,
            };
            CarDriver driver = new CarDriver()
            {
                FullName = name,
                CarNumber = txtCarNumber.Text.Trim(),
                CellPhone = mobile,
                NationalCode = txtNationalCode.Text.Trim(),
                LicenseNumber = txtNumcertification.Text.Trim(),
                OfficeName = txtOffice.Text.Trim(),
                Address = txtAddress.Text.Trim(),
            };
            int id = new InsertEditeCarDriver().InsertCarDriver(driver, new List<csPrimeryFloatCodingDetail>(), customer, parent.Coding, 1, SharedClassStatic.USID);
            if (id <= 0)
                return;
            idSaveDriver = id;
            CarNumber = driver.CarNumber;
            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            CloseForm();
        }

        private void EditDriver(csCoding parent)
        {
            int? group;
            using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                group = dbCon.Customers.Where(w => w.Customer_ID == customerID).Select(w => w.Customer_Group_ID).FirstOrDefault();
            }
            int id = new InsertEditeCarDriver().EditCarDriver(carDriverID, new List<csPrimeryFloatCodingDetail>(), txtAddress.Text.Trim(), txtCarNumber.Text.Trim(),
                txtMobile.Text.Trim(), txtDriverName.Text.Trim(), txtNumcertification.Text.Trim(), txtNationalCode.Text.Trim(), txtOffice.Text.Trim(),
                parent.Coding, 1, SharedClassStatic.USID, customerID, group);
            if (id <= 0)
            {
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            idSaveDriver = id;
            CarNumber = txtCarNumber.Text.Trim();
            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EditSuccessfully", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (carDriverID <= 0)
                    return;
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DeleteQuestion", "آیا از حذف اطمینان دارید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                if (new InsertEditeCarDriver().deleteCarDriver(carDriverID, customerID) > 0)
                {
                    CloseForm();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// Closes the host: the dialog window of the agency slip, the driver's tab in ucDriverEdit,
        /// or the main window's page.
        /// </summary>
        private void CloseForm()
        {
            StaticVariable.mainWindows.closeWin(this, false);
        }
    }
}
