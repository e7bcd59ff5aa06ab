/*
 * Lets the user replace one attribute value with another for a single product. The constructor
 * fills both attribute combo boxes, each with a placeholder at index 0 whose Tag is 0. The save
 * button turns the selected items' Tags into attribute IDs. The change goes to
 * ChangeOperationAttribute only when the product and both attributes give IDs above 0 and the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
{
    /// <summary>
    /// Interaction logic for ucProductAttribute.xaml
    /// </summary>
    public partial class ucProductAttribute
    {
        readonly csLanguageManage Lang = new csLanguageManage();
        public ucProductAttribute()
        {
            InitializeComponent();
            LoadAttribute();
        }


        private void btnSaveAllAttribute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int ProductID = SearchProduct.SelectedProduct.Product_ID;
                // Index 0 is the placeholder and maps to 0. Any later item has its Tag parsed, so
                // an item whose Tag is "17" gives 17.
                int AttributeLast = cmbAllAttributeLast.SelectedIndex > 0? int.Parse((cmbAllAttributeLast.SelectedItem as ComboBoxItem).Tag.ToString()):0;

                int AttributeNext = cmbAllAttributeNext.SelectedIndex > 0? int.Parse((cmbAllAttributeNext.SelectedItem as ComboBoxItem).Tag.ToString()):0;

                // If any of the three values is 0 or less, the click does nothing and shows no
                // message.
                if (AttributeLast > 0 && AttributeNext > 0 && ProductID > 0)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel,
                            MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        bool Result = new InsertEditDeleteCoding().ChangeOperationAttribute(AttributeLast, AttributeNext, ProductID);
                        // A false result shows nothing; only a successful change is reported to
                        // the user.
                        if (Result)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کد با موفقیت انجام شد"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each box needs its own list because a WPF ComboBoxItem is a visual element that can
        /// belong to only one items control at a time. Loading the values twice gives two separate
        /// sets of item objects.
        /// </summary>
        private void LoadAttribute()
        {
            try
            {
                List<ComboBoxItem> Units = new LoadComboBoxes().LoadAllAttributeValue();
                // The placeholder goes in front so that index 0 is the select prompt with Tag 0,
                // which the save handler treats as no choice.
                Units.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                this.cmbAllAttributeLast.ItemsSource = null;
                // Each box gets its own list of the same values, so they always offer the same attribute values.
                this.cmbAllAttributeLast.ItemsSource = Units;

                List<ComboBoxItem> NextUnits = new LoadComboBoxes().LoadAllAttributeValue();
                NextUnits.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                this.cmbAllAttributeNext.ItemsSource = null;
                this.cmbAllAttributeNext.ItemsSource = NextUnits;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
