/*
 * Dialog that collects quantity entries for one product (ProductId) in producqtyw. It starts from
 * a copy of the entries passed in. The list view shows only the entries whose Produce_ProduceID
 * matches ProductId, but producqtyw keeps entries for every product. When the window closes by any
 * route, the whole list, including other products' entries, is handed to
 * mainWindows.ChangeObjectCintent.
 */
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    public partial class WinSubQtyAdd : Window
    {
        int ProductId = 0;
        int TypeEnter = 0;
        int typeExit = 0;
        decimal Qty = 0;
        public List<csConsumeProduceCount> producqtyw = new List<csConsumeProduceCount>();
        public WinSubQtyAdd(int _ProductId, int _TypeEnter, int _typeExit, decimal _Qty, List<csConsumeProduceCount> _producqtyw)
        {
            ProductId = _ProductId;
            TypeEnter = _TypeEnter;
            typeExit = _typeExit;
            Qty = _Qty;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            lang.ConvertLanguage(this);
            // With a null input list, producqtyw starts empty and the list view gets no
            // ItemsSource until the first insert.
            if (_producqtyw != null)
            {
                foreach (csConsumeProduceCount item in _producqtyw)
                {
                    // Each entry is copied into a new object, so changes made here do not touch
                    // the caller's objects.
                    csConsumeProduceCount pr = new csConsumeProduceCount();
                    pr.Produce_ProduceID = item.Produce_ProduceID;
                    pr.Produce_QTY = item.Produce_QTY;
                    pr.Produce_Type = item.Produce_Type;
                    producqtyw.Add(pr);

                }                

                // Where is evaluated lazily. Items.Refresh makes the view enumerate the filter
                // again against the current producqtyw.
                lsvInsertsub.ItemsSource = producqtyw.Where(w => w.Produce_ProduceID == ProductId);
                lsvInsertsub.Items.Refresh();

            }
        }

        void insertinlist()
        {
            try
            {

                // Blank input adds nothing. Non-numeric input makes decimal.Parse throw before the
                // text box is cleared, so the typed text stays for correction.
                if (txtinsert.Text.Trim() != "")
                {

                    var p = new csConsumeProduceCount();
                    p.Produce_QTY =decimal.Parse(txtinsert.Text);
                    p.Produce_ProduceID = ProductId;
                    // Entries added here always get Produce_Type 0; copied entries keep their
                    // original type.
                    p.Produce_Type = 0;
                    producqtyw.Add(p);

                }
                txtinsert.Text = "";
                lsvInsertsub.ItemsSource = producqtyw.Where(w => w.Produce_ProduceID == ProductId);
                lsvInsertsub.Items.Refresh();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
        #region Event
        private void btninsert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                insertinlist();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtinsert_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    insertinlist();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
      

        private void btninsertInForm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

   
        private void lsvInsertSerials_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every close, whether from btninsertInForm or the window frame, so the list is
        /// always passed back, even when no entry was added.
        /// </summary>
        private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Classes.StaticVariable.mainWindows.ChangeObjectCintent(producqtyw);
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtinsert.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion
    }

}
