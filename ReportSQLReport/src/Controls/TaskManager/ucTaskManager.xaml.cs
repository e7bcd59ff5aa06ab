/*
 * Fills the task grid once when the control is built: a small view object wraps the grid, and its
 * Update runs a contact query for the current user and rebinds the grid to the result.
 */
namespace Report.SQLReport.Controls.TaskManager
{
    using DevExpress.Xpf.Grid;
    using SharedDLL;
    using SharedDLL.fld_Interfaces;
    using SharedDLL.TranslateLanguage.Classes;
    using System.Windows;
    using System.Windows.Controls;

    internal class MyTaskView : IAsanView
    {
        private GridControl grd;

        public MyTaskView(GridControl grid)
        {
            this.grd = grid;
        }

        public int userID =>
            SharedClassStatic.USID;

        public void Update()
        {
            // The user id is read from shared static state on every call, so a later Update uses
            // whichever user is current then.
            this.grd.ItemsSource = SharedClassStatic.asan_dbAsan7_Shared.sp_AllContactCRM(new int?(this.userID), null, null, null, "", "", new int?(1), new int?(0x3e8));
            this.grd.RefreshData();
        }
    }

    public partial class ucTaskManager : UserControl
    {
        private MyTaskView mytv;

        public ucTaskManager()
        {
            InitializeComponent();
            // The view is created after InitializeComponent because grdBase is only assigned by
            // that call.
            mytv = new MyTaskView(grdBase);
            mytv.Update();
        }
    }
}
