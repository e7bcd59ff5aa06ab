/*
 * Issues a new discount card for one customer from a fixed point value, and shows that customer's
 * existing cards with point totals. The four-argument constructor fixes the customer, invoice and
 * point value and locks their inputs. On Loaded the expiry defaults to 30 days ahead, the card
 * number is fetched and the card list is loaded. Saving inserts through the shared discountCard
 * instance and reloads the list. The view button opens the selected card's invoice through a
 * method looked up by name on frmPass.
 */
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_CustomerClub
{
    /// <summary>
    /// Interaction logic for uc_NewDiscountCard.xaml
    /// </summary>
    public partial class uc_NewDiscountCard : UserControl
    {
        #region Fields (4)

        /// <summary>
        /// Host object that must expose a public loadFactorConfirm method for Button_Click. It must
        /// be set before that button is used, since Button_Click calls GetType on it.
        /// </summary>
        public object frmPass = null;
        decimal pointPrice;
        int customer_ID;
        string nameFamily;
        int factorID;

        SharedDLL.fld_ControlClass.fld_CustomerClub.csDiscountCard discountCard = new SharedDLL.fld_ControlClass.fld_CustomerClub.csDiscountCard();

        #endregion Fields

        #region Constructors (4)
        /// <summary>
        /// Leaves pointPrice, customer_ID and factorID at zero, so loading and saving then pass
        /// customer 0.
        /// </summary>
        public uc_NewDiscountCard()
        {
            InitializeComponent();
        }
        public uc_NewDiscountCard(decimal pointPrice, int customer_ID, string nameFamily, int factorID)
        {
            InitializeComponent();
            this.pointPrice = pointPrice;
            this.customer_ID = customer_ID;
            this.nameFamily = nameFamily;
            this.factorID = factorID;
            btnCustomer.IsEnabled = false;
            btnCustomer.Content = nameFamily;
            // "#,#" groups thousands, so 1234567 shows as 1,234,567; a point price of 0 shows as
            // an empty box.
            txtPointPrice.Text = pointPrice.ToString("#,#");
            txtPointPrice.IsReadOnly = true;

        }

        void LoadCards()
        {
            csCustomerClubExtraData csCustomerClubExtraData = new csCustomerClubExtraData();

            // The totals come back through the out parameter, replacing the instance created
            // above. Cards are sorted newest expiry first.
            var discountCards = discountCard.LoadData(customer_ID, out csCustomerClubExtraData).OrderByDescending(p => p.ExpireDate);

            grdCards.ItemsSource = null;
            grdCards.ItemsSource = discountCards;

            // Same "#,#" format as the point price, so any total of zero appears blank.
            txtAllPreviousPoint.Text = csCustomerClubExtraData.AllPoint.ToString("#,#");
            txtAllExpireDatePoint.Text = csCustomerClubExtraData.AllExpirePoint.ToString("#,#");
            txtAllUsablePoint.Text = csCustomerClubExtraData.AllUsablePoint.ToString("#,#");
            txtAllUsedPoint.Text = csCustomerClubExtraData.AllUsedPoint.ToString("#,#");
        }
        #endregion Constructors

        #region Events (2)

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            dtpExpireDate.SelectedDateTime = DateTime.Now.AddDays(30);
            // The number shown is whatever GetLastNumber returns; BtnSave_Click parses it back as
            // a decimal.
            txtCardNumber.Text = discountCard.GetLastNumber().ToString();
            LoadCards();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Disabled first, then the card is built from the box values. decimal.Parse throws on
            // a non-numeric card number, and ExpireDate is null if the picker has no date.
            btnSave.IsEnabled = false;
            discountCard.Insert(new csDiscountCard()
            {
                CardNumber = decimal.Parse(txtCardNumber.Text),
                ExpireDate = dtpExpireDate.SelectedDateTime,
                customerID = customer_ID,
                FactorID = factorID,
                pointPrice = pointPrice
            });

            LoadCards();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // FactorID of the selected card is the invoice to open; no selection does nothing.
            var selectedCard = grdCards.SelectedItem as csDiscountCard;
            if (selectedCard == null)
                return;
            int factorType = selectedCard.FactorID;
            // GetMethod finds the method by name on frmPass's runtime type; if there is none,
            // nothing happens. The six arguments are passed by position, so they must match that
            // method's signature. Whatever it returns becomes the content of a new modal window.
            var fctSell = frmPass.GetType().GetMethod("loadFactorConfirm");
            if (fctSell != null)
            {
                bool isChangeLang = false;
                var winSell = fctSell.Invoke(frmPass, new object[] { 2, Convert.ToInt32(factorType), isChangeLang, true, true, true });

                Window win = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontSize = this.FontSize,
                    FontFamily = this.FontFamily,
                    Content = winSell,
                    Title = "فاکتور فروش"
                };
                // Topmost keeps the invoice window above other windows while it is open, and
                // ShowDialog blocks until it closes.
                win.Topmost = true;
                win.ShowInTaskbar = true;
                win.ShowDialog();
            }
        }

        #endregion Events
    }
}
