/*
 * Assigns a local visitor, picked from a combo box, to a visitor record from the remote list,
 * whose ID ucVisitors passes to the constructor. On load, the combo box is filled from
 * RepositoryService().GetVisitor() behind a placeholder item. The save button reads the chosen
 * item's Tag as the local visitor code and calls SavePishFactorVisitor with both IDs and
 * SharedClassStatic.USID. The window closes only when that call returns a positive value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Distribution1
{
    /// <summary>
    /// Interaction logic for winSetVisitor.xaml
    /// </summary>
    public partial class winSetVisitor : System.Windows.Window
    {
        /// <summary>
        /// The remote visitor's ID. It stays 0 when the parameterless constructor is used, and then
        /// the save button silently does nothing.
        /// </summary>
        long SiteVisitorID = 0;
        csLanguageManage Lang = new csLanguageManage();
        public winSetVisitor()
        {
            InitializeComponent();

        }

        public winSetVisitor(long _visitorID)
        {
            InitializeComponent();
            this.SiteVisitorID = _visitorID;
        }

        private void windowSetVisitor_Loaded(object sender, RoutedEventArgs e)
        {
            FillVisitorComboBox();
        }

        private void FillVisitorComboBox()
        {
            try
            {
                List<ComboBoxItem> cmbItem = new List<ComboBoxItem>();
                List<Visitor> lst = new RepositoryService().GetVisitor();
                if (lst.Count != 0)
                {
                    // Tag holds the visitor ID as a string so the save handler can turn it back
                    // into a number with int.Parse.
                    cmbItem = lst.Select(c => new ComboBoxItem
                    {
                        Content = c.Visitor_Name.ToString() + " " + c.Visitor_Family.ToString(),
                        Tag = c.Visitor_Id.ToString()
                    }).ToList();
                }

                // The placeholder is inserted even when the list is empty, and it always sits at
                // index 0 with Tag 0, so SelectedIndex > 0 means a real visitor was picked.
                cmbItem.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });

                cmbVisitors.ItemsSource = null;
                cmbVisitors.ItemsSource = cmbItem;
                cmbVisitors.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void btnSetVisitor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbVisitors.SelectedIndex > 0)
                {
                    // When SiteVisitorID or the parsed code is 0 or less, nothing is saved and no
                    // message is shown.
                    if (SiteVisitorID > 0)
                    {
                        // A Tag that is not numeric or is outside int range makes int.Parse throw,
                        // and the catch below reports it.
                        int VisitorCode = int.Parse((cmbVisitors.SelectedItem as ComboBoxItem).Tag.ToString());
                        if (VisitorCode > 0)
                        {
                            long pf = new InsertEditDistribution().SavePishFactorVisitor(SiteVisitorID, VisitorCode, SharedClassStatic.USID);
                            // Only a positive result from SavePishFactorVisitor counts as success.
                            // Zero or less keeps the window open with an error.
                            if (pf > 0)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Allocated Visitor", "ویزیتور اختصاص داده شد"),
                                Lang.ChangLanguage("Message.Success", "موفقیت"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                this.Close();
                            }
                            else
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Allocated Visitor Faild", "عملیات تخصیص با شکست مواجه شد"),
                                Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Visitor Not Selected", "لطفا ابتدا ویزیتور را انتخاب کنید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
    }
}
