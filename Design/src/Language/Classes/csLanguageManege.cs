/*
 * Translates the visible text of a WPF user control into a chosen language by walking its logical
 * tree and replacing each recognised control's text with a translation read from the database.
 * ConvertLanguage first stores the language id in a field that both lookup helpers read. It then
 * collects every FrameworkElement under the control with GetLogicalChildCollection and sends each
 * one to a handler for its type. Most handlers use the control's Tag as the translation key, while
 * grid and list columns use HeaderStringFormat. When a lookup finds no translation it returns the
 * key itself, and the handler then keeps the control's current text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
namespace Design.Language.Classes
{
    public class csLanguageManege
    {
        /// <summary>
        /// Shared static query over the translation table; it is not filtered by language, so
        /// lookups built on it add the language filter themselves.
        /// </summary>
        public static System.Linq.IQueryable<TranslateTable> trans = ClassDataBaseAsan7.asan_dbAsan7.TranslateTables;

        /// <summary>
        /// Set at the start of ConvertLanguage and read by ChangLanguage and
        /// ChangLanguageDataGridOrList, so those lookups return the right language only after
        /// ConvertLanguage has run on the same instance.
        /// </summary>
        private int languageId;

        /// <summary>
        /// Only a UserControl root is walked; any other object, such as a Window, leaves everything
        /// unchanged. Errors from the walk or the lookups go to ClassExceptions.exeption and are
        /// swallowed, so elements after the failing one keep their old text.
        /// </summary>
        public void ConvertLanguage(object uc, int idTrans)
        {
            try
            {
                // This per-language list is built but never read; the lookups below filter the
                // trans query by the language id stored here.
                languageId = idTrans;
                List<TranslateTable> result = trans.Where(p => p.TranslateTable_LanguageId == idTrans).ToList();
                
                if (uc is UserControl)
                {
                    // The list is flat, in depth-first order, and includes elements inside nested
                    // user controls, so those elements are reached here and again through
                    // UserControlMethod.
                    var collection = GetLogicalChildCollection<FrameworkElement>(uc as UserControl);

                    // In the else-if chain below, the first matching type decides the handler;
                    // elements of none of these types are left alone.
                    foreach (var item in collection)
                    {
                        if (item is Button)
                        {
                            ButtonMethod(item);
                        }
                        else if (item is Label)
                        {
                            LabelMethod(item);
                        }
                        else if (item is Microsoft.Windows.Controls.SplitButton)
                        {
                            SplitButtonMethod(item);
                        }
                        else if (item is TextBlock)
                        {
                            TextBlockMethod(item);
                        }
                        else if (item is MenuItem)
                        {
                            MenuItemMethod(item);
                        }
                        else if (item is GroupBox)
                        {
                            GroupBoxMethod(item);
                        }
                        else if (item is ComboBoxItem)
                        {
                            ComboBoxItemMethod(item);
                        }
                        else if (item is UserControl)
                        {
                            UserControlMethod(item, idTrans);
                        }
                        else if (item is TabItem)
                        {
                            TabItemMethod(item);
                        }
                        else if (item is RadioButton)
                        {
                            RadioButtonMethod(item);
                        }
                        else if (item is DataGrid)
                        {
                            DataGridMethod(item);
                        }
                        else if (item is ListView)
                        {
                            ListViewMethod(item);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Only list views whose View is a GridView are handled. A column is translated only when
        /// its header text has no dot. A plain header such as "Name" splits into one part, while a
        /// header holding an element converts to its type name, which contains dots, so that column
        /// is skipped.
        /// </summary>
        void ListViewMethod(FrameworkElement item)
        {
            if ((item as ListView).View is GridView && (from c in ((item as ListView).View as GridView).Columns select c).Any())
            {
                foreach (var col in ((item as ListView).View as GridView).Columns)
                {
                    var t = Convert.ToString(col.Header).Split(new char[] { '.' });
                    if (t.Count() == 1)
                    {
                        if (col.HeaderStringFormat != null)
                        {
                            if (col.HeaderStringFormat.ToString().Trim() != "")
                            {
                                var headtext = ChangLanguageDataGridOrList(col.HeaderStringFormat.ToString().Trim());
                                // The helper returns its argument unchanged when no translation
                                // exists, so in that case the current header is kept.
                                col.Header = (headtext == col.HeaderStringFormat) ? col.Header : headtext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search of the visual tree: returns item itself if it is a T, otherwise the
        /// first T found under its children in index order, or null if none is found.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject item)
       where T : DependencyObject
        {
            // Get a count of all the child controls
            int count = VisualTreeHelper.GetChildrenCount(item);

            // Convert the DependencyObject to our desired type, if possible
            T correctlyTyped = item as T;

            // Enumerate all the children until we find our type
            for (int i = 0; i < count && correctlyTyped == null; i++)
            {
                // Traverse underneath this child
                correctlyTyped = FindVisualChild<T>(VisualTreeHelper.GetChild(item, i));
            }
            // Return what we've found (could be null)
            return correctlyTyped;
        }

        void DataGridMethod(FrameworkElement item)
        {
            if ((from c in (item as DataGrid).Columns select c).Any())
            {
                foreach (var col in (item as DataGrid).Columns)
                {
                    // Same rule as list views: headers with a dot are skipped. A null Header is
                    // treated as empty.
                    var t = Convert.ToString(col.Header).Split(new char[] { '.' });
                    if (t.Count() == 1)
                    {
                        // HeaderStringFormat is the translation key; a column whose format is null
                        // or only whitespace keeps its header.
                        if (col.HeaderStringFormat != null)
                        {
                            if (col.HeaderStringFormat.ToString().Trim() != "")
                            {
                                var headtext = ChangLanguageDataGridOrList(col.HeaderStringFormat.ToString().Trim());
                                col.Header = (headtext == col.HeaderStringFormat) ? col.Header : headtext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two-step lookup: it finds the text value whose tag key equals ColumnName after trimming
        /// and lowercasing both sides, then reads that value's translation for languageId. When no
        /// key matches, FirstOrDefault yields 0 and the second query runs with that id. When no
        /// translation is found, ColumnName itself is returned.
        /// </summary>
        string ChangLanguageDataGridOrList(string ColumnName)
        {
            int IdCont = (from p in ClassDataBaseAsan7.asan_dbAsan7.TextValueTables where p.TextValue_TagKey.ToString().Trim().ToLower() == ColumnName.ToString().Trim().ToLower() select p.TextValue_id).FirstOrDefault();
            var res = (from t in trans where t.TranslateTable_TextValueId == IdCont && t.TranslateTable_LanguageId == languageId select t.TranslateTable_Translate).FirstOrDefault();
            return (res == null) ? ColumnName : res.ToString();
        }

        /// <summary>
        /// Tag is the key and Content is the text replaced; a radio button without content or tag
        /// is skipped. The combo box item, menu item and text block handlers follow the same
        /// pattern.
        /// </summary>
        void RadioButtonMethod(FrameworkElement item)
        {
            if ((item as RadioButton).Content != null)
            {
                if ((item as RadioButton).Tag != null)
                {
                    var t = ChangLanguage((item as RadioButton).Tag.ToString());
                    (item as RadioButton).Content = (t == (item as RadioButton).Tag.ToString()) ? (item as RadioButton).Content : t;
                }
            }
        }

        /// <summary>
        /// The guard requires the tab to have Content, and only then is its Header translated from
        /// Tag, so a tab without content keeps its header.
        /// </summary>
        void TabItemMethod(FrameworkElement item)
        {
            if ((item as TabItem).Content != null)
            {
                if ((item as TabItem).Tag != null)
                {
                    var t = ChangLanguage((item as TabItem).Tag.ToString());
                    (item as TabItem).Header = (t == (item as TabItem).Tag.ToString()) ? (item as TabItem).Header : t;
                }
            }
        }

        /// <summary>
        /// Recurses into a nested user control; languageId is set again to the same value.
        /// </summary>
        void UserControlMethod(FrameworkElement item, int idTrans)
        {
            ConvertLanguage(item, idTrans);
        }

        void ComboBoxItemMethod(FrameworkElement item)
        {
            if ((item as ComboBoxItem).Content != null)
            {
                if ((item as ComboBoxItem).Tag != null)
                {
                    var t = ChangLanguage((item as ComboBoxItem).Tag.ToString());
                    (item as ComboBoxItem).Content = (t == (item as ComboBoxItem).Tag.ToString()) ? (item as ComboBoxItem).Content : t;
                }
            }
        }

        /// <summary>
        /// A header without a dot is translated from Tag. A header holding a StackPanel converts to
        /// a dotted type name, so the else branch translates the panel's TextBlock and Label
        /// children from their own tags instead.
        /// </summary>
        void GroupBoxMethod(FrameworkElement item)
        {
            if ((item as GroupBox).Header != null && (item as GroupBox).Header.ToString().Trim() != "")
            {
                var t = (item as GroupBox).Header.ToString().Split(new char[] { '.' });
                if (t.Count() == 1)
                {
                    if ((item as GroupBox).Header != null)
                    {
                        if ((item as GroupBox).Tag != null)
                        {
                            var gbhText = ChangLanguage((item as GroupBox).Tag.ToString());
                            (item as GroupBox).Header = (gbhText == (item as GroupBox).Tag.ToString()) ? (item as GroupBox).Header : gbhText;
                        }
                    }
                }
                else
                {
                    if ((item as GroupBox).Header is StackPanel)
                    {
                        foreach (var itm in ((item as GroupBox).Header as StackPanel).Children)
                        {
                            StackPanelChildren(itm);
                        }
                    }
                }
            }
        }

        void MenuItemMethod(FrameworkElement item)
        {
            if ((item as MenuItem).Header != null)
            {
                if ((item as MenuItem).Tag != null)
                {
                    var t = ChangLanguage((item as MenuItem).Tag.ToString());
                    (item as MenuItem).Header = (t == (item as MenuItem).Tag.ToString()) ? (item as MenuItem).Header : t;
                }
            }
        }

        void TextBlockMethod(FrameworkElement item)
        {
            if ((item as TextBlock).Text != null)
            {
                if ((item as TextBlock).Tag != null)
                {
                    var t = ChangLanguage((item as TextBlock).Tag.ToString());
                    (item as TextBlock).Text = (t == (item as TextBlock).Tag.ToString()) ? (item as TextBlock).Text : t;
                }
            }
        }
        /// <summary>
        /// The Tag must be set even for the panel branch. Content "Save" splits into one part and
        /// is replaced by the translation of the Tag. StackPanel content converts to
        /// "System.Windows.Controls.StackPanel", which splits into four parts, so its children are
        /// translated instead. Dotted text that is not a StackPanel is left as it is.
        /// </summary>
        void ButtonMethod(FrameworkElement item)
        {
            if ((item as Button).Content != null)
            {
                if ((item as Button).Tag != null)
                {
                    var c = (item as Button).Content.ToString().Split(new char[] { '.' });
                    if (c.Count() == 1)
                    {
                        var t = ChangLanguage((item as Button).Tag.ToString());
                        (item as Button).Content = (t == (item as Button).Tag.ToString()) ? (item as Button).Content : t;
                    }
                    else
                    {
                        if ((item as Button).Content is StackPanel)
                        {
                            foreach (var itm in ((item as Button).Content as StackPanel).Children)
                            {
                                StackPanelChildren(itm);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only TextBlock and Label children of a header or content panel are translated; every
        /// other child is ignored.
        /// </summary>
        void StackPanelChildren(object item1)
        {
            if (item1 is TextBlock)
            {
                TextBlockMerhod(item1);
            }
            else if (item1 is Label)
            {
                LabelMethod(item1);
            }
        }

        /// <summary>
        /// Translates Content from Tag, like the other content handlers, and skips the control when
        /// either one is null.
        /// </summary>
        void SplitButtonMethod(FrameworkElement item)
        {
            if ((item as Microsoft.Windows.Controls.SplitButton).Tag != null)
            {
                if ((item as Microsoft.Windows.Controls.SplitButton).Content != null)
                {
                    var t = ChangLanguage((item as Microsoft.Windows.Controls.SplitButton).Tag.ToString());
                    (item as Microsoft.Windows.Controls.SplitButton).Content = (t == (item as Microsoft.Windows.Controls.SplitButton).Tag) ? (item as Microsoft.Windows.Controls.SplitButton).Content : t;
                }
            }
        }

        /// <summary>
        /// Variant of TextBlockMethod used for panel children, which arrive as plain objects.
        /// </summary>
        void TextBlockMerhod(object item1)
        {
            if ((item1 as TextBlock).Tag != null)
            {
                if ((item1 as TextBlock).Text != null)
                {
                    var t = ChangLanguage((item1 as TextBlock).Tag.ToString());
                    (item1 as TextBlock).Text = (t == (item1 as TextBlock).Tag) ? (item1 as TextBlock).Text : t;
                }
            }
        }

        void LabelMethod(object item1)
        {
            if ((item1 as Label).Tag != null)
            {
                if ((item1 as Label).Content != null)
                {
                    var t = ChangLanguage((item1 as Label).Tag.ToString());
                    (item1 as Label).Content = (t == (item1 as Label).Tag) ? (item1 as Label).Content : t;
                }
            }
        }

        /// <summary>
        /// Same two queries as ChangLanguageDataGridOrList: tag key to text value id, then id and
        /// languageId to the translated text, with TagKey returned when none is found. Because both
        /// sides are trimmed and lowercased, a tag " Save " matches a stored key "save". Each call
        /// costs two database queries.
        /// </summary>
        string ChangLanguage(string TagKey)
        {
            int IdCont = (from p in ClassDataBaseAsan7.asan_dbAsan7.TextValueTables where p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower() select p.TextValue_id).FirstOrDefault();
            var res = (from t in trans where t.TranslateTable_TextValueId == IdCont && t.TranslateTable_LanguageId == languageId select t.TranslateTable_Translate).FirstOrDefault();
            return (res == null) ? TagKey : res.ToString();
        }

        /// <summary>
        /// Returns every descendant of parent in the logical tree that is a T, in depth-first
        /// pre-order; parent itself is not included.
        /// </summary>
        public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
        {
            List<T> logicalCollection = new List<T>();
            GetLogicalChildCollection(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }
        private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            IEnumerable children = LogicalTreeHelper.GetChildren(parent);
            foreach (object child in children)
            {
                // Logical children can be plain strings or other non-DependencyObject content, and
                // these are skipped. The recursion goes under every DependencyObject, whether or
                // not it is a T.
                if (child is DependencyObject)
                {
                    DependencyObject depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }
                    GetLogicalChildCollection(depChild, logicalCollection);
                }
            }
        }
    }
}
