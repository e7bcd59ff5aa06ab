using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using Report.fld_Report;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Edits.fld_Installment {
	public partial class ucEditInstallment {

		/// <summary>
		/// Saves the changed plan (btnSave is enabled by btnShowDetail once the new schedule is in
		/// the grid).
		/// </summary>
		private void btnSave_Click_1(object sender, RoutedEventArgs e) {
			try {
				SaveEditInstalment(null);
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Saves the changed plan and prints it with the report file in the Tag of the print button.
		/// </summary>
		private void EditPrint_Click(object sender, RoutedEventArgs e) {
			try {
				SaveEditInstalment(sender as Button);
			}
			catch (Exception ex) {
				ClassExceptions.exeption(ex);
			}
		}

		/// <summary>
		/// Replaces the loaded plan (instalmentPrev) by the one on the screen through
		/// InsertEditInstallment.EditInstalment1 (the old plan is deleted and the new one written with
		/// the rows of the grid). The profit difference passed is the one btnShowDetail shows: the sum
		/// of the rows less the financed amount. A full settlement is not edited, as in btnEdit.
		/// </summary>
		void SaveEditInstalment(Button printButton) {
			if (instalmentPrev == null || instalmentPrev.Installment_ID <= 0)
				return;
			if (instalmentPrev.Installment_TasvieKamel == true) {
				AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Installment_isFinal_notAllow_toEdit",
					"به دلیل این که تسویه کامل انجام شده ،قابل ویرایش نیست"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}
			if (lstInstallment == null || lstInstallment.Count == 0 || dtpFirstDate.SelectedDateTime == null) {
				AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickDetailsButton",
					"لطفاً ابتدا کلید نمایش جزئیات را بزنید تا لیست به روز شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}
			decimal total = 0, prePay = 0, profit = 0, amount = 0, count = 0;
			decimal.TryParse(txtTotalAmount.Text.Replace(",", ""), out total);
			decimal.TryParse(txtPrePayment.Text.Replace(",", ""), out prePay);
			decimal.TryParse(txtProfitPercent.Text.Replace(",", ""), out profit);
			decimal.TryParse(txtAmount.Text.Replace(",", ""), out amount);
			decimal.TryParse(txtCount.Text.Replace(",", ""), out count);
			// A fractional count is rounded up, as the register screen saves it.
			int intCount = (int)count + ((count - Math.Truncate(count)) > 0 ? 1 : 0);
			decimal additional = lstInstallment.Sum(s => s.Amount) - (total - prePay);
			if (additional < 0)
				return;
			if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantEdit", "آیا میخواهید تغییرات قسط ثبت شود؟"),
				Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
				return;

			int customerID = EditCustomerID > 0 ? EditCustomerID : (instalmentPrev.Installment_CustomerID ?? 0);
			new DataBase.SaveToDatabase.InsertEditInstallment().EditInstalment1(instalmentPrev.Installment_ID, instalmentPrev.Installment_FishID ?? 0, customerID,
				total, prePay, instalmentPrev.Installment_idRecivePrePayment ?? 0, profit, intCount, amount, dtpFirstDate.SelectedDateTime.Value.Date,
				instalmentPrev.Installment_ClearingType ?? 0, cmbRond.SelectedIndex, txtNameSpansorOne.Text, txtNameSpansorTow.Text, txtTelSpansorOne.Text,
				txtTelSpansorTow.Text, txtAdressSpansorOne.Text, txtAdressSpansorTow.Text, instalmentPrev.Installment_FactorID ?? 0, lstInstallment,
				ReciveNewInstalment, null, Factor, additional);

			string fileName = printButton?.Tag?.ToString();
			if (!string.IsNullOrEmpty(fileName))
				new csPrintPrepare().PrintInstallment(fileName, SharedClassStatic.USID, ToolTip?.ToString(), lstInstallment, InstallmentHeader, customerID);
			AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InformationHasSavedSuccessfully", "اطلاعات با موفقیت ذخیره شد"),
				Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
			StaticVariable.mainWindows.closeWin(this, true);
		}
	}
}
