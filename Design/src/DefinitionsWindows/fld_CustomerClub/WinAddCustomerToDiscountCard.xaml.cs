/*
 * A window for choosing which of a customer's discount cards with remaining balance to apply to an
 * invoice total, and whether a discount document should be issued. On load, cards already in the
 * passed-in list are ticked in the grid. Ticking cards updates the summed card value and the
 * amount of the invoice price still left to pay. On closing, the ticked cards replace the public
 * DiscountCards list, and willInsertDocument holds the last choice made with the two document
 * buttons.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_CustomerClub
{
    /// <summary>
    /// Interaction logic for WinAddCustomerToDiscountCard.xaml
    /// </summary>
    public partial class winUseDiscountCard : Window
    {
        private int customerID;
        private decimal FactorPrice;
        /// <summary>
        /// On input, the cards chosen earlier; on closing, it is replaced by exactly the cards
        /// ticked in the grid.
        /// </summary>
        public List<csDiscountCard> DiscountCards = new List<csDiscountCard>();
        RepositoryService reposit = new RepositoryService();
        public bool willInsertDocument { get; private set; }= false;

        public winUseDiscountCard(int _customerID, decimal _FactorPrice, List<csDiscountCard> _discountCards,bool _willInsertDoc)
        {
            InitializeComponent();
            customerID = _customerID;
            FactorPrice = _FactorPrice;
            txtFactorPrice.Text = FactorPrice.ToString("#,#");
            DiscountCards = _discountCards;
            willInsertDocument = _willInsertDoc;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            csDiscountCard cs = new csDiscountCard();
            // Only cards with positive Remain are listed. Earlier choices are matched by
            // CardNumber, and any that are no longer listed drop out of DiscountCards when the
            // window closes.
            var qry = cs.LoadDataFoUseCard(customerID).Where(p => p.Remain > 0).ToList();
            foreach (var item in DiscountCards)
            {
                var chk = qry.FirstOrDefault(p => p.CardNumber == item.CardNumber);
                if (chk != null)
                {
                    chk.isSelect = true;
                }
            }
            grdCards.ItemsSource = null;
            grdCards.ItemsSource = qry;
            // The two buttons are kept opposite: only the one that would change the current choice
            // is enabled.
            if(willInsertDocument)
                btnSaveDoc.IsEnabled = false;
            else
                btnDontSaveDoc.IsEnabled = false;

        }
       

        /// <summary>
        /// Shows the card-selection panel and hides the price summary panel; Button_Click below
        /// does the reverse.
        /// </summary>
        private void BtnCardSelect_Click(object sender, RoutedEventArgs e)
        {
            gpSelectCard.Visibility = Visibility.Visible;
            gpPointPrice.Visibility = Visibility.Hidden;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            gpSelectCard.Visibility = Visibility.Hidden;
            gpPointPrice.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Recomputes whenever the select column changes. For an invoice of 1,000,000 with ticked
        /// cards of 300,000 and 200,000, the boxes show 500,000 and 500,000. The remainder goes
        /// negative when the cards exceed the total, and a zero sum shows as an empty box because
        /// of the #,# format.
        /// </summary>
        private void TableView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colSelect)
            {
                var qry = grdCards.ItemsSource as List<csDiscountCard>;
                var selectOrderSum = qry.Where(p => p.isSelect).Sum(p => p.Remain);
                txtPointPrice.Text = selectOrderSum.ToString("#,#");
                txtRemainPrice.Text = (FactorPrice-selectOrderSum).ToString("#,#");
            }
        }

        /// <summary>
        /// Runs on every close path, so even a plain close stores the current ticks in
        /// DiscountCards.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DiscountCards = (grdCards.ItemsSource as List<csDiscountCard>).Where(p => p.isSelect).ToList();
        }

        private void BtnSaveDoc_Click(object sender, RoutedEventArgs e)
        {
            willInsertDocument = true;
            btnSaveDoc.IsEnabled = false;
            btnDontSaveDoc.IsEnabled = true;
            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("در صورتی که فاکتور را ذخیره کنید، سند تخیف صادر خواهد شد","",MessageBoxButton.OK,MessageBoxImage.Asterisk);
        }

        private void BtnDontSaveDoc_Click(object sender, RoutedEventArgs e)
        {
            willInsertDocument = false;
            btnSaveDoc.IsEnabled = true;
            btnDontSaveDoc.IsEnabled = false;
        }
    }
}
