using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;

namespace Design.DefinitionsWindows.fld_Bongah
{
    public partial class ucTransferBongah
    {
        /// <summary>
        /// Saves a new transfer as its two linked slips (InsertEditBongah.InsertBongahTransferRenamne):
        /// the outgoing one (38) of the sender and the incoming one (39) of the receiver, with the
        /// same fish number, date and rows. operation is a SaveOperation: SaveNext opens a new
        /// transfer, SaveClosed closes, SavePrint prints with the layout button (sender) and opens a
        /// new transfer.
        /// </summary>
        private void SaveHavale(object sender, int operation)
        {
            try
            {
                if (!CheckTransfer())
                    return;
                Bongah bongahOut, bongahIn;
                GetTransferFromPage(out bongahOut, out bongahIn);
                long senderCoding, codingBongah;
                GetCodings(out senderCoding, out codingBongah);

                int result = new InsertEditBongah().InsertBongahTransferRenamne(bongahIn, bongahOut, payDriverAmount, DeliveryCustomer.CustomerCode.Name + " " + DeliveryCustomer.CustomerCode.Family,
                    null, senderCoding, codingBongah, null, null);
                if (result <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                bongahID = result;
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                if (operation == (int)SaveOperation.SavePrint && sender is Button)
                    PrintHavaleBongah(sender, result);
                StaticVariable.mainWindows.closeWin(this);
                if (operation != (int)SaveOperation.SaveClosed)
                    StaticVariable.mainWindows.openWindowModel(new ucTransferBongah((int)ReferId.HavaleHorof));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Replaces the loaded transfer pair (bongahID, bongahSecondID) through
        /// InsertEditBongah.EditBongahTransfer. procedure is an EProcedure: SaveAndNext then opens a
        /// fresh browse screen; EditPrint prints the new slip when a layout button (sender) is given
        /// and closes.
        /// </summary>
        private void EditHavaleTransfer(object sender, int procedure)
        {
            try
            {
                if (bongahID <= 0)
                    return;
                if (!CheckTransfer())
                    return;
                Bongah bongahOut, bongahIn;
                GetTransferFromPage(out bongahOut, out bongahIn);
                long senderCoding, codingBongah;
                GetCodings(out senderCoding, out codingBongah);
                csBongahHeader oldHeader = new Report.SQLReport.Classess.ClassFillMyForm().FillBongah(SharedClassStatic.USID, bongahID);

                int result = new InsertEditBongah().EditBongahTransfer(bongahIn, bongahOut, bongahID, bongahSecondID, payDriverAmount, DeliveryCustomer.CustomerCode.Name + " " + DeliveryCustomer.CustomerCode.Family,
                    null, null, senderCoding, codingBongah, oldHeader?.AccountDocID);
                if (result <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                bongahID = result;
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                if (procedure == (int)EProcedure.EditPrint && sender is Button)
                    PrintHavaleBongah(sender, result);
                StaticVariable.mainWindows.closeWin(this);
                if (procedure == (int)EProcedure.SaveAndNext)
                    StaticVariable.mainWindows.openWindowModel(new ucTransferBongah((int)ReferId.HavaleHorof, true));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the outgoing slip of the transfer (Bonghah_ID) with the report file the layout
        /// button's Tag names, as the bongah slip screen prints its slips.
        /// </summary>
        private void PrintHavaleBongah(object sender, int Bonghah_ID)
        {
            try
            {
                Button button = sender as Button;
                if (button == null || button.Tag == null || Bonghah_ID <= 0)
                    return;
                new Report.fld_Report.csPrintPrepare().BongahPrint(Bonghah_ID, button.Tag.ToString(), payDriverAmount, SharedClassStatic.USID, "تغییر نام کالا", atf);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// A sender, a different receiver, a row with a product, a store on every product row, a
        /// count above zero, the fish number and the date are needed; the first missing one is
        /// shown and stops the save.
        /// </summary>
        private bool CheckTransfer()
        {
            string message = "";
            List<csBongahDetail> rows = lstHavale.Where(w => w.ProductID > 0).ToList();
            if (DeliveryCustomer.CustomerCode == null || DeliveryCustomer.CustomerCode.Customer_ID <= 0
                || ReciveCustomer.CustomerCode == null || ReciveCustomer.CustomerCode.Customer_ID <= 0)
                message = Lang.ChangLanguage("Message.SelectPerson", "فرستنده و گیرنده را انتخاب کنید");
            else if (DeliveryCustomer.CustomerCode.Customer_ID == ReciveCustomer.CustomerCode.Customer_ID)
                message = Lang.ChangLanguage("Message.SelectPerson", "فرستنده و گیرنده نمی توانند یکی باشند");
            else
                message = csBongahSlip.CheckRows(rows, Lang);
            if (message == "" && (!decimal.TryParse(txtFishID.Text, out decimal fish) || dtpDate.SelectedDateTime == null))
                message = Lang.ChangLanguage("Message.Warning", "شماره فیش و تاریخ را وارد کنید");
            if (message == "")
                return true;
            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(message, Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            return false;
        }

        /// <summary>
        /// The two halves of the transfer as the screen shows it: the outgoing slip (38) belongs to
        /// the sender and names the receiver, the incoming slip (39) belongs to the receiver and
        /// names the sender; both carry the same fish number, date and product rows.
        /// </summary>
        private void GetTransferFromPage(out Bongah bongahOut, out Bongah bongahIn)
        {
            decimal havaleNumber;
            decimal.TryParse(txtAccordingHavale.Text, out havaleNumber);
            decimal fish = decimal.Parse(txtFishID.Text);
            DateTime date = dtpDate.SelectedDateTime.Value;
            int senderID = DeliveryCustomer.CustomerCode.Customer_ID;
            int receiverID = ReciveCustomer.CustomerCode.Customer_ID;
            List<csBongahDetail> rows = lstHavale.Where(w => w.ProductID > 0).ToList();
            decimal total = rows.Sum(w => w.TotalAmount);

            bongahOut = GetSlip((int)ReferId.HavaleHorof, senderID, receiverID, fish, havaleNumber, date, total, rows);
            bongahIn = GetSlip((int)ReferId.HavaleVarede, receiverID, senderID, fish, havaleNumber, date, total, rows);
            bongahOut.Bonghah_HeaderDescription = bongahIn.Bonghah_HeaderDescription = cmbHavale.SelectedIndex > 0 ? ((ComboBoxItem)cmbHavale.SelectedItem).Content.ToString() : null;
        }

        /// <summary>
        /// One half of the transfer: the slip of kind referID that belongs to customerID and names
        /// transferCustomerID, with the transfer's fish number, date, amount and product rows.
        /// </summary>
        private static Bongah GetSlip(int referID, int customerID, int transferCustomerID, decimal fish, decimal havaleNumber, DateTime date, decimal total, List<csBongahDetail> rows)
        {
            return new Bongah
            {
                BonghahPageNum = fish,
                Bonghah_CustomerID = customerID,
                Bonghah_CustomerTransfer_ID = transferCustomerID,
                Bonghah_DateSet = DateTime.Now,
                Bonghah_HavalehNumber = havaleNumber,
                Bonghah_ReferID = referID,
                Date = date,
                Bonghah_TotalAmount = total,
                Bonghah_USID = SharedClassStatic.USID,
                BonghahDetail = csBongahSlip.GetDetails(rows)
            };
        }

        /// <summary>
        /// The sender's coding (charged with the transfer amount) and the agency's storage coding
        /// from CodeConfig row 31.
        /// </summary>
        private void GetCodings(out long senderCoding, out long codingBongah)
        {
            senderCoding = DeliveryCustomer.CustomerCode.Customer_Coding ?? 0;
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                codingBongah = csBongahSlip.GetCodingBongah(dbCon);
            }
        }
    }
}
