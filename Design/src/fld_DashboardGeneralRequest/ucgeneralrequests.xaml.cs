/*
 * WPF user control whose constructor only loads its XAML-defined layout.
 */
namespace Design.fld_DashboardGeneralRequest {
    public partial class ucGeneralRequests : System.Windows.Controls.UserControl {
        public ucGeneralRequests() {
            InitializeComponent();
        }
    }
}
