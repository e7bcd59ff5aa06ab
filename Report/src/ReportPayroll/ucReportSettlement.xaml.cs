/*
 * Lists payroll personnel whose PERSONAL_STATE is false, filtered by three search boxes, and opens
 * a settlement window for the person the user double-clicks. Which window opens depends on the
 * type given to the constructor. Whenever any box's text changes, all three box texts are copied
 * into static fields of ClassDataBaseAsan7 and LoadDataGrid is called; it builds a string
 * predicate from the fields that are not empty and rebinds grdSettlement. The KeyUp handlers share
 * the focus flag. Enter moves focus from the personnel-number box to the name box, then to the
 * family box, then into the grid, and Escape moves one box back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.Class;
using DataBase;
using Report;

namespace ReportPayroll
{
	/// <summary>
	/// Interaction logic for UcReportSettlement.xaml
	/// </summary>
    public partial class UcReportSettlement : UserControl
	{
        /// <summary>
        /// A type of 1 opens WinClearCycle, 2 opens WinClearLeavCycle and 3 opens WinClearIdiCycle.
        /// With any other value a double-click does nothing.
        /// </summary>
        int type = 1;
        /// <summary>
        /// This flag is flipped on every KeyUp in all three boxes, and Enter moves focus only while
        /// it is true. For example, starting from false, any key-up sets it to true, and the next
        /// Enter then moves focus and sets it back to false.
        /// </summary>
        bool focus = false;
        public UcReportSettlement(int _type = 1)
		{
			#region Translate Language

			    InitializeComponent();
			
			#endregion
            type = _type;
		}

        #region Settlment DoubleClick on GridRow
        /// <summary>
        /// The SelectedIndex check means a double-click with no row selected opens nothing.
        /// </summary>
        private void grdSettlement_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!(grdSettlement.SelectedIndex == -1))
                {
                    if (type == 1)
                    {
                        Report.Class.PersonalTableNew item = grdSettlement.SelectedItem as Report.Class.PersonalTableNew;
                        // The dialog gets the person's name followed by two spaces and the family
                        // name. This control's font is copied to the dialog.
                        Report.WinClearCycle zz = new Report.WinClearCycle(item.PERSONALID, item.PERSONAL_NAME + "  " + item.PERSONAL_FAMILY, false);
                        zz.FontFamily = this.FontFamily;
                        zz.FontSize = this.FontSize;
                        zz.ShowDialog();
                    }
                    else if (type == 2)
                    {
                        Report.Class.PersonalTableNew item = grdSettlement.SelectedItem as Report.Class.PersonalTableNew;
                        Report.FolderReportUserControls.WinClearLeavCycle zz = new Report.FolderReportUserControls.WinClearLeavCycle(item.PERSONALID);
                        zz.FontFamily = this.FontFamily;
                        zz.FontSize = this.FontSize;
                        zz.ShowDialog();
                    }
                    else if (type == 3)
                    {
                        Report.Class.PersonalTableNew item = grdSettlement.SelectedItem as Report.Class.PersonalTableNew;
                        ReportPayroll.FolderReportUserControls.WinClearIdiCycle zz = new ReportPayroll.FolderReportUserControls.WinClearIdiCycle(item.PERSONALID);
                        zz.FontFamily = this.FontFamily;
                        zz.FontSize = this.FontSize;
                        zz.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
        }

        #endregion

        #region AutoCompletPersonal

        private void AutoCompletPersonal_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && focus)
            {
                Keyboard.Focus(AutoCompletName);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }
        /// <summary>
        /// A character is rejected (Handled = true) unless Convert.ToInt32 can parse it, so "5"
        /// reaches the box and "a" is blocked.
        /// </summary>
        private void AutoCompletPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void AutoCompletPersonal_TextChanged(object sender, RoutedEventArgs e)
        {
            // All three texts are copied, not only the one that changed, so the static fields
            // match every box before LoadDataGrid reads them.
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }
        #endregion

        #region AutoCompletName
        private void AutoCompletName_TextChanged(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }
        private void AutoCompletName_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape moves focus back one box, and the Enter check below still runs afterward.
            if (e.Key == Key.Escape) Keyboard.Focus(AutoCompletPersonal);

            if (e.Key == Key.Return && focus)
            {
                Keyboard.Focus(AutoCompletFamily);
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }
        #endregion

        #region AutoCompletFamily
        private void AutoCompletFamily_TextChanged(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoPersonal = AutoCompletPersonal.Text;
            ClassDataBaseAsan7.AutoName = AutoCompletName.Text;
            ClassDataBaseAsan7.AutoFamily = AutoCompletFamily.Text;
            LoadDataGrid();
        }
        private void AutoCompletFamily_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) Keyboard.Focus(AutoCompletName);

            if (e.Key == Key.Return && focus)
            {
                // Enter moves into the grid and selects the first row only when there are results.
                if (grdSettlement.Items.Count > 0)
                {
                    grdSettlement.Focus();
                    grdSettlement.SelectedIndex = 0;
                }
                focus = !focus;
            }
            else
            {
                focus = !focus;
            }
        }
        #endregion
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // These fields are static, so they are cleared here to make the grid start with no
            // filter even if earlier input left values in them.
            ClassDataBaseAsan7.AutoPersonal = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoFamily = "";
            LoadDataGrid();
            try
            {
                using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var first = context.PayRollPersonals.Where(W => W.PERSONAL_STATE == false).ToList();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
            // Typing starts in the personnel-number box.
            Keyboard.Focus(AutoCompletPersonal);
        }

        #region Method...
        /// <summary>
        /// Errors from the query and the binding are caught inside this method. An exception thrown
        /// while the context is created reaches the caller, and the TextChanged handlers do not
        /// catch it.
        /// </summary>
        public void LoadDataGrid()
        {
            using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                IQueryable<PayRollPersonal> lstSettlement;
                // Each field that is not empty adds a Contains clause with a fixed placeholder: @0
                // for the personnel number, @1 for the family name and @2 for the name. The
                // clauses are joined with &&. For example, a personnel number of "12", an empty
                // family and a name of "ab" give a = "PERSONAL_NPERSSONAL.Contains(@0)", b = ""
                // and t = "". Because a + t + b is not empty, t2 = " && ", so yy =
                // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)".
                string a = ClassDataBaseAsan7.AutoPersonal == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string b = ClassDataBaseAsan7.AutoFamily == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string t = (a != string.Empty && b != string.Empty) ? " && " : "";
                string c = ClassDataBaseAsan7.AutoName == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string t2 = (a + t + b != string.Empty && c != string.Empty) ? " && " : "";
                string yy = a + t + b + t2 + c;
                if (yy != string.Empty)
                {
                    // All three values are always passed, in placeholder order, so @0, @1 and @2
                    // match their clauses whichever clauses are present. The filter on
                    // PERSONAL_STATE is applied after the text filter.
                    lstSettlement = context.PayRollPersonals.AsQueryable().Where(yy, ClassDataBaseAsan7.AutoPersonal ?? "", ClassDataBaseAsan7.AutoFamily ?? "", ClassDataBaseAsan7.AutoName ?? "").Where(p => p.PERSONAL_STATE == false);
                }
                else
                {
                    // With no search text, every row whose PERSONAL_STATE is false is listed.
                    lstSettlement = context.PayRollPersonals.Where(w => w.PERSONAL_STATE == false);
                }

                try
                {
                    List<Report.Class.PersonalTableNew> lstPersonalTableNew = new System.Collections.Generic.List<Report.Class.PersonalTableNew>();
                    // The query runs here, while the context is still open. Each row is copied
                    // into a PersonalTableNew with four fields, so the grid holds plain objects
                    // that do not depend on the context.
                    foreach (var item in lstSettlement)
                    {
                        lstPersonalTableNew.Add(new Report.Class.PersonalTableNew()
                        {
                            PERSONALID = item.PERSONALID,
                            PERSONAL_NPERSSONAL = item.PERSONAL_NPERSSONAL,
                            PERSONAL_NAME = item.PERSONAL_NAME,
                            PERSONAL_FAMILY = item.PERSONAL_FAMILY
                        });
                    }
                    grdSettlement.ItemsSource = null;
                    grdSettlement.ItemsSource = lstPersonalTableNew;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "source خطا در پر کردند ");
                }
            }
        }
        #endregion
	}
}
