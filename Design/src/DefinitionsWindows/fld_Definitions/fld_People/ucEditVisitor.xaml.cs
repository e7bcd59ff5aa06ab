/*
 * Lists all visitors in a searchable ListView and opens a visitor in an editor tab on
 * double-click. Both constructors load visitor entities, copy them into csVisitor rows in
 * lstVisitor and bind that list. Search filters it by name or family without changing it. A
 * double-click builds a ucVisitorDefinition and passes it the list view, the full row list, the
 * selected row and its entity. The editor goes into a tab named after the visitor's id, or the
 * existing tab with that name is focused.
 */
using AccountingDataContext;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Visitor;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucEditVisitor.xaml
    /// </summary>
    public partial class ucEditVisitor : UserControl
    {

        #region decleration
        /// <summary>
        /// Full, unfiltered row list. Search only reads it, and it is passed by reference to each
        /// editor it opens.
        /// </summary>
        List<csVisitor> lstVisitor = new List<csVisitor>();

        /// <summary>
        /// Position of the double-clicked row in the list as currently shown, which may be
        /// filtered, so it need not match its position in lstVisitor.
        /// </summary>
        private int indexlsv = -1;

        private int visitorID = -1;
        /// <summary>
        /// Set only by the constructor that takes a DockPanel.
        /// </summary>
        private DockPanel dkp;

        /// <summary>
        /// Raw entities behind the rows, kept so the editor gets the entity whose Visitor_Id
        /// matches the selected row.
        /// </summary>
        private List<Visitor> allVisitor = new List<Visitor>();

        #endregion
        #region New & Load
        /// <summary>
        /// Unlike the DockPanel constructor, this one does not copy Visitor_Password into the rows.
        /// </summary>
        public ucEditVisitor()
        {
            InitializeComponent();
            try
            {
                // Reads the group through the navigation property; a visitor with no group
                // gets an empty group name.
                allVisitor = new RepositoryService().GetVisitor();

                csVisitor vis;
                foreach (var item in allVisitor)
                {

                    vis = new csVisitor();
                    vis.VisitorGroupID = item.Visitor_Group_ID;
                    vis.VisitorGroupName = item.VisitorGroup != null ? item.VisitorGroup.VisitorGroup_Group : "";
                    vis.Name = item.Visitor_Name;
                    vis.Family = item.Visitor_Family;
                    vis.Tell = item.Visitor_Tell;
                    vis.Mobile = item.Visitor_Mobile;
                    vis.Address = item.Visitor_Address;
                    vis.SalesPercent = item.Visitor_Sales_Percent;
                    vis.ReagentName = item.Visitor_ReagentName;
                    vis.ReagentTell = item.Visitor_ReagentTell;
                    vis.SponsorName = item.Visitor_SponsorName;
                    vis.SponsorTell = item.Visitor_SponsorTell;
                    vis.VisitorID = item.Visitor_Id;
                    vis.CustomerID = item.Visitor_CustomerID;
                    lstVisitor.Add(vis);

                }
                // Clearing ItemsSource first makes the ListView rebind even when the same list
                // instance is assigned again.
                lsvVisitor.ItemsSource = null;
                lsvVisitor.ItemsSource = lstVisitor;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

        }
        /// <summary>
        /// Takes group names from a separately loaded group list matched by id instead of the
        /// navigation property, and also copies each visitor's password. The inner and outer
        /// catches report errors the same way.
        /// </summary>
        public ucEditVisitor(DockPanel _dkp)
        {
            InitializeComponent();
            try
            {
                dkp = _dkp;



                try
                {
                    allVisitor = new RepositoryService().GetVisitor();
                    var visitorGroup = new RepositoryService().GetVisitorGroup();

                    csVisitor vis;
                    foreach (var item in allVisitor)
                    {

                        vis = new csVisitor();
                        vis.VisitorGroupID = item.Visitor_Group_ID;
                        // FirstOrDefault runs twice on the same filter. For example,
                        // Visitor_Group_ID 5 with no group 5 in the list gives an empty name
                        // instead of a null dereference.
                        vis.VisitorGroupName = visitorGroup.Where(w => w.VisitorGroup_ID == item.Visitor_Group_ID).FirstOrDefault() != null ? visitorGroup.Where(w => w.VisitorGroup_ID == item.Visitor_Group_ID).FirstOrDefault().VisitorGroup_Group : "";
                        vis.Name = item.Visitor_Name;
                        vis.Family = item.Visitor_Family;
                        vis.Tell = item.Visitor_Tell;
                        vis.Mobile = item.Visitor_Mobile;
                        vis.Address = item.Visitor_Address;
                        vis.SalesPercent = item.Visitor_Sales_Percent;
                        vis.ReagentName = item.Visitor_ReagentName;
                        vis.ReagentTell = item.Visitor_ReagentTell;
                        vis.SponsorName = item.Visitor_SponsorName;
                        vis.SponsorTell = item.Visitor_SponsorTell;
                        vis.VisitorID = item.Visitor_Id;
                        vis.CustomerID = item.Visitor_CustomerID;
                        vis.VisitorPassword = item.Visitor_Password;
                        lstVisitor.Add(vis);

                    }
                    lsvVisitor.ItemsSource = null;
                    lsvVisitor.ItemsSource = lstVisitor;
                }
                catch (Exception exc)
                {
                    ClassExceptions.exeption(exc);
                }
            }

            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        #endregion

        #region Method

        private void txtSearch_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 whenever the
                // search box gets focus.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        private void Search()
        {
            try
            {
                // spsv starts as the same list object as lstVisitor. The Where/ToList below builds
                // a new list, so lstVisitor itself is never filtered.
                List<csVisitor> spsv = new List<csVisitor>();
                spsv = lstVisitor;
                // An empty box shows every visitor. Matching is case-sensitive, and a null Name or
                // Family does not match.
                if (txtSearch.Text != "")
                    spsv = spsv.Where(c => (c.Name != null && c.Name.Contains(txtSearch.Text)) || (c.Family != null && c.Family.Contains(txtSearch.Text))).ToList();


                lsvVisitor.ItemsSource = null;
                lsvVisitor.ItemsSource = spsv;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Searches on every key release, including keys that do not change the text.
        /// </summary>
        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Does nothing unless a row is selected. For VisitorID 12 the tab is named "tb12", and a
        /// second double-click on that visitor focuses the open tab. The editor is built before
        /// that check, so one is created even when it is thrown away.
        /// </summary>
        private void lsvVisitor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvVisitor.SelectedIndex != -1)
                {
                    indexlsv = lsvVisitor.SelectedIndex;
                    var select = lsvVisitor.SelectedItem as csVisitor;
                    TabItem TIV = new TabItem();
                    TIV.Name = "tb" + select.VisitorID.ToString();

                    visitorID = select.VisitorID;

                    bool flag = false;
                    int index = -1;

                    ucVisitorDefinition uVD = new ucVisitorDefinition(true, tbcMain, TIV.Name, select.VisitorID, indexlsv, lsvVisitor, lstVisitor, select.VisitorGroupID, select.CustomerID, select, allVisitor.Where(w => w.Visitor_Id == select.VisitorID).FirstOrDefault());
                    uVD.cmbPersonName.Visibility = Visibility.Collapsed;
                    TIV.Content = uVD;

                    //کنترل که چنین تبی باز نباشد
                    for (int i = 0; i < tbcMain.Items.Count; i++)
                    {
                        // The cast assumes every item is a TabItem; anything else gives null and
                        // ends in the catch. index keeps the last tab whose name matches.
                        if ((tbcMain.Items[i] as TabItem).Name == TIV.Name)
                        {
                            index = i;
                            flag = true;
                        }
                    }
                    foreach (TabItem t in tbcMain.Items)
                    {
                        if (t.Name == TIV.Name)
                            flag = true;
                    }


                    if (!flag)
                    {
                        ucClosableTab UcTab = new ucClosableTab(tbcMain, TIV);
                        // The header shows name and family separated by a space.
                        UcTab.lblName.Content = select.Name + " " + select.Family;
                        TIV.Header = UcTab;
                        TIV.IsSelected = true;
                        tbcMain.Items.Add(TIV);

                    }
                    else
                    {
                        (tbcMain.Items[index] as TabItem).Focus();

                    }
                    flag = false;

                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
        }

        private void txtSearch_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the search box as soon as it loads.
            txtSearch.Focus();
        }

        private void ucEditVisitors_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
