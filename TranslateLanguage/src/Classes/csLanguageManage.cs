/*
 * Walks the logical tree of a window or user control and replaces each element's caption with the
 * text stored for its key. The key is the element's Tag, or HeaderStringFormat for grid columns.
 * ConvertLanguage flattens the tree with GetLogicalChildCollection, and AllComponent hands each
 * element to a handler chosen by its type. Ribbons, split containers, panel bars and menus have
 * their own handlers, because their captioned items are reached through Items, Children or
 * drop-down content. Every handler gets its text from one of the two ChangLanguage overloads,
 * which query TextValueTables and, for languages above 2, the shared trans query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBase;
using SharedDLL;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace TranslateLanguage.Classes
{
  /// <summary>
  /// Translates the captions of a window or user control in place. The language comes from
  /// ClassDataBaseGartevel7.LanguageId: 1 reads the Persian column, any other value up to 2 reads
  /// the English column, and anything above 2 reads TranslateTable rows for that language. Each
  /// control's Tag holds the lookup key.
  /// </summary>
  public  class csLanguageManage
    {
      /// <summary>
      /// A deferred query over the shared data context, not a loaded list, so every
      /// Where/FirstOrDefault applied to it in ChangLanguage runs a new database query with the
      /// LanguageId current at that moment.
      /// </summary>
      public static IQueryable<AccountingDataContext.TranslateTable> trans = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables;
      /// <summary>
      /// Entry point for a window or user control; any other object type is accepted but nothing is
      /// done for it. Elements are translated in the pre-order produced by
      /// GetLogicalChildCollection, so a parent's caption is set before its children's.
      /// </summary>
      public void ConvertLanguage(object uc)
      {
          try
          {
              if ((ClassDataBaseGartevel7.LanguageId) > 2)
              {
                 var qqq= (trans.Where(p => p.TranslateTable_LanguageId == ClassDataBaseGartevel7.LanguageId)).ToList();
              }
              // A user control is flattened once and every element is dispatched with the current
              // language; AllComponent ignores types it has no branch for.
              if (uc is UserControl)
              {
                  List<FrameworkElement> ints = GetLogicalChildCollection<FrameworkElement>(uc as UserControl);
                  foreach (var item in ints)
                  {
                      AllComponent(ClassDataBaseGartevel7.LanguageId, item);
                  }
              }
              else if (uc is Window)
              {
                  // The window's whole logical tree is collected before anything is changed, so
                  // captions rewritten during the loop do not alter which elements are visited.
                  List<FrameworkElement> ints = GetLogicalChildCollection<FrameworkElement>(uc as Window);
                  object somethinkRadpane;
                  // Looked up by name in the window's name scope; when found, that element's
                  // logical descendants are translated before the window's own list.
                  somethinkRadpane = (uc as Window).FindName("RadPaneMessage");
                  if (somethinkRadpane != null)
                  {
                      List<FrameworkElement> ints2 = GetLogicalChildCollection<FrameworkElement>(somethinkRadpane as RadPane);
                      foreach (var item in ints2)
                      {
                          AllComponent(ClassDataBaseGartevel7.LanguageId, item);
                      }
                  }
                  foreach (var item in ints)
                  {
                      AllComponent(ClassDataBaseGartevel7.LanguageId, item);
                  }
              }
          }
          catch (Exception ex)
          {
              // Any exception stops the remaining elements of this pass, so captions after the
              // failing element keep their old text. A nested user control runs its own
              // ConvertLanguage with its own catch, so a failure inside it ends only that inner
              // pass.
              ClassExceptions.exeption(ex, "");
          }
      }
      /// <summary>
      /// Dispatches on the element's runtime type and runs only the first matching branch. idTrans
      /// is passed on only to UserControlMethod, which ignores it and reads the language again
      /// inside ConvertLanguage.
      /// </summary>
      private void AllComponent(int? idTrans, FrameworkElement item)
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
             // A nested user control re-enters ConvertLanguage, and its descendants are also in
             // the outer flattened list, so they are visited twice. Because the lookup is keyed on
             // the Tag, the second visit writes the same text again.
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
              // Only a non-null Tag and a Header that is neither null nor the empty string lead to
              // a lookup; the one-argument lookup keeps the Header when nothing is found.
              if (((RadPanelBarItem)item).Header != "" && ((RadPanelBarItem)item).Header != null && ((RadPanelBarItem)item).Tag != null)
              {
                  // The key is trimmed for the lookup, but the comparison uses the untrimmed
                  // lower-cased Tag. Example: Tag " Menu" with no row gives fallback "menu", which
                  // differs from " menu", so the Header becomes "menu". A Tag without outer spaces
                  // keeps its Header.
                  string txt = ChangLanguage(((RadPanelBarItem)item).Tag.ToString().ToLower().Trim());
                  ((RadPanelBarItem)item).Header = txt == ((RadPanelBarItem)item).Tag.ToString().ToLower() ? ((RadPanelBarItem)item).Header : txt;

              }
          }

          else if (item is ListViewItem)
          {
              // Same rule as the panel bar item, applied to Content; a ListViewItem reached here
              // comes from the flattened logical tree, not from ListViewMethod.
              if (((ListViewItem)item).Content !="" && ((ListViewItem)item).Content != null && ((ListViewItem)item).Tag != null)
              {
                  string txt = ChangLanguage(((ListViewItem)item).Tag.ToString().ToLower().Trim());
                  ((ListViewItem)item).Content = txt == ((ListViewItem)item).Tag.ToString().ToLower() ? ((ListViewItem)item).Content : txt;

              }
          }
      }

      /// <summary>
      /// Translates docked panes by walking container, then RadPaneGroup, then RadPane. Items of
      /// other types are passed on but ignored by the type checks in the called methods.
      /// </summary>
      private void RadSplitContainerMethod(FrameworkElement item)
      {
          if (((RadSplitContainer)item).Items.Count > 0)
          {
              foreach (var item1 in ((RadSplitContainer)item).Items)
              {
                  RadPaneGroupMethod(item1);
              }
          }
      }

      /// <summary>
      /// Only RadPaneGroup items are expanded; their Items are handed one by one to RadPaneMethod.
      /// </summary>
      private void RadPaneGroupMethod(object item1)
      {
          if (item1 is RadPaneGroup)
          {
              if (((RadPaneGroup)item1).Items.Count > 0)
              {
                  foreach (var item2 in ((RadPaneGroup)item1).Items)
                  {
                      RadPaneMethod(item2);
                  }
              }
          }
      }

      /// <summary>
      /// Translates the pane header, then, if the pane's Content is a RadPanelBar, the headers of
      /// the bar's top-level items.
      /// </summary>
      private void RadPaneMethod(object item2)
      {
          if (item2 is RadPane)
          {
              if (((RadPane)item2).Header != "" && ((RadPane)item2).Header != null && ((RadPane)item2).Tag != null)
              {
                  // The two-argument lookup falls back to the header's own text. Example: Header
                  // "Tools", Tag "pnlTools", no row: txt is "tools", which differs from
                  // "pnltools", so the Header becomes "tools".
                  string txt = ChangLanguage(((RadPane)item2).Tag.ToString().ToLower().Trim(), ((RadPane)item2).Header.ToString().ToLower().Trim());
                  ((RadPane)item2).Header = txt == ((RadPane)item2).Tag.ToString().ToLower() ? ((RadPane)item2).Header : txt;
              }
              if (((RadPane)item2).Content is RadPanelBar)
              {
                  if (((RadPanelBar)((RadPane)item2).Content).Items.Count > 0)
                  {
                      foreach (var item3 in ((RadPanelBar)((RadPane)item2).Content).Items)
                      {
                          // Each panel bar item is cast straight to HeaderedItemsControl, so the
                          // bar's items must be of that kind. An item of another kind throws, and
                          // the catch in ConvertLanguage ends the pass.
                          if (((HeaderedItemsControl)item3).Header != "" && ((HeaderedItemsControl)item3).Header != null && ((HeaderedItemsControl)item3).Tag != null)
                          {
                              string txt = ChangLanguage(((HeaderedItemsControl)item3).Tag.ToString().ToLower().Trim());
                              ((HeaderedItemsControl)item3).Header = txt == ((HeaderedItemsControl)item3).Tag.ToString().ToLower() ? ((HeaderedItemsControl)item3).Header : txt;

                          }

                      }
                  }
              }
          }
      }

      /// <summary>
      /// Translates the ribbon's Title with the two-argument lookup. It then translates buttons
      /// inside StackPanels placed in the quick access toolbar.
      /// </summary>
      private void RadRibbonViewMethod(FrameworkElement item)
      {
          if (((RadRibbonView)item).Title != "" && ((RadRibbonView)item).Title != null && ((RadRibbonView)item).Tag != null)
          {
              string txt = ChangLanguage(((RadRibbonView)item).Tag.ToString().ToLower().Trim(), ((RadRibbonView)item).Title.ToString().ToLower().Trim());
              ((RadRibbonView)item).Title = txt == ((RadRibbonView)item).Tag.ToString().ToLower() ? ((RadRibbonView)item).Title : txt;

          }
          // Only StackPanel entries of the toolbar are handled; buttons placed directly in the
          // toolbar are left as they are.
          if (((RadRibbonView)item).QuickAccessToolBar.Items.Count > 0)
          {
              foreach (var item1 in ((RadRibbonView)item).QuickAccessToolBar.Items)
              {
                  if (item1 is StackPanel)
                  {
                      StackPanelMethod(item1 as StackPanel);
                  }

              }
          }
         
      }
      /// <summary>
      /// Recurses through nested RadMenuItem children to any depth; children of other types are
      /// skipped. The header uses the one-argument lookup, so a missing key keeps the Header.
      /// </summary>
      private void RadMenuItemMethod(FrameworkElement item)
      {
          if (((RadMenuItem)item).Header != "" && ((RadMenuItem)item).Header != null && ((RadMenuItem)item).Tag != null)
          {
              string txt = ChangLanguage(((RadMenuItem)item).Tag.ToString().ToLower().Trim());
              ((RadMenuItem)item).Header = txt == ((RadMenuItem)item).Tag.ToString().ToLower() ? ((RadMenuItem)item).Header : txt;
          }
          if (((RadMenuItem)item).Items.Count > 0)
          {
              foreach (var item1 in ((RadMenuItem)item).Items)
              {
                  if (item1 is RadMenuItem)
                  {
                      RadMenuItemMethod(item1 as RadMenuItem);
                  }
              }
          }
      }
      private void QuickAccessToolBarMethod(FrameworkElement item)
      {
          if (((QuickAccessToolBar)item).Items.Count > 0)
          {
              foreach (var item1 in ((QuickAccessToolBar)item).Items)
              {
                  bool b = true;

              }
          }
      }
      /// <summary>
      /// Translates the button's Content with the two-argument lookup. If its drop-down is a
      /// RadContextMenu, its RadMenuItem and RadRibbonButton entries are handled too.
      /// </summary>
      private void RadRibbonSplitButtonMethod(FrameworkElement item)
      {
          if (((RadRibbonSplitButton)item).Content != "" && ((RadRibbonSplitButton)item).Content != null && ((RadRibbonSplitButton)item).Tag != null)
          {
              string txt = ChangLanguage(((RadRibbonSplitButton)item).Tag.ToString().ToLower().Trim(), ((RadRibbonSplitButton)item).Content.ToString().ToLower().Trim());
              ((RadRibbonSplitButton)item).Content = txt == ((RadRibbonSplitButton)item).Tag.ToString().ToLower() ? ((RadRibbonSplitButton)item).Content : txt;
          }
          // The two type checks are independent ifs, so an entry matching both would be processed
          // by both handlers.
          if (((RadRibbonSplitButton)item).DropDownContent is RadContextMenu)
          {
              if (((RadContextMenu)((RadRibbonSplitButton)item).DropDownContent).Items.Count > 0)
              {
                  foreach (var item1 in ((RadContextMenu)((RadRibbonSplitButton)item).DropDownContent).Items)
                  {
                      if (item1 is RadMenuItem)
                      {
                          RadMenuItemMethod(item1 as RadMenuItem);
                      }
                      if (item1 is RadRibbonButton)
                      {
                          RadRibbonButtonMethod(item1 as RadRibbonButton);
                      }


                  }
              }
          }
      }
      /// <summary>
      /// Leaf handler: only the Content is translated, with the caption itself as the fallback
      /// text.
      /// </summary>
      private void RadRibbonButtonMethod(FrameworkElement item)
      {
          if (((RadRibbonButton)item).Content != "" && ((RadRibbonButton)item).Content != null && ((RadRibbonButton)item).Tag != null)
          {
              string txt = ChangLanguage(((RadRibbonButton)item).Tag.ToString().ToLower().Trim(), ((RadRibbonButton)item).Content.ToString().ToLower().Trim());
              ((RadRibbonButton)item).Content = txt == ((RadRibbonButton)item).Tag.ToString().ToLower() ? ((RadRibbonButton)item).Content : txt;

          }
      }
      /// <summary>
      /// Translates the Content with the two-argument lookup. It then walks the RadMenuItem entries
      /// of the drop-down menu explicitly down to a third level.
      /// </summary>
      private void RadSplitButtonMethod(FrameworkElement item)
      {
          if (((RadSplitButton)item).Content != "" && ((RadSplitButton)item).Content != null && ((RadSplitButton)item).Tag != null)
          {
              string txt = ChangLanguage(((RadSplitButton)item).Tag.ToString().ToLower().Trim(), ((RadSplitButton)item).Content.ToString().ToLower().Trim());
              ((RadSplitButton)item).Content = txt == ((RadSplitButton)item).Tag.ToString().ToLower() ? ((RadSplitButton)item).Content : txt;

          }
          // The drop-down content is expected to be a RadContextMenu, and nested entries are cast
          // to RadMenuItem; other content throws and is handled by ConvertLanguage's catch.
          if ((((RadSplitButton)item).DropDownContent as RadContextMenu).Items.Count > 0)
          {
              foreach (var item1 in (((RadSplitButton)item).DropDownContent as RadContextMenu).Items)
              {
                  if (item1 is RadMenuItem)
                  {
                      RadMenuItemMethod(item1 as FrameworkElement);
                      if (((RadMenuItem)item1).Items.Count > 0)
                      {
                          foreach (var item2 in ((RadMenuItem)item1).Items)
                          {
                              RadMenuItemMethod(item2 as FrameworkElement);
                              if (((RadMenuItem)item2).Items.Count > 0)
                              {
                                  foreach (var item3 in ((RadMenuItem)item2).Items)
                                  {
                                      RadMenuItemMethod(item3 as FrameworkElement);

                                  }
                              }
                          }
                      }
                  }
              }
          }

      }
      /// <summary>
      /// Translates the group header with the two-argument lookup. Each item then goes to the first
      /// matching branch: split buttons, plain ribbon buttons, or StackPanels of buttons.
      /// </summary>
      private void RadRibbonGroupMethod(FrameworkElement item)
      {
          if (((RadRibbonGroup)item).Header != "" && ((RadRibbonGroup)item).Header != null && ((RadRibbonGroup)item).Tag != null)
          {
              string txt = ChangLanguage(((RadRibbonGroup)item).Tag.ToString().ToLower().Trim(), ((RadRibbonGroup)item).Header.ToString().ToLower().Trim());
              ((RadRibbonGroup)item).Header = txt == ((RadRibbonGroup)item).Tag.ToString().ToLower() ? ((RadRibbonGroup)item).Header : txt;

          }
          if (((RadRibbonGroup)item).Items.Count > 0)
          {
              foreach (var item1 in ((RadRibbonGroup)item).Items)
              {
                  if (item1 is RadRibbonSplitButton)
                  {
                      RadRibbonSplitButtonMethod(item1 as RadRibbonSplitButton);
                  }
                  else if (item1 is RadRibbonButton)
                  {
                      RadRibbonButtonMethod(item1 as RadRibbonButton);
                  }
                  else if (item1 is StackPanel)
                  {
                      StackPanelMethod(item1 as StackPanel);

                  }
              }
          }
      }

      /// <summary>
      /// Recurses into nested StackPanels to any depth, translating the ribbon buttons and split
      /// buttons found there; other children are ignored.
      /// </summary>
      private void StackPanelMethod(FrameworkElement item1)
      {
          foreach (var item2 in (item1 as StackPanel).Children)
          {
              if (item2 is RadRibbonSplitButton)
              {
                  RadRibbonSplitButtonMethod(item2 as RadRibbonSplitButton);
              }
              else if (item2 is RadRibbonButton)
              {
                  RadRibbonButtonMethod(item2 as RadRibbonButton);
              }
              else if (item2 is StackPanel)
              {
                  StackPanelMethod(item2 as StackPanel);
              }
          }
      }

      /// <summary>
      /// The tab header uses the one-argument lookup, so a missing key keeps the Header; only
      /// RadRibbonGroup items of the tab are descended into.
      /// </summary>
      private void RadRibbonTabMethod(FrameworkElement item)
      {
          if (((RadRibbonTab)item).Header != "" && ((RadRibbonTab)item).Header != null && ((RadRibbonTab)item).Tag != null)
          {
              string txt = ChangLanguage(((RadRibbonTab)item).Tag.ToString().ToLower().Trim());
              ((RadRibbonTab)item).Header = txt == ((RadRibbonTab)item).Tag.ToString().ToLower() ? ((RadRibbonTab)item).Header : txt;

          }
          if (((RadRibbonTab)item).Items.Count > 0)
          {
              foreach (var item1 in ((RadRibbonTab)item).Items)
              {
                  if (item1 is RadRibbonGroup)
                  {
                      RadRibbonGroupMethod(item1 as RadRibbonGroup);
                  }
              }
          }
      }

      /// <summary>
      /// Column keys come from HeaderStringFormat because GridViewColumn has no Tag. The View is
      /// read as a GridView, so a ListView with a non-null View of another kind throws and is
      /// handled by the catch in ConvertLanguage.
      /// </summary>
      private void ListViewMethod(FrameworkElement item)
      {
          if (((ListView)item).View != null && (((ListView)item).View as GridView).Columns.Count > 0)
          {
              foreach (var item1 in (((ListView)item).View as GridView).Columns)
              {
                  if (item1.Header != null)
                  {
                      // Headers containing a dot are left untouched: "Price.Total" splits into 2
                      // parts and is skipped, while "Price" gives 1 part and is translated.
                      string[] strs = item1.Header.ToString().Split('.');
                      if (strs.Count() == 1)
                      {
                          if (item1.Header != null && item1.Header.ToString().Trim() != "" && item1.HeaderStringFormat != null && item1.HeaderStringFormat.ToString().Trim() != "")
                          {
                              // Here the fallback is the lower-cased key, so a missing or
                              // untranslated key keeps the original Header.
                              string txt = ChangLanguage(item1.HeaderStringFormat.ToString().ToLower().Trim());
                              item1.Header = txt == item1.HeaderStringFormat.ToString().ToLower() ? item1.Header : txt;
                          }
                      }
                  }
              }
          }


      }
      /// <summary>
      /// Depth-first search through the visual tree. It returns the item itself if it is already a
      /// T; otherwise it returns the first T found under the earliest child, or null when there is
      /// none.
      /// </summary>
      private static T FindVisualChild<T>(DependencyObject item) where T : DependencyObject
      {


          int o = VisualTreeHelper.GetChildrenCount(item);

          T child = item as T;

          for (int i = 0; i < o && child == null; i++)
          {

              child = FindVisualChild<T>(VisualTreeHelper.GetChild(item, i));

          }
          return child;
      }
      /// <summary>
      /// Same rules as ListViewMethod, applied to DataGrid columns: HeaderStringFormat is the key,
      /// and headers containing a dot are skipped.
      /// </summary>
      private void DataGridMethod(FrameworkElement item)
      {
          if (((DataGrid)item).Columns.Any())
          {
              foreach (var item1 in ((DataGrid)item).Columns)
              {
                  if (item1.Header != null)
                  {
                      // A non-string header is split by its ToString() text, so a header object
                      // whose type name contains dots is also skipped.
                      string[] strs = item1.Header.ToString().Split('.');
                      if (strs.Count() == 1)
                      {

                          if (item1.HeaderStringFormat != null && item1.HeaderStringFormat.ToString().Trim() != "" && item1.Header != null && item1.Header.ToString().Trim() != "")
                          {
                              string txt = ChangLanguage(item1.HeaderStringFormat.ToString().ToLower().Trim());
                              item1.Header = txt == item1.HeaderStringFormat.ToString().ToLower() ? item1.Header : txt;
                          }

                      }
                  }
              }
          }

      }
      /// <summary>
      /// The Tag is lower-cased but not trimmed before the lookup. When nothing is found, the
      /// fallback equals the comparison value, so Content stays unchanged even if the Tag has outer
      /// spaces.
      /// </summary>
      private void RadioButtonMethod(FrameworkElement item)
      {
          if (((RadioButton)item).Content != null && ((RadioButton)item).Tag != null)
          {
              string txt = ChangLanguage(((RadioButton)item).Tag.ToString().ToLower());
              ((RadioButton)item).Content = txt == ((RadioButton)item).Tag.ToString().ToLower() ? ((RadioButton)item).Content : txt;

          }
      }
      /// <summary>
      /// The guard tests Content for null, but the translated text is written to Header, so a tab
      /// with no Content keeps its header.
      /// </summary>
      private void TabItemMethod(FrameworkElement item)
      {
          if (((TabItem)item).Content != null && ((TabItem)item).Tag != null)
          {
              string txt = ChangLanguage(((TabItem)item).Tag.ToString().ToLower());
              ((TabItem)item).Header = txt == ((TabItem)item).Tag.ToString().ToLower() ? ((TabItem)item).Header : txt;

          }
      }
      /// <summary>
      /// A nested user control is translated by a full recursive ConvertLanguage pass.
      /// </summary>
      private void UserControlMethod(FrameworkElement item,int? idTrans)
      {
          ConvertLanguage(item);
      }
      /// <summary>
      /// Translates Content with the one-argument lookup; a missing key leaves the item's Content
      /// unchanged.
      /// </summary>
      private void ComboBoxItemMethod(FrameworkElement item)
      {
          if (((ComboBoxItem)item).Content != null && ((ComboBoxItem)item).Tag != null)
          {
              string txt = ChangLanguage(((ComboBoxItem)item).Tag.ToString().ToLower());
              ((ComboBoxItem)item).Content = txt == ((ComboBoxItem)item).Tag.ToString().ToLower() ? ((ComboBoxItem)item).Content : txt;

          }
      }
      /// <summary>
      /// A plain text header without a dot is translated by Tag. For any other header ToString() is
      /// used: a StackPanel gives "System.Windows.Controls.StackPanel", which splits into 4 parts
      /// and leads to the StackPanel branch.
      /// </summary>
      private void GroupBoxMethod(FrameworkElement item)
      {
          if (((GroupBox)item).Header != null && ((GroupBox)item).Header.ToString().Trim() != "" && ((GroupBox)item).Tag != null)
          {
              string[] strs = ((GroupBox)item).Header.ToString().Split('.');
              if (strs.Count() == 1)
              {
                  if (((GroupBox)item).Header != null && ((GroupBox)item).Tag != null)
                  {
                      string txt = ChangLanguage(((GroupBox)item).Tag.ToString().ToLower());
                      ((GroupBox)item).Header = txt == ((GroupBox)item).Tag.ToString().ToLower() ? ((GroupBox)item).Header : txt;

                  }
              }
              else
              {

                  // Inside a StackPanel header, only TextBlock and Label children are translated,
                  // each by its own Tag; the GroupBox's Tag is not used for them.
                  if (((GroupBox)item).Header is StackPanel)
                  {
                      foreach (var item1 in (((GroupBox)item).Header as StackPanel).Children)
                      {
                          StackPanelChildren(item1);

                      }


                  }
              }

          }
      }
      /// <summary>
      /// Translates Header with the one-argument lookup; nested MenuItems are reached because the
      /// flattened logical tree already contains them.
      /// </summary>
      private void MenuItemMethod(FrameworkElement item)
      {
          if (((MenuItem)item).Header != null && ((MenuItem)item).Tag != null)
          {
              string txt = ChangLanguage(((MenuItem)item).Tag.ToString().ToLower());
              ((MenuItem)item).Header = txt == ((MenuItem)item).Tag.ToString().ToLower() ? ((MenuItem)item).Header : txt;

          }
      }
      /// <summary>
      /// Text replaces the displayed string; a TextBlock inside a button's or group box's
      /// StackPanel is handled instead by TextBlockMerhod.
      /// </summary>
      private void TextBlockMethod(FrameworkElement item)
      {
          if (((TextBlock)item).Text != null && ((TextBlock)item).Tag != null)
          {
              string txt = ChangLanguage(((TextBlock)item).Tag.ToString().ToLower());
              ((TextBlock)item).Text = txt == ((TextBlock)item).Tag.ToString().ToLower() ? ((TextBlock)item).Text : txt;

          }
      }
      /// <summary>
      /// Same split rule as GroupBoxMethod: text content without a dot is translated by the
      /// button's Tag. A StackPanel content, whose type name contains dots, has its TextBlock and
      /// Label children translated by their own Tags.
      /// </summary>
      private void ButtonMethod(FrameworkElement item)
      {
          if (((Button)item).Content != null && ((Button)item).Tag != null)
          {
              // Text content that contains a dot, such as "Save...", yields more than one part and
              // is not a StackPanel, so it is left untouched.
              string[] strs = ((Button)item).Content.ToString().Split('.');
              if (strs.Count() == 1)
              {
              string txt = ChangLanguage(((Button)item).Tag.ToString().ToLower());
              ((Button)item).Content = txt == ((Button)item).Tag.ToString().ToLower() ? ((Button)item).Content : txt;
              }
              else
              {

                  if (((Button)item).Content is StackPanel)
                  {
                      foreach (var item1 in (((Button)item).Content as StackPanel).Children)
                      {
                          StackPanelChildren(item1);

                      }


                  }
              }

          }
      }

      /// <summary>
      /// Only TextBlock and Label children are handled; any other child of the panel is skipped.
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
      /// Translates Content with the one-argument lookup; only a non-null Tag and non-null Content
      /// lead to a lookup.
      /// </summary>
      private void SplitButtonMethod(FrameworkElement item)
      {
          if (((Microsoft.Windows.Controls.SplitButton)item).Tag != null && ((Microsoft.Windows.Controls.SplitButton)item).Content != null)
          {
              string txt = ChangLanguage(((Microsoft.Windows.Controls.SplitButton)item).Tag.ToString().ToLower());
              ((Microsoft.Windows.Controls.SplitButton)item).Content = txt == ((Microsoft.Windows.Controls.SplitButton)item).Tag.ToString().ToLower() ? ((Microsoft.Windows.Controls.SplitButton)item).Content : txt;

          }
      }
      /// <summary>
      /// Used for TextBlocks found in a StackPanel header or content; same fallback rule as
      /// TextBlockMethod.
      /// </summary>
      private void TextBlockMerhod(object item1)
      {
          if ((item1 as TextBlock).Tag != null && (item1 as TextBlock).Text != null)
          {
              string txt = ChangLanguage((item1 as TextBlock).Tag.ToString().ToLower());
              (item1 as TextBlock).Text = txt == (item1 as TextBlock).Tag.ToString().ToLower() ? (item1 as TextBlock).Text : txt;

          }
      }
      /// <summary>
      /// Shared by AllComponent and StackPanelChildren, so it takes an object and casts it.
      /// </summary>
      private void LabelMethod(object item1)
      {
          if ((item1 as Label).Tag != null && (item1 as Label).Content != null)
          {
              string txt = ChangLanguage((item1 as Label).Tag.ToString().ToLower());
              (item1 as Label).Content = txt == (item1 as Label).Tag.ToString().ToLower() ? (item1 as Label).Content : txt;

          }
      }

      /// <summary>
      /// Returns the stored text for a key, or the key itself as passed in when no row is found or
      /// the stored text is empty. Comparisons in the query trim and lower-case both sides, so
      /// "BtnSave " matches a stored "btnsave".
      /// </summary>
      public string ChangLanguage(string TagKey)
      {
          string text="";
          // Languages above 2 read from TranslateTable through trans; 1 and 2 read the Persian or
          // English column of TextValueTables directly.
          if ( DataBase.ClassDataBaseGartevel7.LanguageId  > 2) 
          {
              // The first row whose trimmed, lower-cased key matches gives the id; when no key
              // matches, FirstOrDefault returns 0.
              int IdCont = ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.Where(p => p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower()).Select(i => i.TextValue_id).FirstOrDefault();
              // It takes the first matching row in the current language from the trans query.
              text = trans.Where(t => t.TranslateTable_TextValueId == IdCont && t.TranslateTable_LanguageId == ClassDataBaseGartevel7.LanguageId).Select(z => z.TranslateTable_Translate).FirstOrDefault();

          }
          else
          {
              // LanguageId 1 picks the Persian column, and any other value reaching this branch
              // picks the English column.
              text = ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.Where(p => p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower()).Select(i => ClassDataBaseGartevel7.LanguageId == 1 ? i.TextValue_PersianTranslateText : i.TextValue_EnglishTranslateText).FirstOrDefault();

          }

          // Both null and the empty string fall back to TagKey, so callers can tell "not found" by
          // comparing the result with the key they passed.
          text = text == "" ? TagKey : text == null ? TagKey : text.ToString();


          return text;
      }
      /// <summary>
      /// Same lookup as the one-argument overload, but the fallback is the caller's Text. Because
      /// callers compare the result with the Tag, a missing key replaces the caption with its own
      /// lower-cased, trimmed text.
      /// </summary>
      public string ChangLanguage(string TagKey, string Text)
      {
          string text = "";
          if ( ClassDataBaseGartevel7.LanguageId  > 2)
          {
              int IdCont = ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.Where(p => p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower()).Select(i => i.TextValue_id).FirstOrDefault();
              text = trans.Where(t => t.TranslateTable_TextValueId == IdCont && t.TranslateTable_LanguageId == ClassDataBaseGartevel7.LanguageId).Select(z => z.TranslateTable_Translate).FirstOrDefault();

          }
          else
          {
              text = ClassDataBaseGartevel7.gartevel_dbGartevel7.TextValueTables.Where(p => p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower()).Select(i => ClassDataBaseGartevel7.LanguageId == 1 ? i.TextValue_PersianTranslateText : i.TextValue_EnglishTranslateText).FirstOrDefault();
             
          }

          // Null or empty stored text returns Text unchanged. The non-empty stored text is
          // returned as it is, not lower-cased.
          text = text == "" ? Text : text == null ? Text : text.ToString();
          return text;
      }
      /// <summary>
      /// Returns every logical descendant of parent that is a T, in pre-order, excluding parent
      /// itself. A parent with no logical children gives an empty list.
      /// </summary>
      public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
      {
          List<T> logicalCollection = new List<T>();
          GetLogicalChildCollection<T>(parent as DependencyObject, logicalCollection);
          return logicalCollection;
      }
      /// <summary>
      /// Recurses through every DependencyObject child, whether or not it is a T. A Grid that is
      /// not a T is still searched, so Buttons inside it are collected.
      /// </summary>
      private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
      {
          System.Collections.IEnumerable children = LogicalTreeHelper.GetChildren(parent);
          foreach (object child in children)
          {
              // Logical children that are not DependencyObjects, such as plain string Content, are
              // neither collected nor searched.
              if (child is DependencyObject)
              {
                  DependencyObject depChild = child as DependencyObject;
                  if (child is T)
                  {
                      // The parent is added before its own children are visited, which keeps the
                      // list in pre-order.
                      logicalCollection.Add(child as T);
                  }
                  GetLogicalChildCollection(depChild, logicalCollection);
              }
          }
      }
    }
}
