using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;

namespace Design.DefinitionsWindows.fld_Bongah
{
    public partial class ucHavaleBongah
    {
        /// <summary>
        /// Saves a new slip through InsertEditBongah.InsertBongah. type 0 saves and opens a new empty
        /// slip, 1 saves and closes, 2 saves, prints with the layout button (sender) and opens a new
        /// empty slip. A page number the user declines (-1) or a failed save keeps the screen.
        /// </summary>
        private void SaveHavale(object sender, int type)
        {
            try
            {
                if (!CheckSlip())
                    return;
                Bongah bongah = GetBongahFromPage();
                long customerCoding, codingBongah;
                long? driverCoding;
                int? driverCustomerID;
                GetCodings(out customerCoding, out driverCoding, out driverCustomerID, out codingBongah);

                int result = new InsertEditBongah().InsertBongah(bongah, payDriverAmount, 0, CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family, driverCoding, customerCoding, codingBongah,
                    txtMobile.Text.Trim(), txtNationalCode.Text.Trim(), recivepay, _LstPay, _lstSaveCheckCustomer, _lstSaveCheckOwner, _lstFile,
                    DocumentNumber, null, null, false, IsReport, txtBarname.Text.Trim());
                if (result == -1)
                    return;
                if (result <= 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                if (type == 2 && sender is Button)
                    PrintHavaleBongah(sender, result);
                StaticVariable.mainWindows.closeWin(this, true);
                if (type != 1)
                    StaticVariable.mainWindows.openWindowModel(new ucHavaleBongah(ReferId, atf));
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// Replaces the loaded slip (bongahID) through InsertEditBongah.EditBongah, which recycles
        /// the old slip and its voucher and saves the screen as a new one. type 0 then opens a fresh
        /// browse screen; 2 prints the new slip when a layout button (sender) is given and closes.
        /// </summary>
        private void EditHavale(object sender, int type)
        {
            try
            {
                if (bongahID <= 0)
                    return;
                if (!CheckSlip())
                    return;
                csBongahHeader oldHeader = new ClassFillMyForm().FillBongah(SharedClassStatic.USID, bongahID, null, ReferId);
                Bongah bongah = GetBongahFromPage();
                long customerCoding, codingBongah;
                long? driverCoding;
                int? driverCustomerID;
                GetCodings(out customerCoding, out driverCoding, out driverCustomerID, out codingBongah);

                int result = new InsertEditBongah().EditBongah(bongah, bongahID, payDriverAmount, 0, CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family, driverCoding, customerCoding, codingBongah,
                    txtMobile.Text.Trim(), txtNationalCode.Text.Trim(), recivepay, _LstPay, _lstSaveCheckCustomer, _lstSaveCheckOwner, _lstFile,
                    DocumentNumber, oldHeader?.AccountDocID);
                if (result <= 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                bongahID = result;
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                if (type == 2 && sender is Button)
                    PrintHavaleBongah(sender, result);
                StaticVariable.mainWindows.closeWin(this, true);
                if (type == 0)
                    StaticVariable.mainWindows.openWindowModel(new ucHavaleBongah(ReferId, true, atf));
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        /// <summary>
        /// The owner, a row with a product, a store on every product row, a count above zero and a
        /// page number are needed; the first missing one is shown and stops the save.
        /// </summary>
        private bool CheckSlip()
        {
            string message = "";
            List<csBongahDetail> rows = lstHavale.Where(w => w.ProductID > 0).ToList();
            if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                message = Lang.ChangLanguage("Message.SelectPerson", "شخص را انتخاب کنید");
            else
                message = csBongahSlip.CheckRows(rows, Lang);
            if (message == "" && (!decimal.TryParse(txtPageNumber.Text, out decimal page) || dtpDate.SelectedDateTime == null))
                message = Lang.ChangLanguage("Message.Warning", "شماره برگه و تاریخ را وارد کنید");
            if (message == "")
                return true;
            AsanMessageBox.csAsanMessageBox.Show(message, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            return false;
        }

        /// <summary>
        /// The slip as the screen shows it: the header fields the Bongah row holds and one detail
        /// row per product row of the grid (the count in the product's base unit).
        /// </summary>
        private Bongah GetBongahFromPage()
        {
            decimal havaleNumber;
            decimal.TryParse(txtHavaleNum.Text, out havaleNumber);
            Bongah bongah = new Bongah
            {
                BonghahPageNum = decimal.Parse(txtPageNumber.Text),
                Bonghah_BarnamehNumber = txtBarname.Text.Trim(),
                Bonghah_CarDeriverID = cmbDriver.SelectedIndex == 1 && DriverFrm.DriverCode != null && DriverFrm.DriverCode.CarDriverID > 0 ? DriverFrm.DriverCode.CarDriverID : (int?)null,
                Bonghah_CarNumber = txtNumberCar.Text.Trim(),
                Bonghah_CustomerID = CustomerFrm.CustomerCode.Customer_ID,
                Bonghah_CustomerTransfer_ID = ReferId == 35 && RecieverFrm.CustomerCode != null && RecieverFrm.CustomerCode.Customer_ID > 0 ? RecieverFrm.CustomerCode.Customer_ID : (int?)null,
                Bonghah_DateSet = DateTime.Now,
                Bonghah_HavalehNumber = havaleNumber,
                Bonghah_ReferID = ReferId,
                Date = dtpDate.SelectedDateTime.Value,
                Bonghah_TotalAmount = lstHavale.Where(w => w.ProductID > 0).Sum(w => w.TotalAmount),
                Bonghah_USID = SharedClassStatic.USID,
                Bonghah_barbari = txtBarbari.Text.Trim(),
                Bonghah_license = txtCertificate.Text.Trim(),
                Bonghah_SenderName = txtSender.Text.Trim(),
                Bonghah_CityAddress = txtFrom.Text.Trim(),
                Bonghah_Description = txtHavaleDescription.Text.Trim(),
                Bonghah_HeaderDescription = cmbHavale.SelectedIndex > 0 ? ((ComboBoxItem)cmbHavale.SelectedItem).Content.ToString() : null
            };
            bongah.BonghahDetail = csBongahSlip.GetDetails(lstHavale.Where(w => w.ProductID > 0).ToList());
            return bongah;
        }

        /// <summary>
        /// The codings the voucher is posted to: the owner's, the driver's (through the driver's
        /// person) and the agency's storage coding from CodeConfig row 31.
        /// </summary>
        private void GetCodings(out long customerCoding, out long? driverCoding, out int? driverCustomerID, out long codingBongah)
        {
            customerCoding = CustomerFrm.CustomerCode.Customer_Coding ?? 0;
            driverCoding = null;
            driverCustomerID = null;
            codingBongah = 0;
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                if (cmbDriver.SelectedIndex == 1 && DriverFrm.DriverCode != null && DriverFrm.DriverCode.Customer_ID != null)
                {
                    int driverPersonID = DriverFrm.DriverCode.Customer_ID.Value;
                    driverCustomerID = driverPersonID;
                    driverCoding = dbCon.Customers.Where(w => w.Customer_ID == driverPersonID).Select(w => w.Customer_Coding).FirstOrDefault();
                }
                codingBongah = csBongahSlip.GetCodingBongah(dbCon);
            }
        }
    }
}
