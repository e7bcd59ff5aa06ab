/*
 * Lists every commercial card in a grid and opens the entry form for adding or editing, reloading
 * the grid after each dialog closes or a delete succeeds. Search reads all cards through a fresh
 * data context and binds the materialized list. A double-click rereads the selected card from the
 * database and fills a ucCommercialCard with its values. It also makes the number read-only, which
 * the form treats as edit mode. Deleting is refused while any SummaryImports row still refers to
 * the card.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucCommercialCardsList.xaml
    /// </summary>
    public partial class ucCommercialCardsList : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucCommercialCardsList()
        {
            InitializeComponent();

            Search();
        }

        #region method
        private void Search()
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // ToList runs the query before the context is disposed, so the grid holds plain
                // objects that no longer need the connection.
                var SelectCommercialCard = db.CommercialCards.ToList();
                grdCommercialCards.ItemsSource = SelectCommercialCard;
                grdCommercialCards.RefreshData();
            }
        }
        #endregion

        #region  tool
        

        #region lsvCardsEvent
        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click with no row selected does nothing.
                if (grdCommercialCards.SelectedItem == null)
                {
                    return;
                }
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var SelectCommercialCard = db.CommercialCards.ToList();
                    ucCommercialCard UC = new ucCommercialCard();
                    // The card is reread by CardID so the form shows the stored values rather than
                    // the grid's copy. If the row is gone, CardsforText is null, the next line
                    // throws, and the catch below handles it.
                    int SelectedCard = (grdCommercialCards.SelectedItem as CommercialCard).CardID;
                    CommercialCard CardsforText = db.CommercialCards.FirstOrDefault(m => m.CardID == SelectedCard);

                    if (CardsforText.CardNumber != null)
                    {
                        // btnSave_Click reads this flag to update the existing card instead of
                        // refusing its number as a duplicate.
                        UC.txtCardNumber.IsReadOnly = true;



                    }

                    UC.txtCardNumber.Text = CardsforText.CardNumber.ToString();
                    UC.txtCompany.Text = CardsforText.CoOperate;
                    UC.txtCardName.Text = CardsforText.CardName;
                    // A national code stored as 0, for example from unparsable input, is shown as
                    // "0".
                    UC.txtNationalCode.Text = CardsforText.NationalCode.ToString();

                    Window Wnd =new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = UC,
                        FontFamily = (this.FontFamily),
                        FontSize = (this.FontSize),
                        Height = 300,
                        Width = 700,

                    };

                    // ShowDialog blocks until the form closes, so Search then reloads the grid
                    // with whatever was saved.
                    Wnd.ShowDialog();
                    Search();
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// Opens an empty form whose number box stays editable, so the form will only insert a
        /// number that is not already in use.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ucCommercialCard UC = new ucCommercialCard();
            Window Wnd = new Window()
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Content = UC,
                FontFamily = (this.FontFamily),
                FontSize = (this.FontSize),
                Height = 300,
                Width = 700,

            };

            Wnd.ShowDialog();
            Search();

        }

        private void MenuDelete_Click(object sender, RoutedEventArgs e)
        {
            CommercialCard CC = new CommercialCard();
            if (grdCommercialCards.SelectedItem == null)
            {
                return;
            }
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                int SelectedCard = (grdCommercialCards.SelectedItem as CommercialCard).CardID;
                CommercialCard CommercialCardDelete = db.CommercialCards.FirstOrDefault(m => m.CardID == SelectedCard);
                // A card referenced by any SummaryImports row is kept and the user is told why;
                // only unreferenced cards reach DeleteOnSubmit.
                if (db.SummaryImports.Any(m => m.CommercialCardID == SelectedCard ))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SummaryImport", "شما امکان حذف نمودن این کارت را ندارید . این کارت در فرم خلاصه واردات استفاده شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    db.CommercialCards.DeleteOnSubmit(CommercialCardDelete);
                    db.SubmitChanges();
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SummaryImport", "کارت بازرگانی با موفقیت حذف شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,
                        MessageBoxImage.Information);

                    // Reloading after the delete removes the row from the grid.
                    Search();
                }

            }
        }
        #endregion


        #endregion

    }
}
