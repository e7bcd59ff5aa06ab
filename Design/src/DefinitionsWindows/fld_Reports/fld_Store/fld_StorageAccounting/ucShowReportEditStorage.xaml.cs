/*
 * Shows a storage sheet's edit history in a WPF user control. The constructor stores the sheet ID,
 * translates the control's text and calls LoadEditStorage. LoadEditStorage fetches the sheet and
 * uses GetAllEditStorage to follow the chain of later sheets whose Factor_EditID points back at
 * the previous one, collecting them in the shared lstEditFactor list. Depending on how many
 * versions exist, it shows a single editor, an old-versus-new comparison, or a first-versus-last
 * comparison plus one expander per edit step. It picks relocation or enter/exit editors by ReferID
 * and ends each successful load by writing a log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL;
using Expander = System.Windows.Controls.Expander;
using TextBox = System.Windows.Controls.TextBox;
using TextBoxBase = System.Windows.Controls.Primitives.TextBoxBase;


namespace Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting
{
    /// <summary>
    /// Interaction logic for ucShowReportEditStorage.xaml
    /// </summary>
    public partial class ucShowReportEditStorage : UserControl
    {
        /// <summary>
        /// ID of the sheet whose history is shown; it is set once in the constructor and is the
        /// root of the edit chain.
        /// </summary>
        private int FactorID = 0;
        /// <summary>
        /// Edits found by GetAllEditStorage, in chain order; this class only appends to it and
        /// never clears it, so each instance builds its history once.
        /// </summary>
        List<Factor> lstEditFactor = new List<Factor>();
        /// <summary>
        /// InitializeComponent must run before ConvertLanguage and LoadEditStorage because both
        /// touch the named XAML elements. FactorID is assigned first so LoadEditStorage can read
        /// it.
        /// </summary>
        public ucShowReportEditStorage(int _ID)
        {
            FactorID = _ID;
            this.InitializeComponent();

            csLanguageManage objLang = new csLanguageManage();
            objLang.ConvertLanguage(this, 2);

            LoadEditStorage();
        }

        /// <summary>
        /// Builds the version list with the requested sheet at index 0, followed by its edits
        /// sorted by Factor_ID, then picks the view from the list size. Any exception is passed to
        /// ClassExceptions, which also skips the log entry at the end. A null sheet from the
        /// repository would throw on the first ReferID access.
        /// </summary>
        private void LoadEditStorage()
        {
            try
            {
                List<Factor> lstAllEdit = new List<Factor>();
                Factor Fac = new RepositoryService().GetFactorWithId(FactorID);
                // The original sheet is always first, so lstAllEdit.Count - 1 is the number of
                // edits.
                lstAllEdit.Add(Fac);
                // Fills lstEditFactor by walking the edit chain from this sheet.
                GetAllEditStorage(FactorID);
                if (lstEditFactor.Count > 0)
                {
                    // Orders edits by ID so that indexes i-1 and i are treated as consecutive
                    // versions in the views below.
                    var lstAllEdit2 = lstEditFactor.OrderBy(o => o.Factor_ID).ToList();
                    lstAllEdit.AddRange(lstAllEdit2);
                }
                // Only the original was found because no sheet names it as edited, so a fixed
                // notice replaces the header and the sheet is shown alone.
                if (lstAllEdit.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این برگه حذف شده است";
                    // A ReferID of 38 selects the relocation editor; every other value, including
                    // null, falls through to the enter/exit editor.
                    if (Fac.Factor_ReferID == 38)
                    {
                        //اصلاح جا به جایی کالا
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEdit =
                            new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[0].Factor_ID, Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), false);
                        dkpShowEdit.Children.Add(ucEdit);
                    }
                    else
                    {
                        // A missing ReferID is passed to the editor as 0, here and in every
                        // enter/exit editor below.
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEdit =
                           new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[0].Factor_ID, lstAllEdit[0].Factor_ReferID.HasValue ? lstAllEdit[0].Factor_ReferID.Value : 0
                               , Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), true);
                        dkpShowEdit.Children.Add(ucEdit);
                    }
                   
                }
                else if (lstAllEdit.Count == 2)
                {
                    // The header names the sheet kind by matching ReferID against the storage
                    // enum, with a fallback text for unknown kinds, then appends the sheet number.
                    // Format "#.##" keeps at most two decimals and drops trailing zeros: 125
                    // prints as "125" and 12.50 as "12.5", while 0 prints as an empty string.
                    txbHeader.Text = "تاریخچه اصلاحات " +
                        (Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageEnter ? "برگه ورود" :
                        Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageExit ? "برگه خروج" : Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageReturnEnter ? "برگشت از ورود" :
                         Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageReturnExit ? "برگشت از خروج" :
                         Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageRelocation ? "جابجایی کالا" : "خطا")+
                        
                        " شماره " + Convert.ToDecimal(Fac.Factor_FactorNum).ToString("#.##");

                    // Removes earlier content so only the new comparison view remains.
                    dkpShowEdit.Children.Clear();
                    // With exactly one edit, the original (index 0) and the edit (index 1) go into
                    // ucShowEditReport, with the old version first.
                    if (Fac.Factor_ReferID != (int)enuStorageAccountingReferID.enuStorageRelocation)
                    {
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEdit =
                          new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[0].Factor_ID, lstAllEdit[0].Factor_ReferID.HasValue ? lstAllEdit[0].Factor_ReferID.Value : 0
                            , Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), true);
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEditNew =
                          new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[1].Factor_ID ,lstAllEdit[1].Factor_ReferID.HasValue ? lstAllEdit[1].Factor_ReferID.Value:0
                            , Convert.ToDecimal(lstAllEdit[1].Factor_FactorNum), true);
                        fld_FactorReport.ucShowEditReport cShow = new fld_FactorReport.ucShowEditReport(ucEdit, ucEditNew);
                        dkpShowEdit.Children.Add(cShow);
                    }
                    else
                    {
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEdit =
                          new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[0].Factor_ID,Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), true);
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEditNew =
                          new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[1].Factor_ID, Convert.ToDecimal(lstAllEdit[1].Factor_FactorNum), true);
                        fld_FactorReport.ucShowEditReport cShow = new fld_FactorReport.ucShowEditReport(ucEdit, ucEditNew);
                        dkpShowEdit.Children.Add(cShow);
                    }
                }
                else if (lstAllEdit.Count > 2)
                {
                    // Uses the same header as the two-version branch plus the edit count. With an
                    // original and three edits, the list holds 4 entries and the header reports 3.
                    txbHeader.Text = "تاریخچه اصلاحات " + (Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageEnter ? "برگه ورود" :
                         Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageExit ? "برگه خروج" : Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageReturnEnter ? "برگشت از ورود" :
                         Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageReturnExit ? "برگشت از خروج" :
                         Fac.Factor_ReferID == (int)enuStorageAccountingReferID.enuStorageRelocation ? "جابجایی کالا" : "خطا") +
                        " شماره " + Convert.ToDecimal(Fac.Factor_FactorNum).ToString("#.##") +
                        " : این برگه "
                        + (lstAllEdit.Count - 1) + " مرتبه ویرایش شده است ";

                    dkpShowEdit.Children.Clear();
                    // The top view compares the original with the latest version and skips any
                    // intermediate ones.
                    if (Fac.Factor_ReferID != (int)enuStorageAccountingReferID.enuStorageRelocation)
                    {
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEditFirst =
                          new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[0].Factor_ID, lstAllEdit[0].Factor_ReferID.HasValue ? lstAllEdit[0].Factor_ReferID.Value : 0
                            , Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), true);
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEditLast =
                          new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[lstAllEdit.Count - 1].Factor_ID, lstAllEdit[lstAllEdit.Count - 1].Factor_ReferID.HasValue
                              ? lstAllEdit[lstAllEdit.Count - 1].Factor_ReferID.Value : 0
                            , Convert.ToDecimal(lstAllEdit[lstAllEdit.Count - 1].Factor_FactorNum), true);
                        fld_FactorReport.ucShowEditReport cShow = new fld_FactorReport.ucShowEditReport(ucEditFirst, ucEditLast);
                        dkpShowEdit.Children.Add(cShow);
                        // Clears the step list before adding one expander per edit.
                        lsbAllEditDoc.Items.Clear();
                        // Step i compares version i-1 with version i. For 4 entries this gives
                        // steps 1 to 3, pairing indexes (0,1), (1,2) and (2,3).
                        for (int i = 1; i < lstAllEdit.Count; i++)
                        {
                            // Caps each expanded comparison at 1100 wide by 500 high.
                            Expander expander = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };
                            DockPanel dkp = new DockPanel();
                            Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEdit =
                          new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[i - 1].Factor_ID, lstAllEdit[i - 1].Factor_ReferID.HasValue ? lstAllEdit[i - 1].Factor_ReferID.Value : 0
                            , Convert.ToDecimal(lstAllEdit[i - 1].Factor_FactorNum), true);
                            Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct ucEditNew =
                              new fld_Edits.fld_SellBuy.ucEditEnterExitProduct(lstAllEdit[i].Factor_ID , lstAllEdit[i].Factor_ReferID.HasValue ? lstAllEdit[i].Factor_ReferID.Value :0, Convert.ToDecimal(lstAllEdit[i].Factor_FactorNum), true);
                            fld_FactorReport.ucShowEditReport ucShow = new fld_FactorReport.ucShowEditReport(ucEdit, ucEditNew);
                            dkp.Children.Add(ucShow);
                            expander.Content = dkp;
                            lsbAllEditDoc.Items.Add(expander);
                        }
                    }
                    else
                    {
                        // Relocation sheets get the same first-versus-last view and per-step list,
                        // built with the relocation editor, which takes no ReferID.
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEdit =
                          new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[0].Factor_ID, Convert.ToDecimal(lstAllEdit[0].Factor_FactorNum), true);
                        Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEditLast =
                          new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[lstAllEdit.Count - 1].Factor_ID, Convert.ToDecimal(lstAllEdit[lstAllEdit.Count - 1].Factor_FactorNum), true)
                           ;
                        fld_FactorReport.ucShowEditReport cShow = new fld_FactorReport.ucShowEditReport(ucEdit, ucEditLast);
                        dkpShowEdit.Children.Add(cShow);
                        lsbAllEditDoc.Items.Clear();
                        for (int i = 1; i < lstAllEdit.Count; i++)
                        {
                            Expander expander = new Expander() { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };
                            DockPanel dkp = new DockPanel();
                            Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEditOld =
                          new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[i - 1].Factor_ID, Convert.ToDecimal(lstAllEdit[i - 1].Factor_FactorNum), true);
                            Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct ucEditNew =
                              new fld_Edits.fld_SellBuy.ucEditRelocationProduct(lstAllEdit[i].Factor_ID, Convert.ToDecimal(lstAllEdit[i].Factor_FactorNum), true);
                            fld_FactorReport.ucShowEditReport ucShow = new fld_FactorReport.ucShowEditReport(ucEditOld, ucEditNew);
                            dkp.Children.Add(ucShow);
                            expander.Content = dkp;
                            lsbAllEditDoc.Items.Add(expander);
                        }
                    }
                }
                // Reached after whichever branch ran, as long as nothing threw. It records a log
                // entry of kind EditReportStorageAcc with this sheet's ID and number.
                ClassSettings objClass = new ClassSettings();
                objClass.SaveLog((int)enuEditLog.EditReportStorageAcc, Fac.Factor_ID, Fac.Factor_FactorNum, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Recursively follows the edit chain. It finds the first sheet whose Factor_EditID equals
        /// idfactor, appends it to lstEditFactor, and continues from that sheet's ID, stopping when
        /// no match is found. If sheet 10 was edited as 15 and 15 as 22, the list becomes 15, 22.
        /// Each level queries GetFactor() again and keeps only one successor per sheet. An
        /// exception is reported and ends the walk at that level, and edits already found stay in
        /// the list.
        /// </summary>
        private void GetAllEditStorage(int idfactor)
        {
            try
            {
                var fac = new RepositoryService().GetFactor().Where(w => w.Factor_EditID == idfactor).FirstOrDefault();
                if (fac != null)
                {
                    lstEditFactor.Add(fac);
                    GetAllEditStorage(fac.Factor_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }

}
