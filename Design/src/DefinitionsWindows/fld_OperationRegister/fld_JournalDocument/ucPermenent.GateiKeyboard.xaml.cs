/*
 * Builds a summary journal document from the detail rows of the documents ticked in the search
 * grid, and handles this control's keyboard navigation and shortcuts. The button handler checks
 * access and asks for confirmation. It then groups the ticked documents' detail rows by the first
 * three characters of their coding, sums debtor and creditor amounts per group, and passes both
 * row lists plus the source document ids to DocumentEngine.InserJournal. On the success branch it
 * reports the new number and logs each source id, then reloads the current search page. The key
 * handlers work on the grid grdShow and its csJornalCardex items, whose Select flag is the flag
 * the button handler reads through lstSearchAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.Document;
using Design.Classes;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument
{
    /// <summary>
    /// Interaction logic for ucPermenent.xaml
    /// </summary>
    public partial class ucPermenent
    {
        //--------------------------------------------------------------------------------
        private void btnGatei_Click_1(Object sender, RoutedEventArgs e)
        {
            // Any exception in the whole flow, including from the insert or the reload, is passed
            // to ClassExceptions.exeption instead of reaching WPF.
            try
            {
                #region دسترسی

                // The same code is passed to the access check here and to SaveLog below, so both
                // must change together.
                int pic = 402;
                if (ClassSettings.CheckAccessUser(pic))
                {
                    #endregion
                    // When Refer is not 1 the handler does nothing and shows no message.
                    if (Refer == 1)
                    {
                        // Only tests that at least one search row has Select set; the ticked rows
                        // are taken again inside the join below.
                        var acsp =
                            lstSearchAll.Where(c => c.Select).FirstOrDefault();
                        if (acsp != null)
                        {
                            // Answering No leaves everything untouched, because nothing has been
                            // built or saved yet.
                            if (
                                csGartevelMessageBox.Show(
                                    Lang.ChangLanguage(
                                        "Message.OfCertainDocumentsYouSure",
                                        "از قطعی کردن اسناد مطمئن هستید؟"),
                                    Lang.ChangLanguage("General.Confirm", "تأیید"),
                                    MessageBoxButton.YesNo) ==
                                MessageBoxResult.No)
                            {
                                return;
                            }
                            // Keeps detail rows whose document has DefinateStatus 1 and whose
                            // coding has at least three digits, which keeps the Substring(0, 3)
                            // below in range. It joins them to the ticked search rows on the
                            // document id, so details of unticked documents drop out, then groups
                            // by the three-character prefix. Example: details coded 10101 and
                            // 10105 from two ticked documents both land in group "101".
                            var acd =
                                LstAccountingDetail
                                    .Where(c =>
                                        c.AccountingDocument.AccountingDocument_DefinateStatus == 1
                                        && c.AccountingDocDetail_Coding.Value.ToString().Length >= 3)
                                    .Join(
                                        lstSearchAll.Where(c => c.Select).ToList(),
                                        ac => ac.AccountingDocument.AccountingDocument_ID,
                                        p => p.AccountingID,
                                        (ac, p) =>
                                            new
                                            {
                                                ac.AccountingDocDetail_ID,
                                                ac.AccountingDocDetail_AccDocumentID,
                                                AccountingDocDetail_Coding =
                                                    ac.AccountingDocDetail_Coding.ToString()
                                                      .Substring(0, 3),
                                                ac.AccountingDocDetail_Description,
                                                ac.AccountingDocDetail_Row,
                                                ac.AccountingDocDetail_DebtorAmount,
                                                ac.AccountingDocDetail_CreditorAmount,
                                                ac.AccountingDocDetail_Count,
                                                Accounting = ac.AccountingDocument
                                            })
                                    .GroupBy(g => g.AccountingDocDetail_Coding).ToList();
                            List<RowDoc> documentRowDebtor = new List<RowDoc>();
                            List<RowDoc> documentRowCreditor = new List<RowDoc>();
                            string des =
                                Lang.ChangLanguage(
                                    "Message.AsAccountingDocument",
                                    "به شرح سند حسابداری");
                            # region اصلاحیه 20/06/1398

                            // A non-empty description box replaces the default text, and the
                            // result becomes the description of the whole new journal.
                            if (txtDescription.Text != "")
                                des = txtDescription.Text;
                            else
                            {
                                des =
                                        Lang.ChangLanguage(
                                            "Message.AsAccountingDocument",
                                            "به شرح سند حسابداری");
                            }
                            # endregion
                            // Builds one debtor row per coding group. CodingID is the
                            // three-character prefix parsed as a number, DebtorAmount is the sum
                            // of the non-zero debtor amounts, and Description comes from the first
                            // row in the group. Example: group "101" with debtor amounts 500, 300
                            // and one null gives CodingID 101 and DebtorAmount 800.
                            documentRowDebtor = acd.Select(bed => new RowDoc()
                            {
                                AccDocumentID =

                              null,
                                CodingID =
                                   (long?)(Convert.ToInt64(Convert.ToInt64(
                                       bed
                                           .Select(s =>
                                                   s.AccountingDocDetail_Coding)
                                           .FirstOrDefault()))),
                                DebtorAmount =
                                    bed
                                        .Where(c =>
                                               c.AccountingDocDetail_DebtorAmount != null &&
                                               c.AccountingDocDetail_DebtorAmount != 0)
                                        .Sum(s =>
                                                 s
                                                  .AccountingDocDetail_DebtorAmount),
                                Count = null,
                                CreditorAmount = null,
                                Description =
                                    bed.Select(s => s.AccountingDocDetail_Description).FirstOrDefault(),
                                Row = null
                            }
                                    ).ToList();
                            // A group with no non-zero debtor amount sums to 0, because Sum over
                            // nullable decimals returns 0 for an empty sequence, so this drops
                            // groups that only carried credit.
                            documentRowDebtor =
                                documentRowDebtor.Where(c => c.DebtorAmount != 0)
                                                 .ToList();
                            // Built the same way as the debtor rows but summing creditor amounts,
                            // so a group with both debit and credit yields one row in each list
                            // rather than a net amount.
                            documentRowCreditor = acd.Select(bes => new RowDoc()
                            {
                                AccDocumentID =
                                    null,
                                CodingID =
                                    (long?)
                                        (Convert.ToInt64(Convert.ToInt64(
                                            bes
                                                .Select(s =>
                                                        s.AccountingDocDetail_Coding)
                                                .FirstOrDefault()))),
                                DebtorAmount =
                                    null,
                                Count = null,
                                CreditorAmount =
                                    bes
                                        .Where(c =>
                                               c.AccountingDocDetail_CreditorAmount != null &&
                                               c.AccountingDocDetail_CreditorAmount != 0)
                                        .Sum(c => c.AccountingDocDetail_CreditorAmount),
                                Description =
                                    bes.Select(s => s.AccountingDocDetail_Description).FirstOrDefault(),
                                Row =
                                    null
                            }
                                    ).ToList();
                            // Drops groups whose creditor sum is 0, mirroring the debtor filter.
                            documentRowCreditor =
                                documentRowCreditor.Where(
                                    c => c.CreditorAmount != 0).ToList();
                            // Collects every source document id that contributed to any group, so
                            // the engine and the log both receive the documents that went into the
                            // new journal.
                            List<int> acsqp = new List<int>();
                            // Each group contributes its own distinct list of document ids, so a
                            // document with details in several groups appears in several lists.
                            var distinct =
                                acd.Select(
                                    c =>
                                    new IntID()
                                    {
                                        id = c
                                               .Select(
                                                       s =>
                                                       s
                                                           .Accounting
                                                           .AccountingDocument_ID)
                                               .Distinct()
                                               .ToList()
                                    }).Distinct().ToList();
                            // Flattens the per-group id lists into the single list acsqp.
                            for (int i = 0; i < distinct.Count; i++)
                            {
                                for (int j = 0; j < distinct[i].id.Count; j++)
                                {
                                    acsqp.Add(distinct[i].id[j]);
                                }
                            }

                            // Removes the repeats left by documents that appear in several groups,
                            // so each document is passed and logged once.
                            acsqp = acsqp.Distinct().ToList();
                            DocumentEngine doc =
                                new DocumentEngine();

                            // Passes the debtor and creditor lists, the date from dtpDate, the
                            // current time, the description and the source ids together.
                            // dtpDate.SelectedDateTime must have a value here; the Loaded handler
                            // gives it a starting one.
                            decimal num =
                                doc.InserJournal(
                                    documentRowDebtor,
                                    documentRowCreditor,
                                    (decimal?)null, dtpDate.SelectedDateTime.Value,
                                    DateTime.Now,
                                    des,
                                    acsqp);
                            if (!num.Equals(-1))
                            {
                                // The number is shown with format "#.##", so 125 prints as "125"
                                // and 12.5 as "12.5".
                                csGartevelMessageBox.Show(
                                    string.Format(
                                        Lang.ChangLanguage(
                                                           "Message.TheDocumentNumber",
                                                           "سند روزنامه با شماره") +
                                        " {0} " +
                                        Lang.ChangLanguage("Message.Saved", "ذخیره شد"), num.ToString("#.##")),
                                    "",
                                    MessageBoxButton.OK);
                                // Writes one log entry per source document id, each carrying the
                                // new journal number.
                                foreach (var acsx in acsqp)
                                {
                                    ClassSettings st = new ClassSettings();
                                    int pics = 402;
                                    st.SaveLog(pics, acsx, num);
                                }
                            }

                            // Reloads the current page whichever way the insert result went, and
                            // stores the returned total so the pager matches the refreshed
                            // results.
                            gridPaging1.TotalCount =
                                SearchJurnal(gridPaging1.PageIndex,
                                             gridPaging1.PageSize);
                        }
                        else
                        {
                            // Reached when no search row is ticked; only a message is shown.
                            csGartevelMessageBox.Show(
                                Lang.ChangLanguage(
                                    "Message.NoDocumentsSelectedBecomeDefinitive",
                                    "هیچ سندی برای تبدیل به قطعی انتخاب نشده است"), "",
                                MessageBoxButton.OK);
                            return;
                        }
                    }

                    #region دسترسی

                }
                else
                {
                    // Users who fail the access check get a message, and no data is touched.
                    csGartevelMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "",
                        MessageBoxButton.OK);
                    return;
                }

                #endregion
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void grdChild_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //--------------------------------------------------------------------------------
        private void grdShow_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Numbers rows from 1 in display order, so the third loaded row gets 3. The value is
            // assigned again each time a row container is loaded.
            try
            {
                (e.Row.Item as csJornalCardex).row = (e.Row.GetIndex() + 1);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        //-----------------------------------------------------------------------------------------
        private void btnShow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Tab is tested first because the plain Tab branch would match it as well; here
            // it moves focus backward in tab order.
            if (Keyboard.Modifiers == ModifierKeys.Shift &&
                e.Key == Key.Tab)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Tab)
            {
                // Plain Tab goes straight into the grid and selects its first row, so the arrow
                // and Space handling in grdShow_PreviewKeyDown has a current item.
                grdShow.SelectedIndex = 0;
                grdShow.Focus();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from the element that
        /// currently has focus. When the focused element is not a UIElement, nothing happens.
        /// </summary>
        void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest =
                    new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        /// <summary>
        /// Works like GoToNextTab but backward; Shift+Tab on the show button and on the grid use
        /// it.
        /// </summary>
        void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest =
                    new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void grdShow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handling Tab here keeps the grid from moving between its own cells, so Tab leaves
            // the grid as a whole.
            if (Keyboard.Modifiers == ModifierKeys.Shift &&
                e.Key == Key.Tab)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Tab)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                // The arrow keys move the selection by one row. At the first row, Up sets the
                // index to -1, which clears the selection.
                grdShow.SelectedIndex = grdShow.SelectedIndex - 1;
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                grdShow.SelectedIndex = grdShow.SelectedIndex + 1;
                e.Handled = true;
            }
            else if (e.Key.Equals(Key.Space))
            {
                // Space toggles the Select flag of the current row, which is the flag the
                // conversion button reads through lstSearchAll.
                var selectedCardex = grdShow.SelectedItem as csJornalCardex;
                if (selectedCardex != null)
                {
                    selectedCardex.Select = !selectedCardex.Select;
                    // Refreshing redraws the rows so the toggled flag becomes visible.
                    grdShow.Items.Refresh();
                }
                // The key is marked handled even when no row is selected, so Space never reaches
                // the grid's own handling.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only Shift+Tab is overridden, which gives a fixed backward order of end date, then start
        /// date, then document date; forward Tab keeps the default order.
        /// </summary>
        private void dtpEndDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift &&
                e.Key == Key.Tab)
            {
                dtpStardDate.Focus();
                e.Handled = true;
            }
        }

        private void dtpStardDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift &&
                e.Key == Key.Tab)
            {
                dtpDate.Focus();
                e.Handled = true;
            }
        }

        private void grdShow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shows the close shortcut text in the cancel label; the Loaded handler calls it.
        /// </summary>
        private void shortcutKey()
        {
            txbCancel.Text =
                KeyboardShortcut.PKClose;
        }
        /// <summary>
        /// Sets the document date before focusing it: the shared OperationDatetime when one is set,
        /// otherwise the current time. This gives the insert in the button handler a starting date.
        /// </summary>
        private void ucPermenents_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedClassStatic.OperationDatetime.HasValue)
                {
                    dtpDate.SelectedDateTime =
                        SharedClassStatic.OperationDatetime;

                }
                else
                {
                    dtpDate.SelectedDateTime = DateTime.Now;
                }

                dtpDate.Focus();

                shortcutKey();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        private void UcPermenent_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey records the operation for the pressed key in
                // KeyboardShortcut.KeyOperation, so it must run before the switch reads that
                // shared value.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // Only the close operation is handled here. Other keys pass on, because
                    // e.Handled is not set.
                    case KeyOperationM.Close:
                        {
                            if (csGartevelMessageBox.Show(
                                 Lang.ChangLanguage(
                                                    "Message.Are you Sure Window Close ?",
                                                    "آیا از بسته شدن پنجره مطمئن هستید ؟"),
                                 Lang.ChangLanguage("Header.Message", "پیام"),
                                 MessageBoxButton.YesNo,
                                 MessageBoxImage.Warning) ==
                                 MessageBoxResult.Yes)
                            {
                                // Closes this control through the main window, and only after the
                                // user confirms.
                                StaticVariable.mainWindows.closeWin(this, true);
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

    }
}
