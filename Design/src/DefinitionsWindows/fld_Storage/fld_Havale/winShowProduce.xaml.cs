/*
 * Looks up a production document for a stock receipt and turns its rows into receipt lines. The
 * constructor stores the receipt kind (ReferID) and whether the window only displays. Pressing
 * Enter in the number box runs LoadProduce, which clears the previous result, finds the live
 * document, refuses one already used, filters its detail rows and binds them to the grid. The
 * document's id is kept in loadedProduceID between loading and confirming, so OK works only after
 * a load has passed every check. On OK the rows are mapped to ClassFactorDetail and the window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Picks a production document for a receipt, as winShowFactor picks an invoice: the number
    /// typed loads the document's rows that the receipt moves (the produced goods for an entry
    /// receipt, 34; the consumed goods for an exit receipt, 35). A document a receipt was already
    /// issued from is refused. Confirming hands the rows (lstProduceHavale) and the document
    /// (ProduceID) back to ucHavale; closing sets ucHavale.IsCancel.
    /// </summary>
    public partial class winShowProduce : Window
    {
        private int ReferID;
        /// <summary>
        /// When true, the number box is read-only and Enter never starts a lookup, so the window
        /// only shows.
        /// </summary>
        private bool isShow;
        private int FactorID;
        /// <summary>
        /// Id of the document whose rows the grid shows; zero while none is loaded, and btnOk then
        /// does nothing. It reaches the public ProduceID only on confirm, so ProduceID stays 0 if
        /// the window is closed any other way.
        /// </summary>
        private int loadedProduceID = 0;
        private csGetProduceOperation LoadOperation = new csGetProduceOperation();
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public int ProduceID = 0;
        /// <summary>
        /// Replaced as a whole on confirm; it stays empty when nothing was confirmed.
        /// </summary>
        public List<ClassFactorDetail> lstProduceHavale = new List<ClassFactorDetail>();

        public winShowProduce(int _ReferID, bool _isShow, int _FactorID = 0)
        {
            InitializeComponent();
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            ReferID = _ReferID;
            isShow = _isShow;
            FactorID = _FactorID;
            if (isShow)
                txtNumber.IsReadOnly = true;
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtNumber.Focus();
            // Any ReferID other than 34 is titled as consumed goods.
            lblTitle.Content = ReferID == 34 ? Lang.ChangLanguage("Message.ProducedGoods", "کالاهای تولید شده") : Lang.ChangLanguage("Message.ConsumedGoods", "کالاهای مصرف شده");
        }

        private void txtNumber_KeyUp_1(object sender, KeyEventArgs e)
        {
            decimal number;
            // Only Enter starts a lookup, and only for text that parses as a number; "12a" does
            // nothing.
            if (e.Key == Key.Return && !isShow && decimal.TryParse(txtNumber.Text, out number))
                LoadProduce(number);
        }

        private void LoadProduce(decimal number)
        {
            try
            {
                // Cleared first so that a failed lookup (not found, already issued or an
                // exception) leaves no earlier rows or id for OK to confirm.
                grdProduce.ItemsSource = null;
                loadedProduceID = 0;
                txbDate.Text = "";
                ProduceDocHeader header;
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Matches the manually entered document code; a null recycle flag counts as
                    // live, and if several documents share the code the first one is taken.
                    header = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == number && (w.ProduceDocHeader_Recycle == null || w.ProduceDocHeader_Recycle == false)).FirstOrDefault();
                }
                if (header == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotFound", "سند تولید با این شماره یافت نشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // A true result means a receipt was already issued from this document, so it is
                // refused before any rows are read.
                if (LoadOperation.GetProduceHavale(header.ProduceDocHeader_ID))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProduceHavaleIssued", "از روی این سند تولید قبلا حواله صادر شده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }
                // Entry receipts keep rows with a positive Bed amount whose type is not 2; exit
                // receipts keep rows with a positive Bes amount and type 1. For example, a row
                // with Bed 5, Bes 0 and type 1 appears on an entry receipt but not on an exit one.
                List<csProduceDetail> rows = LoadOperation.GetlistProduceDetail(header.ProduceDocHeader_ID)
                    .Where(w => ReferID == 34
                        ? w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType != 2
                        : w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == 1)
                    .ToList();
                // Set only after every check has passed, so confirming always refers to the rows
                // now in the grid.
                loadedProduceID = header.ProduceDocHeader_ID;
                txbDate.Text = header.ProduceDocHeader_Date != null ? header.ProduceDocHeader_Date.Value.ToShortDateString() : "";
                grdProduce.ItemsSource = rows;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csProduceDetail> rows = grdProduce.ItemsSource as List<csProduceDetail>;
                // Also stops when the filter left no rows.
                if (rows == null || rows.Count == 0 || loadedProduceID == 0)
                    return;
                // Each row becomes an unsaved receipt line (FactorID 0). The count fills both
                // DisplayCount and FactorDetail_Count, and the store is given both as fields and
                // as SelectedStore, where a null store id becomes 0.
                lstProduceHavale = rows.Select(p => new ClassFactorDetail
                {
                    DisplayCount = p.ProduceDetail_Count,
                    FactorDetail_Count = p.ProduceDetail_Count,
                    FactorDetail_FactorID = 0,
                    FactorDetail_ProductID = p.ProduceDetail_ProductAndCustomerID,
                    FactorDetail_ProductCode = p.ProduceDetail_ProductAndCustomerCode,
                    FactorDetail_ProductName = p.ProduceDetail_ProductAndCustomerName,
                    FactorDetail_StoreID = p.ProduceDetail_StoreID,
                    FactorDetail_StoreName = p.ProduceDetail_StoreName,
                    SelectedStore = new ClassFactorDetail.StoreProduct { StoreID = p.ProduceDetail_StoreID ?? 0, StoreName = p.ProduceDetail_StoreName },
                    RatioSecondTofirst = p.RatioSecondTofirst,
                    RatioThirdToSecond = p.RatioThirdToSecond,
                    unit1 = p.unit1,
                    unit2 = p.unit2,
                    unit3 = p.unit3,
                    visible = Visibility.Hidden,
                    lstSerial = p.lstSerial
                }).ToList();
                // Set before Close so the caller sees it once ShowDialog returns.
                ProduceID = loadedProduceID;
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
            ucHavale.IsCancel = true;
        }
    }
}
