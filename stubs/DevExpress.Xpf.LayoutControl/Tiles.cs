// Stand-in for DevExpress.Xpf.LayoutControl (DevExpress WPF layout control library): tiles laid out in rows that wrap.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.LayoutControl
{
    public enum TileSize
    {
        Small,
        Large,
        ExtraLarge
    }

    /// <summary>A square (Small), wide (Large) or big square (ExtraLarge) tile showing its header and content; a click raises Click.</summary>
    public class Tile : HeaderedContentControl
    {
        public static readonly DependencyProperty SizeProperty =
            DependencyProperty.Register("Size", typeof(TileSize), typeof(Tile), new PropertyMetadata(TileSize.Large, (d, e) => ((Tile)d).ApplySize()));

        public static readonly DependencyProperty ContentSourceProperty =
            DependencyProperty.Register("ContentSource", typeof(object), typeof(Tile), new PropertyMetadata(null, (d, e) => ((Tile)d).OnContentSourceChanged(e.NewValue)));

        public Tile()
        {
            Margin = new Thickness(5);
            Background = new SolidColorBrush(Color.FromRgb(0x2B, 0x57, 0x9A));
            Foreground = Brushes.White;
            Padding = new Thickness(6);
            ApplySize();
        }

        public TileSize Size
        {
            get { return (TileSize)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        /// <summary>Data shown through the ContentTemplate when the tile has no content of its own.</summary>
        public object ContentSource
        {
            get { return GetValue(ContentSourceProperty); }
            set { SetValue(ContentSourceProperty, value); }
        }

        public event EventHandler Click;

        private void ApplySize()
        {
            Height = Size == TileSize.ExtraLarge ? 310 : 150;
            Width = Size == TileSize.Small ? 150 : 310;
        }

        private void OnContentSourceChanged(object source)
        {
            if (!(Content is UIElement))
                Content = source;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Click?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Background, null, new Rect(RenderSize));
            base.OnRender(dc);
        }
    }

    /// <summary>Lays its tiles out left to right, wrapping to new rows.</summary>
    public class TileLayoutControl : WrapPanel
    {
    }
}
