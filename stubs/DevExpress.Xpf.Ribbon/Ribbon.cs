// Stand-in for DevExpress.Xpf.Ribbon (DevExpress WPF ribbon library): a ribbon of pages, each holding captioned groups of bar items.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Ribbon
{
    public delegate void RibbonPropertyChangedEventHandler(object sender, RibbonPropertyChangedEventArgs e);

    public class RibbonPropertyChangedEventArgs : RoutedEventArgs
    {
        public RibbonPropertyChangedEventArgs()
        {
        }

        public RibbonPropertyChangedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }
    }

    [ContentProperty("Items")]
    public class RibbonPageGroup : FrameworkContentElement
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(RibbonPageGroup));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(RibbonPageGroup), new PropertyMetadata(true));

        private readonly ObservableCollection<IBarItem> items = new ObservableCollection<IBarItem>();

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public ObservableCollection<IBarItem> Items
        {
            get { return items; }
        }
    }

    [ContentProperty("Groups")]
    public class RibbonPage : FrameworkContentElement
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(object), typeof(RibbonPage));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(RibbonPage), new PropertyMetadata(true));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(RibbonPage), new PropertyMetadata(false, (d, e) => ((RibbonPage)d).OnIsSelectedChanged((bool)e.NewValue)));

        /// <summary>The ribbon showing this page, set when the ribbon builds its tabs.</summary>
        internal RibbonControl Ribbon;

        private readonly ObservableCollection<RibbonPageGroup> groups = new ObservableCollection<RibbonPageGroup>();

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>Whether the page is the ribbon's shown tab; setting it true shows the page.</summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public ObservableCollection<RibbonPageGroup> Groups
        {
            get { return groups; }
        }

        private void OnIsSelectedChanged(bool selected)
        {
            if (selected && Ribbon != null)
                Ribbon.SelectPage(this);
        }
    }

    [ContentProperty("Pages")]
    public abstract class RibbonPageCategoryBase : FrameworkContentElement
    {
        private readonly ObservableCollection<RibbonPage> pages = new ObservableCollection<RibbonPage>();

        public ObservableCollection<RibbonPage> Pages
        {
            get { return pages; }
        }
    }

    /// <summary>The category holding the ribbon's ordinary pages.</summary>
    public class RibbonDefaultPageCategory : RibbonPageCategoryBase
    {
    }

    /// <summary>Shows its pages as tabs; a page shows its groups side by side, a group its items as buttons and menus.</summary>
    [ContentProperty("Categories")]
    public class RibbonControl : ContentControl
    {
        public static readonly DependencyProperty IsMinimizedProperty =
            DependencyProperty.Register("IsMinimized", typeof(bool), typeof(RibbonControl), new PropertyMetadata(false, (d, e) => ((RibbonControl)d).OnIsMinimizedChanged()));

        public static readonly RoutedEvent SelectedPageChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedPageChanged", RoutingStrategy.Direct, typeof(RibbonPropertyChangedEventHandler), typeof(RibbonControl));

        public static readonly RoutedEvent MinimizedChangedEvent =
            EventManager.RegisterRoutedEvent("MinimizedChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(RibbonControl));

        private readonly Dictionary<RibbonPage, TabItem> tabOfPage = new Dictionary<RibbonPage, TabItem>();
        private bool syncingSelection;
        private readonly ObservableCollection<RibbonPageCategoryBase> categories = new ObservableCollection<RibbonPageCategoryBase>();
        private readonly ObservableCollection<BarItemLink> toolbarItemLinks = new ObservableCollection<BarItemLink>();
        /// <summary>
        /// Pages are drawn with a plain WPF TabControl whose tabs hold group boxes of buttons,
        /// menus and labels, not with the ribbon look DevExpress draws, so nothing here proves how
        /// the real control lays out or styles its pages.
        /// </summary>
        private readonly TabControl tabs = new TabControl();

        public RibbonControl()
        {
            Content = tabs;
            // The tabs are rebuilt only when Categories itself changes or the control loads, so
            // pages, groups or items added, removed or hidden later do not show until the next
            // rebuild; the real DevExpress ribbon updates as these collections and flags change.
            categories.CollectionChanged += (s, e) => Rebuild();
            Loaded += (s, e) => Rebuild();
            tabs.SelectionChanged += OnTabsSelectionChanged;
        }

        /// <summary>When true only the page tabs are shown, not the page contents.</summary>
        public bool IsMinimized
        {
            get { return (bool)GetValue(IsMinimizedProperty); }
            set { SetValue(IsMinimizedProperty, value); }
        }

        /// <summary>Raised when another page becomes the shown one.</summary>
        public event RibbonPropertyChangedEventHandler SelectedPageChanged
        {
            add { AddHandler(SelectedPageChangedEvent, value); }
            remove { RemoveHandler(SelectedPageChangedEvent, value); }
        }

        /// <summary>Raised when IsMinimized changes.</summary>
        public event RoutedEventHandler MinimizedChanged
        {
            add { AddHandler(MinimizedChangedEvent, value); }
            remove { RemoveHandler(MinimizedChangedEvent, value); }
        }

        /// <summary>All pages of all categories, in order.</summary>
        public ReadOnlyCollection<RibbonPage> Items
        {
            get { return new ReadOnlyCollection<RibbonPage>(categories.SelectMany(c => c.Pages).ToList()); }
        }

        /// <summary>Writes the minimized state and the index of the selected page to the file.</summary>
        public void SaveLayout(string fileName)
        {
            IList<RibbonPage> pages = Items;
            RibbonPage selected = pages.FirstOrDefault(p => p.IsSelected);
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("RibbonLayout");
                writer.WriteAttributeString("IsMinimized", XmlConvert.ToString(IsMinimized));
                writer.WriteAttributeString("SelectedPage", XmlConvert.ToString(selected == null ? -1 : pages.IndexOf(selected)));
                writer.WriteEndElement();
            }
        }

        /// <summary>Reads a file written by SaveLayout and applies the minimized state and the selected page.</summary>
        public void RestoreLayout(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != "RibbonLayout")
                throw new XmlException("Not a ribbon layout file: " + fileName);
            if (root.HasAttribute("IsMinimized"))
                IsMinimized = XmlConvert.ToBoolean(root.GetAttribute("IsMinimized"));
            if (root.HasAttribute("SelectedPage"))
            {
                int index = XmlConvert.ToInt32(root.GetAttribute("SelectedPage"));
                IList<RibbonPage> pages = Items;
                if (index >= 0 && index < pages.Count)
                    pages[index].IsSelected = true;
            }
        }

        internal void SelectPage(RibbonPage page)
        {
            TabItem tab;
            if (tabOfPage.TryGetValue(page, out tab))
                tabs.SelectedItem = tab;
        }

        private void OnTabsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != tabs || syncingSelection)
                return;
            syncingSelection = true;
            try
            {
                foreach (KeyValuePair<RibbonPage, TabItem> pair in tabOfPage)
                    pair.Key.IsSelected = pair.Value == tabs.SelectedItem;
            }
            finally
            {
                syncingSelection = false;
            }
            RaiseEvent(new RibbonPropertyChangedEventArgs(SelectedPageChangedEvent));
        }

        /// <summary>
        /// Minimizing here only collapses each tab's group panel, so picking a tab of a minimized
        /// ribbon shows nothing; in DevExpress, clicking a page header of a minimized ribbon shows
        /// that page's contents in a popup.
        /// </summary>
        private void OnIsMinimizedChanged()
        {
            foreach (TabItem tab in tabOfPage.Values)
            {
                UIElement content = tab.Content as UIElement;
                if (content != null)
                    content.Visibility = IsMinimized ? Visibility.Collapsed : Visibility.Visible;
            }
            RaiseEvent(new RoutedEventArgs(MinimizedChangedEvent));
        }

        public ObservableCollection<RibbonPageCategoryBase> Categories
        {
            get { return categories; }
        }

        /// <summary>Links to items on the quick access toolbar.</summary>
        public ObservableCollection<BarItemLink> ToolbarItemLinks
        {
            // These links are kept but never drawn, since this stub builds no quick access
            // toolbar; DevExpress shows the linked items on the ribbon's quick access toolbar.
            get { return toolbarItemLinks; }
        }

        private void Rebuild()
        {
            RibbonPage selected = Items.FirstOrDefault(p => p.IsSelected);
            syncingSelection = true;
            tabs.Items.Clear();
            tabOfPage.Clear();
            foreach (RibbonPageCategoryBase category in categories)
            {
                foreach (RibbonPage page in category.Pages)
                {
                    if (!page.IsVisible)
                        continue;
                    StackPanel groupsPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        if (!group.IsVisible)
                            continue;
                        WrapPanel itemsPanel = new WrapPanel();
                        foreach (IBarItem item in group.Items)
                        {
                            FrameworkElement shown = Show(item);
                            if (shown != null)
                                itemsPanel.Children.Add(shown);
                        }
                        groupsPanel.Children.Add(new GroupBox { Header = group.Caption, Content = itemsPanel, IsEnabled = group.IsEnabled, Margin = new Thickness(2) });
                    }
                    if (IsMinimized)
                        groupsPanel.Visibility = Visibility.Collapsed;
                    TabItem tab = new TabItem { Header = page.Caption, Content = groupsPanel, IsEnabled = page.IsEnabled };
                    page.Ribbon = this;
                    tabOfPage[page] = tab;
                    tabs.Items.Add(tab);
                }
            }
            syncingSelection = false;
            if (selected != null && tabOfPage.ContainsKey(selected))
                SelectPage(selected);
            else if (tabs.Items.Count > 0)
                tabs.SelectedIndex = 0;
        }

        private static FrameworkElement Show(IBarItem item)
        {
            BarItem barItem = item as BarItem;
            if (barItem == null || !barItem.IsVisible)
                return null;
            BarSubItem sub = barItem as BarSubItem;
            BarSplitButtonItem split = barItem as BarSplitButtonItem;
            PopupMenu popup = split == null ? null : split.PopupControl as PopupMenu;
            if (sub != null || popup != null)
            {
                MenuItem root = new MenuItem { Header = barItem.Content, IsEnabled = barItem.IsEnabled };
                if (split != null)
                    root.Click += (s, e) => { if (e.OriginalSource == root) barItem.PerformClick(); };
                foreach (object child in sub != null ? (System.Collections.IEnumerable)sub.Items : popup.Items)
                    AddMenuItem(root, child as IBarItem);
                return new Menu { Items = { root }, Margin = new Thickness(2) };
            }
            if (barItem is BarStaticItem)
                return new Label { Content = barItem.Content, IsEnabled = barItem.IsEnabled };
            Button button = new Button { Content = barItem.Content, IsEnabled = barItem.IsEnabled, Margin = new Thickness(2) };
            button.SetBinding(ContentControl.ContentTemplateProperty, new System.Windows.Data.Binding("ContentTemplate") { Source = barItem });
            button.Click += (s, e) => barItem.PerformClick();
            return button;
        }

        private static void AddMenuItem(MenuItem parent, IBarItem item)
        {
            BarItem barItem = item as BarItem;
            if (barItem == null || !barItem.IsVisible)
                return;
            MenuItem menuItem = new MenuItem { Header = barItem.Content, IsEnabled = barItem.IsEnabled };
            BarSubItem sub = barItem as BarSubItem;
            if (sub != null)
            {
                foreach (IBarItem child in sub.Items)
                    AddMenuItem(menuItem, child);
            }
            else
            {
                menuItem.Click += (s, e) => barItem.PerformClick();
            }
            parent.Items.Add(menuItem);
        }
    }
}
