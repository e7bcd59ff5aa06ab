// Stand-in for the outside WPF control library assembly Telerik.Windows.Controls. Written from how
// this program's code and XAML use it: each control derives from the nearest WPF control and does
// the plain work its callers rely on.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows")]

namespace Telerik.Windows
{
	public class RadRoutedEventArgs : RoutedEventArgs
	{
		public RadRoutedEventArgs()
		{
		}

		public RadRoutedEventArgs(RoutedEvent routedEvent)
			: base(routedEvent)
		{
		}

		public RadRoutedEventArgs(RoutedEvent routedEvent, object source)
			: base(routedEvent, source)
		{
		}
	}
}

namespace Telerik.Windows.Controls
{
	#region Ribbon

	public class RadRibbonView : Ribbon
	{
	}

	public class RadRibbonTab : RibbonTab
	{
	}

	public class RadRibbonGroup : RibbonGroup
	{
	}

	/// <summary>A ribbon button; raises Click like a Button.</summary>
	public class RadRibbonButton : RibbonButton
	{
	}

	/// <summary>A ribbon split button: a RadSplitButton (content, Click, drop-down content).</summary>
	public class RadRibbonSplitButton : RadSplitButton
	{
	}

	#endregion

	#region Menus and buttons

	public class RadMenuItem : MenuItem
	{
	}

	public class RadContextMenu : ContextMenu
	{
	}

	/// <summary>
	/// A button with a drop-down part: clicking raises Click; DropDownContent opens under the
	/// button when IsOpen is set or the button is right-clicked.
	/// </summary>
	public class RadSplitButton : Button
	{
		readonly Popup popup;

		public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
			"DropDownContent", typeof(object), typeof(RadSplitButton), new PropertyMetadata(null, OnDropDownContentChanged));

		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
			"IsOpen", typeof(bool), typeof(RadSplitButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenChanged));

		public RadSplitButton()
		{
			popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
			popup.Closed += (s, e) => IsOpen = false;
		}

		public object DropDownContent
		{
			get { return GetValue(DropDownContentProperty); }
			set { SetValue(DropDownContentProperty, value); }
		}

		public bool IsOpen
		{
			get { return (bool)GetValue(IsOpenProperty); }
			set { SetValue(IsOpenProperty, value); }
		}

		static void OnDropDownContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			RadSplitButton button = (RadSplitButton)d;
			UIElement element = e.NewValue as UIElement;
			if (element is ContextMenu)
				button.ContextMenu = (ContextMenu)element;
			else
				button.popup.Child = element == null && e.NewValue != null ? new ContentControl { Content = e.NewValue } : element;
		}

		static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			RadSplitButton button = (RadSplitButton)d;
			bool open = (bool)e.NewValue;
			if (button.ContextMenu != null && button.ContextMenu == button.DropDownContent)
			{
				button.ContextMenu.PlacementTarget = button;
				button.ContextMenu.Placement = PlacementMode.Bottom;
				button.ContextMenu.IsOpen = open;
			}
			else
				button.popup.IsOpen = open && button.popup.Child != null;
		}

		/// <summary>
		/// Right-click opens the drop-down because this button has no separate arrow part;
		/// Telerik's split button opens it from its drop-down arrow.
		/// </summary>
		protected override void OnMouseRightButtonUp(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonUp(e);
			if (DropDownContent != null)
			{
				IsOpen = true;
				e.Handled = true;
			}
		}
	}

	#endregion

	#region Docking

	/// <summary>A docked pane: a header and its content, shown as a tab of its pane group.</summary>
	public class RadPane : TabItem
	{
	}

	/// <summary>A group of panes shown as tabs.</summary>
	public class RadPaneGroup : TabControl
	{
	}

	/// <summary>Holds pane groups side by side or one above another.</summary>
	public class RadSplitContainer : ItemsControl
	{
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
			"Orientation", typeof(Orientation), typeof(RadSplitContainer), new PropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

		public RadSplitContainer()
		{
			ItemsPanel = Panel(Orientation.Horizontal);
		}

		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// The groups are simply stacked with no splitters between them, so unlike Telerik's split
		/// container they cannot be resized by dragging.
		/// </summary>
		static ItemsPanelTemplate Panel(Orientation orientation)
		{
			FrameworkElementFactory factory = new FrameworkElementFactory(typeof(StackPanel));
			factory.SetValue(StackPanel.OrientationProperty, orientation);
			return new ItemsPanelTemplate(factory);
		}

		static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((RadSplitContainer)d).ItemsPanel = Panel((Orientation)e.NewValue);
		}
	}

	#endregion

	#region Trees and panel bar

	/// <summary>
	/// A tree whose selection is also reported as PreviewSelectionChanged and SelectionChanged
	/// (SelectionChangedEventArgs with the old and new item) and kept in SelectedItems.
	/// </summary>
	public class RadTreeView : TreeView
	{
		public static readonly RoutedEvent PreviewSelectionChangedEvent = EventManager.RegisterRoutedEvent(
			"PreviewSelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

		public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
			"SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

		readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();

		public event SelectionChangedEventHandler PreviewSelectionChanged
		{
			add { AddHandler(PreviewSelectionChangedEvent, value); }
			remove { RemoveHandler(PreviewSelectionChangedEvent, value); }
		}

		public event SelectionChangedEventHandler SelectionChanged
		{
			add { AddHandler(SelectionChangedEvent, value); }
			remove { RemoveHandler(SelectionChangedEvent, value); }
		}

		/// <summary>The selected item (this tree selects one item at a time).</summary>
		public ObservableCollection<object> SelectedItems
		{
			get { return selectedItems; }
		}

		protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
		{
			IList removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
			IList added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
			RaiseEvent(new SelectionChangedEventArgs(PreviewSelectionChangedEvent, removed, added));
			// SelectedItems holds at most the one selected item; Telerik's tree can hold several
			// when its SelectionMode allows multiple selection.
			selectedItems.Clear();
			if (e.NewValue != null)
				selectedItems.Add(e.NewValue);
			base.OnSelectedItemChanged(e);
			RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, removed, added));
		}
	}

	/// <summary>
	/// A tree item that can load its children when first opened: while IsLoadOnDemandEnabled is
	/// true, expanding or selecting it raises LoadOnDemand.
	/// </summary>
	public class RadTreeViewItem : TreeViewItem
	{
		public static readonly DependencyProperty IsLoadOnDemandEnabledProperty = DependencyProperty.Register(
			"IsLoadOnDemandEnabled", typeof(bool), typeof(RadTreeViewItem), new PropertyMetadata(false));

		public static readonly RoutedEvent LoadOnDemandEvent = EventManager.RegisterRoutedEvent(
			"LoadOnDemand", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadTreeViewItem));

		public bool IsLoadOnDemandEnabled
		{
			get { return (bool)GetValue(IsLoadOnDemandEnabledProperty); }
			set { SetValue(IsLoadOnDemandEnabledProperty, value); }
		}

		public event EventHandler<RadRoutedEventArgs> LoadOnDemand
		{
			add { AddHandler(LoadOnDemandEvent, value); }
			remove { RemoveHandler(LoadOnDemandEvent, value); }
		}

		void RaiseLoadOnDemand()
		{
			if (IsLoadOnDemandEnabled)
				RaiseEvent(new RadRoutedEventArgs(LoadOnDemandEvent, this));
		}

		protected override void OnExpanded(RoutedEventArgs e)
		{
			RaiseLoadOnDemand();
			base.OnExpanded(e);
		}

		protected override void OnSelected(RoutedEventArgs e)
		{
			if (e.OriginalSource == this && !HasItems)
				RaiseLoadOnDemand();
			base.OnSelected(e);
		}
	}

	public class RadPanelBar : TreeView
	{
	}

	public class RadPanelBarItem : TreeViewItem
	{
		/// <summary>Whether the item shows its children (the item's IsExpanded).</summary>
		public new bool Expanded
		{
			get { return IsExpanded; }
			set { IsExpanded = value; }
		}
	}

	#endregion

	#region Tiles

	public enum TileViewItemState
	{
		Restored,
		Maximized,
		Minimized
	}

	/// <summary>Shows its tiles; maximizing one tile makes it MaximizedItem and minimizes the others.</summary>
	public class RadTileView : ItemsControl
	{
		/// <summary>
		/// Tiles are laid out by the plain ItemsControl panel, not arranged in rows and columns and
		/// dragged about as in Telerik's tile view.
		/// </summary>
		public static readonly DependencyProperty MaximizedItemProperty = DependencyProperty.Register(
			"MaximizedItem", typeof(object), typeof(RadTileView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly RoutedEvent TilesStateChangedEvent = EventManager.RegisterRoutedEvent(
			"TilesStateChanged", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadTileView));

		/// <summary>Raised after a tile's state changed (and the other tiles were adjusted).</summary>
		public event EventHandler<RadRoutedEventArgs> TilesStateChanged
		{
			add { AddHandler(TilesStateChangedEvent, value); }
			remove { RemoveHandler(TilesStateChangedEvent, value); }
		}

		public object MaximizedItem
		{
			get { return GetValue(MaximizedItemProperty); }
			set { SetValue(MaximizedItemProperty, value); }
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is RadTileViewItem;
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new RadTileViewItem();
		}

		internal void OnTileStateChanged(RadTileViewItem tile)
		{
			if (tile.TileState == TileViewItemState.Maximized)
			{
				MaximizedItem = Items.Contains(tile) ? tile : ItemContainerGenerator.ItemFromContainer(tile);
				foreach (object item in Items)
				{
					RadTileViewItem other = item as RadTileViewItem ?? ItemContainerGenerator.ContainerFromItem(item) as RadTileViewItem;
					// Only another maximized tile is minimized here, and restored tiles keep their
					// state, whereas Telerik's tile view minimizes every other tile when one is
					// maximized.
					if (other != null && other != tile && other.TileState == TileViewItemState.Maximized)
						other.TileState = TileViewItemState.Minimized;
				}
			}
			else if (MaximizedItem == tile || (MaximizedItem != null && ItemContainerGenerator.ContainerFromItem(MaximizedItem) == tile))
				MaximizedItem = null;
			RaiseEvent(new RadRoutedEventArgs(TilesStateChangedEvent, this));
		}
	}

	/// <summary>A tile: a header and content, with a state (restored, maximized or minimized).</summary>
	public class RadTileViewItem : HeaderedContentControl
	{
		public static readonly DependencyProperty TileStateProperty = DependencyProperty.Register(
			"TileState", typeof(TileViewItemState), typeof(RadTileViewItem), new FrameworkPropertyMetadata(TileViewItemState.Restored, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTileStateChanged));

		public static readonly RoutedEvent TileStateChangedEvent = EventManager.RegisterRoutedEvent(
			"TileStateChanged", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadTileViewItem));

		public TileViewItemState TileState
		{
			get { return (TileViewItemState)GetValue(TileStateProperty); }
			set { SetValue(TileStateProperty, value); }
		}

		public event EventHandler<RadRoutedEventArgs> TileStateChanged
		{
			add { AddHandler(TileStateChangedEvent, value); }
			remove { RemoveHandler(TileStateChangedEvent, value); }
		}

		static void OnTileStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			RadTileViewItem tile = (RadTileViewItem)d;
			RadTileView owner = ItemsControl.ItemsControlFromItemContainer(tile) as RadTileView;
			if (owner != null)
				owner.OnTileStateChanged(tile);
			tile.RaiseEvent(new RadRoutedEventArgs(TileStateChangedEvent, tile));
		}

		protected override void OnMouseDoubleClick(System.Windows.Input.MouseButtonEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			TileState = TileState == TileViewItemState.Maximized ? TileViewItemState.Restored : TileViewItemState.Maximized;
		}
	}

	/// <summary>Shows the largest of its contents that is set (LargeContent, else NormalContent, else SmallContent).</summary>
	public class RadFluidContentControl : ContentControl
	{
		public static readonly DependencyProperty SmallContentProperty = DependencyProperty.Register(
			"SmallContent", typeof(object), typeof(RadFluidContentControl), new PropertyMetadata(null, OnPartChanged));

		public static readonly DependencyProperty NormalContentProperty = DependencyProperty.Register(
			"NormalContent", typeof(object), typeof(RadFluidContentControl), new PropertyMetadata(null, OnPartChanged));

		public static readonly DependencyProperty LargeContentProperty = DependencyProperty.Register(
			"LargeContent", typeof(object), typeof(RadFluidContentControl), new PropertyMetadata(null, OnPartChanged));

		public object SmallContent
		{
			get { return GetValue(SmallContentProperty); }
			set { SetValue(SmallContentProperty, value); }
		}

		public object NormalContent
		{
			get { return GetValue(NormalContentProperty); }
			set { SetValue(NormalContentProperty, value); }
		}

		public object LargeContent
		{
			get { return GetValue(LargeContentProperty); }
			set { SetValue(LargeContentProperty, value); }
		}

		static void OnPartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			RadFluidContentControl control = (RadFluidContentControl)d;
			// The largest content that is set always wins; Telerik's control instead switches
			// among the three by its State, which follows size thresholds or the tile it sits in.
			control.Content = control.LargeContent ?? control.NormalContent ?? control.SmallContent;
		}
	}

	#endregion

	/// <summary>Finds the nearest ancestor of a given type.</summary>
	public static class ParentOfTypeExtensions
	{
		public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
		{
			DependencyObject current = element;
			while (current != null)
			{
				DependencyObject parent = current is Visual || current is System.Windows.Media.Media3D.Visual3D
					? VisualTreeHelper.GetParent(current)
					: null;
				if (parent == null)
					parent = LogicalTreeHelper.GetParent(current);
				current = parent;
				if (current is T)
					return (T)current;
			}
			return null;
		}
	}
}

namespace Telerik.Windows.Controls.Docking
{
	public class ActivePangeChangedEventArgs : RoutedEventArgs
	{
		public ActivePangeChangedEventArgs(RoutedEvent routedEvent)
			: base(routedEvent)
		{
		}
	}
}

namespace Telerik.Windows.Controls.GridView
{
	public class GridViewRow : DataGridRow
	{
	}
}
