/*
 * Shows the full edit history of one installment. It loads the original record, then follows the
 * chain of edited copies one link at a time, and lays the versions out as read-only side-by-side
 * comparisons. Load runs once, from the constructor, and its layout depends on how many versions
 * it finds. With just the original, it shows that one version alone. With two versions, it
 * compares them. With more, it compares the first against the last and adds one expander for each
 * step in between. Each load is logged as a report event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using AccountingDataContext;
using SharedDLL;
using DataBase;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucEditReportInstallment.xaml
    /// </summary>
    public partial class ucEditReportInstallment : UserControl
    {
        #region MyRegion
        /// <summary>
        /// ID of the original installment whose history is shown; set by the constructor before
        /// Load reads it.
        /// </summary>
        int InstallmentID;
        DataBase.GetFromDatabase.GetInstallment LoadOperation = new DataBase.GetFromDatabase.GetInstallment();
        #endregion
        
        /// <summary>
        /// Collects the edited versions found by GetAllEditinstalment. It is never cleared, so a
        /// second Load would append the same chain again.
        /// </summary>
        List<Installment> lstALlinstalment = new List<Installment>();//قساط اصلاح شده

        #region Constructor

        public ucEditReportInstallment(int _instalmentid)
        {
            InitializeComponent();
            InstallmentID = _instalmentid;
            Load();
        }
        #endregion
        #region Method

        void Load()
        {
            try
            {
                List<Installment> lstAllinstalments = new List<Installment>();//تمام قساط اصلاح شده و اصل

                // The original is always placed at index 0, ahead of the edited versions.
                Installment installment = LoadOperation.GetInstallmentID(InstallmentID);//قسط اصل
                lstAllinstalments.Add(installment);
                // Fills lstALlinstalment recursively, starting from the original's ID.
                GetAllEditinstalment(InstallmentID);

                if (lstALlinstalment.Count > 0)
                {
                    // The edits are appended in Installment_ID order rather than the order the
                    // chain walk found them, so a lower ID is treated as an earlier step.
                    List<Installment> lstinstalmentsort = lstALlinstalment.OrderBy(o => o.Installment_ID).ToList();
                    lstAllinstalments.AddRange(lstinstalmentsort);
                }

                // Only the original was found, so it is shown on its own and disabled with a fixed
                // header text.
                if (lstAllinstalments.Count == 1)//اول یک قسط اصل
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این قسط حذف شده است";

                    ucEditInstallment EditInsta1 = new ucEditInstallment(lstAllinstalments[0].Installment_ID, true, new ucReceive(), false);
                    EditInsta1.IsEnabled = false;
                    dkpShowEdit.Children.Add(EditInsta1);
                }
                else if (lstAllinstalments.Count == 2)//اول یک قسط اصل ودوم یک قسط اصلاحی
                {
                    // FishID is shown through the "#.##" format, so a null FishID falls back to 0
                    // before formatting.
                    txbHeader.Text = "تاریخچه اصلاحات قسط شماره " + Convert.ToDecimal(installment.Installment_FishID ?? 0).ToString("#.##");

                    dkpShowEdit.Children.Clear();
                    ucEditInstallment EditInstalliOld = new ucEditInstallment(lstAllinstalments[0].Installment_ID, true, new ucReceive(), false);
                    ucEditInstallment EditInstalliNew = new ucEditInstallment(lstAllinstalments[1].Installment_ID, true, new ucReceive(), false);
                    ucShowEditReport editReport = new ucShowEditReport(EditInstalliOld, EditInstalliNew);

                    EditInstalliOld.IsEnabled = false;//قبل از اصلاح
                    EditInstalliNew.IsEnabled = false;//بعد از اصلاح

                    dkpShowEdit.Children.Add(editReport);
                }
                else if (lstAllinstalments.Count > 2)//اول یک قسط اصل ودوم یک قسط اصلاحی
                {
                    // The step count excludes the original. For example, the original plus three
                    // edits gives a count of 4 and reports 3 steps.
                    txbHeader.Text = "تاریخچه اصلاحات قسط شماره " + Convert.ToDecimal(installment.Installment_FishID ?? 0).ToString("#.##") + " : این قسط طی " + (lstAllinstalments.Count - 1) + " مرحله ویرایش شده است";

                    dkpShowEdit.Children.Clear();
                    ucEditInstallment EditInstalliBegin = new ucEditInstallment(lstAllinstalments[0].Installment_ID, true, new ucReceive(), false);
                    ucEditInstallment EditInstalliEnd = new ucEditInstallment(lstAllinstalments[lstAllinstalments.Count - 1].Installment_ID, true, new ucReceive(), false);
                    ucShowEditReport editReport = new ucShowEditReport(EditInstalliBegin, EditInstalliEnd);

                    EditInstalliBegin.IsEnabled = false;
                    EditInstalliEnd.IsEnabled = false;

                    dkpShowEdit.Children.Add(editReport);
                    lstAllEditInstallment.Items.Clear();

                    //بقیه
                    for (int i = 1; i < lstAllinstalments.Count; i++)
                    {
                        // Expander i compares version i-1 with version i. With four versions, this
                        // gives steps 1 to 3: 0→1, 1→2 and 2→3.
                        Expander exp = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };

                        DockPanel dkp = new DockPanel();
                        ucEditInstallment Eitext1 = new ucEditInstallment(lstAllinstalments[i-1].Installment_ID, true, new ucReceive(), false);
                        ucEditInstallment Eitext2 = new ucEditInstallment(lstAllinstalments[i].Installment_ID, true, new ucReceive(), false);
                        ucShowEditReport editReporttext = new ucShowEditReport(Eitext1, Eitext2);

                        Eitext1.IsEnabled = false;//قبل از اصلاح
                        Eitext2.IsEnabled = false;//بعد از اصلاح

                        dkp.Children.Add(editReporttext);

                        exp.Content = dkp;

                        lstAllEditInstallment.Items.Add(exp);
                    }
                }

                // Runs after every branch, including the single-version case, and logs the
                // original's ID and FishID.
                new ClassSettings().SaveLog((int)SharedDLL.Enums.EnumHistoryEvent.HistoryEvent.Report_EditInstallment, installment.Installment_ID, installment.Installment_FishID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// عملیات بازگشت بازگشت انجام میدهد
        /// </summary>
        /// <param name="idinstal"></param>
        void GetAllEditinstalment(int idinstal)
        {
            try
            {
                // Looks up the record that edits the given installment. A null result ends the
                // recursion.
                Installment ins = LoadOperation.GetInstallmentEditID(idinstal);

                if (ins != null)
                {
                    lstALlinstalment.Add(ins);
                    // Recurses with the newly found edit's ID, so each call walks one link further
                    // down the chain.
                    GetAllEditinstalment(ins.Installment_ID);
                }
            }
            catch (Exception ex)
            {
                // An exception at any depth is caught here, which stops the walk at that link
                // while keeping the versions already collected.
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

    }

}
