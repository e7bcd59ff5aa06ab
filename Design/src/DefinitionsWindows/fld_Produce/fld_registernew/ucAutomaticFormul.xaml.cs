/*
 * Shows the automatic production formulas for the current user and turns each row the user marks
 * into a saved production document. fillList loads the rows for SharedClassStatic.USID, and the
 * select label flips every row's Select flag. For each selected row, the save button takes the
 * next manual document number, scales the formula's detail lines by the row's CanProduce_Count,
 * builds a ProduceDocHeader and saves it through InsertEditDeleteProduce. A success message and a
 * reload follow only when the last save returns positive values.
 */
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucAutomaticFormul.xaml
    /// </summary>
    public partial class ucAutomaticFormul : UserControl
    {

        #region Constructors
        /// <summary>
        /// One loader serves both fillList and the formula-detail lookup in the save handler.
        /// </summary>
        csGetProduceOperation OperationLoad = new csGetProduceOperation();
        csLanguageManage Lang = new csLanguageManage();
        public ucAutomaticFormul()
        {
            InitializeComponent();
            fillList();

        }
        #endregion
        #region Function

        private void lblSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Each row's flag is inverted rather than set, so rows that were already selected
                // become unselected.
                foreach (var item in grdAutomaticFormul.ItemsSource)
                {
                (item as csAutomaticProduce).Select = !(item as csAutomaticProduce).Select;
                }
                grdAutomaticFormul.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void fillList()
        {
            try
            {
                var item = OperationLoad.GetLisAutomaticFormul(SharedClassStatic.USID);
                // Clearing ItemsSource first makes the grid rebind even if the same list instance
                // comes back.
                grdAutomaticFormul.ItemsSource = null;
                grdAutomaticFormul.ItemsSource = item;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Save
        private void btnSaveSelectAutomatic_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            Tuple<decimal, decimal> _valueResult = null;

                // The cast works only while ItemsSource is still the List<csAutomaticProduce> that
                // fillList assigned.
                List<csAutomaticProduce> _list = grdAutomaticFormul.ItemsSource as List<csAutomaticProduce>;
                foreach (var item in _list.Where(w => w.Select).ToList())
                {
                    // Reset for each row, so the check after the loop reflects only the last saved
                    // document.
                    _valueResult = null;
                    List<csConsumeProduceCount> _deleteDetail = new List<csConsumeProduceCount>();
                    List<csProduceDetail> _produceDetail = new List<csProduceDetail>();


                    // The last manual code is read inside the loop, so each document's number is
                    // taken after the previous document has been saved.
                    decimal _docNumber = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().GetLastProducManullCode(new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext);
                    // Example: a last code of 41 gives 42, and 0 or less gives 1.
                    if (_docNumber > 0)
                    {
                        _docNumber = _docNumber + 1;
                    }
                    else
                    {
                        _docNumber = 1;
                    }

                    _produceDetail.AddRange(OperationLoad.GetlistProduceDetailFromFormul(item.ProduceID));
                    for (int i = 0; i < _produceDetail.Count; i++)
                    {
                        // The ?? applies to the whole product, so a null in either factor gives 0.
                        // Example: CountOld 2 and CanProduce_Count 5 give a Count of 10, and with
                        // a Fee of 3 the line amount becomes 30.
                        _produceDetail[i].ProduceDetail_Count = _produceDetail[i].ProduceDetail_CountOld * item.CanProduce_Count ?? 0;
                        // The amount stays on the side it came from: lines with a positive Bed
                        // amount get a new Bed amount, and all others get it in Bes.
                        if (_produceDetail[i].ProduceDetail_TotalAmountBed > 0)
                        {
                            _produceDetail[i].ProduceDetail_TotalAmountBed = _produceDetail[i].ProduceDetail_Count * _produceDetail[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            _produceDetail[i].ProduceDetail_TotalAmountBes = _produceDetail[i].ProduceDetail_Count * _produceDetail[i].ProduceDetail_Fee;
                        }
                    }
                    var _produceDoc = new AccountingDataContext.ProduceDocHeader();


                    _produceDoc.ProduceDocHeader_Date = DateTime.Now;
                    _produceDoc.ProduceDocHeader_DateSet =  DateTime.Now;
                    _produceDoc.ProduceDocHeader_Recycle = false;
                    _produceDoc.ProduceDocHeader_AccountingDocId = 0;
                    // The header total sums only the lines with a positive Bed amount, each
                    // rounded to 4 decimal places.
                    _produceDoc.ProduceDocHeader_TotalAmount = _produceDetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(p => Math.Round(p.ProduceDetail_TotalAmountBed, 4));
                    _produceDoc.ProduceDocHeader_Description = "";
                    _produceDoc.ProduceDocHeader_USID = SharedClassStatic.USID; 
                    _valueResult = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SaveProduceDocument(_produceDoc, _produceDetail, _docNumber, _deleteDetail, 1, 0);


                }
                // If no row was selected, _valueResult stays null, so no message is shown and the
                // grid is not reloaded.
                if (_valueResult != null && _valueResult.Item1 > 0 && _valueResult.Item2 > 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    fillList();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
