/*
 * Lets a user print numbered labels for the product held in SearchProduct.SelectedProduct. Loading
 * a product fills its code, name and serial. It also proposes a start number one past the highest
 * number stored for that product in the Numerators table, and pressing Enter in the count box
 * derives the end number. Print buttons come from the print-file list for id 119, and each routes
 * to ucNumerator_Click. That handler builds one factor detail and either generates fresh numbers
 * or, in reprint mode, regenerates a range after CheckRepeateNumerator confirms every number in it
 * is stored.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using AccountingDataContext;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using DatabaseContext = SharedDLL.DatabaseContext;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Numerator;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    ///     Interaction logic for ucNumeratorPrint.xaml
    /// </summary>
    public partial class ucNumeratorPrint
    {
        #region Definition

        /// <summary>
        /// Supplies the user-facing texts; each ChangLanguage call passes a key and a Persian
        /// default text.
        /// </summary>
        private readonly csLanguageManage Lang = new csLanguageManage();

        #endregion

        public ucNumeratorPrint()
        {
            InitializeComponent();
            // Gives the search control a reference back to this control.
            SearchProduct.frmPass = this;

        }

        public bool Opentab(int _idProduct, string _Coding)
        {
            // Looks the product up by id among all loaded products; FirstOrDefault yields null
            // when nothing matches, and that value is passed on as is.
            var SelectProduct =
                new GetReportLoad().Load_Product_All()
                    .Where(w => w.Product_ID == _idProduct)
                    .FirstOrDefault();

            ShowCardex(SelectProduct, _idProduct);
            // Returns false in every case, after the form has been filled.
            return false;
        }


        public void ShowCardex(Product SelectProduct, int _idProduct)
        {
            try
            {
                // The boxes are filled from SearchProduct.SelectedProduct, so a product must
                // already be selected there; if it is null, the exception is reported by
                // ClassExceptions.
                txbProductCode.Text = SearchProduct.SelectedProduct.Product_Code.ToString();
                txbProductName.Text = SearchProduct.SelectedProduct.Product_Name;
                txbProductSerial.Text = SearchProduct.SelectedProduct.Product_PrimerySerial;


                using (var _conAcc = new DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)

                {
                    var _numerator = _conAcc.Numerators.Where(w => w.Numerator_ProductID == SearchProduct.SelectedProduct.Product_ID).ToList();

                    // The next start number is the stored maximum plus one: stored numbers up to
                    // 41 give "42", and no stored numbers give "1". The end and count boxes are
                    // cleared so that a range from an earlier product is not printed.
                    txtFromNum.Text = _numerator.Count > 0 ? (_numerator.Max(w => w.Numerator_Numerator) + 1L).ToString("#.##") : "1";
                    txtToNum.Text = "";
                    txtCount.Text = "";
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }


        private void txtCount_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // The end number is inclusive: a start of 42 with a count of 10 gives 42 + 10
                    // - 1 = 51. Empty or non-numeric input throws, is reported by ClassExceptions,
                    // and leaves the end box unchanged.
                    txtToNum.Text = (int.Parse(txtFromNum.Text) + int.Parse(txtCount.Text) - 1).ToString("#.##");
                } // end if

            }

            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }

        } // end txtCount_KeyDown

        private void chkPrintAgain_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reprint mode unlocks the start and end boxes so that an earlier range can be
                // typed in; otherwise they stay read-only and are filled by ShowCardex and the
                // count.
                if (chkPrintAgain.IsChecked == true)
                {
                    txtFromNum.IsReadOnly = false;
                    txtToNum.IsReadOnly = false;
                }
                else
                {
                    txtFromNum.IsReadOnly = true;
                    txtToNum.IsReadOnly = true;
                }
            } // end try

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            } // end catch

        } // end chkPrintAgain_Checked

        #region Page_Language

        private void NumeratorLoaded()
        {
            try
            {
                // Uses the same print-file list for id 119 that splbtnPrint_Loaded_1 turns into
                // buttons.
                var _printFile = new csReportFilePrint().GetPrintFile(119, "", 0);

                if (_printFile.Count != 0)
                {
                    var comboBoxItems =
                        _printFile.Select(c => new ComboBoxItem { Content = c.FileTitle, Tag = c.Tag })
                            .ToList();
                    // The leading item is tagged 0, so index 0 stays the no-choice entry ahead of
                    // the real print files.
                    comboBoxItems.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                    cmbListPrint.ItemsSource = null;
                    cmbListPrint.ItemsSource = comboBoxItems;
                    cmbListPrint.SelectedIndex = 0;
                }
            } // end try

            catch (Exception)
            {
                // Errors are rethrown to the caller rather than reported here.
                throw;
            } // end catch

        } // end NumeratorLoaded

        #endregion

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button acts as a click on the first print
                // button in the drop-down; when none is loaded, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var bt = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucNumerator_Click(bt, null);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The panel is cleared first so that each Loaded event rebuilds the button list
            // instead of appending to it.
            stpPrint.Children.Clear();

            var _pFile = new csReportFilePrint().GetPrintFile(119, "", 0);

            foreach (var csReportFilePrint in _pFile)
            {
                stpPrint.Children.Add(csReportFilePrint.pButton);
            }

            // Every button is routed to ucNumerator_Click, which reads the print file from the
            // clicked button's Tag.
            foreach (var bt1 in stpPrint.Children)
            {
                (bt1 as Button).Click += ucNumerator_Click;
            }
        }
        private void ucNumerator_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both the count and the end number must be filled. In reprint mode the count box
                // must still be non-empty, even though the count that is used comes from the
                // range.
                if (txtCount.Text == "" || txtToNum.Text == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "تعداد یا شماره پایان نمراتور را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                var _flag = true;

                // A reprint only goes ahead when every number in the typed range is already
                // stored.
                if (chkPrintAgain.IsChecked == true)
                {
                    _flag = CheckRepeateNumerator();
                }
                if (_flag)
                {
                    // The sender's Tag names the print file that is handed to PrintLabel, so the
                    // sender must be a Button; splbtnPrint_Click_1 passes one as well.
                    var tagPrintFile = (sender as Button).Tag.ToString();

                    var _genNumerator = new List<ProductLabelPrint>();
                    var _factorDetails = new List<ClassFactorDetail>();

                    // Nothing is printed unless the selected product has a positive id.
                    if (SearchProduct.SelectedProduct.Product_ID > 0)
                    {
                        var factorDetail = new ClassFactorDetail
                        {
                            FactorDetail_ProductID = SearchProduct.SelectedProduct.Product_ID,
                            FactorDetail_Count = int.Parse(txtCount.Text),
                            FactorDetail_ProductName = SearchProduct.SelectedProduct.Product_Name,
                            FactorDetail_ProductCode = SearchProduct.SelectedProduct.Product_Code,
                            FactorDetail_ProductLatin = SearchProduct.SelectedProduct.Product_LatinName,
                            FactorDetail_ProductDescription = SearchProduct.SelectedProduct.Product_Description,
                            SerialPrimery = SearchProduct.SelectedProduct.Product_PrimerySerial
                        };

                        _factorDetails.Add(factorDetail);

                        if (chkPrintAgain.IsChecked == false)
                        {
                            // Generates fresh numbers for the count typed in txtCount.
                            _genNumerator = new csNumerator().Generate(_factorDetails);
                        }
                        else
                        {
                            // The reprint count is the size of the inclusive range, so 45 to 52
                            // gives 8, and numbering starts again at the typed start number.
                            factorDetail.FactorDetail_Count = int.Parse(txtToNum.Text) - int.Parse(txtFromNum.Text) + 1;
                            _genNumerator =
                                new csNumerator().LoadRepeatGenerate(_factorDetails,
                                    long.Parse(txtFromNum.Text));
                        } // end if else chkPrintAgain
                        new csPrintPrepare().PrintLabel(tagPrintFile, SharedClassStatic.USID, _genNumerator);
                    } // end if Product_ID > 0



                } // end if flag

            } // end try
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            } // end catch

        } // end ucNumerator_Click

        #region Checking

        private bool CheckRepeateNumerator()
        {
            // Stays false when parsing or the query throws, so a failed check also blocks the
            // reprint.
            var _flag = false;

            try
            {
                using (var conDoc = new DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)

                {
                    var _numerator =
                        conDoc.Numerators.Where(
                            w => w.Numerator_ProductID == SearchProduct.SelectedProduct.Product_ID)
                            .ToList();
                    var _intFrom = int.Parse(txtFromNum.Text);
                    var _intTo = int.Parse(txtToNum.Text);

                    var _numer = new List<long>();
                    // Builds the inclusive range from start to end; when the start exceeds the
                    // end, the list is empty and the check passes.
                    for (var _i = _intFrom; _i <= _intTo; _i++)
                    {
                        _numer.Add(_i);
                    } // end for

                    // true when every number of the range is already saved for the product
                    var _repeateNumerator =
                        !_numer.Except(_numerator.Select(w => w.Numerator_Numerator)).Any();

                    // Example: with 1 to 50 stored and a range of 45 to 52, the numbers 51 and 52
                    // remain, so the user is warned and false is returned.
                    if (_repeateNumerator == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "حداقل ها یکی از نمراتورها قبلا ذخیره نشده اند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        _flag = false;
                    }

                    else
                    {
                        _flag = true;
                    }

                } // end using
            } // end try
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            } // end catch

            return _flag;
        } // end CheckRepeateNumerator

        #endregion

    }
}
