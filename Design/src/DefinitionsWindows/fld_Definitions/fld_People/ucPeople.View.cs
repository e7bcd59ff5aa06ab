using System;
using System.Reflection;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucPeople
    {
        /// <summary>
        /// ucPeople.ControlsAndEvents.xaml.cs declares the screen's named controls itself and attaches their
        /// handlers in HookEvents, so the view ucPeople.xaml carries no x:Class. This loads that
        /// view, points each declared control field at the element of the same name, and then
        /// runs HookEvents (before the control enters the visual tree, so its Loaded runs).
        /// </summary>
        private void InitializeComponent()
        {
            FrameworkElement view = (FrameworkElement)Application.LoadComponent(new Uri("/Design;component/src/DefinitionsWindows/fld_Definitions/fld_People/ucPeople.xaml", UriKind.Relative));
            foreach (FieldInfo field in typeof(ucPeople).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object element = view.FindName(field.Name);
                if (element != null && field.FieldType.IsInstanceOfType(element))
                    field.SetValue(this, element);
            }
            FlowDirection = view.FlowDirection;
            Content = view;
            HookEvents();
        }
    }
}
