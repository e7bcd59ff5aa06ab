/*
 * Lists gift cards in a grid, narrows the list by search text, and on double-click opens a
 * closable edit tab for the chosen card, but only when the card's state allows it. The constructor
 * fills the grid with every card. A double-click fetches the card again by ID and checks it in
 * order: a used card is blocked; otherwise a card with an unrevoked receipt accounting document is
 * blocked; otherwise the edit tab opens. OpenEditGiftCard adds the tab to tbcMain and hooks the
 * edit control's Edit and Delete buttons so the grid reloads after either action.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.DocumentEngine.fld_GiftCard;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;



namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    /// <summary>
    /// Interaction logic for UcSearchGiftCard.xaml
    /// </summary>
    public partial class UcSearchGiftCard : UserControl
    {
        /// <summary>
        /// Supplies message and header text from the English/Persian pairs passed to ChangLanguage.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        public UcSearchGiftCard()
        {
            InitializeComponent();
            // Fills the grid at construction, so the full list shows before any search is run.
            GetallGiftcard();
        }
        private void GetallGiftcard()
        {
            grdgiftcard.ItemsSource = new GiftCardManagement().GetAllGiftCard();
        }
        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
          
           
        }

        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Searches only when the trimmed text is non-empty, so a box holding just "   "
                // trims to "" and restores the full list instead of searching.
                List<csGiftCard> list = !string.IsNullOrEmpty(txtSearchCuName.Text.Trim()) ? new GiftCardManagement().searchGiftCard(txtSearchCuName.Text.Trim()) : new GiftCardManagement().GetAllGiftCard();
                grdgiftcard.ItemsSource = list;
            }
            catch (Exception exception)
            {

                // On failure the exception goes to the shared handler and the grid keeps its
                // previous source.
                SharedDLL.ClassExceptions.exeption(exception);
            }
            
                

        }

        private void grdgiftcard_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no source loaded there is nothing to select, so the double-click does
                // nothing.
                if (grdgiftcard.ItemsSource != null)
                {
                    // SelectedItem is null when the double-click lands on an empty area or a
                    // header, and that case falls through silently.
                    var selectedgiftcard = (csGiftCard)grdgiftcard.SelectedItem;
                    if (selectedgiftcard != null)
                    {
                        var data = new GiftCardManagement();
                        // Re-reads the card by ID so the checks below use the stored state rather
                        // than the possibly stale grid row.
                        var result = data.GetGiftCard(selectedgiftcard.GiftCardID);
                        if (result != null)
                        {
                           
                            // First rule: once the card has been used, editing and deletion are
                            // refused and no tab opens.
                            if (data.UseGiftCard(result.GiftCardID))
                            {
                                var ltmessage = Lang.ChangLanguage(
                                       "There is no editing or deletion due to the use of the card",
                                       "به دلیل استفاده از کارت امکان ویرایش و حذف وجود ندارد");
                                var lheader =
                                    Lang.ChangLanguage(
                                        "Header.Message", "پيام");
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage, lheader, MessageBoxButton.OK, MessageBoxImage.Warning);
                               
                            }
                            else
                            {
                                // Second rule for an unused card: if a receipt accounting document
                                // exists, the tab opens only after that document is revoked; with
                                // no document the tab opens at once.
                                if (data.Is_the_Accounting_Document_Registered_For_Gift_Card_Money(result))
                                {
                                    if (!data.Is_The_Accounting_Document_For_Receiving_Money_The_Gift_Card_Revoke(result))
                                    {
                                        var ltmessage = Lang.ChangLanguage(
                                            "To edit or remove, first, cancel the Receive",
                                            "برای ویرایش یا حذف ابتدا دریافت را باطل نمایید");
                                        var lheader =
                                            Lang.ChangLanguage(
                                                "Header.Message", "پيام");
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage, lheader, MessageBoxButton.OK, MessageBoxImage.Warning);

                                    }
                                    else
                                    {
                                        OpenEditGiftCard(selectedgiftcard);
                                    }

                                }
                                else
                                {
                                    OpenEditGiftCard(selectedgiftcard);
                                }

                               
                            }
                        }
                        else
                        {
                            // The card was in the grid but can no longer be found by its ID.
                            var ltmessage = Lang.ChangLanguage(
                                      "Cant Find a Gift Card",
                                      "کارت یافت نشد");
                            var lheader =
                                Lang.ChangLanguage(
                                    "Header.Message", "پيام");
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage, lheader, MessageBoxButton.OK, MessageBoxImage.Warning);

                        }

                    }
                }
            }
            catch (Exception exception)
            {

                SharedDLL.ClassExceptions.exeption(exception);
            }


           
        }
        private void OpenEditGiftCard(csGiftCard selectedgiftcard)
        {
            // The edit control is given only the ID and loads the card itself.
            var gc = new UcEditGiftCard(selectedgiftcard.GiftCardID);
            var tbcitem = new TabItem
            {
                Content = gc,
                Height = 40
            };
            // The tab caption is built from the card's serial so several open edit tabs can be
            // told apart.
            var ctab = new UcClosableTab(tbcMain, tbcitem)
            {
                lblName =
                {
                    Content = "ویرایش کارت هدیه (" + selectedgiftcard.SerialCard + "   )"
                }
            };

            tbcitem.Header = ctab;
            tbcMain.Items.Add(tbcitem);
            // Closing the tab returns keyboard focus to the tab control.
            ctab.btnClose.Click += (send11, e11) =>
            {
                tbcMain.Focus();
            };

            gc.btnEditGiftCard.Click += (ss, ee) =>
            {

                // Setting the source to null before reassigning forces the grid to rebuild from
                // the freshly loaded list after an edit.
                grdgiftcard.ItemsSource = null;
                grdgiftcard.ItemsSource = new GiftCardManagement().GetAllGiftCard();
                tbcMain.Focus();
            };

            // A delete reloads the grid the same way, so the removed card drops out of the list.
            gc.btnDeleteGiftCard.Click += (ss, ee) =>
            {
                tbcMain.Focus();
               
                grdgiftcard.ItemsSource = null;
              
                grdgiftcard.ItemsSource = new GiftCardManagement().GetAllGiftCard();

            };

            // Queued on the dispatcher so the focus call runs after this handler returns and the
            // new tab is in place.
            Dispatcher.BeginInvoke((Action)(() => { tbcitem.Focus(); }));
        }

        private void ucEditPerson_Loaded(object sender, RoutedEventArgs e)
        {
            new GiftCardManagement().GetAllGiftCard();
        }
    }
}
