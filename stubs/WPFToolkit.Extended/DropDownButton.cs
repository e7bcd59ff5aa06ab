// Stand-in for WPFToolkit.Extended (Microsoft.Windows.Controls.DropDownButton): a button that opens its DropDownContent in a popup.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A button whose click opens a popup showing <see cref="DropDownContent"/>. Clicks of buttons
    /// inside the popup close it and do not reach this button's own Click handlers.
    /// </summary>
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            "DropDownContent", typeof(object), typeof(DropDownButton), new PropertyMetadata(null, OnDropDownContentChanged));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            "IsOpen", typeof(bool), typeof(DropDownButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private Popup _popup;

        static DropDownButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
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

        private static void OnDropDownContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (DropDownButton)d;
            if (e.OldValue != null)
                button.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null)
                button.AddLogicalChild(e.NewValue);
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var children = new List<object>();
                IEnumerator baseChildren = base.LogicalChildren;
                if (baseChildren != null)
                    while (baseChildren.MoveNext())
                        children.Add(baseChildren.Current);
                if (DropDownContent != null)
                    children.Add(DropDownContent);
                return children.GetEnumerator();
            }
        }

        public override void OnApplyTemplate()
        {
            if (_popup != null)
                _popup.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Popup_Click));
            base.OnApplyTemplate();
            _popup = GetTemplateChild("PART_Popup") as Popup;
            if (_popup != null)
                _popup.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Popup_Click));
        }

        private void Popup_Click(object sender, RoutedEventArgs e)
        {
            // A choice inside the drop-down was made: close it and keep the click to itself.
            IsOpen = false;
            e.Handled = true;
        }

        protected override void OnClick()
        {
            OnButtonClick();
            base.OnClick();
        }

        /// <summary>What a click on the button part does before Click is raised: here it toggles the drop-down.</summary>
        protected virtual void OnButtonClick()
        {
            IsOpen = !IsOpen;
        }
    }
}
