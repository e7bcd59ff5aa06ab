/*
 * Lets the user enter consumed quantities against a product's template quantity entries and sends
 * the rows back to the main window. The constructor stores the ids and any earlier consumption
 * rows, and loads the template entries for the product. It then calls Fill, which builds one grid
 * row per shown entry into listQty, and listQty stays the grid's ItemsSource. Editing the
 * consumed-quantity cell recomputes that row's remaining quantity from its original quantity. The
 * insert button passes listQty to the main window and closes the window.
 */
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;


namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for WinProduceConsume.xaml
    /// </summary>
    public partial class WinProduceConsume : Window
    {

        /// <summary>
        /// Template quantity entries for productId, loaded once in the constructor and read only by
        /// Fill.
        /// </summary>
        List<TempProduceQTY> listTemp = new List<TempProduceQTY>();
        /// <summary>
        /// Earlier consumption rows supplied by the caller and matched to template entries by
        /// Produce_EnterId; the empty default is kept when null is passed.
        /// </summary>
        public List<csConsumeProduceCount> ListConsum = new List<csConsumeProduceCount>();

        csGetProduceOperation LoadOperation = new csGetProduceOperation();

        int productId = 0;
        int MainDocId = 0;
        int DocId = 0;

        /// <summary>
        /// Rows bound to the grid and later handed to the main window; cell edits and recalculation
        /// change these objects in place.
        /// </summary>
        List<csConsumeProduceCount> listQty = new List<csConsumeProduceCount>();
        /// <summary>
        /// Row number stamped on each built row. It starts at 1 and advances once per template
        /// entry, including entries that Fill skips, so the shown numbers can jump.
        /// </summary>
        int rowcount = 1;
        int Entercolcount = 0;
        int selectConcumeRow = 0;

        public WinProduceConsume(int _productId, int _MainDocId, int _DocId, List<csConsumeProduceCount> _ListConsum)
        {
            productId = _productId;
            MainDocId = _MainDocId;
            DocId = _DocId;

            if (_ListConsum != null)
                ListConsum = _ListConsum;

            InitializeComponent();

            csLanguageManage langMng = new csLanguageManage();
            langMng.ConvertLanguage(this, 2);

            listTemp = LoadOperation.GetAllTempProduce(productId);

            Fill();
            StaticVariable.mainWindows.ObjextAllSetting = null;

        }

        /// <summary>
        /// Builds listQty from listTemp. With no earlier consumption, every entry becomes a row
        /// with nothing consumed. Otherwise only entries whose QtyID matches an earlier row's
        /// Produce_EnterId are shown, with the remaining quantity set to the original minus the
        /// consumed amount. A null template quantity makes .Value throw, and the catch reports it
        /// before the grid is bound.
        /// </summary>
        void Fill()
        {
            try
            {
                foreach (var item in listTemp)
                {
                    if (ListConsum.Count > 0)
                    {
                        var DocQty = ListConsum.Where(w => w.Produce_EnterId == item.TempProduceQTY_QtyID).FirstOrDefault();

                        if (DocQty != null)
                        {
                            csConsumeProduceCount doc = new csConsumeProduceCount();
                            doc.row = rowcount;
                            doc.Produce_MainDocID = MainDocId;
                            doc.Produce_DocID = item.TempProduceQTY_QtyID;
                            doc.Produce_ProduceID = productId;
                            doc.Produce_IDTemp = item.TempProduceQTY_ID;

                            // Example: a template quantity of 10 with 3 consumed earlier gives
                            // DocQTY 7, OldQTY 10 and QTY 3; a consumed value of 0 or less is
                            // treated as nothing consumed.
                            if (DocQty.Produce_QTY > 0)
                            {
                                doc.Produce_DocQTY = item.TempProduceQTY_QTY.Value - DocQty.Produce_QTY;
                                doc.Produce_OldQTY = item.TempProduceQTY_QTY.Value;
                                doc.Produce_QTY = DocQty.Produce_QTY;
                            }
                            else
                            {
                                doc.Produce_DocQTY = item.TempProduceQTY_QTY.Value;
                                doc.Produce_OldQTY = item.TempProduceQTY_QTY.Value;
                                doc.Produce_QTY = 0;
                            }

                            if (item.TempProduceQTY_DatetimeEnter.HasValue)
                            {
                                doc.Produce_dateEnter = item.TempProduceQTY_DatetimeEnter.Value;

                            }
                            listQty.Add(doc);
                        }

                    }

                    else
                    {

                        csConsumeProduceCount doc = new csConsumeProduceCount();
                        doc.row = rowcount;
                        doc.Produce_MainDocID = MainDocId;
                        doc.Produce_DocQTY = item.TempProduceQTY_QTY;
                        doc.Produce_DocID = item.TempProduceQTY_QtyID;
                        doc.Produce_IDTemp = item.TempProduceQTY_ID;
                        doc.Produce_ProduceID = productId;
                        doc.Produce_QTY = 0;
                        doc.Produce_OldQTY = item.TempProduceQTY_QTY.Value;

                        if (item.TempProduceQTY_DatetimeEnter.HasValue)
                        {
                            doc.Produce_dateEnter = item.TempProduceQTY_DatetimeEnter.Value;
                        }
                        listQty.Add(doc);
                    }

                    rowcount++;

                }
                lsvInsertsub.ItemsSource = listQty;
                lsvInsertsub.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvInsertsub_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only an edit in the consumed-quantity column triggers recalculation, while focus returns
        /// to the grid after an edit in any column.
        /// </summary>
        private void lsvInsertsub_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {

                if (e.Column == colConsumQty)
                {

                    var rowObj = e.Row.Item as csConsumeProduceCount;
                    // CellEditEnding runs before the edited value reaches the bound object. The
                    // work is therefore queued at Background priority so it runs after the row is
                    // committed, when Produce_QTY holds the new value.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            lsvInsertsub.CommitEdit(DataGridEditingUnit.Row, true);
                            // Keeps the consumed amount within the original quantity: OldQTY 10
                            // with QTY 4 gives DocQTY 6, while QTY 12 is clamped to 10 with DocQTY
                            // 0.
                            if (rowObj.Produce_QTY <= rowObj.Produce_OldQTY)
                                rowObj.Produce_DocQTY = rowObj.Produce_OldQTY - rowObj.Produce_QTY;
                            else
                            {
                                rowObj.Produce_DocQTY = 0;
                                rowObj.Produce_QTY = rowObj.Produce_OldQTY;
                            }

                            // Clearing and rebinding the same list makes the grid re-read the
                            // recalculated values.
                            lsvInsertsub.ItemsSource = null;
                            lsvInsertsub.ItemsSource = listQty;
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }), DispatcherPriority.Background);
                }

                lsvInsertsub.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Passes the listQty list itself to the main window's ChangeObjectCintent before closing
        /// the window.
        /// </summary>
        private void btninsertInForm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StaticVariable.mainWindows.ChangeObjectCintent(listQty);

                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvInsertsub_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

}
