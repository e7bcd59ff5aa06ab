/*
 * Shows one stored general setting as an editable row. The constructor fixes which setting code
 * applies, and LoadSetting copies the record's tick, integer, decimal and text values into the
 * controls. The code then decides which of the tick box, number box and drop-down stay visible.
 * For list-based codes it fills the drop-down from a lookup and selects the entry whose tag equals
 * the stored integer. The customer search button replaces that integer with the picked person's ID
 * and writes the person's name into the text field. The owning screen reads chkOk from this
 * control when saving.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucDetailSettingFactor.xaml
    /// </summary>                                                                                      
    public partial class ucDetailSettingFactor : UserControl
    {
        public ucDetailSettingFactor(ClassGeneralSetting _GeneralSettingclass, int? _SettingCode, bool _IsHaraji = false)
        {
            InitializeComponent();
            // The record must not be null, because its code is read here before LoadSetting's own
            // null check runs.
            SettingCode = _GeneralSettingclass.SettingCode;
            GeneralSettingclass = _GeneralSettingclass;

            // Only when _IsHaraji is true does the passed code replace the record's code, even a
            // null one, which then falls to the default case; ucFactorSettings passes (item, null,
            // false), so its rows keep the record's code.
            if (_IsHaraji==true)
            {
                SettingCode = _SettingCode;
            }
            // Runs last because it needs both SettingCode and GeneralSettingclass already
            // assigned.
            LoadSetting();
        }
        bool flagSave = false;
        public int? SettingCode = 0;
        ClassGeneralSetting GeneralSettingclass = new ClassGeneralSetting();

        GetFactorForLoad LoadOperation = new GetFactorForLoad();
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Stored integer of the setting; for list cases it is the tag of the selected entry, and
        /// the customer search overwrites it with a person ID.
        /// </summary>
        public int intvalue = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Fills the controls from GeneralSettingclass first, then lets SettingCode pick the
        /// layout, so a list case can select an entry using the intvalue just loaded.
        /// </summary>
        void LoadSetting()
        {
            try
            {
                decimal d = 0;
                if (GeneralSettingclass != null)
                {
                    chkOk.IsChecked = GeneralSettingclass.IsChecked ?? false;
                    intvalue = GeneralSettingclass.intValue;
                    d = (GeneralSettingclass.DecimalValue ?? 0);
                    // "#.##" keeps at most two decimals and drops zero digits: 3.456 shows "3.46",
                    // 0.5 shows ".5", and 0 shows an empty box.
                    txt.Text = d.ToString("#.##");
                    txbstringValue.Text = GeneralSettingclass.StringValue;
                }

                // A null SettingCode matches no case and lands in default, which leaves only the
                // tick box.
                switch (SettingCode)
                {
                    case (int)General.enm403:
                        chkOk.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;

                        // Each entry shows name and code separated by a space and is tagged with
                        // the product ID for the selection match below.
                        List<Product> Products = LoadOperation.GetLoadSettingProduct();
                        foreach (var item in Products)
                        {
                            cmb.Items.Add(new ComboBoxItem()
                            {
                                Content=item.Product_Name+" "+item.Product_Code,
                                Tag = item.Product_ID
                            });
                        }
                        // Each tag is parsed as an int and compared with intvalue; for example
                        // intvalue 7 selects the entry tagged 7, and if no tag matches,
                        // FirstOrDefault returns null and nothing is selected.
                        ComboBoxItem typeItem = cmb.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == intvalue).FirstOrDefault();
                        cmb.SelectedItem = typeItem;
                        break;
                    case (int)General.enm415:
                        chkOk.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;
                        List<Storage> Storages = LoadOperation.GetLoadSettingStorage();
                        foreach (var item in Storages)
                        {
                            cmb.Items.Add(new ComboBoxItem()
                            {
                                Content=item.Storage_Name,
                                Tag = item.Storage_ID
                            });
                        }
                        ComboBoxItem typeItem2 = cmb.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == intvalue).FirstOrDefault();
                        cmb.SelectedItem = typeItem2;
                        break;
                    // Here and in the next case, only the number box stays visible.
                    case (int)General.enm406:
                        cmb.Visibility = Visibility.Collapsed;
                        chkOk.Visibility = Visibility.Collapsed;
                        break;
                    case (int)General.enm464:
                        cmb.Visibility = Visibility.Collapsed;
                        chkOk.Visibility = Visibility.Collapsed;
                        break;
                    // Keeps both the tick box and the number box.
                    case (int)General.enm409:
                        cmb.Visibility = Visibility.Collapsed;
                        break;
                    // The tick box stays visible; the value is chosen through the search button
                    // and shown in txbstringValue.
                    case (int)General.enm436:
                        cmb.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;
                        btnCustomersearch.Visibility = Visibility.Visible;
                        break;
                    case (int)General.enm439:
                        chkOk.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;
                        // Cash entries come from RepositoryService, unlike the product, storage
                        // and cost lists, which come from GetFactorForLoad.
                        List<Cash> Cashs = reposit.GetCash();
                        foreach (var item in Cashs)
                        {
                            cmb.Items.Add(new ComboBoxItem()
                            {
                                Content=item.Cash_Name,
                                Tag = item.Cash_ID
                            });
                        }
                        var typeItem3 = cmb.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == intvalue).FirstOrDefault();
                        cmb.SelectedItem = typeItem3;
                        break;
                    case (int)General.enm488:
                        chkOk.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;
                        var List = LoadOperation.GetLoadCostCenter();
                        foreach (var item in List)
                        {
                            cmb.Items.Add(new ComboBoxItem()
                            {
                                Content=item.floatCode_Title,
                                Tag = item.ID
                            });
                        }
                        var typeItem4 = cmb.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == intvalue).FirstOrDefault();
                        cmb.SelectedItem = typeItem4;
                        break;
                    // Makes the number box visible explicitly and leaves the tick box as it is.
                    case (int)General.enm511:
                        txt.Visibility = Visibility.Visible;
                        cmb.Visibility = Visibility.Collapsed;
                        break;
                    // Two fixed entries tagged 1 and 2 are offered, the tick box stays visible,
                    // and the stored integer picks which entry starts selected.
                    case (int)General.enm513:
                        txt.Visibility = Visibility.Collapsed;
                        cmb.Items.Add(new ComboBoxItem()
                        {
                            Content=" فاکتور",
                            Tag=1
                        });
                        cmb.Items.Add(new ComboBoxItem()
                        {
                            Content=" حواله های انبارداری",
                            Tag=2
                        });
                        var typeItem5 = cmb.Items.Cast<ComboBoxItem>().ToList().Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == intvalue).FirstOrDefault();
                        cmb.SelectedItem = typeItem5;
                        break;
                    // Codes without their own case show only the tick box.
                    default:
                        chkOk.Visibility = Visibility.Visible;
                        cmb.Visibility = Visibility.Collapsed;
                        txt.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, so the control keeps whatever was set before
                // the failure.
                ClassExceptions.exeption(ex, "");
            }
        }       
        /// <summary>
        /// Opens the people search in a modal window sized 20 wider and 30 taller than the search
        /// control. ShowDialog blocks until that window closes.
        /// </summary>
        private void btnCustomersearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window win = new Window();
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                UCSearchPeopel ucsearch = new UCSearchPeopel();
                // A fresh csCustomer is assigned, so the check below succeeds only if the dialog
                // left a positive ID on it; otherwise intvalue and the text stay unchanged.
                ucsearch.CustomerCode = new csCustomer();
                ucsearch.lblSEarchPersonDef.Text = "";
                ucsearch.TreeDevSelect();
                win.Content = ucsearch;
                win.Height = ucsearch.Height + 30;
                win.Width = ucsearch.Width + 20;
                win.ShowDialog();
                if (ucsearch.CustomerCode.ID > 0)
                {
                    intvalue = ucsearch.CustomerCode.ID;
                    txbstringValue.Text = ucsearch.CustomerCode.Name + " " + ucsearch.CustomerCode.Family;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
