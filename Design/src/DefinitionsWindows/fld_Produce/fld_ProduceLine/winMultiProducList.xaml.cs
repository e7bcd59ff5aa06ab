/*
 * Lists multi-produce headers in a grid and opens each one in its own closable tab. When the
 * window loads, FillList reads the headers from the database into produceList, and the grid is
 * then bound to that list. The search box filters the same list by title, so searches cover only
 * what was loaded at that point. Double-clicking a row opens a tab whose content is a
 * UcLineProduceSub built from the selected row's id and title.
 */
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_ProduceLine
{
    /// <summary>
    /// Interaction logic for winMultiProducList.xaml
    /// </summary>
    public partial class WinMultiProducList : Window
    {
        List<csProduceList> Listmulprudce = new List<csProduceList>();
        public WinMultiProducList()
        {
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage leLanguageManage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            leLanguageManage.ConvertLanguage(this, 2);
        }

        public WinMultiProducList(List<csProduceList> _Listmulprudce)
        {
            this.Listmulprudce = _Listmulprudce;
            InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage leLanguageManage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            leLanguageManage.ConvertLanguage(this, 2);
            // The grid is made read-only only when the window is built with a list.
            dtgMultiProduceReg.IsReadOnly = true;

        }

        /// <summary>
        /// اضافه کردن برگه جدید
        /// </summary>
        private void InsertTab(int _idf, int _frmtype)
        {
            try
            {
                // Reads the grid's selected row directly, so this must only be called while a row
                // is selected.
                TabItem leNewItem = new TabItem();
                // The header control is given both the tab control and this tab.
                ucClosableTab uctb = new ucClosableTab(tbMain, leNewItem);
                uctb.lblName.Content = (dtgMultiProduceReg.SelectedItem as csProduceList).Title;
                leNewItem.Header = uctb;
                // The form type is passed through unchanged; the double-click handler always
                // passes 0.
                UcLineProduceSub uclop = new UcLineProduceSub((int)(dtgMultiProduceReg.SelectedItem as csProduceList).id, (dtgMultiProduceReg.SelectedItem as csProduceList).Title, _frmtype);
                leNewItem.Content = uclop;
                tbMain.Items.Add(leNewItem);
                // Selects the new tab; opening the same row again adds another tab rather than
                // reusing the first.
                leNewItem.IsSelected = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void dtgAdvancedProduceReg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so a double-click without a
                // selection opens nothing.
                if (dtgMultiProduceReg.SelectedIndex != -1)
                {
                    int ID = (int)(dtgMultiProduceReg.SelectedItem as csProduceList).id;
                    InsertTab(ID, 0);
                    // Marks the event as handled so it is not routed further up.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
        }

        private void txtTitleSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Whitespace-only text restores the full list. String.Contains is ordinal and
                // case-sensitive, so "ab" does not match "AB".
                if (txtTitleSearch.Text.Trim() != "")
                {
                    dtgMultiProduceReg.ItemsSource = produceList.Where(W => W.Title.Contains(txtTitleSearch.Text)).ToList();
                    dtgMultiProduceReg.Items.Refresh();
                }
                else
                {
                    dtgMultiProduceReg.ItemsSource = produceList;
                    dtgMultiProduceReg.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Stays empty until FillList runs, and also stays empty if no header qualifies.
        /// </summary>
        List<csProduceList> produceList = new List<csProduceList>();
        void FillList()
        {
            try
            {
                // Only rows with the recycle flag false are listed. Rows whose DateSet has no
                // value are skipped.
                List<MultiProduceHeader> leLstProduce = ClassDataBaseAsan7.asan_dbAsan7.MultiProduceHeaders.Where(w => w.MultiProduceHeader_Recycle == false).ToList();
                // If no rows come back, produceList keeps its previous value instead of being
                // reset.
                if (leLstProduce.Count > 0)
                {
                    produceList = leLstProduce.Where(l => l.MultiProduceHeader_DateSet.HasValue).Select(l => new csProduceList()
                    {
                        id = l.MultiProduceHeader_ID,
                        Level = 0,
                        DateCreate = l.MultiProduceHeader_DateSet.Value.Date,
                        Title = l.MultiProduceHeader_Title,
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // FillList must run before the binding, because ItemsSource takes whatever list
                // reference produceList holds at this moment.
                FillList();
                dtgMultiProduceReg.ItemsSource = produceList;
                dtgMultiProduceReg.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
