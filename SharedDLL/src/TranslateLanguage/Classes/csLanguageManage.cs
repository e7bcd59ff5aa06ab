/*
 * Translates the captions of WPF, Telerik and DevExpress controls in a window or user control,
 * using a key kept in each control's Tag and looked up through a ClassTranslatemiddleware
 * instance. ConvertLanguage gathers every logical descendant and hands each one to AllComponent
 * (framework elements) or DEVcomponent (content elements such as DevExpress bar items and grid
 * columns). Those two pick one handler per type, and each handler builds a key from the Tag, asks
 * ChangLanguage, and writes the result into Header, Content, Label, Title, Caption, Text or a
 * similar property. With LanguageId 1 and flagVisitorTranslate set, only the two visitor tags
 * pass, and several handlers write fixed Persian store captions. With ids above 1, every tagged
 * element is tried. All lookups on one object share convertLang, whose trans list is narrowed in
 * place for ids above 2.
 */
using SharedDLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace SharedDLL.TranslateLanguage.Classes
{
    /// <summary>
    /// Keeps one lookup object and the visitor switch as instance state, so every handler on the
    /// same csLanguageManage uses the same convertLang. The tree collectors are static and can be
    /// called without an instance.
    /// </summary>
    public class csLanguageManage
    {
        /// <summary>
        /// Source of every lookup made by the two ChangLanguage overloads. For ids above 2,
        /// ConvertLanguage assigns a filtered list back to its trans member, so the narrowing lasts
        /// for the rest of this object's life.
        /// </summary>
        private ClassTranslatemiddleware convertLang = new ClassTranslatemiddleware();
        /// <summary>
        /// Read only by ConvertLanguage. With LanguageId 1 and this set to false, ConvertLanguage
        /// changes nothing. Set to true, only elements tagged with the two visitor keys are
        /// rewritten.
        /// </summary>
        public bool flagVisitorTranslate = false;

        /// <summary>
        /// Program languages by SharedClassStatic.LanguageId; Persian is 1.
        /// </summary>
        public enum enuLanguage
        {
            /// <summary>
            /// Value 1 is the same literal that this class compares LanguageId against to choose
            /// the Persian visitor path.
            /// </summary>
            Farsi = 1
        }

        /// <summary>
        /// The same language ids under the name the bank report uses.
        /// </summary>
        public enum LanguageList
        {
            /// <summary>
            /// Carries the same value 1 as enuLanguage.Farsi, so the two enums agree for the
            /// Persian id.
            /// </summary>
            Farsi = 1
        }

        #region MyMethod

        /// <summary>
        /// Translates the captions of a user control or window into the current language
        /// </summary>
        public void ConvertLanguage(Object uc, int _TypeRibbon = 2)
        {
            // An exception from any handler ends the whole pass. Elements after the failing one
            // stay as they were, and the exception goes to ClassExceptions.exeption with an empty
            // message.
            try
            {
                // Persian pass. AllComponent and DEVcomponent drop every element whose Tag is
                // neither "Fixed.EditVisitor" nor "General.VisitorName", so only those captions
                // can change here.
                if (SharedClassStatic.LanguageId == 1 && flagVisitorTranslate)
                {
                    if (uc is UserControl)
                    {
                        // The collected list holds all FrameworkElement descendants in depth-first
                        // order, not just direct children, so nested elements are reached from
                        // this one loop.
                        List<FrameworkElement> logCollection = GetLogicalChildCollection<FrameworkElement>(uc as UserControl);
                        foreach (FrameworkElement item in logCollection)
                        {
                            AllComponent(SharedClassStatic.LanguageId, item);
                        }
                        // The default _TypeRibbon value of 2 adds the content-element walk, which
                        // covers DevExpress ribbon pages, bar items and grid columns. Any other
                        // value leaves those untouched.
                        if (_TypeRibbon == 2)
                        {
                            // Content elements are collected separately because they are not
                            // FrameworkElement and would never appear in the list above.
                            List<FrameworkContentElement> logCollection2 = GetLogicalChildCollection<FrameworkContentElement>(uc as UserControl);
                            foreach (FrameworkContentElement item2 in logCollection2)
                            {
                                DEVcomponent(SharedClassStatic.LanguageId, item2);
                            }
                        }
                    }
                    else if (uc is Window)
                    {
                        List<FrameworkElement> logCollection = GetLogicalChildCollection<FrameworkElement>(uc as Window);
                        // The element named RadPaneMessage is read as a DevExpress LayoutPanel,
                        // and its descendants are handled before the window's own list.
                        Object tempChild = (uc as Window).FindName("RadPaneMessage");
                        if (tempChild != null)
                        {
                            List<FrameworkElement> logCollection1 = GetLogicalChildCollection<FrameworkElement>(tempChild as DevExpress.Xpf.Docking.LayoutPanel);
                            foreach (FrameworkElement item in logCollection1)
                            {
                                AllComponent(SharedClassStatic.LanguageId, item);
                            }
                        }
                        // The window's full descendant list is handled after the message pane's,
                        // so the pane's last write is not the final one for any element that
                        // appears in both.
                        foreach (FrameworkElement item in logCollection)
                        {
                            AllComponent(SharedClassStatic.LanguageId, item);
                        }
                        // As in the user-control branch, content elements are handled last and
                        // only when _TypeRibbon is 2.
                        if (_TypeRibbon == 2)
                        {
                            List<FrameworkContentElement> logCollection2 = GetLogicalChildCollection<FrameworkContentElement>(uc as Window);
                            foreach (FrameworkContentElement item2 in logCollection2)
                            {
                                DEVcomponent(SharedClassStatic.LanguageId, item2);
                            }
                        }
                    }
                }

                // Pass for every other language. Because the first block needs an id of exactly 1,
                // at most one of the two blocks runs, and an id of 0 or below runs neither.
                if (SharedClassStatic.LanguageId > 1)
                {
                    // For ids above 2, only rows whose TranslateTable_LanguageId equals the
                    // current id are kept, and the filtered list replaces the shared one. Id 2
                    // keeps the list as loaded. A later call with a different id on the same
                    // object filters the already narrowed list.
                    if (SharedClassStatic.LanguageId > 2)
                        convertLang.trans = convertLang.trans.Where(p => p.TranslateTable_LanguageId == SharedClassStatic.LanguageId).ToList();

                    // In this pass a user control gets no DEVcomponent walk, whatever _TypeRibbon
                    // says. Only the window branch below adds content elements.
                    if (uc is UserControl)
                    {
                        List<FrameworkElement> logCollection = GetLogicalChildCollection<FrameworkElement>(uc as UserControl);
                        foreach (FrameworkElement item in logCollection)
                        {
                            AllComponent(SharedClassStatic.LanguageId, item);
                        }
                    }
                    else if (uc is Window)
                    {
                        List<FrameworkElement> logCollection = GetLogicalChildCollection<FrameworkElement>(uc as Window);
                        // Same message-pane step as in the Persian block: the pane's descendants
                        // come first, then the window's own list.
                        Object tempChild = (uc as Window).FindName("RadPaneMessage");
                        if (tempChild != null)
                        {
                            List<FrameworkElement> logCollection1 = GetLogicalChildCollection<FrameworkElement>(tempChild as DevExpress.Xpf.Docking.LayoutPanel);
                            foreach (FrameworkElement item in logCollection1)
                            {
                                AllComponent(SharedClassStatic.LanguageId, item);
                            }
                        }
                        foreach (FrameworkElement item in logCollection)
                        {
                            AllComponent(SharedClassStatic.LanguageId, item);
                        }
                        if (_TypeRibbon == 2)
                        {
                            // Content elements of the window are walked last, and only when
                            // _TypeRibbon is 2.
                            List<FrameworkContentElement> logCollection2 = GetLogicalChildCollection<FrameworkContentElement>(uc as Window);
                            foreach (FrameworkContentElement item2 in logCollection2)
                            {
                                DEVcomponent(SharedClassStatic.LanguageId, item2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so callers cannot tell whether a
                // pass finished.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Routes a content element to the handler for its DevExpress type. Only the first matching
        /// branch runs, and types not listed are passed over. The idTrans value is the current
        /// LanguageId, and it only drives the visitor-tag filter.
        /// </summary>
        private void DEVcomponent(int? idTrans, FrameworkContentElement item2)
        {
            //چک میکند که زبان اصلی فارسی باشد و در بخشی باشد که مشتری به فروشگاه تغییر میکند
            if (idTrans == 1)
                if (item2.Tag == null || (item2.Tag.ToString() != "Fixed.EditVisitor" && item2.Tag.ToString() != "General.VisitorName"))
                    return;

            // Ribbon pages and page groups have their Caption translated, and bar items have their
            // Content translated; a BarButtonItemLink is handled on its Name instead.
            if (item2 is DevExpress.Xpf.Ribbon.RibbonPage)
            {
                RibbonPage1(item2);
            }
            else if (item2 is DevExpress.Xpf.Ribbon.RibbonPageGroup)
            {
                RibbonPageGroup1(item2);
            }
            else if (item2 is DevExpress.Xpf.Bars.BarButtonItem)
            {
                BarButtonItem1(item2);
            }
            else if (item2 is DevExpress.Xpf.Bars.BarButtonItemLink)
            {
                BarButtonItemLink1(item2);
            }
            else if (item2 is DevExpress.Xpf.Bars.BarSplitButtonItem)
            {
                BarSplitButtonItem1(item2);
            }
            else if (item2 is DevExpress.Xpf.Bars.BarSubItem)
            {
                BarSubItem1(item2);
            }
            else if (item2 is DevExpress.Xpf.Grid.GridColumn)
            {
                // Grid columns are the one content-element handler that checks the header for a
                // dot before looking anything up.
                GridControl1(item2);
            }
            else if (item2 is DevExpress.Xpf.Bars.BarStaticItem)
            {
                RibbonStatusBarControl1(item2);
            }
        }

        /// <summary>
        /// Routes a framework element to its handler. The else-if chain means only the first
        /// matching type runs, so a type that derives from one tested later must be tested earlier.
        /// Unlisted types, including plain panels and text boxes, are left alone.
        /// </summary>
        private void AllComponent(int? idTrans, FrameworkElement item)
        {
            //چک میکند که زبان اصلی فارسی باشد و در بخشی باشد که مشتری به فروشگاه تغییر میکند
            if (idTrans == 1)
                if (item.Tag == null || (item.Tag.ToString() != "Fixed.EditVisitor" && item.Tag.ToString() != "General.VisitorName"))
                    return;

            // Label is tested first, and LabelMethod writes Content directly without comparing the
            // result against the tag.
            if (item is Label)
            {
                LabelMethod(item);
            }
            else if (item is StackPanel)
            {
                StackPanelChildren(item);
            }
            else if (item is Window)
            {
                // A Window can reach here when the window itself or a nested window shows up in a
                // collected list; its Title is the caption that gets replaced.
                title(item);
            }
            else if (item is DevExpress.Xpf.Docking.LayoutPanel)
            {
                LayoutPanel1(item);
            }
            else if (item is DevExpress.Xpf.Docking.LayoutGroup)
            {
                LayoutGroup1(item);
            }
            else if (item is CheckBox)
            {
                CheckBoxItem(item);
            }
            else if (item is Expander)
            {
                expi(item);
            }
            else if (item is TabControl)
            {
                Tab(item);
            }
            else if (item is RadTileViewItem)
            {
                itemTile(item);
            }
            else if (item is RadFluidContentControl)
            {
                itemflud(item);
            }
            else if (item is RibbonButton)
            {
                // RibbonButton derives from Button, so it must stay ahead of the Button test
                // below. Otherwise ribbon buttons would get ButtonMethod, which writes Content
                // instead of Label.
                RadRibbonButtonMethod(item);
            }
            else if (item is Button)
            {
                ButtonMethod(item);
            }
            else if (item is RibbonMenuButton)
            {
                RadMenuItemMethod(item);
            }
            else if (item is RibbonGroup)
            {
                RadRibbonGroupMethod(item);
            }  /// برگه
            else if (item is RibbonTab)
            {
                RadRibbonTabMethod(item);
            }
            else if (item is RibbonMenuItem)
            {
                // RibbonMenuItem derives from MenuItem, so it is tested before the MenuItem branch
                // and gets the two-argument lookup with the header as the fallback.
                RibbonMenuItemH(item);
            }
            else if (item is RibbonApplicationMenuItem)
            {
                Applacation(item);
            }
            else if (item is RibbonQuickAccessToolBar)
            {
                QuickAccessToolBarMethod(item);
            }
            else if (item is Microsoft.Windows.Controls.SplitButton)
            {
                SplitButtonMethod(item);
            }
            else if (item is TextBlock)
            {
                // TextBlock comes after the ribbon and split-button tests, so only a bare
                // TextBlock reaches TextBlockMerhod from here.
                TextBlockMerhod(item);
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
                // A nested user control runs a whole new ConvertLanguage with the default
                // _TypeRibbon. The outer list already contains that control's descendants, so each
                // of them is handled once by the outer loop and again by the nested call.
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
            else if (item is RadRibbonTab)
            {
                RadRibbonTabMethod(item);
            }
            else if (item is RadRibbonView)
            {
                RadRibbonViewMethod(item);
            }
            else if (item is RadSplitContainer)
            {
                RadSplitContainerMethod(item);
            }
            else if (item is RadPanelBarItem)
            {
                // Handled inline because the panel-bar item needs only its Header replaced. The
                // key is the lowercased, trimmed Tag.
                if ((item as RadPanelBarItem).Header != null && (item as RadPanelBarItem).Tag != null)
                {
                    string TranslateText = ChangLanguage((item as RadPanelBarItem).Tag.ToString().ToLower().Trim());
                    // Shared pattern. An empty lookup leaves the Header untouched, and a result
                    // equal to the lowercased tag also keeps it. For Tag "Menu.Orders", the key is
                    // "menu.orders"; a lookup of "Orders" sets Header to "Orders", while a lookup
                    // of "menu.orders" keeps the old Header.
                    if (TranslateText != "")
                        (item as RadPanelBarItem).Header = (TranslateText == (item as RadPanelBarItem).Tag.ToString().ToLower()) ? (item as RadPanelBarItem).Header : TranslateText;
                }
            }
            else if (item is ListViewItem)
            {
                // List-view items and grid-view column headers are reached here only when they
                // appear as logical children of the element being walked.
                listview(item);
            }
            else if (item is GridViewColumnHeader)
            {
                GridHeadeder(item);
            }
            else if (item is Ribbon)
            {
                RadRibbonViewMethod(item);
            }
        }

        /// <summary>
        /// Translates a window's Title from its Tag. It runs only when both Title and Tag are set,
        /// and an empty lookup keeps the old Title.
        /// </summary>
        private void title(FrameworkElement item)
        {
            if ((item as Window).Title != null && (item as Window).Tag != null)
            {
                string TranslateText = ChangLanguage((item as Window).Tag.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as Window).Title = (TranslateText == (item as Window).Tag.ToString().ToLower()) ? (item as Window).Title : TranslateText;
            }
        }

        /// <summary>
        /// Content containing any dot is left as is, so only dot-free content is replaced. For
        /// example, "Orders" splits into one part and is translated, while "A.B" splits into two
        /// and is skipped.
        /// </summary>
        private void listview(FrameworkElement item)
        {
            if ((item as ListViewItem).Content != null && (item as ListViewItem).Tag != null)
            {
                var SpiltContent = (item as ListViewItem).Content.ToString().Split(new char[] { '.' });
                if (SpiltContent.Count() == 1)
                {
                    string TranslateText = ChangLanguage((item as ListViewItem).Tag.ToString().ToLower().Trim());
                    if (TranslateText != "")
                        (item as ListViewItem).Content = (TranslateText == (item as ListViewItem).Tag.ToString().ToLower()) ? (item as ListViewItem).Content : TranslateText;
                }
            }
        }

        /// <summary>
        /// Same dot rule as listview, applied to a GridView column header's Content, with the Tag
        /// as the key.
        /// </summary>
        private void GridHeadeder(FrameworkElement item)
        {
            if ((item as GridViewColumnHeader).Content != null && (item as GridViewColumnHeader).Tag != null)
            {
                var SpiltContent = (item as GridViewColumnHeader).Content.ToString().Split(new char[] { '.' });
                if (SpiltContent.Count() == 1)
                {
                    string TranslateText = ChangLanguage((item as GridViewColumnHeader).Tag.ToString().ToLower().Trim());
                    if (TranslateText != "")
                        (item as GridViewColumnHeader).Content = (TranslateText == (item as GridViewColumnHeader).Tag.ToString().ToLower()) ? (item as GridViewColumnHeader).Content : TranslateText;
                }
            }
        }

        /// <summary>
        /// Walks each item of a Telerik split container. Items that are not RadPaneGroup are
        /// ignored inside RadPaneGroupMethod.
        /// </summary>
        private void RadSplitContainerMethod(FrameworkElement item)
        {
            if ((item as RadSplitContainer).Items.Count > 0)
            {
                foreach (var item1 in (item as RadSplitContainer).Items)
                {
                    RadPaneGroupMethod(item1);
                }
            }
        }

        /// <summary>
        /// Passes each item of a pane group on to RadPaneMethod, which itself ignores anything that
        /// is not a RadPane.
        /// </summary>
        private void RadPaneGroupMethod(object item1)
        {
            if (item1 is RadPaneGroup)
            {
                if ((item1 as RadPaneGroup).Items.Count > 0)
                {
                    foreach (var item2 in (item1 as RadPaneGroup).Items)
                    {
                        RadPaneMethod(item2);
                    }
                }
            }
        }

        /// <summary>
        /// Translates a pane's Header, then the headers of the items in a RadPanelBar that is the
        /// pane's Content. The panel-bar items are only looked at from here, one level deep.
        /// </summary>
        private void RadPaneMethod(object item2)
        {
            if (item2 is RadPane)
            {
                if ((item2 as RadPane).Header != null && (item2 as RadPane).Tag != null)
                {
                    // This two-argument call uses the lowercased, trimmed header as the fallback.
                    // When nothing is found, the fallback comes back non-empty and differs from
                    // the key, so the header is rewritten in lowercase. For example, header
                    // "Orders" with no entry becomes "orders".
                    string TranslateText = ChangLanguage((item2 as RadPane).Tag.ToString().ToLower().Trim(), (item2 as RadPane).Header.ToString().ToLower().Trim());
                    if (TranslateText != "")
                        (item2 as RadPane).Header = (TranslateText == (item2 as RadPane).Tag.ToString().ToLower()) ? (item2 as RadPane).Header : TranslateText;
                }
                // Only a RadPanelBar placed directly as the pane's Content is searched; other
                // content types are passed over.
                if ((item2 as RadPane).Content is RadPanelBar)
                {
                    if (((item2 as RadPane).Content as RadPanelBar).Items.Count > 0)
                    {
                        foreach (var item in ((item2 as RadPane).Content as RadPanelBar).Items)
                        {
                            // Same tag test and compare rule as the RadPanelBarItem branch of
                            // AllComponent, applied to each bar item.
                            if ((item as RadPanelBarItem).Header != null && (item as RadPanelBarItem).Tag != null)
                            {
                                string TranslateText = ChangLanguage((item as RadPanelBarItem).Tag.ToString().ToLower().Trim());
                                if (TranslateText != "")
                                    (item as RadPanelBarItem).Header = (TranslateText == (item as RadPanelBarItem).Tag.ToString().ToLower()) ? (item as RadPanelBarItem).Header : TranslateText;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates a Ribbon's Title with the title as the fallback text, then recurses into any
        /// item that is itself a Ribbon. Other items are not visited from here.
        /// </summary>
        private void RadRibbonViewMethod(FrameworkElement item)
        {
            if ((item as Ribbon).Title != null && (item as Ribbon).Tag != null)
            {
                string TranslateText = ChangLanguage((item as Ribbon).Tag.ToString().ToLower().Trim(), (item as Ribbon).Title.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as Ribbon).Title = (TranslateText == (item as Ribbon).Tag.ToString().ToLower()) ? (item as Ribbon).Title : TranslateText;
            }
            if ((item as Ribbon).Items.Count > 0)
            {
                foreach (var item1 in (item as Ribbon).Items)
                {
                    if (item1 is Ribbon)
                    {
                        RadRibbonViewMethod(item1 as Ribbon);
                    }
                }
            }
        }

        /// <summary>
        /// Translates a ribbon menu button's Label, then recurses into child items that are
        /// themselves RibbonMenuButton. Plain menu items inside it are not touched here.
        /// </summary>
        private void RadMenuItemMethod(FrameworkElement item)
        {
            if ((item as RibbonMenuButton).Label != null && (item as RibbonMenuButton).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonMenuButton).Tag.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RibbonMenuButton).Label = (TranslateText == (item as RibbonMenuButton).Tag.ToString().ToLower()) ? (item as RibbonMenuButton).Label : TranslateText;
            }
            if ((item as RibbonMenuButton).Items.Count > 0)
            {
                foreach (var item1 in (item as RibbonMenuButton).Items)
                {
                    if (item1 is RibbonMenuButton)
                    {
                        RadMenuItemMethod(item1 as RibbonMenuButton);
                    }
                }
            }
        }

        /// <summary>
        /// Label text containing a dot is skipped, following the same rule used for buttons and
        /// headers. The key is the lowercased, trimmed Tag.
        /// </summary>
        private void RadRibbonButtonMethod(FrameworkElement item)
        {
            if ((item as RibbonButton).Label != null && (item as RibbonButton).Tag != null)
            {
                var SpiltLabel = (item as RibbonButton).Label.ToString().Split(new char[] { '.' });
                if (SpiltLabel.Count() == 1)
                {
                    string TranslateText = ChangLanguage((item as RibbonButton).Tag.ToString().ToLower().Trim());
                    if (TranslateText != "")
                        (item as RibbonButton).Label = (TranslateText == (item as RibbonButton).Tag.ToString().ToLower()) ? (item as RibbonButton).Label : TranslateText;
                }
            }
            // After translating the button, this walks the items of the button's owning Ribbon and
            // handles every RibbonButton among them. A button in no Ribbon skips this walk.
            if ((item as RibbonButton).Ribbon != null && (item as RibbonButton).Ribbon.Items.Count > 0)
            {
                foreach (var item1 in (item as RibbonButton).Ribbon.Items)
                {
                    if (item1 is RibbonButton)
                    {
                        RadRibbonButtonMethod(item1 as RibbonButton);
                    }
                }
            }
        }

        /// <summary>
        /// Application-menu items use the two-argument lookup, so an item with no entry gets its
        /// header lowercased, as described in RadPaneMethod.
        /// </summary>
        private void Applacation(FrameworkElement item)
        {
            if ((item as RibbonApplicationMenuItem).Header != null && (item as RibbonApplicationMenuItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonApplicationMenuItem).Tag.ToString().ToLower().Trim(), (item as RibbonApplicationMenuItem).Header.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RibbonApplicationMenuItem).Header = (TranslateText == (item as RibbonApplicationMenuItem).Tag.ToString().ToLower()) ? (item as RibbonApplicationMenuItem).Header : TranslateText;
            }
        }

        /// <summary>
        /// Requires a Name and a Tag, and the translation is written to ToolTip rather than to any
        /// caption.
        /// </summary>
        private void QuickAccessToolBarMethod(FrameworkElement item)
        {
            if ((item as RibbonQuickAccessToolBar).Name != null && (item as RibbonQuickAccessToolBar).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonQuickAccessToolBar).Tag.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RibbonQuickAccessToolBar).ToolTip = (TranslateText == (item as RibbonQuickAccessToolBar).Tag.ToString().ToLower()) ? (item as RibbonQuickAccessToolBar).ToolTip : TranslateText;
            }
        }

        /// <summary>
        /// Unlike most handlers, the key and the fallback are lowercased but not trimmed, so a Tag
        /// with trailing spaces produces a key that keeps them.
        /// </summary>
        private void RibbonMenuItemH(FrameworkElement item)
        {
            if ((item as RibbonMenuItem).Header != null && (item as RibbonMenuItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonMenuItem).Tag.ToString().ToLower(), (item as RibbonMenuItem).Header.ToString().ToLower());
                if (TranslateText != "")
                    (item as RibbonMenuItem).Header = (TranslateText == (item as RibbonMenuItem).Tag.ToString().ToLower()) ? (item as RibbonMenuItem).Header : TranslateText;
            }
        }

        /// <summary>
        /// Translates a Telerik ribbon split button's Content, then the RibbonMenuButton and
        /// RibbonButton entries of a RadContextMenu used as its drop-down. Both type tests are
        /// separate ifs, so an item matching both would be handled twice.
        /// </summary>
        private void RadRibbonSplitButtonMethod(FrameworkElement item)
        {

            if ((item as RadRibbonSplitButton).Content != null && (item as RadRibbonSplitButton).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RadRibbonSplitButton).Tag.ToString().ToLower().Trim(), (item as RadRibbonSplitButton).Content.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RadRibbonSplitButton).Content = (TranslateText == (item as RadRibbonSplitButton).Tag.ToString().ToLower()) ? (item as RadRibbonSplitButton).Content : TranslateText;
            }
            // The drop-down walk runs only when DropDownContent is a RadContextMenu; other
            // drop-down content is left alone.
            if ((item as RadRibbonSplitButton).DropDownContent is RadContextMenu)
            {
                if (((item as RadRibbonSplitButton).DropDownContent as RadContextMenu).Items.Count > 0)
                {
                    foreach (var item1 in ((item as RadRibbonSplitButton).DropDownContent as RadContextMenu).Items)
                    {
                        if (item1 is RibbonMenuButton)
                        {
                            RadMenuItemMethod(item1 as RibbonMenuButton);
                        }
                        if (item1 is RibbonButton)
                        {
                            RadRibbonButtonMethod(item1 as RibbonButton);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the split button's Content, then walks up to three levels of nested
        /// RadMenuItem in its context menu. Anything deeper than the third level is not visited.
        /// </summary>
        private void RadSplitButtonMethod(FrameworkElement item)
        {

            if ((item as RadSplitButton).Content != null && (item as RadSplitButton).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RadSplitButton).Tag.ToString().ToLower().Trim(), (item as RadSplitButton).Content.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RadSplitButton).Content = (TranslateText == (item as RadSplitButton).Tag.ToString().ToLower()) ? (item as RadSplitButton).Content : TranslateText;
            }
            // Unlike the ribbon variant, the context menu is not type-checked before its Items are
            // read.
            if (((item as RadSplitButton).DropDownContent as RadContextMenu).Items.Count > 0)
            {
                foreach (var item1 in ((item as RadSplitButton).DropDownContent as RadContextMenu).Items)
                {
                    if (item1 is RadMenuItem)
                    {
                        RadMenuItemMethod(item1 as RadMenuItem);
                        if ((item1 as RadMenuItem).Items.Count > 0)
                        {
                            foreach (var item2 in (item1 as RadMenuItem).Items)
                            {
                                RadMenuItemMethod(item2 as RadMenuItem);
                                if ((item2 as RadMenuItem).Items.Count > 0)
                                {
                                    foreach (var item3 in (item2 as RadMenuItem).Items)
                                    {
                                        RadMenuItemMethod(item3 as RadMenuItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates a ribbon group's Header with the header as fallback, then dispatches each
        /// item. Split buttons are tested first, then ribbon buttons, then StackPanels, and any
        /// other item is ignored.
        /// </summary>
        private void RadRibbonGroupMethod(FrameworkElement item)
        {
            if ((item as RibbonGroup).Header != null && (item as RibbonGroup).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonGroup).Tag.ToString().ToLower().Trim(), (item as RibbonGroup).Header.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RibbonGroup).Header = (TranslateText == (item as RibbonGroup).Tag.ToString().ToLower()) ? (item as RibbonGroup).Header : TranslateText;
            }

            if ((item as RibbonGroup).Items.Count > 0)
            {
                foreach (var item1 in (item as RibbonGroup).Items)
                {
                    // Each item gets at most one handler, the first whose type matches.
                    if (item1 is RadRibbonSplitButton)
                    {
                        RadRibbonSplitButtonMethod(item1 as RadRibbonSplitButton);
                    }
                    else if (item1 is RibbonButton)
                    {
                        RadRibbonButtonMethod(item1 as RibbonButton);
                    }
                    else if (item1 is StackPanel)
                    {
                        StackPanelMethod(item1 as StackPanel);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively walks a StackPanel's children, which lets ribbon buttons nested in panels at
        /// any depth be translated. Children of other types are skipped.
        /// </summary>
        private void StackPanelMethod(FrameworkElement item1)
        {
            foreach (var item2 in (item1 as StackPanel).Children)
            {
                if (item2 is RadRibbonSplitButton)
                {
                    RadRibbonSplitButtonMethod(item2 as RadRibbonSplitButton);
                }
                else if (item2 is RibbonButton)
                {
                    RadRibbonButtonMethod(item2 as RibbonButton);
                }
                else if (item2 is StackPanel)
                {
                    StackPanelMethod(item2 as StackPanel);
                }
            }
        }

        /// <summary>
        /// Translates a RibbonTab header from the trimmed, lowercased Tag, then hands each
        /// RibbonGroup among its items to RadRibbonGroupMethod.
        /// </summary>
        private void RadRibbonTabMethod(FrameworkElement item)
        {
            if ((item as RibbonTab).Header != null && (item as RibbonTab).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RibbonTab).Tag.ToString().ToLower().Trim());
                if (TranslateText != "")
                    (item as RibbonTab).Header = (TranslateText == (item as RibbonTab).Tag.ToString().ToLower()) ? (item as RibbonTab).Header : TranslateText;
            }
            if ((item as RibbonTab).Items.Count > 0)
            {
                foreach (var item1 in (item as RibbonTab).Items)
                {
                    if (item1 is RibbonGroup)
                        RadRibbonGroupMethod(item1 as RibbonGroup);
                }
            }
        }

        /// <summary>
        /// Translates GridView column headers in a ListView. The key comes from each column's
        /// HeaderStringFormat, not from a Tag, and an empty format string skips the column.
        /// </summary>
        private void ListViewMethod(FrameworkElement item)
        {
            if ((item as ListView).View != null && ((item as ListView).View as GridView).Columns.Count > 0)
            {
                foreach (GridViewColumn item1 in ((item as ListView).View as GridView).Columns)
                {
                    if (item1.Header != null)
                    {
                        // The check on the trimmed header is never null once Header is non-null,
                        // so in practice only HeaderStringFormat decides whether the column is
                        // translated.
                        if (item1.Header != null && item1.Header.ToString().ToLower().Trim() != null && item1.HeaderStringFormat != null && item1.HeaderStringFormat.ToString().ToLower().Trim() != "")
                        {
                            string TranslateText = ChangLanguage(item1.HeaderStringFormat.ToString().ToLower().Trim());
                            if (TranslateText != "")
                                item1.Header = (TranslateText == item1.HeaderStringFormat.ToString().ToLower()) ? item1.Header : TranslateText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the item itself when it is already a T, otherwise the
        /// first T found among its visual children in child order, or null if there is none.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject item) where T : DependencyObject
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(item);
            T childItem = item as T;
            for (int i = 0; i < childrenCount && childItem == null; i++) childItem = FindVisualChild<T>(VisualTreeHelper.GetChild(item, i));
            return childItem;
        }

        /// <summary>
        /// Translates DataGrid column headers. As in ListViewMethod, the key is the column's
        /// HeaderStringFormat.
        /// </summary>
        private void DataGridMethod(FrameworkElement item)
        {


            if ((item as DataGrid).Columns.Any())
            {
                foreach (DataGridColumn item1 in (item as DataGrid).Columns)
                {
                    if (item1.Header != null)
                    {
                        // Headers containing a dot are left unchanged, so header "Name" is
                        // translated while "Customer.Name" is not.
                        var SpiltHeader = item1.Header.ToString().Split(new char[] { '.' });
                        if (SpiltHeader.Count() == 1)
                        {
                            // Both the format string and the header must be non-blank after
                            // trimming before a lookup is made.
                            if (item1.HeaderStringFormat != null && item1.HeaderStringFormat.ToString().Trim() != "" && item1.Header != null && item1.Header.ToString().Trim() != "")
                            {
                                string TranslateText = ChangLanguage(item1.HeaderStringFormat.ToString().ToLower().Trim());
                                if (TranslateText != "")
                                    item1.Header = (TranslateText == item1.HeaderStringFormat.ToString().ToLower()) ? item1.Header : TranslateText;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The key is the lowercased Tag without trimming, and only Content is replaced.
        /// </summary>
        private void RadioButtonMethod(FrameworkElement item)
        {
            if ((item as RadioButton).Content != null && (item as RadioButton).Tag != null)
            {
                string TranslateText = ChangLanguage((item as RadioButton).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as RadioButton).Content = (TranslateText == (item as RadioButton).Tag.ToString().ToLower()) ? (item as RadioButton).Content : TranslateText;
            }
        }

        /// <summary>
        /// Same rule as RadioButtonMethod: the untrimmed, lowercased Tag is the key and Content
        /// receives the result.
        /// </summary>
        private void CheckBoxItem(FrameworkElement item)
        {
            if ((item as CheckBox).Content != null && (item as CheckBox).Tag != null)
            {
                string TranslateText = ChangLanguage((item as CheckBox).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as CheckBox).Content = (TranslateText == (item as CheckBox).Tag.ToString().ToLower()) ? (item as CheckBox).Content : TranslateText;
            }
        }

        /// <summary>
        /// The tab control's ContentStringFormat, not any header, receives the translation, and
        /// only when a format string is already set.
        /// </summary>
        private void Tab(FrameworkElement item)
        {
            if ((item as TabControl).Tag != null && (item as TabControl).ContentStringFormat != null)
            {
                string TranslateText = ChangLanguage((item as TabControl).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as TabControl).ContentStringFormat = (TranslateText == (item as TabControl).Tag.ToString().ToLower()) ? (item as TabControl).ContentStringFormat : TranslateText;
            }


        }

        /// <summary>
        /// Requires Content to be non-null, but the translation is written to Header.
        /// </summary>
        private void TabItemMethod(FrameworkElement item)
        {
            if ((item as TabItem).Content != null && (item as TabItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as TabItem).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as TabItem).Header = (TranslateText == (item as TabItem).Tag.ToString().ToLower()) ? (item as TabItem).Header : TranslateText;
            }
        }

        /// <summary>
        /// The key is the Tag exactly as written, neither lowercased nor trimmed, while the
        /// keep-old test compares against the lowercased Tag.
        /// </summary>
        private void LayoutPanel1(FrameworkElement item)//پنل ترجمه عملیات نمونه
        {
            if ((item as DevExpress.Xpf.Docking.LayoutPanel).Caption != null && (item as DevExpress.Xpf.Docking.LayoutPanel).Tag != null)
            {
                // With Tag "Panel.Main", the key stays "Panel.Main", and a lookup returning
                // "panel.main" leaves the Caption as it was.
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Docking.LayoutPanel).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Docking.LayoutPanel).Caption = (TranslateText == (item as DevExpress.Xpf.Docking.LayoutPanel).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Docking.LayoutPanel).Caption : TranslateText;
            }
        }
        /// <summary>
        /// Same rule as LayoutPanel1, applied to a DevExpress layout group's Caption.
        /// </summary>
        private void LayoutGroup1(FrameworkElement item)//پنل ترجمه عملیات نمونه
        {
            if ((item as DevExpress.Xpf.Docking.LayoutGroup).Caption != null && (item as DevExpress.Xpf.Docking.LayoutGroup).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Docking.LayoutGroup).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Docking.LayoutGroup).Caption = (TranslateText == (item as DevExpress.Xpf.Docking.LayoutGroup).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Docking.LayoutGroup).Caption : TranslateText;
            }
        }

        /// <summary>
        /// The idTrans argument is not used. The nested call reads LanguageId itself and runs the
        /// full ConvertLanguage with its default _TypeRibbon of 2.
        /// </summary>
        private void UserControlMethod(FrameworkElement item, int? idTrans)
        {
            ConvertLanguage(item);
        }

        /// <summary>
        /// Combo box items use the lowercased Tag as the key and replace Content.
        /// </summary>
        private void ComboBoxItemMethod(FrameworkElement item)
        {
            if ((item as ComboBoxItem).Content != null && (item as ComboBoxItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as ComboBoxItem).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as ComboBoxItem).Content = (TranslateText == (item as ComboBoxItem).Tag.ToString().ToLower()) ? (item as ComboBoxItem).Content : TranslateText;
            }
        }

        /// <summary>
        /// A header with no dot is translated directly. A dotted header goes to the else branch,
        /// where only a StackPanel header is handled, by passing each of its children to
        /// StackPanelChildren.
        /// </summary>
        private void GroupBoxMethod(FrameworkElement item)
        {
            if ((item as GroupBox).Header != null && (item as GroupBox).Header.ToString().Trim() != ""
                && (item as GroupBox).Tag != null)
            {
                // For example, header "Details" splits into one part and gets looked up, while a
                // header such as "Sales.Total" goes to the else branch.
                var SpiltHeader = (item as GroupBox).Header.ToString().Split(new char[] { '.' });
                if (SpiltHeader.Count() == 1)
                {
                    if ((item as GroupBox).Header != null && (item as GroupBox).Tag != null)
                    {
                        string TranslateText = ChangLanguage((item as GroupBox).Tag.ToString().ToLower());
                        if (TranslateText != "")
                            (item as GroupBox).Header = (TranslateText == (item as GroupBox).Tag.ToString().ToLower()) ? (item as GroupBox).Header : TranslateText;
                    }
                }
                else
                {
                    // Children of a StackPanel header are handled only if they are TextBlock or
                    // Label.
                    if ((item as GroupBox).Header is StackPanel)
                    {
                        foreach (var item1 in ((item as GroupBox).Header as StackPanel).Children)
                        {
                            StackPanelChildren(item1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The key is the Tag as written, not lowercased, while the keep-old test compares against
        /// the lowercased Tag.
        /// </summary>
        private void expi(FrameworkElement item)
        {
            if ((item as Expander).Header != null && (item as Expander).Tag != null)
            {
                string TranslateText = ChangLanguage((item as Expander).Tag.ToString());
                if (TranslateText != "")
                    (item as Expander).Header = (TranslateText == (item as Expander).Tag.ToString().ToLower()) ? (item as Expander).Header : TranslateText;
            }
        }

        /// <summary>
        /// Menu items whose header contains a dot are skipped, and the key is the lowercased Tag.
        /// </summary>
        private void MenuItemMethod(FrameworkElement item)
        {
            if ((item as MenuItem).Header != null && (item as MenuItem).Tag != null)
            {
                var SpiltHeader = (item as MenuItem).Header.ToString().Split(new char[] { '.' });
                if (SpiltHeader.Count() == 1)
                {
                    string TranslateText = ChangLanguage((item as MenuItem).Tag.ToString().ToLower());
                    if (TranslateText != "")
                        (item as MenuItem).Header = (TranslateText == (item as MenuItem).Tag.ToString().ToLower()) ? (item as MenuItem).Header : TranslateText;
                }
            }
        }

        /// <summary>
        /// Plain buttons follow the same dot rule as menu items, and Content receives the
        /// translation.
        /// </summary>
        private void ButtonMethod(FrameworkElement item)
        {
            if ((item as Button).Content != null && (item as Button).Tag != null)
            {
                var SpiltContent = (item as Button).Content.ToString().Split(new char[] { '.' });
                if (SpiltContent.Count() == 1)
                {
                    string TranslateText = ChangLanguage((item as Button).Tag.ToString().ToLower());
                    if (TranslateText != "")
                        (item as Button).Content = (TranslateText == (item as Button).Tag.ToString().ToLower()) ? (item as Button).Content : TranslateText;
                }
            }
        }

        /// <summary>
        /// Only TextBlock and Label are handled; any other object passed in is ignored.
        /// </summary>
        private void StackPanelChildren(object item1)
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
        /// Both Tag and Content must be set, and the lowercased Tag is the key for the new Content.
        /// </summary>
        private void SplitButtonMethod(FrameworkElement item)
        {
            if ((item as Microsoft.Windows.Controls.SplitButton).Tag != null && (item as Microsoft.Windows.Controls.SplitButton).Content != null)
            {
                string TranslateText = ChangLanguage((item as Microsoft.Windows.Controls.SplitButton).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as Microsoft.Windows.Controls.SplitButton).Content = (TranslateText == (item as Microsoft.Windows.Controls.SplitButton).Tag.ToString().ToLower()) ? (item as Microsoft.Windows.Controls.SplitButton).Content : TranslateText;
            }
        }

        /// <summary>
        /// Text containing a dot is skipped. In Persian mode, only the two visitor tags get fixed
        /// captions. For other languages, any non-empty lookup is written directly to Text, with no
        /// comparison against the tag.
        /// </summary>
        private void TextBlockMerhod(object item1)
        {
            if ((item1 as TextBlock).Tag != null && (item1 as TextBlock).Text != null)
            {
                var SpiltTextBlock = (item1 as TextBlock).Text.ToString().Split(new char[] { '.' });
                if (SpiltTextBlock.Count() == 1)
                {
                    // A TextBlock with any other tag is left unchanged in Persian mode.
                    if (SharedClassStatic.LanguageId == 1)
                    {
                        if ((item1 as TextBlock).Tag.ToString() == "Fixed.EditVisitor")
                        {
                            (item1 as TextBlock).Text = "ویرایش فروشگاه";
                        }
                        else if ((item1 as TextBlock).Tag.ToString() == "General.VisitorName")
                        {
                            (item1 as TextBlock).Text = "فروشگاه";
                        }
                    }
                    else
                    {
                        // For example, Tag "General.Save" gives the key "general.save", and
                        // whatever non-empty text comes back becomes the TextBlock's Text.
                        string TranslateText = ChangLanguage((item1 as TextBlock).Tag.ToString().ToLower());
                        if (TranslateText != "")
                            (item1 as TextBlock).Text = TranslateText;
                    }
                }
            }
        }

        /// <summary>
        /// TextBlock variant that uses the two-argument lookup, with the text as fallback, and
        /// applies the tag compare rule before writing.
        /// </summary>
        private void TextBlockMethod(FrameworkElement item1)
        {
            if ((item1 as TextBlock).Text != null && (item1 as TextBlock).Tag != null)
            {
                string SpiltTitle = (item1 as TextBlock).Text.ToString();
                if (SpiltTitle.Count() == 1)
                {
                    if (SharedClassStatic.LanguageId == 1)
                    {
                        if ((item1 as TextBlock).Tag.ToString() == "Fixed.EditVisitor")
                        {
                            (item1 as TextBlock).Text = "ویرایش فروشگاه";
                        }
                        else if ((item1 as TextBlock).Tag.ToString() == "General.VisitorName")
                        {
                            (item1 as TextBlock).Text = "فروشگاه";
                        }
                    }
                    else
                    {
                        // An empty lookup returns the lowercased, trimmed text, so the fallback
                        // path described in RadPaneMethod applies here too.
                        string TranslateText = ChangLanguage((item1 as TextBlock).Tag.ToString().ToLower().Trim(), (item1 as TextBlock).Text.ToString().ToLower().Trim());
                        if (TranslateText != "")
                            (item1 as TextBlock).Text = (TranslateText == (item1 as TextBlock).Tag.ToString().ToLower()) ? (item1 as TextBlock).Text : TranslateText;
                    }
                }
            }
        }

        /// <summary>
        /// Tile view items use the lowercased, untrimmed Tag as the key and replace Header.
        /// </summary>
        private void itemTile(FrameworkElement item)
        {
            if ((item as RadTileViewItem).Header != null && (item as RadTileViewItem).Tag != null)
            {
                // An empty lookup is skipped, so the header is kept.
                string TranslateText = ChangLanguage((item as RadTileViewItem).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as RadTileViewItem).Header = (TranslateText == (item as RadTileViewItem).Tag.ToString().ToLower()) ? (item as RadTileViewItem).Header : TranslateText;
            }
        }

        /// <summary>
        /// First translates the logical descendants of LargeContent, then may replace LargeContent
        /// itself with the looked-up string. When that replacement happens, the element tree just
        /// translated is swapped out for plain text.
        /// </summary>
        private void itemflud(FrameworkElement item)
        {
            // Descendants are collected only when LargeContent is a DependencyObject. Otherwise an
            // empty list is used, so plain string content skips the walk.
            List<FrameworkElement> logCollection = ((item as RadFluidContentControl).LargeContent is DependencyObject) ? GetLogicalChildCollection<FrameworkElement>((item as RadFluidContentControl).LargeContent) : new List<FrameworkElement>();
            foreach (FrameworkElement item1 in logCollection)
            {
                AllComponent(SharedClassStatic.LanguageId, item1);
            }


            if ((item as RadFluidContentControl).LargeContent != null && (item as RadFluidContentControl).Tag != null)
            {
                // As in itemTile, an empty lookup is skipped, so LargeContent is kept.
                string TranslateText = ChangLanguage((item as RadFluidContentControl).Tag.ToString().ToLower());
                if (TranslateText != "")
                    (item as RadFluidContentControl).LargeContent = (TranslateText == (item as RadFluidContentControl).Tag.ToString().ToLower()) ? (item as RadFluidContentControl).LargeContent : TranslateText;
            }
        }

        /// <summary>
        /// Labels keep the same visitor rule as TextBlockMerhod. For other languages, any non-empty
        /// lookup replaces Content without a tag comparison.
        /// </summary>
        private void LabelMethod(object item)
        {
            if ((item as Label).Tag != null && (item as Label).Content != null)
            {
                if (SharedClassStatic.LanguageId == 1)
                {
                    if ((item as Label).Tag.ToString() == "Fixed.EditVisitor")
                    {
                        (item as Label).Content = "ویرایش فروشگاه";
                    }
                    else if ((item as Label).Tag.ToString() == "General.VisitorName")
                    {
                        (item as Label).Content = "فروشگاه";
                    }
                }
                else
                {
                    // The key is the lowercased Tag, so the whole Content is replaced by the
                    // result. For example, "General.Name" gives the key "general.name".
                    string TranslateText = ChangLanguage((item as Label).Tag.ToString().ToLower());
                    if (TranslateText != "")
                        (item as Label).Content = TranslateText;
                }
            }
        }

        /// <summary>
        /// DevExpress ribbon pages use the Tag as written for the key, and the result goes to
        /// Caption.
        /// </summary>
        private void RibbonPage1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Ribbon.RibbonPage).Caption != null && (item as DevExpress.Xpf.Ribbon.RibbonPage).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Ribbon.RibbonPage).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Ribbon.RibbonPage).Caption = (TranslateText == (item as DevExpress.Xpf.Ribbon.RibbonPage).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Ribbon.RibbonPage).Caption : TranslateText;
            }
        }

        /// <summary>
        /// Same rule as RibbonPage1, applied to a ribbon page group's Caption.
        /// </summary>
        private void RibbonPageGroup1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Caption != null && (item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Caption = (TranslateText == (item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Ribbon.RibbonPageGroup).Caption : TranslateText;
            }
        }

        /// <summary>
        /// In Persian mode, only Tag "General.Visitor" sets the fixed store caption. Other
        /// languages use the usual Tag lookup on Content.
        /// </summary>
        private void BarSplitButtonItem1(FrameworkContentElement item)
        {

            // The Persian branch reads the Tag without a null check, unlike the branch below.
            if (SharedClassStatic.LanguageId == 1)
            {
                if ((item as DevExpress.Xpf.Bars.BarSplitButtonItem).Tag.ToString() == "General.Visitor")
                {
                    (item as DevExpress.Xpf.Bars.BarSplitButtonItem).Content = "فروشگاه";
                }
            }
            else
            {
                // The key is the Tag as written, and an empty result keeps Content.
                if ((item as DevExpress.Xpf.Bars.BarSplitButtonItem).Content != null && (item as DevExpress.Xpf.Bars.BarSplitButtonItem).Tag != null)
                {
                    string TranslateText = ChangLanguage((item as DevExpress.Xpf.Bars.BarSplitButtonItem).Tag.ToString());
                    if (TranslateText != "")
                        (item as DevExpress.Xpf.Bars.BarSplitButtonItem).Content = (TranslateText == (item as DevExpress.Xpf.Bars.BarSplitButtonItem).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Bars.BarSplitButtonItem).Content : TranslateText;
                }
            }
        }

        /// <summary>
        /// Bar buttons follow the usual pattern: the raw Tag is the key and Content is replaced.
        /// </summary>
        private void BarButtonItem1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Bars.BarButtonItem).Content != null && (item as DevExpress.Xpf.Bars.BarButtonItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Bars.BarButtonItem).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Bars.BarButtonItem).Content = (TranslateText == (item as DevExpress.Xpf.Bars.BarButtonItem).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Bars.BarButtonItem).Content : TranslateText;
            }
        }

        /// <summary>
        /// Bar sub-items are handled exactly like BarButtonItem1.
        /// </summary>
        private void BarSubItem1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Bars.BarSubItem).Content != null && (item as DevExpress.Xpf.Bars.BarSubItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Bars.BarSubItem).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Bars.BarSubItem).Content = (TranslateText == (item as DevExpress.Xpf.Bars.BarSubItem).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Bars.BarSubItem).Content : TranslateText;
            }
        }

        /// <summary>
        /// Requires a Name and a Tag, and writes the translated text into Name, not into a caption.
        /// </summary>
        private void BarButtonItemLink1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Bars.BarButtonItemLink).Name != null && (item as DevExpress.Xpf.Bars.BarButtonItemLink).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Bars.BarButtonItemLink).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Bars.BarButtonItemLink).Name = (TranslateText == (item as DevExpress.Xpf.Bars.BarButtonItemLink).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Bars.BarButtonItemLink).Name : TranslateText;
            }
        }

        /// <summary>
        /// Static bar items found in ribbon status bars get their Content translated from the raw
        /// Tag.
        /// </summary>
        private void RibbonStatusBarControl1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Bars.BarStaticItem).Content != null && (item as DevExpress.Xpf.Bars.BarStaticItem).Tag != null)
            {
                string TranslateText = ChangLanguage((item as DevExpress.Xpf.Bars.BarStaticItem).Tag.ToString());
                if (TranslateText != "")
                    (item as DevExpress.Xpf.Bars.BarStaticItem).Content = (TranslateText == (item as DevExpress.Xpf.Bars.BarStaticItem).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Bars.BarStaticItem).Content : TranslateText;
            }
        }

        /// <summary>
        /// In Persian mode, only Tag "General.VisitorName" sets the fixed store header. In other
        /// languages, a dotted header is skipped and otherwise the raw Tag is looked up.
        /// </summary>
        private void GridControl1(FrameworkContentElement item)
        {
            if ((item as DevExpress.Xpf.Grid.GridColumn).Header != null && (item as DevExpress.Xpf.Grid.GridColumn).Tag != null)
            {
                if (SharedClassStatic.LanguageId == 1)
                {
                    if ((item as DevExpress.Xpf.Grid.GridColumn).Tag.ToString() == "General.VisitorName")
                    {
                        (item as DevExpress.Xpf.Grid.GridColumn).Header = "فروشگاه";
                    }
                }
                else
                {
                    // For example, header "Price" is looked up while "Item.Price" is left as is.
                    var SpiltHeader = (item as DevExpress.Xpf.Grid.GridColumn).Header.ToString().Split(new char[] { '.' });
                    if (SpiltHeader.Count() == 1)
                    {
                        string TranslateText = ChangLanguage((item as DevExpress.Xpf.Grid.GridColumn).Tag.ToString());
                        if (TranslateText != "")
                            (item as DevExpress.Xpf.Grid.GridColumn).Header = (TranslateText == (item as DevExpress.Xpf.Grid.GridColumn).Tag.ToString().ToLower()) ? (item as DevExpress.Xpf.Grid.GridColumn).Header : TranslateText;
                    }
                }
            }
        }

        private void ChangeVisitor(FrameworkContentElement item)
        {
        }

        /// <summary>
        /// Single-argument lookup that passes an empty fallback to convertLang. A missing entry
        /// therefore comes back as "", which every caller treats as leave unchanged.
        /// </summary>
        public string ChangLanguage(String TagKey)
        {
            string TranslateText = "";
            TranslateText = convertLang.ChangLanguage(TagKey, "");

            // Normalises both "" and null to "", so callers only need to test against the empty
            // string.
            TranslateText = (TranslateText == "") ? "" : (TranslateText == null) ? "" : TranslateText.ToString();
            return TranslateText;
        }

        /// <summary>
        /// Two-argument lookup in which Text is returned whenever convertLang yields "" or null, so
        /// callers always get a non-empty string back when Text is non-empty.
        /// </summary>
        public string ChangLanguage(string TagKey, string Text)
        {
            string TranslateText = "";
            TranslateText = convertLang.ChangLanguage(TagKey, Text);

            // For example, ChangLanguage("General.OK", "تایید") with no entry returns "تایید", and
            // with an entry returns that entry.
            TranslateText = (TranslateText == "") ? Text : (TranslateText == null) ? Text : TranslateText.ToString();
            return TranslateText;
        }

        /// <summary>
        /// Puts the message window's button captions into the program's language.
        /// </summary>
        public void SetMessageBoxResourcesLanguage()
        {
            // The static captions of the message window are set from the lookup, and the Persian
            // defaults are used when a key has no entry. These must be set before a message box is
            // shown for its buttons to use them.
            SharedDLL.AsanMessageBox.winAsanMessageBox.TextOK = ChangLanguage("General.OK", "تایید");
            SharedDLL.AsanMessageBox.winAsanMessageBox.TextCancel = ChangLanguage("General.Cancel", "انصراف");
            SharedDLL.AsanMessageBox.winAsanMessageBox.TextYes = ChangLanguage("General.Yes", "بله");
            SharedDLL.AsanMessageBox.winAsanMessageBox.TextNo = ChangLanguage("General.No", "خیر");
        }

        #endregion

        #region LogicalCollection

        /// <summary>
        /// loads a collection with all children found in the logical visual
        /// tree of the given parent. 
        /// </summary>
        /// <typeparam name="T">The base type of the children to load.  This
        /// can be DependencyObject to load all children.</typeparam>
        /// <param name="parent">The Parent DependencyObject to get Children for.</param>
        public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
        {
            // Public entry point: it creates the result list and fills it through the recursive
            // overload. The parent itself is never added, only its descendants.
            List<T> logicalCollection = new List<T>();
            GetLogicalChildCollection<T>(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }

        /// <summary>
        /// Pre-order walk of the logical tree. Each child is added if it is a T, and then its own
        /// children are searched whether it matched or not.
        /// </summary>
        private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            IEnumerable children = LogicalTreeHelper.GetChildren(parent);

            foreach (object child in children)
            {
                // Logical children that are not DependencyObject, such as string content, are
                // skipped and not searched further.
                if (child is DependencyObject)
                {
                    DependencyObject depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }
                    // Recursion continues through non-matching nodes too. For a Window containing
                    // a Grid that holds a Button, a FrameworkElement search returns Grid and then
                    // Button.
                    GetLogicalChildCollection(depChild, logicalCollection);
                }
            }
        }
        #endregion
    }
}
