using System.Windows;

namespace Design.DefinitionsWindows.fld_Produce.fld_EditeProduce
{
    /// <summary>
    /// Freezable lets this object inherit a DataContext even where it is not in the visual tree,
    /// such as in resources. That allows bindings from elements outside the tree to reach Data.
    /// </summary>
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable requires this override so that clones are created with the derived type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
