/*
 * Lets an operator limit which customers (and, through a lazily loaded coding tree, which codings)
 * one or more users may see, then saves those limits in a single transaction. The parameterless
 * constructor is create mode: it fills trvUsers with one checkable node per user group and a child
 * per user. The constructor taking an id is edit mode: it loads that user's saved limits and
 * pre-selects matching rows in grdCustomer. Customer and coding nodes start with a placeholder
 * string child that their Expanded handlers swap for real children, and the check handlers cascade
 * a parent's state down to loaded children. The lists lstAllSelectCustomer and lstAllSelectCoding
 * carry saved selections into node creation, and btnSave_Click rebuilds the customer list from the
 * grid before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;
using DataBase;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    /// <summary>
    /// Interaction logic for ucLimitedUsers.xaml
    /// </summary>
    public partial class ucLimitedUsers : UserControl
    {
        #region Decleration
        /// <summary>
        /// Customer codes treated as selected. LoadAccessUser fills it in edit mode, LoadCustomer
        /// and NodeCus_Expanded read it to pre-check nodes, and btnSave_Click replaces it with the
        /// grid's selected codes.
        /// </summary>
        List<long> lstAllSelectCustomer = new List<long>();
        /// <summary>
        /// Coding values treated as selected. LoadAccessUser fills it and NodeCod_Expanded reads it
        /// to pre-check nodes; btnSave_Click clears it and nothing in that method refills it.
        /// </summary>
        List<long> lstAllSelectCoding = new List<long>();
        bool? NOTshow = false;
        /// <summary>
        /// Written through an out parameter by LoadAccessUser; only its name fields are read, to
        /// show the edited user in txbUserEdit.
        /// </summary>
        AccountingDataContext.User user = new AccountingDataContext.User();
        /// <summary>
        /// Refilled on every LoadUser call; each entry becomes one top-level node of trvUsers.
        /// </summary>
        List<AccountingDataContext.UsersGroup> lstGroup = new List<AccountingDataContext.UsersGroup>();
        List<AccountingDataContext.Customer> Parent = new List<AccountingDataContext.Customer>();
        /// <summary>
        /// Source of user groups (Fill_Users_Group), top-level customers (Fill_Customer) and child
        /// customers (Node_Customer).
        /// </summary>
        DataBase.GetFromDatabase.UsersOperationSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.UsersOperationSaveAndLoad();
        /// <summary>
        /// Source of the user list in LoadUser and of the coding rows in NodeCod_Expanded.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Translates message texts in btnSave_Click; each ChangLanguage call passes a key and a
        /// fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Zero means create mode, where the users to save come from the checked nodes in trvUsers.
        /// Any other value is the single user being edited, and saving touches only that id.
        /// </summary>
        int Userid = 0;
        #endregion
        /// <summary>
        /// Create mode: trvUsers is filled so that users can be picked by checkbox.
        /// </summary>
        public ucLimitedUsers()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the named elements it translates already exist.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            trvUsers.ItemsSource = LoadUser();
        }
        /// <summary>
        /// Edit mode for one user: trvUsers is not filled here, so btnSave_Click relies on Userid
        /// instead of the tree.
        /// </summary>
        public ucLimitedUsers(int User_ID)
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            Userid = User_ID;
            // Has to run before the loop below, because it is what fills lstAllSelectCustomer with
            // the user's saved codes.
            LoadAccessUser(User_ID);
            // Marks the grid rows whose Code matches a saved code. Example: saved codes 101 and
            // 205 with only row 101 in the grid sets Select on that row, and 205 is skipped by the
            // null check.
            foreach (var item in lstAllSelectCustomer)
            {
                var p = grdCustomer.lstAllCustomer.Where(x => x.Code == item).FirstOrDefault();
                if (p != null)
                    p.Select = true;
            }
        }
        #region Methods
        /// <summary>
        /// Expands every node in the list and then its descendants, recursing on each node's
        /// children; an empty list ends the recursion. IsExpanded is set before the children are
        /// read, so on a lazy customer node the Expanded handler has already replaced the
        /// placeholder and the recursion walks the loaded children.
        /// </summary>
        private void Expanad_allCustomerNode(List<TreeViewItem> items)
        {
            if (!items.Any()) return;
            foreach (TreeViewItem node in items)
            {
                node.IsExpanded = true;
                List<TreeViewItem> tmplstItems = new List<TreeViewItem>();
                foreach (var item in node.Items)
                {
                    tmplstItems.Add(item as TreeViewItem);
                }
                Expanad_allCustomerNode(tmplstItems);
            }
        }
        /// <summary>
        /// A single database call returns the user, the saved customer codes, the saved coding
        /// values, NOTshow and isActive, all through out parameters. The user combo is then hidden
        /// and the user's name is shown. Any exception goes to ClassExceptions.exeption and
        /// construction continues.
        /// </summary>
        private void LoadAccessUser(int Userid)
        {
            try
            {
                bool? isActive = false;
                bool va = new DataBase.GetFromDatabase.GetTableFromDataBase().
                    GetLimitedUserDetailForEdit(Userid, out user, out lstAllSelectCustomer, out lstAllSelectCoding, out NOTshow, out isActive);
                cmbUsers.Visibility = Visibility.Collapsed;
                txbUserEdit.Text = user.Users_Name + " " + user.Users_Family;
                // When isActive is false or null, the radio button keeps its XAML state. Checking
                // it raises rdbUnUseCode_Checked, which resets trvCoding.
                if (isActive == true)
                    rdbUnUseCode.IsChecked = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds a two-level tree. Group headers have a checkbox wired to chkUser_Checked and
        /// chkUser_Unchecked, with the group id in Tag. Each user child has a plain checkbox and
        /// the user id in Tag, which GetAllSelectUser later parses. If an exception occurs, the
        /// nodes built so far are returned.
        /// </summary>
        private List<TreeViewItem> LoadUser()
        {
            List<TreeViewItem> nodes = new List<TreeViewItem>();
            try
            {
                lstGroup = LoadOperation.Fill_Users_Group();
                // Keeps users whose Users_Recycle is false or null.
                List<AccountingDataContext.User> lstUsers = reposit.GetUser().Where(w => w.Users_Recycle == false || w.Users_Recycle == null).ToList();
                foreach (AccountingDataContext.UsersGroup item in lstGroup)
                {
                    TreeViewItem header = new TreeViewItem();
                    StackPanel stp = new StackPanel() { Orientation = Orientation.Horizontal };
                    CheckBox chk = new CheckBox() { FlowDirection = FlowDirection.LeftToRight };
                    chk.Checked += chkUser_Checked;
                    chk.Unchecked += chkUser_Unchecked;
                    stp.Children.Add(chk);
                    stp.Children.Add(new TextBlock { Text = item.UsersGroup_Name });
                    header.Header = stp;
                    header.Tag = item.UsersGroup_ID;
                    // Also drops users with Users_ID of 1 or below, so ids 0 and 1 never appear in
                    // the tree. A user whose group id matches no loaded group appears nowhere.
                    IEnumerable<AccountingDataContext.User> tmpUser = from w in lstUsers
                                                                      where w.Users_GroupID == item.UsersGroup_ID && (w.Users_Recycle != true) && (w.Users_ID > 1)
                                                                      select w;
                    foreach (AccountingDataContext.User item1 in tmpUser)
                    {
                        TreeViewItem child = new TreeViewItem();
                        StackPanel stp1 = new StackPanel() { Orientation = Orientation.Horizontal };
                        // No handlers on user checkboxes, so checking or unchecking a user never
                        // changes its group's checkbox.
                        CheckBox chk1 = new CheckBox() { FlowDirection = FlowDirection.LeftToRight };
                        stp1.Children.Add(chk1);
                        stp1.Children.Add(new TextBlock { Text = item1.Users_Name + " " + item1.Users_Family });
                        child.Header = stp1;
                        child.Tag = item1.Users_ID;
                        header.Items.Add(child);
                    }
                    nodes.Add(header);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return nodes;
        }
        /// <summary>
        /// Goes from the group checkbox to its StackPanel and then to the owning TreeViewItem. It
        /// expands that node and unchecks every user under it. The nested conditional tests the
        /// same StackPanel cast twice and yields null when the checkbox is not inside a StackPanel.
        /// </summary>
        private void chkUser_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    // Relies on the header layout built in LoadUser: the CheckBox is always the
                    // first child of the StackPanel.
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Counterpart of chkUser_Unchecked. Example: checking a group with three users checks all
        /// three; unchecking one of them afterwards leaves the group checked.
        /// </summary>
        private void chkUser_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds the top level of the customer tree from Fill_Customer, pre-checking customers
        /// whose code is in lstAllSelectCustomer. A null name part is concatenated as empty text,
        /// and null code or coding become 0.
        /// </summary>
        private List<TreeViewItem> LoadCustomer()
        {
            List<TreeViewItem> nodes = new List<TreeViewItem>();
            try
            {
                List<AccountingDataContext.Customer> lstAll = LoadOperation.Fill_Customer();
                foreach (AccountingDataContext.Customer item in lstAll)
                {
                    bool isCheck = false;
                    // The Count test only skips the search; on an empty list Contains gives false
                    // anyway. A customer with a null code is treated as code 0 and so matches a
                    // saved 0.
                    if (lstAllSelectCustomer.Count > 0 && lstAllSelectCustomer.Contains(item.Customer_CustomerCode ?? 0))
                    {
                        isCheck = true;
                    }
                    nodes.Add(CreateCustomerNode(item.Customer_Name + " " + item.Customer_family,
                        item.Customer_CustomerCode ?? 0, item.Customer_Coding ?? 0, isCheck));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return nodes;
        }
        /// <summary>
        /// The header StackPanel holds the checkbox and name, and its Tag holds the customer's
        /// coding. The node's own Tag holds the customer code, which NodeCus_Expanded and
        /// GetAllSelectCustomer parse back with long.Parse.
        /// </summary>
        private TreeViewItem CreateCustomerNode(string CusName, long Code, long CodingCu, bool isCheck)
        {
            TreeViewItem header = new TreeViewItem();
            try
            {
                StackPanel stp = new StackPanel() { Orientation = Orientation.Horizontal };
                CheckBox chk = new CheckBox() { 
                    FlowDirection = FlowDirection.LeftToRight ,
                    IsChecked=isCheck
                };
                chk.Checked += chk_Checked;
                chk.Unchecked += chk_Unchecked;
                stp.Children.Add(chk);
                stp.Children.Add(new TextBlock { Text = CusName });
                stp.Tag = CodingCu;
                header.Header = stp;
                header.Tag = Code;
                header.Expanded += NodeCus_Expanded;
                // This single string child gives the node an expander arrow. It also marks the
                // node as not yet loaded: NodeCus_Expanded only fills nodes whose only item is a
                // string.
                header.Items.Add("Loading.....");
                return header;
            }
            catch (Exception p)
            {
                ClassExceptions.exeption(p, "");
            }
            return header;
        }
        /// <summary>
        /// Expanding the node before the loop makes its Expanded handler load the children first,
        /// so the loop sees TreeViewItems rather than the placeholder. A child that was checked
        /// raises its own Unchecked handler when cleared, so the clearing spreads down through
        /// loaded and newly loaded levels.
        /// </summary>
        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Like chk_Unchecked but checks the children. Each child that changes raises chk_Checked
        /// in turn, expands and loads its own children, and checks them. Example: a root with two
        /// children, each holding three customers, ends with all eight descendants loaded and
        /// checked.
        /// </summary>
        private void chk_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sets the checkbox of each ancestor to checked, walking up until a parent is not a
        /// TreeViewItem. This stops at a top-level node, whose parent is the tree or nothing.
        /// </summary>
        private void CheckedAllParent(TreeViewItem trv)
        {
            if (trv.Parent as TreeViewItem != null && (trv.Parent as TreeViewItem).Header is StackPanel)
            {
                ((((((trv.Parent as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))).IsChecked) = true;
                CheckedAllParent(trv.Parent as TreeViewItem);
            }
        }
        /// <summary>
        /// Mirror of CheckedAllParent. Each ancestor that changes also raises its own Unchecked
        /// handler.
        /// </summary>
        private void uncheckedAllParent(TreeViewItem trv)
        {
            if (trv.Parent as TreeViewItem != null && (trv.Parent as TreeViewItem).Header is StackPanel)
            {
                ((((((trv.Parent as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))).IsChecked) = false;
                uncheckedAllParent(trv.Parent as TreeViewItem);
            }
        }
        /// <summary>
        /// Expanded is a bubbling routed event, so this runs for the node that expanded and again
        /// for each customer ancestor. Sender is the node whose handler runs, while e.Source is the
        /// node that actually expanded.
        /// </summary>
        private void NodeCus_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tag holds the customer code set in CreateCustomerNode; Node_Customer returns
                // that customer's child customers.
                long code = long.Parse((sender as TreeViewItem).Tag.ToString());
                List<AccountingDataContext.Customer> lstAll = LoadOperation.Node_Customer(code);
                TreeViewItem parent = e.Source as TreeViewItem;
                // Only a node still holding its placeholder is filled. When the event bubbles to
                // an ancestor, the source node is already loaded, so the ancestor's code is never
                // used to add children to it.
                if (parent.Items.Count == 1 && parent.Items[0] is string)
                {
                    parent.Items.Clear();
                    foreach (AccountingDataContext.Customer item in lstAll)
                    {
                        bool isCheck = false;
                        if (lstAllSelectCustomer.Count > 0 && lstAllSelectCustomer.Contains(item.Customer_CustomerCode ?? 0))
                        {
                            isCheck = true;
                        }
                        parent.Items.Add(CreateCustomerNode(item.Customer_Name + " " + item.Customer_family,
                         item.Customer_CustomerCode ?? 0, item.Customer_Coding ?? 0, isCheck));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Returns an empty list, so rdbUnUseCode_Checked leaves trvCoding without items.
        /// </summary>
        private List<TreeViewItem> LoadCoding()
        {
            List<TreeViewItem> nodes = new List<TreeViewItem>();
            return nodes;
        }
        /// <summary>
        /// Same layout as a customer node, but the header StackPanel has no Tag. The node's Tag
        /// holds the coding value, which NodeCod_Expanded uses as the parent to look up.
        /// </summary>
        private TreeViewItem CreateCodingNode(string CusName, long Coding, bool isCheck)
        {
            TreeViewItem header = new TreeViewItem();
            try
            {
                StackPanel stp = new StackPanel() { Orientation = Orientation.Horizontal };
                CheckBox chk = new CheckBox() { FlowDirection = FlowDirection.LeftToRight, IsChecked = isCheck };
                chk.Checked += chkCoding_Checked;
                chk.Unchecked += chkCoding_Unchecked;
                stp.Children.Add(chk);
                stp.Children.Add(new TextBlock { Text = CusName });
                header.Header = stp;
                header.Tag = Coding;
                header.Expanded += NodeCod_Expanded;
                header.Items.Add("Loading.....");
                return header;
            }
            catch (Exception p)
            {
                ClassExceptions.exeption(p, "");
            }
            return header;
        }
        /// <summary>
        /// Unchecks all loaded children, then every ancestor through uncheckedAllParent. Each
        /// ancestor's own Unchecked handler also clears its children. So unchecking one coding
        /// clears its siblings at every level up to the top-level node.
        /// </summary>
        private void chkCoding_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = false;
                    }
                }
                uncheckedAllParent(chk);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Only cascades downward; unlike chkCoding_Unchecked it leaves ancestors unchanged.
        /// </summary>
        private void chkCoding_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeViewItem chk = (sender as CheckBox).Parent as StackPanel != null
                    ? (sender as CheckBox).Parent as StackPanel != null
                        ? ((sender as CheckBox).Parent as StackPanel).Parent as TreeViewItem
                        : null : null;
                chk.IsExpanded = true;
                foreach (var item in chk.Items)
                {
                    if ((item as TreeViewItem).Header is StackPanel)
                    {
                        ((((((item as TreeViewItem).Header as StackPanel).Children[0] as CheckBox))
                        ).IsChecked) = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Loads the child codings of the expanded node when first opened, guarded by the same
        /// placeholder test as NodeCus_Expanded.
        /// </summary>
        private void NodeCod_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                long CodingCode = long.Parse((sender as TreeViewItem).Tag.ToString());
                // If Coding_Recycle is a nullable bool, only rows set to exactly false pass: for
                // null, !null is null and null == true is false.
                List<AccountingDataContext.Coding> tmpCoding = reposit.GetCoding().Where(w => w.Coding_Parent == CodingCode
                                                                                               && !w.Coding_Recycle == true).ToList();
                TreeViewItem parent = e.Source as TreeViewItem;
                if (parent.Items.Count == 1 && parent.Items[0] is string)
                {
                    parent.Items.Clear();
                    foreach (AccountingDataContext.Coding item in tmpCoding)
                    {
                        bool isCheck = false;
                        if (lstAllSelectCoding.Count > 0 && lstAllSelectCoding.Contains(item.Coding_Coding ?? 0))
                        {
                            isCheck = true;
                        }
                        parent.Items.Add(CreateCodingNode(item.Coding_Title, item.Coding_Coding ?? 0, isCheck));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Setting ItemsSource to null first makes the control drop its old items before the new
        /// list is bound.
        /// </summary>
        private void rdbUnUseCode_Checked(object sender, RoutedEventArgs e)
        {
            trvCoding.ItemsSource = null;
            trvCoding.ItemsSource = LoadCoding();
        }
        private void rdbUnUseCode_Unchecked(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Returns the ids of checked users, read from the child level only; group checkboxes count
        /// only through the children they check. Each user sits under one group, so ids do not
        /// repeat. On an exception the ids gathered so far are returned.
        /// </summary>
        private List<int> GetAllSelectUser()
        {
            List<int> lstSelectuser = new List<int>();
            try
            {
                foreach (TreeViewItem item in trvUsers.Items)
                {
                    foreach (var item1 in item.Items)
                    {
                        if (((((item1 as TreeViewItem).Header as StackPanel).Children[0] as CheckBox).IsChecked) == true)
                        {
                            lstSelectuser.Add(int.Parse((((item1 as TreeViewItem))).Tag.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstSelectuser;
        }
        /// <summary>
        /// Walks the customer tree recursively. Each checked node adds its customer code and its
        /// header's coding to the two shared lists, which are appended to and not cleared. Nodes
        /// still holding the placeholder fail the Items[0] test, so unloaded levels are not
        /// visited.
        /// </summary>
        private void GetAllSelectCustomer(List<TreeViewItem> lstItems)
        {
            try
            {
                foreach (TreeViewItem item in lstItems)
                {
                    if (item.Header is StackPanel && (((((item.Header as StackPanel).Children[0] as CheckBox))).IsChecked) == true)
                    {
                        lstAllSelectCustomer.Add(long.Parse(item.Tag.ToString()));
                        lstAllSelectCoding.Add(long.Parse((item.Header as StackPanel).Tag.ToString()));
                    }
                    if (item.Items.Count > 0 && item.Items[0] is TreeViewItem)
                        GetAllSelectCustomer(item.Items.Cast<TreeViewItem>().ToList());
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same walk as GetAllSelectCustomer, collecting only the coding values of checked coding
        /// nodes.
        /// </summary>
        private void GetAllSelectCoding(List<TreeViewItem> lstItems)
        {
            try
            {
                foreach (TreeViewItem item in lstItems)
                {
                    if (item.Header is StackPanel && (((((item.Header as StackPanel).Children[0] as CheckBox))).IsChecked) == true)
                    {
                        lstAllSelectCoding.Add(long.Parse(item.Tag.ToString()));
                    }
                    if (item.Items.Count > 0 && item.Items[0] is TreeViewItem)
                        GetAllSelectCoding(item.Items.Cast<TreeViewItem>().ToList());
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saves limits for the users chosen by Userid or the tree, taking customers from the grid
        /// rather than from any tree. Nothing is written unless the confirmation returns Yes; No
        /// and Cancel both return without changes.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<int> lstSelectuser = new List<int>();
                if (Userid == 0)
                    lstSelectuser = GetAllSelectUser();
                else
                    lstSelectuser.Add(Userid);
                // The coding list ends empty. The customer list is rebuilt from grid rows with
                // Select set, with a null Code becoming 0.
                lstAllSelectCustomer.Clear();lstAllSelectCoding.Clear();
                lstAllSelectCustomer = grdCustomer.lstAllCustomer.Where(p=>p.Select).Select(p => p.Code ?? 0).ToList();
                if (lstSelectuser.Count > 0)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitIsDefinedForSelectedUsersHaveAlreadyRestrictionsLogged",
                        "در صورتی که برای کاربران انتخاب شده قبلا محدودیتی تعریف کرده باشید از بین رفته و محدودیتهای جدید ثبت میشود")
                        + " \r "
                           + Lang.ChangLanguage("Message.DoYouWantToContinue')", "آیا ادامه می دهید؟")
                        , Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question)
                        == MessageBoxResult.Yes)
                    {
                        // The access flag stored on every new row follows rdbUseCode, whatever
                        // rdbUnUseCode shows.
                        bool Access = rdbUseCode.IsChecked == true;
                        // All deletes and inserts share this scope. Any exception before Complete
                        // disposes the scope without committing, the catch reports the error, and
                        // the success message is not shown.
                        using (System.Transactions.TransactionScope tr = new System.Transactions.TransactionScope())
                        {
                            // The same context is passed to every save call, so they all run
                            // inside the one transaction.
                            using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                            {
                                foreach (var item in lstSelectuser)
                                {
                                    // Existing limits are deleted first. A user saved with no
                                    // selected customers therefore ends up with the deletions
                                    // only.
                                    new DataBase.SaveToDatabase.InsertEditUsers().DeleteAccessUser(item, db);
                                    if (lstAllSelectCustomer.Count > 0)
                                    {
                                        //بقیه کدینگ ها هم قبلا حذف شده
                                        //1_ کد حسابداری ---> یوزر
                                        new DataBase.SaveToDatabase.InsertEditUsers().SaveAccess_User_Customer(SaveAccessUserCustomer(lstAllSelectCustomer, Access, item), db);
                                        //3_ عدم نمایش اشخاصی که کاربر دسترسی ندارد ---> یوزر
                                        new DataBase.ClassSettings().SaveGenralSetting(0, 0, "", "ShowNoAccess",
                                        Lang.ChangLanguage("Message.HideUserWhoDoesNotAccess", "عدم نمایش عملکرد اشخاصی که کاربر دسترسی ندارد")
                                        , false, 3001, item, db);
                                    }
                                }
                            }
                            // Commits only after every selected user has been processed.
                            tr.Complete();
                        }
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.YourChangesHaveBeenSavedSuccessfully", "تغییرات شما با موفقیت ذخیره شد"),
                              Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Rebuilding the tree clears all user and group checkboxes after a
                        // successful save.
                        trvUsers.ItemsSource = null;
                        trvUsers.ItemsSource = LoadUser();
                    }
                }
                else
                {
                    // Reached only in create mode when no user checkbox is checked, since edit
                    // mode always adds Userid.
                    csAsanMessageBox.Show("کاربری انتخاب نشده است.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds one CustomerAccessUser per code, each carrying the given access flag and user id.
        /// An empty list gives an empty result; an exception gives null.
        /// </summary>
        private List<AccountingDataContext.CustomerAccessUser> SaveAccessUserCustomer(List<long> lstCustomerCode, bool Access, int UserID)
        {
            try
            {
                List<AccountingDataContext.CustomerAccessUser> lst = new List<AccountingDataContext.CustomerAccessUser>();
                foreach (long item in lstCustomerCode)
                {
                    AccountingDataContext.CustomerAccessUser c_u = new AccountingDataContext.CustomerAccessUser();
                    c_u.CustomerAccessUser_Access = Access;
                    c_u.CustomerAccessUser_CustomerCode = item;
                    c_u.CustomerAccessUser_USID = UserID;
                    lst.Add(c_u);
                }
                return lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Same as SaveAccessUserCustomer, but fills the coding field instead of the customer code.
        /// </summary>
        private List<AccountingDataContext.CustomerAccessUser> SaveAccessUserCoding(List<long> lstCoding, bool Access, int UserID)
        {
            try
            {
                List<AccountingDataContext.CustomerAccessUser> lst = new List<AccountingDataContext.CustomerAccessUser>();
                foreach (long item in lstCoding)
                {
                    AccountingDataContext.CustomerAccessUser c_u = new AccountingDataContext.CustomerAccessUser();
                    c_u.CustomerAccessUser_Access = Access;
                    c_u.CustomerAccessUser_Coding = item;
                    c_u.CustomerAccessUser_USID = UserID;
                    lst.Add(c_u);
                }
                return lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
        #endregion
    }
}
