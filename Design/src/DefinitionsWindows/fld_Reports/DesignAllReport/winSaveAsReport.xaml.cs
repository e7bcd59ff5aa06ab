/*
 * Edits one existing print report definition and can save it in place, add it as a new copy,
 * delete it, restore it to its default file, or open it in the Stimulsoft designer. All of these
 * act on the csAllReport passed to the constructor, so the window is meant to be opened through
 * that overload. Window_Loaded writes the report file with csHeaderReport.CreateStimul, and
 * OpenFile later loads the file named by csHeaderReport.name, so opening the designer relies on
 * the window having loaded first. Saving and saving as also store a print order through
 * SetOrderPrint, and every handler reports its failures through ClassExceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows.Media.Effects;
using Stimulsoft.Report;
using System.Windows.Input;
using Stimulsoft.Report.Export;
using System.Drawing.Printing;
using System.Windows.Markup;
using Report;
using Report.fld_Report;
using DataBase;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using DataBase.fld_Report;
using csHeaderReport = DataBase.fld_Report.csHeaderReport;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    /// <summary>
    /// Interaction logic for winSaveAsReport.xaml
    /// </summary>
    public partial class winSaveAsReport : Window
    {
        /// <summary>
        /// Holds the combo box items built from the refer list, with each Tag holding a Refer_ID.
        /// </summary>
        GetLoadPrint LoadOperation = new GetLoadPrint();
        List<ComboBoxItem> cmbitRefer = new List<ComboBoxItem>();
        csAllReport RepDet;

        csLanguageManage Lang = new csLanguageManage();


        public winSaveAsReport()
        {
            InitializeComponent();
            csLanguageManage Lang = new csLanguageManage();
            // Translates the window's texts using the form id registered for this window.
            Lang.ConvertLanguage(this, csEnumLanguageTranslate.FormLanguage.winSaveAsReport.GetHashCode());
        }

        public winSaveAsReport(csAllReport _RepDet)
        {
            RepDet = _RepDet;
            InitializeComponent();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, csEnumLanguageTranslate.FormLanguage.winSaveAsReport.GetHashCode());
        }


        /// <summary>
        /// Fills the refer combo box and preselects the entry whose Tag equals the report's
        /// ReferId. If no entry matches, FirstOrDefault returns null and nothing is selected.
        /// </summary>
        private void cmbReferName_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<Refer_Report> rep = LoadOperation.LoadReferReport();

                foreach (Refer_Report _ref in rep)
                {
                    cmbitRefer.Add(new ComboBoxItem() { Tag = _ref.Refer_ID, Content = _ref.Refer_Title });
                }
                // Clearing ItemsSource first makes the combo box rebind even when the same list
                // instance is assigned again.
                cmbReferName.ItemsSource = null;
                cmbReferName.ItemsSource = cmbitRefer;
                cmbReferName.SelectedItem = ((cmbReferName.ItemsSource as List<ComboBoxItem>).Where(p => Convert.ToInt32(p.Tag) == RepDet.ReferId)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void cmbReferName_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the report file from the RepFile folder under the current directory and opens the
        /// Stimulsoft designer on it. The using block disposes the report after Design returns.
        /// </summary>
        public void OpenFile(bool IsCompile)
        {
            try
            {
                using (StiReport ReportObj = new StiReport())
                {
                    int ReferId = RepDet.ReferId;

                    ReportObj.Load(Environment.CurrentDirectory + "\\RepFile\\" + csHeaderReport.name);

                    // Cheque reports get a default-filled cheque object registered as
                    // "chequprint", so the designer has that data source available.
                    if (ReferId == (int)csReportEnum.ReferReport.چک_فاکتور_فروش)
                    {
                        csPrintChequ printCheque = new csPrintPreviewDefaultItemFillValue().DefaultValueFill();
                        ReportObj.RegBusinessObject("chequprint", printCheque);
                    }

                    if (IsCompile == true)
                        ReportObj.Compile();
                    ReportObj.Design();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            // This exact description text is cleared and the designer is opened without compiling.
            // Any other text opens the designer with compilation.
            if (txtDescription.Text == "00000000")
            {
                txtDescription.Text = "";
                OpenFile(false);

            }
            else
                OpenFile(true);
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writes the stored report content to a file so that OpenFile can load it by
                // csHeaderReport.name later.
                csHeaderReport.CreateStimul(RepDet.FileName.ToString(), RepDet.ReportId.ToString(), RepDet.ReportFile);
                csPrintChequ printCheque = new csPrintPreviewDefaultItemFillValue().DefaultValueFill();

                this.chkActive.IsChecked = RepDet.Active;
                this.txtTitle.Text = RepDet.Title;
                this.txtDescription.Text = RepDet.Description;
                this.txtperi.Text = RepDet.Pri.ToString();

                // Default reports can be restored but not deleted. Other reports can be deleted
                // but not restored.
                if (RepDet.IsDefault == true)
                {
                    this.btnPishFarz.Visibility = Visibility.Visible;
                    this.btnDel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.btnPishFarz.Visibility = Visibility.Collapsed;
                    this.btnDel.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each piece of typed text must parse as an Int32. Otherwise marking the event handled
        /// stops it from reaching the box.
        /// </summary>
        private void txtperi_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int aa = Convert.ToInt32(e.Text);
            }
            catch (Exception ex)
            {
                e.Handled = true;
            }
        }
 
        /// <summary>
        /// Overwrites the current report's definition and file, and then stores its print order.
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The path uses the file name up to its first dot plus the report id, so
                // "Invoice.mrt" with id 12 becomes "RepFile\Invoice12.mrt". A name without a dot
                // makes Substring throw, and the catch below handles it.
                string _reportPath = Environment.CurrentDirectory + "\\RepFile\\" +
                    RepDet.FileName.Substring(0, RepDet.FileName.IndexOf('.')) +
                    RepDet.ReportId + ".mrt";


                 ClassAttachmentFile _Att=new ClassAttachmentFile();
                // Here the refer id comes from the combo box selection, so editing can move the
                // report to another refer.
                _Att.EditFileReport(chkActive.IsChecked.Value, txtDescription.Text,
                                  _reportPath, RepDet.FileName, txtperi.Text, (cmbReferName.SelectedItem as ComboBoxItem).Tag.ToString()
                                  , txtTitle.Text,
                                 RepDet.ReportId);

                //---
                 SetOrderPrint(int.Parse(string.IsNullOrEmpty(txtperi.Text) ? "1" : txtperi.Text), RepDet.ReportId);
                // An empty priority is ordered as 1.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EditedSuccessfully", "ویرایش با موفقییت انجام شد"), "",
                         MessageBoxButton.OK);
                // Closes only after both stores and the message have run. Any exception skips this
                // line, so the window stays open.
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Adds a new report record from the current fields, but only for users who have the
        /// EditFilePrint access right.
        /// </summary>
        private void btnSaveAs_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int TypeAccess = (int)Security.Classes.csEnumTypeAccess.EditFilePrint;
                if (DataBase.ClassSettings.CheckAccessUser(TypeAccess) == false)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    // Users without access get a message and the window closes, with nothing
                    // saved.
                    Close();
                    return;
                }

                // A title and a selected refer are both required. If either is missing, the
                // handler does nothing and shows no message.
                if (txtTitle.Text != "" && cmbReferName.SelectedIndex != -1)
                {
                    ClassAttachmentFile _Att=new ClassAttachmentFile();
                    string _reportPath = Environment.CurrentDirectory + "\\RepFile\\" +
                        RepDet.FileName.Substring(0, RepDet.FileName.IndexOf('.')) +
                        (RepDet.ReportId).ToString() + ".mrt";

                    // SaveFileReport returns the new report's id, and both the print order and the
                    // log entry below use that id. The copy is saved under RepDet.ReferId, so the
                    // combo box selection only has to be present here.
                    int _ReportID = _Att.SaveFileReport(chkActive.IsChecked.Value, txtDescription.Text,
                                      _reportPath, RepDet.FileName.Substring(0, RepDet.FileName.IndexOf('.')) + (RepDet.ReportId).ToString() + ".mrt", false,
                                      txtperi.Text, RepDet.ReferId.ToString(), txtTitle.Text);

                    //---
                    SetOrderPrint(int.Parse(string.IsNullOrEmpty(txtperi.Text) ? "1" : txtperi.Text), _ReportID);

                    ClassSettings cst = new ClassSettings();

                    // Logs the EditFilePrint action against the newly added report id.
                    cst.SaveLog((int)Security.Classes.csEnumTypeAccess.EditFilePrint, _ReportID, null, null);

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PrintFileWasSuccessfullyAdded", "فایل چاپ با موفقیت اضافه گردید"),
                         "", MessageBoxButton.OK);
                    Close();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores the print priority for a report within the current report's refer. Errors are
        /// reported here and not rethrown, so the caller still goes on to show its success message.
        /// </summary>
        void SetOrderPrint(int? _Pri, int? _idRep)
        {
            try
            {
                ClassAttachmentFile _Att=new ClassAttachmentFile();
                _Att.SaveSetOrderPrint(_Pri, _idRep,RepDet.ReferId);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the current report's record by its id, then confirms and closes.
        /// </summary>
        private void btnDel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassAttachmentFile _Att=new ClassAttachmentFile();
                _Att.DeleteFileReport(RepDet.ReportId);
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PrintFileWasSuccessfullyRemoved", "فایل چاپ با موفقییت حذف گردید"), "",
                        MessageBoxButton.OK);
                Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes without saving, so any edits in the fields are lost.
        /// </summary>
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Looks up the default record for this report, then finds the matching csFileReport by
        /// file name and refer id and saves it over this report. If either lookup finds nothing,
        /// the window stays open and shows no message.
        /// </summary>
        private void btnPishFarz_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AccountingDataContext.ReportFile PishfarzRep = LoadOperation.LoadPishFarz(RepDet.ReportId);
                if (PishfarzRep != null)
                {
                    Reporting report = new Reporting();
                    // Both the file name and the refer id must match, because the same file name
                    // can occur under more than one refer.
                    csFileReport PishReport = report.GetReportFile().Where(w => w.FileName == PishfarzRep.Report_FileName && w.ReferReport == PishfarzRep.Report_Referid).FirstOrDefault();
                    if (PishReport != null)
                    {
                        ClassAttachmentFile _Att = new ClassAttachmentFile();
                        _Att.SavePishFarz(RepDet.ReportId, PishReport);
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EditedSuccessfully", "فایل چاپ به حالت پیش فرض برگشت"), "", MessageBoxButton.OK);
                        Close();
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
