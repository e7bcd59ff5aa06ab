/*
 * Theme editor that previews sample grids and writes picked colors into a shared color store. The
 * constructor fills lists with five cls1 rows. On Loaded, five JustForUseInHere rows go to
 * datagrid1 and listview1, lists goes to GridControl, and ok is set.
 * ColorPicker_SelectedColorChanged writes picked colors only after ok is set. Every other picker
 * handler stores its color under a fixed key in DataBase.ClassDataBaseGartevel7.resources, then
 * merges a fresh copy of GartevelThemeDictionary.xaml into the application resources.
 * btnSave_Click serialises the whole application resource dictionary to a XAML file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.IO;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Grid;
using SharedDLL.GartevelMessageBox;
using SharedDLL;
namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    public partial class ucThemeEditor : UserControl
    {
        /// <summary>
        /// Row type for the GridControl sample. The constructor sets only ID, Age, Name and row, so
        /// ParentID stays 0 and NameAndAge stays null.
        /// </summary>
        public class cls1
        {
            public int ID { get; set; }
            public int ParentID { get; set; }
            public int Age { get; set; }
            public string Name { get; set; }
            public string NameAndAge { get; set; }
            public int row { get; set; }
        }

        /// <summary>
        /// Sample row for datagrid1 and listview1, filled in UserControl_Loaded.
        /// </summary>
        class JustForUseInHere
        {
            /// <summary>
            /// Joins the five fields with ", " and gives the text used when a control shows the
            /// item itself. A null field adds nothing between its separators.
            /// </summary>
            public override string ToString()
            {
                return field1 + ", " + field2 + ", " + field3 + ", " + field4 + ", " + field5;
            }
            public string field1 { get; set; }
            public string field2 { get; set; }
            public string field3 { get; set; }
            public string field4 { get; set; }
            public string field5 { get; set; }
        }

        public ucThemeEditor()
        {
            // Set before InitializeComponent so it is already in place when the XAML builds the
            // grid. It is set through the type name, so it is static and holds for every
            // DevExpress data control in the process.
            DevExpress.Xpf.Grid.DataControlBase.AllowInfiniteGridSize = true;
            InitializeComponent();

            // Runs for i = 1 to 5. For example, i = 3 gives ID 3, Age 15, Name "Gartevel3" and row
            // 3. The lists field initializer has already run, so the list exists here.
            for (int i = 1; i < 6; ++i)
            {
                var p = new cls1() { ID = i, Age = i * 5, Name = "Gartevel" + i, row = i };
                lists.Add(p);
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var items = new List<JustForUseInHere>();

            // Builds five rows whose field texts end with the row number 1 to 5.
            for (int i = 1; i <= 5; i++)
            {
                var p = new JustForUseInHere()
                {
                    field1 = "فیلد 1 مورد " + i.ToString(),
                    field2 = "فیلد 2 مورد " + i.ToString(),
                    field3 = "فیلد 3 مورد " + i.ToString(),
                    field4 = "فیلد 4 مورد " + i.ToString(),
                    field5 = "فیلد 5 مورد " + i.ToString(),
                };
                items.Add(p);
            }
            // The same list instance backs both controls.
            datagrid1.ItemsSource = items;
            listview1.ItemsSource = items;
            GridControl.ItemsSource = lists;
            // Set last, so a SelectedColorChanged raised before the control has loaded does
            // nothing in ColorPicker_SelectedColorChanged.
            ok = true;
        }
        /// <summary>
        /// Filled in the constructor and bound to GridControl in UserControl_Loaded.
        /// </summary>
        List<cls1> lists = new List<cls1>();
        /// <summary>
        /// Gate for ColorPicker_SelectedColorChanged; false until UserControl_Loaded finishes.
        /// </summary>
        bool ok = false;
        /// <summary>
        /// Shared handler that picks the target key from the sender's Name. A name not listed falls
        /// to default and changes nothing. Unlike the other handlers, it only stores the color and
        /// does not merge the theme dictionary again.
        /// </summary>
        private void ColorPicker_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            if (ok == true)
            {
                var cp = sender as Microsoft.Windows.Controls.ColorPicker;
                switch (cp.Name)
                {
                    case "cpGridControlSelulColor":
                        // Builds a Color from the picker's A, R, G and B. The stored entry has the
                        // same ARGB as the selected color.
                        DataBase.ClassDataBaseGartevel7.resources["GridControlSelulColor"] = new Color()
                        { A = cpGridControlSelulColor.SelectedColor.A, R = cpGridControlSelulColor.SelectedColor.R, G = cpGridControlSelulColor.SelectedColor.G, B = cpGridControlSelulColor.SelectedColor.B };
                        break;
                    case "cpGridControlSelectedRow":
                        DataBase.ClassDataBaseGartevel7.resources["GridControlSelectedRow"] = new Color()
                        { A = cpGridControlSelectedRow.SelectedColor.A, R = cpGridControlSelectedRow.SelectedColor.R, G = cpGridControlSelectedRow.SelectedColor.G, B = cpGridControlSelectedRow.SelectedColor.B };
                        break;
                    case "cpGridControlEvenColor":
                        DataBase.ClassDataBaseGartevel7.resources["GridControlEvenColor"] = new Color()
                        { A = cpGridControlEvenColor.SelectedColor.A, R = cpGridControlEvenColor.SelectedColor.R, G = cpGridControlEvenColor.SelectedColor.G, B = cpGridControlEvenColor.SelectedColor.B };
                        break;
                    case "cptextBoxForeground":
                        DataBase.ClassDataBaseGartevel7.resources["textBoxForeground"] = new Color()
                        { A = cptextBoxForeground.SelectedColor.A, R = cptextBoxForeground.SelectedColor.R, G = cptextBoxForeground.SelectedColor.G, B = cptextBoxForeground.SelectedColor.B };
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the picked color under "textBlock", then merges a new ResourceDictionary whose
        /// Source is the theme XAML, which loads it again after the color is stored. Each call
        /// appends one more merged dictionary and earlier ones stay. For duplicate keys, WPF looks
        /// up the last merged dictionary first.
        /// </summary>
        private void cptextBlock_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["textBlock"] = new Color()
            { A = cptextBlock.SelectedColor.A, R = cptextBlock.SelectedColor.R, G = cptextBlock.SelectedColor.G, B = cptextBlock.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            // The dictionary joins MergedDictionaries first, and its Source is set after. Its
            // content is loaded only when Source is assigned on the next line.
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Writes Application.Current.Resources, merged dictionaries included, as XAML through
        /// XamlWriter. StreamWriter with only a path replaces any existing file. If anything
        /// throws, no success message is shown and the exception goes to ClassExceptions.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ResourceDictionary rd = Application.Current.Resources;
                // Environment.CurrentDirectory is the process working directory, which need not be
                // the program's folder. The file gets the .dll name but holds XAML text.
                StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + "\\Themestest.dll");
                System.Windows.Markup.XamlWriter.Save(rd, sw);
                sw.Close();

                csGartevelMessageBox.Show("ثبت با موفقیت انجام شد.", "", System.Windows.MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same store-then-merge steps as cptextBlock_SelectedColorChanged, using the key
        /// "textBoxBorder".
        /// </summary>
        private void cptextBoxBorder_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["textBoxBorder"] = new Color()
            { A = cptextBoxBorder.SelectedColor.A, R = cptextBoxBorder.SelectedColor.R, G = cptextBoxBorder.SelectedColor.G, B = cptextBoxBorder.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the textbox background color under "textBoxBackGround" and merges the theme XAML
        /// again, adding one more merged dictionary.
        /// </summary>
        private void cptextBoxBackGround_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["textBoxBackGround"] = new Color()
            { A = cptextBoxBackGround.SelectedColor.A, R = cptextBoxBackGround.SelectedColor.R, G = cptextBoxBackGround.SelectedColor.G, B = cptextBoxBackGround.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the group border color under "GroupBorder", then reloads the theme XAML as a new
        /// merged dictionary.
        /// </summary>
        private void cpGroupBorder_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["GroupBorder"] = new Color()
            { A = cpGroupBorder.SelectedColor.A, R = cpGroupBorder.SelectedColor.R, G = cpGroupBorder.SelectedColor.G, B = cpGroupBorder.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the group background color under "GroupBackGround", then merges a new copy of the
        /// theme dictionary.
        /// </summary>
        private void cpGroupBackGround_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["GroupBackGround"] = new Color()
            { A = cpGroupBackGround.SelectedColor.A, R = cpGroupBackGround.SelectedColor.R, G = cpGroupBackGround.SelectedColor.G, B = cpGroupBackGround.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the odd-row list view color under "ListViewOddColor" and merges the theme XAML
        /// again.
        /// </summary>
        private void cpListViewOddColor_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["ListViewOddColor"] = new Color()
            { A = cpListViewOddColor.SelectedColor.A, R = cpListViewOddColor.SelectedColor.R, G = cpListViewOddColor.SelectedColor.G, B = cpListViewOddColor.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the list view selected-row color under "ListViewSelectedRow", then adds a fresh
        /// theme dictionary.
        /// </summary>
        private void cpListViewSelectedRow_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["ListViewSelectedRow"] = new Color()
            { A = cpListViewSelectedRow.SelectedColor.A, R = cpListViewSelectedRow.SelectedColor.R, G = cpListViewSelectedRow.SelectedColor.G, B = cpListViewSelectedRow.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the odd-row data grid color under "DataGridOddColor" and merges the theme XAML
        /// again.
        /// </summary>
        private void cpDataGridOddColor_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["DataGridOddColor"] = new Color()
            { A = cpDataGridOddColor.SelectedColor.A, R = cpDataGridOddColor.SelectedColor.R, G = cpDataGridOddColor.SelectedColor.G, B = cpDataGridOddColor.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the data grid selected-row color under "DataGridSelectedRow", then reloads the
        /// theme dictionary.
        /// </summary>
        private void cpDataGridSelectedRow_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["DataGridSelectedRow"] = new Color()
            { A = cpDataGridSelectedRow.SelectedColor.A, R = cpDataGridSelectedRow.SelectedColor.R, G = cpDataGridSelectedRow.SelectedColor.G, B = cpDataGridSelectedRow.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the selected-cell color under "DataGridSelectedCell" and merges another copy of
        /// the theme XAML.
        /// </summary>
        private void cpDataGridSelectedCell_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["DataGridSelectedCell"] = new Color()
            { A = cpDataGridSelectedCell.SelectedColor.A, R = cpDataGridSelectedCell.SelectedColor.R, G = cpDataGridSelectedCell.SelectedColor.G, B = cpDataGridSelectedCell.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Writes the same "GridControlEvenColor" key as the cpGridControlEvenColor case in
        /// ColorPicker_SelectedColorChanged. This handler does not check ok, and it also merges the
        /// theme dictionary again.
        /// </summary>
        private void cpGridControlEvenColor_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["GridControlEvenColor"] = new Color()
            { A = cpGridControlEvenColor.SelectedColor.A, R = cpGridControlEvenColor.SelectedColor.R, G = cpGridControlEvenColor.SelectedColor.G, B = cpGridControlEvenColor.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the combobox border color under "ComboboxBorderColor", then merges the theme XAML
        /// again.
        /// </summary>
        private void cpComboboxBorderColor_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["ComboboxBorderColor"] = new Color()
            { A = cpComboboxBorderColor.SelectedColor.A, R = cpComboboxBorderColor.SelectedColor.R, G = cpComboboxBorderColor.SelectedColor.G, B = cpComboboxBorderColor.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Stores the combobox selection color under "ComboboxSelectColor" and adds a new merged
        /// copy of the theme dictionary, like the handlers above.
        /// </summary>
        private void cpComboboxSelectColor_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color> e)
        {
            string uri2 = "pack://application:,,,/Design;component/DefinitionsWindows/fld_Settings/fld_Theme/GartevelThemeDictionary.xaml";
            DataBase.ClassDataBaseGartevel7.resources["ComboboxSelectColor"] = new Color()
            { A = cpComboboxSelectColor.SelectedColor.A, R = cpComboboxSelectColor.SelectedColor.R, G = cpComboboxSelectColor.SelectedColor.G, B = cpComboboxSelectColor.SelectedColor.B };
            ResourceDictionary source = new ResourceDictionary();
            Application.Current.Resources.MergedDictionaries.Add(source);
            source.Source = new Uri(uri2, UriKind.RelativeOrAbsolute);
        }
    }
}
