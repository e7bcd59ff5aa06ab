/*
 * Loads import-product currency records into a DevExpress grid when the control is built, and lets
 * the user show or hide groups of the grid's columns. Each click handler owns one bool field that
 * starts false. The first click on a button sets its columns visible, the next click hides them,
 * and so on. The flags are independent, so the column groups can be open in any combination.
 * Nothing here reloads the grid after construction.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Grid;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucReportImortProductCurrncy.xaml
    /// </summary>
    public partial class ucReportImortProductCurrncy : UserControl
    {
        /// <summary>
        /// Creates the XAML-defined controls, then fills the grid once.
        /// </summary>
        public ucReportImortProductCurrncy()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because that call creates
            // grdCardexImportProduct; before it the grid field is null.
            GetAllImportPriduct();
        }
        /// <summary>
        /// Fetches the list from csCurrencyOrdersManagement and binds it as the grid's rows. If the
        /// fetch throws, both assignments are skipped and the grid keeps its current source. The
        /// exception then goes to ClassExceptions.exeption with an empty string as its second
        /// argument.
        /// </summary>
        private void GetAllImportPriduct()
        {
            try
            {
                List<SharedDLL.usp_ImportProductResult> ListFIles = new SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyOrdersManagement().GetAllFileImportProductCurrncy();
                // Clearing the source before assigning makes the grid drop its previous rows and
                // rebind to the new list.
                grdCardexImportProduct.ItemsSource = null;
                grdCardexImportProduct.ItemsSource = ListFIles;
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// False means the next click on the price-unit button shows its columns; true means it
        /// collapses them.
        /// </summary>
        private bool toggelcolapsPriceUnit;
        private void priceunit_Click(object sender, RoutedEventArgs e)
        {

            // The flag is flipped only after both checks, so exactly one of these two separate if
            // blocks runs per click.
            if (!toggelcolapsPriceUnit)
            {
                CostFileDollar.Visible = true;
                RateTabdil.Visible = true;
                priceunit.Visible = true;
                PriceTotallRial.Visible = true;
                PriceUnitCurrncySourse.Visible = true;
                CurrencyFee.Visible = true;
                PriceUnitDollar.Visible = true;
            }
            if (toggelcolapsPriceUnit)
            {
                // Collapsing keeps PriceUnitDollar and priceunit visible and hides the other five
                // columns. For example, click one shows all seven columns and click two leaves
                // just these two. From then on, the two stay visible whatever the flag holds.
                PriceUnitDollar.Visible = true;
                priceunit.Visible = true;
                PriceUnitCurrncySourse.Visible = false;
                CurrencyFee.Visible = false;
                PriceTotallRial.Visible = false;
                RateTabdil.Visible = false;
                CostFileDollar.Visible = false;

            }
            toggelcolapsPriceUnit = !toggelcolapsPriceUnit;
        }

        /// <summary>
        /// Tracks the two proufourme columns; the first click shows them and the second hides them.
        /// </summary>
        private bool togglecolapsPouroufrm;
        private void prouform_Click(object sender, RoutedEventArgs e)
        {
            if (!togglecolapsPouroufrm)
            {
                proufourmedate.Visible = true;
                proufourmexpair.Visible = true;
            }
            else
            {
                proufourmedate.Visible = false;
                proufourmexpair.Visible = false;
            }
            togglecolapsPouroufrm = !togglecolapsPouroufrm;

        }

        /// <summary>
        /// Governs the six order columns that btnorder_Click shows and hides together.
        /// </summary>
        private bool togglecolapsOrther;
        private void btnorder_Click(object sender, RoutedEventArgs e)
        {
            if (!togglecolapsOrther)
            {
                orderconfirmaccess.Visible = true;
                orderdate.Visible = true;
                ordereatbar.Visible = true;
                orderfiledate.Visible = true;
                orderfilenumber.Visible = true;
                ordertypeaccess.Visible = true;
            }
            else
            {
                orderfiledate.Visible = false;
                orderfilenumber.Visible = false;
                ordertypeaccess.Visible = false;
                orderconfirmaccess.Visible = false;
                orderdate.Visible = false;
                ordereatbar.Visible = false;
            }
            togglecolapsOrther = !togglecolapsOrther;
        }


        /// <summary>
        /// Governs the three customer columns; it is separate from the other flags, so opening this
        /// group leaves the others as they are.
        /// </summary>
        private bool togglecolapsCustomer;
        private void btncoustomer_Click(object sender, RoutedEventArgs e)
        {
            if (!togglecolapsCustomer)
            {
                customercountery.Visible = true;
                customerkey.Visible = true;
                customerorgin.Visible = true;
            }
            else
            {
                customerkey.Visible = false;
                customercountery.Visible = false;
                customerorgin.Visible = false;
            }
            togglecolapsCustomer = !togglecolapsCustomer;

        }

        /// <summary>
        /// Governs the five takhsis columns handled by takhsisarz_Click.
        /// </summary>
        private bool togglecolapstakhsisarz;
        private void takhsisarz_Click(object sender, RoutedEventArgs e)
        {
            if (!togglecolapstakhsisarz)
            {
                takhsisbank.Visible = true;
                takhsisexpair.Visible = true;
                takhsisprice.Visible = true;
                takhsisrequst.Visible = true;
                takhsistypecurrncy.Visible = true;
            }
            else
            {
                takhsisbank.Visible = false;
                takhsisrequst.Visible = false;
                takhsistypecurrncy.Visible = false;
                takhsisexpair.Visible = false;
                takhsisprice.Visible = false;
            }
            togglecolapstakhsisarz = !togglecolapstakhsisarz;
        }

        /// <summary>
        /// Governs the eleven pay columns. Both branches touch the same eleven, so the group is
        /// never left half shown.
        /// </summary>
        private bool togglePay;
        private void btnpay_Click(object sender, RoutedEventArgs e)
        {
            if (!togglePay)
            {
                paybank.Visible = true;
                paybankpay.Visible = true;
                paybanktasviyh.Visible = true;
                paycurrncy.Visible = true;
                paypardakht.Visible = true;
                payrequest.Visible = true;
                paysarfi.Visible = true;
                paysovift.Visible = true;
                paysystem.Visible = true;
                paytasvih.Visible = true;
                payaccept.Visible = true;
            }
            else
            {
                paybanktasviyh.Visible = false;
                paysovift.Visible = false;
                paytasvih.Visible = false;
                paybankpay.Visible = false;
                paypardakht.Visible = false;
                paysarfi.Visible = false;
                payaccept.Visible = false;
                payrequest.Visible = false;
                paycurrncy.Visible = false;
                paysystem.Visible = false;
                paybank.Visible = false;
            }
            // Flipped after the visibility change, so the next click takes the opposite branch.
            togglePay = !togglePay;

        }

        /// <summary>
        /// Governs the eight tarkhis columns toggled by btntarkhiskala_Click.
        /// </summary>
        private bool toggletarkhiskala;
        private void btntarkhiskala_Click(object sender, RoutedEventArgs e)
        {
            if (!toggletarkhiskala)
            {
                tarkhisbargiry.Visible = true;
                tarkhisbargsabz.Visible = true;
                tarkhiscotazh.Visible = true;
                tarkhiskala.Visible = true;
                tarkhistarkhiskala.Visible = true;
                tarkhistype.Visible = true;
                tarkhisvajh.Visible = true;
                tarkhisvarizvajh.Visible = true;
            }
            else
            {
                tarkhiskala.Visible = false;
                tarkhistype.Visible = false;
                tarkhisbargsabz.Visible = false;
                tarkhiscotazh.Visible = false;
                tarkhisvajh.Visible = false;
                tarkhisvarizvajh.Visible = false;
                tarkhisbargiry.Visible = false;
                tarkhistarkhiskala.Visible = false;
            }
            toggletarkhiskala = !toggletarkhiskala;
        }

        /// <summary>
        /// Governs the two ship columns toggled by btntasvihkeshtirani_Click.
        /// </summary>
        private bool togglekeshtirani;
        private void btntasvihkeshtirani_Click(object sender, RoutedEventArgs e)
        {
            if (!togglekeshtirani)
            {
                shipcontiner.Visible = true;
                shipdaryaftresid.Visible = true;
            }
            else if (togglekeshtirani)
            {
                shipdaryaftresid.Visible = false;
                shipcontiner.Visible = false;
            }
            togglekeshtirani = !togglekeshtirani;
        }

        /// <summary>
        /// Governs the five azadsazi columns. It follows the same show-then-hide cycle as every
        /// other group here.
        /// </summary>
        private bool toggleazadsazi;
        private void btnazadsazi_Click(object sender, RoutedEventArgs e)
        {
            if (!toggleazadsazi)
            {
                azadsazibank.Visible = true;
                azadsazibishbord.Visible = true;
                azadsazikala.Visible = true;
                azadsazikasrtakhlih.Visible = true;
                azadsazisabz.Visible = true;
            }
            else
            {
                azadsazisabz.Visible = false;
                azadsazikala.Visible = false;
                azadsazibank.Visible = false;
                azadsazibishbord.Visible = false;
                azadsazikasrtakhlih.Visible = false;
            }
            toggleazadsazi = !toggleazadsazi;
        }
    }
}
