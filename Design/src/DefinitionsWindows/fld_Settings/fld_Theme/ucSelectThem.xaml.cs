/*
 * Keeps two theme choices in a two-line text file, ThemIndex.dll, in the current directory: line
 * one holds the cmbThem1 index and line two the Tag of the cmbTheme2 item, a resource dictionary
 * file name. The constructor calls LoadThem to restore both selections from that file. Closing
 * cmbThem1 rewrites line one, and a cmbTheme2 change swaps the application's second merged
 * dictionary and rewrites line two. Each write keeps the other line. ChangeThem replaces the
 * images in Design/image with the set for the chosen cmbThem1 index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Windows.Media.Animation;
using SharedDLL;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    /// <summary>
    /// Interaction logic for ucSelectThem.xaml
    /// </summary>
    public partial class ucSelectThem : System.Windows.Controls.UserControl
    {
        public ucSelectThem()
        {
            InitializeComponent();
            LoadThem();
        }
        /// <summary>
        /// Exactly one argument is meant to be non-empty: a file name updates line two, otherwise
        /// indexTheme updates line one.
        /// </summary>
        private void SaveThem(string fileName, string indexTheme)
        {
            try
            {
                String path = System.Environment.CurrentDirectory + "\\ThemIndex.dll";
                // The file must already exist; if it does not, ReadAllLines throws into the catch
                // and nothing is saved.
                String[] ReadTitle = System.IO.File.ReadAllLines(path);

                List<String> source = new List<string>();
                if (fileName != "")
                {
                    // Needs at least one line in the file; an empty file throws here and the file
                    // is left unchanged.
                    source.Add(ReadTitle[0]);
                    source.Add(fileName);

                }
                else
                {
                    source.Add(indexTheme);
                    // Line two is carried over only if present: a file holding "0" and "Blue.xaml"
                    // becomes "2" and "Blue.xaml" when index 2 is chosen.
                    if (ReadTitle.Count() > 1)
                        source.Add(ReadTitle[1]);
                }

                System.IO.File.WriteAllLines(path,source);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
        public void LoadThem()
        {
            try
            {
                int cmbTheme1Index = 0;
                string DictionaryName = "";

                if (File.Exists(System.Environment.CurrentDirectory + "\\ThemIndex.dll") == true)
                {
                    String path = System.Environment.CurrentDirectory + "\\ThemIndex.dll";
                    String[] ReadTitle = System.IO.File.ReadAllLines(path);
                
               
                    if (ReadTitle != null && ReadTitle.Count() > 0)
                    {
                        // A line that does not parse leaves the index at 0, so the first theme is
                        // selected.
                        int.TryParse(ReadTitle[0], out cmbTheme1Index);
                        cmbThem1.SelectedIndex = cmbTheme1Index;
                    }
                    
                    if (ReadTitle != null && ReadTitle.Count() > 1)
                    {
                        DictionaryName = ReadTitle[1];
                        // With no item whose Tag matches, FirstOrDefault gives null and cmbTheme2
                        // ends with no selection.
                        cmbTheme2.SelectedItem = cmbTheme2.Items.Cast<ComboBoxItem>().Where(w => w.Tag.ToString() == DictionaryName).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void ChangeThem()
        {
            try
            {
                // The relative paths resolve against the current directory. Every top-level file
                // in Design/image is deleted first, so the copies below do not collide with
                // existing names.
                DirectoryInfo imageSorceDeleteFirst = new DirectoryInfo("../../../Design/image");
                FileInfo[] images = imageSorceDeleteFirst.GetFiles();
                foreach (FileInfo image in images)
                {
                    image.Delete();
                }
                // An index outside 0 to 2 leaves Design/image empty after the delete above.
                switch (cmbThem1.SelectedIndex)
                {
                    
                    case 0:
                        DirectoryInfo imageSorceBlue = new DirectoryInfo("../../../Design/Them/blue-size A/image");
                        FileInfo[] imagesBlue = imageSorceBlue.GetFiles();
                        foreach (FileInfo image in imagesBlue)
                        {
                            image.CopyTo("../../../Design/image/" + image.Name);
                        }
                    break;
                    case 1:

                        DirectoryInfo imageSorceGreen = new DirectoryInfo("../../../Design/Them/green-sizeA/image");
                        FileInfo[] imageGreen = imageSorceGreen.GetFiles();
                        foreach (FileInfo image in imageGreen)
                        {
                            image.CopyTo("../../../Design/image/" + image.Name);
                        }

                        break;
                    case 2:
                        DirectoryInfo imageSorceOrange = new DirectoryInfo("../../../Design/Them/orange-sizeA/image");
                        FileInfo[] imageOrange = imageSorceOrange.GetFiles();
                        foreach (FileInfo image in imageOrange)
                        {
                            image.CopyTo("../../../Design/image/" + image.Name);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void cmbThem_DropDownClosed(object sender, EventArgs e)
        {
            SaveThem("", cmbThem1.SelectedIndex.ToString());
        }
        private void cmbTheme2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The null check covers calls made while the XAML is still loading, before the
                // field is assigned.
                if (cmbTheme2 != null && cmbTheme2.SelectedIndex > -1)
                {
                    string file = Environment.CurrentDirectory + "\\Theme\\" + (cmbTheme2.SelectedItem as ComboBoxItem).Tag.ToString();
                    // Position 0 of the merged dictionaries is always kept. With one entry, the
                    // new dictionary becomes the second. With three or more, the entry at position
                    // 1 is removed and the new one is appended last.
                    if (Application.Current.Resources.MergedDictionaries.Count > 1)
                        Application.Current.Resources.MergedDictionaries.Remove(Application.Current.Resources.MergedDictionaries[1]);
                    Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(file, UriKind.RelativeOrAbsolute) });
                    // The Tag is saved so LoadThem can find the same item again by Tag on the next
                    // start.
                    SaveThem((cmbTheme2.SelectedItem as ComboBoxItem).Tag.ToString(), "");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
