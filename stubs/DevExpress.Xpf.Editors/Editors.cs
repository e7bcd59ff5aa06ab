// Stand-in for DevExpress.Xpf.Editors (DevExpress WPF editors library): simple editors built on the WPF controls.
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DevExpress.Xpf.Editors
{
    public class CheckEdit : CheckBox
    {
    }

    public class DateEdit : DatePicker
    {
    }

    public class SpinButton : RepeatButton
    {
    }

    /// <summary>A progress bar that runs without a value, showing work in progress.</summary>
    public class ProgressBarMarqueeHorizontalAnimationControl : ProgressBar
    {
        public ProgressBarMarqueeHorizontalAnimationControl()
        {
            IsIndeterminate = true;
        }
    }

    public enum MaskType
    {
        None,
        Numeric
    }
}
