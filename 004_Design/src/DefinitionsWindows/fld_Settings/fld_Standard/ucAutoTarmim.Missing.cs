using System;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    public partial class ucAutoTarmim : UserControl
    {
        /// <summary>
        /// Runs the repair chosen in cmbTarmim. The items stand in the order the repairs are
        /// written in this class; the ones that report progress get the screen's progress bar.
        /// The list the program shipped with is lost: it had at least 25 items (item 24 is the
        /// dated repair in cmbTarmim_DropDownClosed), so the picker there does not follow this list.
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
                    case 13: Clearing_Factor_Date(ucprogressBar); break;
                    case 14: Tarmim_Factor_Not_have_Havale(); break;
                    case 15: TarmimEvent(); break;
                    case 16: TarmimCityZone(); break;
                    case 17: TarmimSalary(); break;
                    case 18: ProductRemain(); break;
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
