// Stand-in for DevExpress.Xpf.Docking (DevExpress WPF docking library): a captioned panel and a group of panels.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    /// <summary>A panel showing its content under a caption.</summary>
    public class LayoutPanel : HeaderedContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(object), typeof(LayoutPanel), new PropertyMetadata(null, (d, e) => ((LayoutPanel)d).Header = e.NewValue));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(LayoutPanel));

        public static readonly DependencyProperty AllowSelectionProperty =
            DependencyProperty.Register("AllowSelection", typeof(bool), typeof(LayoutPanel), new PropertyMetadata(true));

        public LayoutPanel()
        {
            PreviewMouseDown += (s, e) => { if (AllowSelection) IsActive = true; };
        }

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>Whether a click on the panel makes it the active one.</summary>
        public bool AllowSelection
        {
            get { return (bool)GetValue(AllowSelectionProperty); }
            set { SetValue(AllowSelectionProperty, value); }
        }
    }

    /// <summary>Panels laid out together under a caption.</summary>
    public class LayoutGroup : HeaderedItemsControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(object), typeof(LayoutGroup), new PropertyMetadata(null, (d, e) => ((LayoutGroup)d).Header = e.NewValue));

        public object Caption
        {
            get { return GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
    }
}
