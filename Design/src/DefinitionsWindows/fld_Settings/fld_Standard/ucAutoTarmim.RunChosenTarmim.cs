using System;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    public partial class ucAutoTarmim : UserControl
    {
        /// <summary>
        /// Runs the repair chosen in cmbTarmim. The items stand in the order the repairs are
        /// written in this class, then the repairs no screen runs (the account remains here, the
        /// cheque repairs of csChequeOperationConvert, the invoice voucher rebuild), and last, as
        /// item 24, the dated repair whose date picker cmbTarmim_DropDownClosed shows; the ones
        /// that report progress get the screen's progress bar.
        /// </summary>
        private void btnTarmim_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                switch (cmbTarmim.SelectedIndex)
                {
                    case 0: Control_Produce_Document_for_Movazene(); break;
                    case 1: Tarmim_Product_Units(); break;
                    case 2: Tarmim_factor_Options(); break;
                    case 3: Tarmim_Filling_CustomerID_InReminder(); break;
                    case 4: tarmim_change_date_of_receivePayment(); break;
                    case 5: tarmim_CheckPerformanceOrderID(); break;
                    case 6: Update_AllControl(); break;
                    case 7: Tarmim_Amarkala_anbardari(ucprogressBar); break;
                    case 8: Tarmim_Num_Relocation(ucprogressBar); break;
                    case 9: Tarmim_Num_Produce(ucprogressBar); break;
                    case 10: Tarmim_Deny_CodeConfig(ucprogressBar); break;
                    case 11: Tarmim_Group_Coding(ucprogressBar); break;
                    case 12: Tarmim_Havale_Factor_Produce(ucprogressBar); break;
                    case 13: Tarmim_Factor_Not_have_Havale(); break;
                    case 14: TarmimEvent(); break;
                    case 15: TarmimCityZone(); break;
                    case 16: TarmimSalary(); break;
                    case 17: ProductRemain(); break;
                    case 18: AccountRemain(); break;
                    case 19: new ConvertAsan6ToAsan7.ConvertClass.csChequeOperationConvert().TarmimCheque(); break;
                    case 20: new ConvertAsan6ToAsan7.ConvertClass.csChequeOperationConvert().TarmimDateCheque(ucprogressBar); break;
                    case 21: new ConvertAsan6ToAsan7.ConvertClass.csChequeOperationConvert().TarmimBankOperationDetail(ucprogressBar); break;
                    case 22: new ConvertAsan6ToAsan7.ConvertClass.csChequeOperationConvert().TarmimDescriptionAccountingReturnCheque(); break;
                    case 23: new SharedDLL.DocumentEngine.InsertOperation.UpdateReorderAccountingDocID().FactorDocumentDetailSaveAgain(); break;
                    case 24: Clearing_Factor_Date(ucprogressBar); break;
                    default: return;
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
