/*
 * Shows a tree of coding entries from the database and lets the user edit one entry in place. Each
 * tree item keeps its full code-and-title text in Tag, and its Header shows either that text or
 * only the title, depending on which radio button is checked. Double-click, Enter or F2 replaces
 * an item's Header with a RowCoding editor filled from Tag. Enter or double-click then writes the
 * editor's text back into Tag and Header, while Escape or a selection change rebuilds the Header
 * from the unchanged Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using System.Windows.Media.Animation;

namespace Design.DefinitionsWindows.Coding
{
    /// <summary>
    /// Interaction logic for Coding.xaml
    /// </summary>
    public partial class Coding : UserControl
    {
        /// <summary>
        /// Query over all coding rows; only rows with Coding_Parent equal to 0 are turned into tree
        /// items.
        /// </summary>
        IQueryable<AccountingDataContext.Coding> codings;
        /// <summary>
        /// Settings query; only its first row is ever read.
        /// </summary>
        IQueryable<AccountingDataContext.Tool> tools;
        public Coding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// First() throws if the Tools table is empty, and each .Value throws if that column is
        /// null.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            tools = ClassDataBaseGartevel7.gartevel_dbGartevel7.Tools;
            TXT_OneColumnCoding.Text = tools.First().Tools_Coding_OneColumn.Value.ToString();
            TXT_CoefficientCoding.Text = tools.First().Tools_Coding_Coefficient.Value.ToString();
            radioButton_Standard.IsChecked = tools.First().Tools_Coding_Standard.Value;
            // The shopping button is set to the opposite of the standard button, so exactly one
            // display mode is active before the root items get their headers.
            radioButton_Shoping.IsChecked = !radioButton_Standard.IsChecked;

            // Columns 1 and 2 get fixed labels and later columns a numbered label counting from 1:
            // with NumberColumns = 4 the labels are the two fixed ones, then the numbered ones for
            // 1 and 2.
            for(int i=1;i<= tools.First().Tools_Coding_NumberColumns.Value;i++)
            {
                if(i==1)
                {
                    LSB_NumberColumnsCoding.Items.Add("کل");
                }
                else if(i==2)
                {
                    LSB_NumberColumnsCoding.Items.Add("معین");
                }
                else
                {
                    LSB_NumberColumnsCoding.Items.Add("تفضیلی " + (i - 2).ToString());
                }
            }
            codings = ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings;
            foreach(var child in codings.Where(n=>n.Coding_Parent==0))
            {
                Telerik.Windows.Controls.RadTreeViewItem rTree = new Telerik.Windows.Controls.RadTreeViewItem();
                // Tag keeps the full text with spaces around the colon, e.g. "12 : Cash"; every
                // later split treats text before the first ':' as the code and text after it as
                // the title.
                rTree.Tag = child.Coding_Coding+" : "+child.Coding_Title;
               if (radioButton_Shoping.IsChecked.HasValue && radioButton_Shoping.IsChecked.Value)
                   rTree.Header = rTree.Tag.ToString().Substring(rTree.Tag.ToString().IndexOf(":") + 1);
               else
                   rTree.Header= rTree.Tag;
                radTreeView_Coding.Items.Add(rTree);
            }
        }

        /// <summary>
        /// Double-click toggles an item: a plain item opens the editor, and an item already holding
        /// an editor commits it.
        /// </summary>
        private void radTreeView_Coding_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (radTreeView_Coding.SelectedItems.Count == 1 && radTreeView_Coding.SelectedItem is Telerik.Windows.Controls.RadTreeViewItem)
            {
                if ((radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding == null)
                     LoadRowCoding();
                else if((radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding != null)
                    InsertChange();
            }
        }

        /// <summary>
        /// Enter commits an open editor, Enter or F2 opens one on a plain item, and Escape discards
        /// an open editor.
        /// </summary>
        private void radTreeView_Coding_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && radTreeView_Coding.SelectedItems.Count == 1
                && radTreeView_Coding.SelectedItem is Telerik.Windows.Controls.RadTreeViewItem
                && (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding != null)
            {
                InsertChange();
            }
            else if ((e.Key == Key.Return || e.Key == Key.F2 )&& radTreeView_Coding.SelectedItems.Count == 1
                && radTreeView_Coding.SelectedItem is Telerik.Windows.Controls.RadTreeViewItem
                    && (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding == null)
            {
                LoadRowCoding();
            }
            else if (e.Key == Key.Escape && radTreeView_Coding.SelectedItems.Count == 1
                && radTreeView_Coding.SelectedItem is Telerik.Windows.Controls.RadTreeViewItem
                && (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding != null)
            {
                if ((radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding != null)
                  InsertWithoutChange();
            }
        }

        /// <summary>
        /// If the selected item is showing an editor when the selection is about to change, its
        /// Header is rebuilt from Tag, so unsaved edits are dropped.
        /// </summary>
        private void radTreeView_Coding_PreviewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (radTreeView_Coding.SelectedItems.Count == 1
                && radTreeView_Coding.SelectedItem is Telerik.Windows.Controls.RadTreeViewItem)
            {
                if ((radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header is RowCoding)
                {
                    InsertWithoutChange();
                }

            }
        }

        /// <summary>
        /// Splits Tag at the first ':' without trimming, so "12 : Cash" gives ID "12 " and title "
        /// Cash".
        /// </summary>
        private void LoadRowCoding()
        {
            Telerik.Windows.Controls.RadTreeViewItem RadTree = radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem;
            RowCoding rwCoding = new RowCoding();

            rwCoding.TXT_ID.Text = RadTree.Tag.ToString().Substring(0, RadTree.Tag.ToString().IndexOf(":"));
            rwCoding.TXT_Title.Text = RadTree.Tag.ToString().Substring(RadTree.Tag.ToString().IndexOf(":") + 1);

            // In shopping mode the editor's first two grid columns get zero width, so they are
            // hidden.
            if(radioButton_Shoping.IsChecked.HasValue && radioButton_Shoping.IsChecked.Value)
            {
                var colDef = rwCoding.GrdMain.ColumnDefinitions;
                colDef[1].Width = colDef[0].Width = new GridLength(0);

            }
            
            // Putting the control in Header is what marks the item as being edited; the other
            // handlers test Header as RowCoding to tell the two states apart.
            RadTree.Header = rwCoding;
        }
        /// <summary>
        /// Rebuilds Tag by joining the editor texts with ":" and no extra spaces; an unedited "12 "
        /// and " Cash" give back "12 : Cash".
        /// </summary>
        private void InsertChange()
        {
            Telerik.Windows.Controls.RadTreeViewItem selected = radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem;
            RowCoding row = selected.Header as RowCoding;
            (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag = row.TXT_ID.Text +
                ":" + row.TXT_Title.Text;
            if (radioButton_Standard.IsChecked.HasValue && radioButton_Standard.IsChecked.Value)
            {
                (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header = row.TXT_ID.Text + ":" + row.TXT_Title.Text;
            }
            else{
                (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header = row.TXT_Title.Text;
            }
        }
        /// <summary>
        /// Leaves Tag as it is and only rebuilds Header from it, so anything typed into the editor
        /// is lost.
        /// </summary>
        private void InsertWithoutChange()
        {
            RowCoding row = (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header as RowCoding;


            if (radioButton_Standard.IsChecked.Value)
            {
                (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header =
                    (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag;
            }
            else
            {
                (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Header = (radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag.ToString()
                    .Substring((radTreeView_Coding.SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag.ToString().IndexOf(":")+1);
            }
        }

        /// <summary>
        /// Depth-first walk that yields each match before its descendants and also searches inside
        /// matches, so nested tree items are found; only elements already present in the visual
        /// tree are reached.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        /// <summary>
        /// Switches every reachable item to a title-only header; an item holding an editor also
        /// loses it here.
        /// </summary>
        private void radioButton_Shoping_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in FindVisualChildren<Telerik.Windows.Controls.RadTreeViewItem>(radTreeView_Coding))
            {
                item.Header = item.Tag.ToString().Substring(item.Tag.ToString().IndexOf(":") + 1);
            }
        }

        /// <summary>
        /// Switches every reachable item back to showing its full Tag text.
        /// </summary>
        private void radioButton_Standard_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in FindVisualChildren<Telerik.Windows.Controls.RadTreeViewItem>(radTreeView_Coding))
            {
                item.Header = item.Tag.ToString();
            }
        }

        /// <summary>
        /// Each selection rebuilds the item's children from scratch, leaving at most one
        /// placeholder child.
        /// </summary>
        private void radTreeView_Coding_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if((sender as Telerik.Windows.Controls.RadTreeView).SelectedItems.Count==1)
            {
                ((sender as Telerik.Windows.Controls.RadTreeView).SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Items.Clear();
                // The code part sets a limit of as many 9s as it has characters: for "12 : Cash"
                // the part "12 " has 3 characters, giving 999.
                string strTag = ((sender as Telerik.Windows.Controls.RadTreeView).SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Tag.ToString();
                string zer = "";
                for (int i = 0; i < strTag.Substring(0, strTag.IndexOf(":")).Length; i++)
                    zer += "9";
                // The children were just cleared, so the count is 0 and a placeholder is added
                // whenever the limit is above 0. int.Parse throws when the code part is empty or
                // longer than 10 characters.
                if (((sender as Telerik.Windows.Controls.RadTreeView).SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Items.Count<int.Parse(zer))
                {


                    Telerik.Windows.Controls.RadTreeViewItem rTree = new Telerik.Windows.Controls.RadTreeViewItem();


                    // The placeholder Tag has the same text-colon-text shape, so the colon splits
                    // in the other handlers also work on it.
                    rTree.Tag = "خالی : 0";
                    rTree.Header = rTree.Tag;
                    ((sender as Telerik.Windows.Controls.RadTreeView).SelectedItem as Telerik.Windows.Controls.RadTreeViewItem).Items.Add(rTree);
                }
            }
        }
    }
}
