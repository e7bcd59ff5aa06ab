/*
 * Maintains a list of minute ranges, each carrying an amount, shown in the grid grdPrice. The list
 * is loaded once when the window is built and reloaded after every successful save.
 * Double-clicking a row copies its values into the text boxes and remembers its ID in EditId, so
 * the next save edits that row instead of adding one. Before saving, CheckConfilict tests the
 * typed range against the loaded list, and the save is refused if it overlaps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Amanat;
namespace Design.DefinitionsWindows.fld_AmanatKala
{
    public partial class WinAddAmanatCalculateModel
    {
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The same list is bound to the grid and searched by CheckConfilict, so overlap checks are
        /// only as current as the last loadAmanatRange call.
        /// </summary>
        private List<csAmanatRange> lstAmanatRand = new List<csAmanatRange>();
        /// <summary>
        /// Null means the next save adds a new range. It is set by a double-click and cleared only
        /// after a save that returns a positive result.
        /// </summary>
        private int? EditId = null;
        public WinAddAmanatCalculateModel()
        {
            InitializeComponent();
            loadAmanatRange();
        }
        private void loadAmanatRange()
        {
            try
            {
                lstAmanatRand = new GetAmanatKalaRange().getListAmanatrange();
                // Clearing ItemsSource before assigning makes the grid rebind to the newly loaded
                // list.
                grdPrice.ItemsSource = null;
                grdPrice.ItemsSource = lstAmanatRand;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdPrice_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdPrice.SelectedIndex != -1)
                {
                    var item = grdPrice.SelectedItem as csAmanatRange;
                    // The "#,##" pattern adds group separators, so 1500 is shown as "1,500".
                    txtAmount.Text = item.AmanatRangeAmount.ToString("#,##");
                    txtFromMin.Text = item.AmanatRangeFromMin.ToString();
                    txtToMin.Text = item.AmanatRangeToMin.ToString();
                    EditId = item.AmanatRangeID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void BtnSaveNext_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Int32.Parse throws on empty or non-numeric text; the catch logs the error and
                // nothing is saved.
                var Conflict = CheckConfilict(Int32.Parse(txtFromMin.Text), Int32.Parse(txtToMin.Text));
                if (Conflict == true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.Conflict", "تداخل با دیگر زمانهای موجود"), "", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                var model = new AccountingDataContext.AmanatKalaRange();
                model.AmanatRange_Amount = decimal.Parse(txtAmount.Text);
                model.AmanatRange_fromMin = Int32.Parse(txtFromMin.Text);
                model.AmanatRange_ToMin = Int32.Parse(txtToMin.Text);
                // Passing EditId lets one call handle both insert and edit. A result of zero or
                // less shows nothing and leaves EditId and the fields unchanged.
                var ret = new InsertEditAmanat().insertAmanatKalaRange(model, EditId);
                if (ret > 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.saveOk", "ثبت انجام شد"), "", MessageBoxButton.OK);
                    loadAmanatRange();
                    EditId = null;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Flags a conflict when a stored range contains tomin, contains frommin, or lies wholly
        /// inside the new range. Bounds are inclusive, so touching ranges conflict: a stored 0–30
        /// and a new 30–60 share 30. For a stored 10–20 and a new 5–25, only the third test
        /// matches. An exception is logged and the method returns false.
        /// </summary>
        public bool CheckConfilict(int frommin, int tomin)
        {
            var Conf = false;
            try
            {
                if (EditId == null)
                {
                    var ss = (from w in lstAmanatRand.Where(w => (w.AmanatRangeFromMin <= tomin && w.AmanatRangeToMin >= tomin) || (w.AmanatRangeFromMin <= frommin && w.AmanatRangeToMin >= frommin) || (w.AmanatRangeFromMin >= frommin && w.AmanatRangeToMin <= tomin))
                              select w).FirstOrDefault();

                    if (ss != null)
                    {
                        Conf = true;
                    }
                }

                else
                {
                    // Leaving out the row being edited keeps an unchanged range from conflicting
                    // with itself.
                    var ss = (from w in lstAmanatRand.Where(w => w.AmanatRangeID != EditId && ((w.AmanatRangeFromMin <= tomin && w.AmanatRangeToMin >= tomin) || (w.AmanatRangeFromMin <= frommin && w.AmanatRangeToMin >= frommin) || (w.AmanatRangeFromMin >= frommin && w.AmanatRangeToMin <= tomin)))
                              select w).FirstOrDefault();
                    if (ss != null)
                    {
                        Conf = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Conf;
        }

        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

      
    }
}
