/*
 * Builds a DevExpress grid of customer fields in code at runtime and puts it into the
 * docAdvancedSearchCustomer panel. The constructor creates the GridControl only outside the
 * designer, then calls DevSearchCustomer. That method adds columns for code, bank, name, an
 * optional remaining balance, mobile, home phone, address and staff. It then formats the balance
 * column and attaches a self-referencing TreeListView. The balance column is added when
 * UserOption_boolValue(21) returns true or null.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucAdvancedSearchPeople.xaml
    /// </summary>
    public partial class ucAdvancedSearchPeople
    {
        /// <summary>
        /// Holds a plain object until the constructor swaps in a GridControl, so the field is
        /// non-null even in design mode; every later use casts it back with as.
        /// </summary>
        private object treeDevAdvancedSearchCustomer = new object();

        public ucAdvancedSearchPeople()
        {
            InitializeComponent();
            // In the designer the method returns here, so no grid is built and no user options or
            // data are touched.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            // The grid must be assigned before DevSearchCustomer runs, because each as cast there
            // would otherwise yield null and throw into its catch block.
            treeDevAdvancedSearchCustomer = new GridControl();
            DevSearchCustomer();
        }

        private void DevSearchCustomer()
        {
            try
            {
                (treeDevAdvancedSearchCustomer as GridControl).Name = ("treeDevAdvancedSearchCustomer");
                (treeDevAdvancedSearchCustomer as GridControl).ShowAllTableValuesInFilterPopup = (false);
                (treeDevAdvancedSearchCustomer as GridControl).AllowMRUFilterList = (false);
                (treeDevAdvancedSearchCustomer as GridControl).AllowColumnMRUFilterList = (false);

                // Clearing first leaves the panel holding only this grid, whatever the XAML put
                // there.
                docAdvancedSearchCustomer.Children.Clear();
                docAdvancedSearchCustomer.Children.Add(treeDevAdvancedSearchCustomer as GridControl);
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colCode"),
                    Tag = ("General.Code"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("کد"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("Code"),
                    Visible = true
                });

                // This template's visual tree is a centered CheckBox. It becomes the cell template
                // of the bank column and later of the mobile column, so both columns share this
                // one DataTemplate instance.
                var cellTemplate = new DataTemplate();
                var factoryCheckBox = new FrameworkElementFactory(typeof(CheckBox));
                factoryCheckBox.Name = ("cmMobiles");
                factoryCheckBox.SetValue(HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
                cellTemplate.VisualTree = factoryCheckBox;

                // بانک ها
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colMobile"),
                    Tag = ("General.Banks"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("نام بانک"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("lstBank"),
                    CellTemplate = cellTemplate
                });
                //نام و خانوادگی
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colNameFamily"),
                    Tag = ("General.Family"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("نام و نام خانوادگی"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("NameFamily"),
                    Visible = true
                });

                // باقیمانده حساب
                if (new ClassUserOptions().UserOption_boolValue(21) ?? true)
                {
                    (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                    {
                        Name = ("colRemain"),
                        Tag = ("General.Remain"),
                        HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                        Header = ("مانده"),
                        AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                        FieldName = ("Remain")
                    });
                }

                //شماره همراه

                factoryCheckBox.SetValue(HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
                // These lines set the same value and tree again on the same template object, so
                // the mobile column's cells look exactly like the bank column's.
                cellTemplate.VisualTree = factoryCheckBox;
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colMobile"),
                    Tag = ("General.Mobile"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("شماره همراه"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("lstMobile"),
                    CellTemplate = cellTemplate
                });

                //شماره منزل
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colTellNumber"),
                    Tag = ("General.TellNumber"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("شماره منزل"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("lstTellNumber"),
                });

                // آدرس
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colAddress"),
                    Tag = ("General.Address"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("آدرس"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("lstAddress"),
                });

                // کارمندان
                (treeDevAdvancedSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = ("colStaff"),
                    Tag = ("General.Staff"),
                    HorizontalHeaderContentAlignment = (HorizontalAlignment.Center),
                    Header = ("کارمندان"),
                    AllowEditing = (DevExpress.Utils.DefaultBoolean.True),
                    FieldName = ("lstStaff")
                });

                // When option 21 hides the balance column, no column has FieldName Remain and the
                // loop changes nothing.
                foreach (var item in (treeDevAdvancedSearchCustomer as GridControl).Columns)
                {
                    if (item.FieldName == "Remain")
                    {
                        // The .NET custom format "#,##" groups thousands, so 1234567 shows as
                        // 1,234,567. Because # drops insignificant zeros, a balance of 0 shows as
                        // blank.
                        item.EditSettings = new DevExpress.Xpf.Editors.Settings.TextEditSettings { DisplayFormat = "#,##" };
                    }
                }

                // Self-reference mode builds the tree from flat rows by matching each row's Parent
                // value against another row's Code. Both fields must therefore exist on the bound
                // items.
                var treelistView13 = new TreeListView
                {
                    TreeDerivationMode = TreeDerivationMode.Selfreference,
                    ParentFieldName = "Parent",
                    KeyFieldName = "Code",
                    Name = "treeListView13"
                };

                (treeDevAdvancedSearchCustomer as GridControl).View = treelistView13;

            }
            catch (Exception ex)
            {
                // The exception is passed on with an empty second argument. The grid keeps
                // whatever columns were added before the failure.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnSearch_OnClick(object sender, RoutedEventArgs e)
        {
            List<Customer> lCustomer = new List<Customer>();



        }
    }
}
