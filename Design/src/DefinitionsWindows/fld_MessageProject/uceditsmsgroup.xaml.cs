/*
 * Lists SMS customer groups that are not marked as recycled and opens any double-clicked group in
 * its own closable tab. On load, Search queries SMSCustomerGroups through a data context and binds
 * the ID and title of each group, as csSMSGroup items, to grdGroupTitle. A double-click calls
 * ShowSMSGroup, which passes the selected row to SelectGroup. SelectGroup builds a
 * ucShowSMSGroupAndEdititing for that group, hands it a reference to this control, and adds it to
 * tbcMain under a UcClosableTab header. Each method catches its own exceptions and passes them to
 * ClassExceptions.exeption.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucEditSMSGroup.xaml
    /// </summary>
    public partial class ucEditSMSGroup : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucEditSMSGroup()
        {
            InitializeComponent();
        }

        public void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Search();
        }
        /// <summary>
        /// نمایش همه گروهبندی ها
        /// </summary>
        public void Search()
        {
            try
            {
                // The context is disposed when the using block ends, and ToList runs the query
                // first, so the grid is bound to plain objects that no longer need the database.
                using (AccountingDataContextDataContext dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // A null recycle flag counts the same as false, so a group is left out only
                    // when the flag is explicitly true.
                    List<csSMSGroup> lst = (from s in dbContext.SMSCustomerGroups
                                            where s.SMSCustomerGroup_Recycle == null || s.SMSCustomerGroup_Recycle == false
                                            select new csSMSGroup
                                            {
                                                SMSGroup_Title = s.SMSCustomerGroup_Title,
                                                SMSGroup_ID = s.SMSCustomerGroup_Id,
                                            }).ToList();

                    // The grid is cleared before the new list is assigned, so a repeated Search
                    // replaces the old rows.
                    grdGroupTitle.ItemsSource = null;
                    grdGroupTitle.ItemsSource = lst;
                }
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void grdGroupTitle_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ShowSMSGroup();
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        public void ShowSMSGroup()
        {
            try
            {
                // With no row selected, a double-click does nothing.
                if (grdGroupTitle.SelectedItem != null)
                {
                    // If the selected item is not a csSMSGroup, the as cast gives null, reading
                    // its ID throws, and the catch below handles it.
                    csSMSGroup o = grdGroupTitle.SelectedItem as csSMSGroup;
                    SelectGroup(o.SMSGroup_ID, o.SMSGroup_Title);
                }
                else
                    return;
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// توابع ناریه دسته بندی های مخاطبین
        /// </summary>
        /// <param name="_SMSGroupID"></param>
        /// <param name="_SMSGroupTitle"></param>
        public void SelectGroup(int _SMSGroupID, string _SMSGroupTitle)
        {
            try
            {
                // The editor receives this control along with the group's ID and title.
                ucShowSMSGroupAndEdititing ucShow = new ucShowSMSGroupAndEdititing(_SMSGroupID, _SMSGroupTitle,this);
                TabItem ti = new TabItem();
                ti.Content = ucShow;
                // The tab header receives both tbcMain and the new tab item, and shows the group
                // title.
                UcClosableTab un = new UcClosableTab(tbcMain, ti);
                un.lblName.Content = _SMSGroupTitle;
                ti.Header = un;
                ti.IsSelected = true;
                // Every call adds a new tab, so double-clicking the same group twice opens two
                // tabs for it.
                tbcMain.Items.Add(ti);
                // Focus is queued on the dispatcher so that it runs after this handler returns and
                // the new tab is in tbcMain.
                this.Dispatcher.BeginInvoke(new System.Action(() => { ti.Focus(); }));
            }
            catch (System.Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
