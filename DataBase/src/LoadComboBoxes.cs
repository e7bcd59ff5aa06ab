/*
 * Turns lookup tables from the accounting database into WPF and Telerik items for combo boxes and
 * trees. Each loader opens its own data context from GetContaxt, reads rows, and projects them
 * into items: Content or Header holds the display text and Tag holds the row key. On failure a
 * loader logs through ClassExceptions and returns an empty list. The product and customer trees
 * load lazily: the root loaders attach expand handlers that query children by parent code when a
 * node opens. The customer tree shares isCurrPerson and lstParent with its expand handler, so
 * LoadCustomerParentTreeViewItem must run first on the same instance.
 */
using AccountingDataContext;
using DataBase.Class;
using Report.fld_Report;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Linq;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL;
using ClassUserOptions = SharedDLL.fld_ControlClass.classes.ClassUserOptions;

namespace DataBase
{
    public class LoadComboBoxes
    {
         /// <summary>
         /// Set by LoadCustomerParentTreeViewItem and read by TreeViewItem_Expanded. Children
         /// opened later therefore use the same currency filter as the roots from the last load on
         /// this instance.
         /// </summary>
         bool isCurrPerson = false;
         /// <summary>
         /// Root customer items. LoadCustomerParentTreeViewItem only appends to this list and
         /// returns it, so a second call on the same instance returns the earlier roots as well as
         /// the new ones.
         /// </summary>
         List<TreeViewItem> lstParent = new List<TreeViewItem>();
         public static bool flag = true;

        /// <summary>
        /// Lists customer groups whose recycle flag is false or null. Each item shows the title,
        /// carries the ID as a string Tag and uses the description as its tooltip.
        /// </summary>
        public List<ComboBoxItem> LoadCustomerGroup()
        {
            try
            {
                List<ComboBoxItem> c;
                List<CustomerGroup> LstCustomerGroup;
                // If GetContaxta returns something other than this context type, the as-cast gives
                // null. The using statement accepts null, but the first query then throws and the
                // catch returns an empty list. Every loader here opens its context the same way.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();

                    // Treating null like false keeps rows whose recycle flag was never set; only
                    // rows explicitly marked true are hidden.
                    LstCustomerGroup = db.CustomerGroups.Where(a => a.CustomerGroup_Recycle == false || a.CustomerGroup_Recycle == null).ToList();
                    // An empty table skips the projection and returns the fresh empty list created
                    // above.
                    if (LstCustomerGroup.Count > 0)
                    {

                        c =
                            (from c1 in LstCustomerGroup
                             select new ComboBoxItem()
                             {
                                 // ToString() on a null title throws. The catch
                                 // then returns an empty list instead of partial results.
                                 Content = c1.CustomerGroup_Title.ToString(),
                                 Tag = c1.CustomerGroup_ID.ToString(),
                                 ToolTip = c1.CustomerGroup_Description
                             }
                                 ).ToList();
                    }

                    // The items are built from the materialized list. They do not depend on the
                    // context that the using block disposes on return.
                    return c;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged with an empty message. The caller then gets an empty
                // list, which looks the same as an empty table.
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists every customer type, with no recycle filter. Each item shows the title and carries
        /// the ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadCustomerType()
        {
            try
            {
                List<ComboBoxItem> c;
                List<CustomerType> lstCustomerType;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    lstCustomerType = db.CustomerTypes.ToList();
                    if (lstCustomerType.Count != 0)
                    {

                        c =
                            (from c1 in lstCustomerType
                             select new ComboBoxItem()
                             {
                                 // As in the group loader, a null title for any row makes the
                                 // catch return an empty list rather than the rows before it.
                                 Content = c1.CustomerType_Title.ToString(),
                                 Tag = c1.CustomerType_ID.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists every postal region. Each item shows the title, carries the ID as a string Tag and
        /// uses the region value as its tooltip.
        /// </summary>
        public List<ComboBoxItem> LoadPostalRegion()
        {
            try
            {
                List<ComboBoxItem> c;
                List<PostalRegion> LstPostalRegion;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstPostalRegion = db.PostalRegions.ToList();
                    if (LstPostalRegion.Count != 0)
                    {

                        c =
                            (from c1 in LstPostalRegion
                             select new ComboBoxItem()
                             {
                                 // Both the title and the region go through ToString, so a null in
                                 // either column on any row empties the whole result.
                                 Content = c1.PostalRegion_Title.ToString(),
                                 Tag = c1.PostalRegion_ID.ToString(),
                                 ToolTip = c1.PostalRegion_Region.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists every account group. The group text is assigned directly without ToString, so a
        /// null value gives an item with no content instead of an exception.
        /// </summary>
        public List<ComboBoxItem> LoadAccountGroup()
        {
            try
            {
                List<ComboBoxItem> c;
                List<AccountGroup> LstAccountGroup;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstAccountGroup = db.AccountGroups.ToList();
                    if (LstAccountGroup.Count != 0)
                    {

                        c =
                            (from c1 in LstAccountGroup
                             select new ComboBoxItem()
                             {
                                 Content = c1.AccountGroup_Group,
                                 Tag = c1.AccountGroup_ID.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Same shape as LoadAccountGroup, over account types, with the ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadAccountType()
        {
            try
            {
                List<ComboBoxItem> c;
                List<AccountType> LstAccountType;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstAccountType = db.AccountTypes.ToList();
                    if (LstAccountType.Count != 0)
                    {

                        c =
                            (from c1 in LstAccountType
                             select new ComboBoxItem()
                             {
                                 Content = c1.AccountType_Type,
                                 Tag = c1.AccountType_ID.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists every account status as text with its ID as a string Tag. A caller that needs the
        /// numeric key must parse the Tag back.
        /// </summary>
        public List<ComboBoxItem> LoadAccountStatus()
        {
            try
            {
                List<ComboBoxItem> c;
                List<AccountStatus> LstAccountStatus;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstAccountStatus = db.AccountStatus.ToList();
                    if (LstAccountStatus.Count != 0)
                    {

                        c =
                             (from c1 in LstAccountStatus
                              select new ComboBoxItem()
                              {
                                  Content = c1.AccountStatus_Status,
                                  Tag = c1.AccountStatus_ID.ToString()
                              }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists currency units whose recycle flag is false or null; a unit marked true is left
        /// out.
        /// </summary>
        public List<ComboBoxItem> LoadCurrancy()
        {
            try
            {

                List<ComboBoxItem> c;
                List<CurrencyUnit> LstCurrencyUnit;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    // The recycle filter is part of the query, applied before ToList, so recycled
                    // units are not loaded at all.
                    LstCurrencyUnit = db.CurrencyUnits.Where(w => w.CurrencyUnit_Receyle == false || w.CurrencyUnit_Receyle == null).ToList();
                    if (LstCurrencyUnit.Count != 0)
                    {

                        c =
                            (from c1 in LstCurrencyUnit
                             select new ComboBoxItem()
                             {
                                 Content = c1.CurrencyUnit_Title,
                                 Tag = c1.CurrencyUnit_ID.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }

        /// <summary>
        /// Lists the report print files returned by csReportFilePrint.GetPrintFile for the argument
        /// 85. Each item shows the file title, and its Tag holds the report ID number itself, not a
        /// string. A missing report ID becomes 0.
        /// </summary>
        public List<ComboBoxItem> LoadPrintInBankDefenition()
        {
            List<ComboBoxItem> combos = new List<ComboBoxItem>();
            try
            {
                List<csReportFilePrint> Rep = new csReportFilePrint().GetPrintFile(85).ToList();

                combos = Rep.Select(a => new ComboBoxItem
                {
                    Content = a.FileTitle,
                    Tag = a.ReportID ?? 0
                }).ToList();
                return combos;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                // Unlike the other loaders in this class, a failure here returns null rather than
                // an empty list, so callers must check for null before binding.
                return null;
            }
        }
        /// <summary>
        /// Builds flat tree items for user groups, with the name as Header and the ID as a string
        /// Tag. No children or expand handlers are attached, so these items stay leaves.
        /// </summary>
        public List<TreeViewItem> LoadAccessUser()
        {
            try
            {
                List<TreeViewItem> c;
                List<UsersGroup> LstUsersGroup;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    LstUsersGroup = db.UsersGroups.ToList();
                    c = new List<TreeViewItem>();
                    if (LstUsersGroup.Count > 0)
                    {

                        c =
                            (from c1 in LstUsersGroup
                             select new TreeViewItem()
                             {
                                 Header = c1.UsersGroup_Name,
                                 Tag = c1.UsersGroup_ID.ToString()

                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<TreeViewItem>();
            }
        }
        /// <summary>
        /// Lists the banks table. Each item's text is the bank name and branch joined by a space.
        /// </summary>
        public List<ComboBoxItem> LoadBankPayment()
        {
            try
            {
                List<ComboBoxItem> c;
                List<Bank> LstBanks;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstBanks = db.Banks.ToList();
                    if (LstBanks.Count != 0)
                    {

                        c =
                            (from c1 in LstBanks
                             select new ComboBoxItem()
                             {
                                 // String concatenation treats null as empty. A bank named
                                 // "Central" with a null branch therefore shows as "Central " with
                                 // a trailing space.
                                 Content = c1.Bank_Name + " " + c1.Bank_Branch,
                                 Tag = c1.Bank_ID.ToString()
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists every row of the AllBanks table. User option 450, read through IsSortSearch,
        /// decides whether the rows come back ordered by name or in the order the database returns
        /// them.
        /// </summary>
        public List<ComboBoxItem> LoadAllBank()
        {
            try
            {
                List<ComboBoxItem> c;
                List<AllBank> LstAllBanks;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    // Both branches project items the same way and differ only in the OrderBy, so
                    // any change to the item shape has to be made in both.
                    if (IsSortSearch())
                    {
                        // The ordering is applied in the query before ToList, and the projection
                        // keeps that order.
                        LstAllBanks = db.AllBanks.OrderBy(w => w.AllBank_Name).ToList();
                        if (LstAllBanks.Count != 0)
                        {
                            c =
                                (from b in LstAllBanks
                                 select new ComboBoxItem()
                                 {
                                     Content = b.AllBank_Name,
                                     Tag = b.AllBank_ID.ToString()
                                 }
                                     ).ToList();
                        }
                    }
                    else
                    {
                        LstAllBanks = db.AllBanks.ToList();
                        if (LstAllBanks.Count != 0)
                        {
                            c =
                                (from b in LstAllBanks
                                 select new ComboBoxItem()
                                 {
                                     Content = b.AllBank_Name,
                                     Tag = b.AllBank_ID.ToString()
                                 }
                                     ).ToList();
                        }
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }

        /// <summary>
        /// Lists user groups like LoadAccessUser, but as combo items. Here the Tag is the ID value
        /// itself rather than its string form, so code reading the Tag must cast to the ID type
        /// instead of parsing a string.
        /// </summary>
        public List<ComboBoxItem> LoadUserGroup()
        {
            try
            {
                List<ComboBoxItem> c;
                List<UsersGroup> LstUsersGroup;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    c = new List<ComboBoxItem>();
                    LstUsersGroup = db.UsersGroups.ToList();
                    if (LstUsersGroup.Count > 0)
                    {

                        c =
                            (from g in LstUsersGroup
                             select new ComboBoxItem()
                             {
                                 Content = g.UsersGroup_Name,
                                 Tag = g.UsersGroup_ID
                             }
                                 ).ToList();
                    }
                    return c;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<ComboBoxItem>();
            }
        }
        /// <summary>
        /// Lists units whose recycle flag is false or null. The whole Units table is read first and
        /// the recycle filter runs in memory, so recycled rows are loaded and then dropped.
        /// </summary>
        public List<ComboBoxItem> LoadProductUnit()
        {

            List<ComboBoxItem> com = new List<ComboBoxItem>();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    List<Unit> Units = db.Units.ToList();
                    // If every unit is recycled, the filter yields an empty list, the same result
                    // as an empty table.
                    if (Units.Count > 0)
                    {
                        com = Units.Where(c => c.Unit_Recycle == null || c.Unit_Recycle == false).Select(c => new ComboBoxItem
                        {
                            Content = c.Unit_Unit,
                            Tag = c.Unit_ID.ToString()
                        }).ToList();

                    }
                }

            }
            catch (Exception exc)
            {
                // The catch only logs. The method then returns com, which is still the empty list
                // whenever the failure came before the assignment completed.
                ClassExceptions.exeption(exc, "");
            }
            return com;
        }
        /// <summary>
        /// Lists every product group, with no recycle filter. Each item shows the group text,
        /// carries the ID as a string Tag and uses the description as its tooltip.
        /// </summary>
        public List<ComboBoxItem> LoadProductGroup()
        {
            List<ComboBoxItem> com = new List<ComboBoxItem>();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    List<ProductGroup> ProductGroups = db.ProductGroups.ToList();
                    if (ProductGroups.Count > 0)
                    {
                        com = ProductGroups.Select(c => new ComboBoxItem
                        {
                            Content = c.ProductGroup_Group,
                            Tag = c.ProductGroup_ID.ToString(),
                            ToolTip = c.ProductGroup_Description
                        }).ToList();

                    }
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return com;
        }
        /// <summary>
        /// Lists every product, roots and children alike and with no recycle filter. Each item
        /// shows the product name and carries the product ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadProductAshantyun()
        {
            List<ComboBoxItem> com = new List<ComboBoxItem>();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    List<Product> Products = db.Products.ToList();
                    if (Products.Count > 0)
                    {
                        com = Products.Select(c => new ComboBoxItem
                        {
                            Content = c.Product_Name,
                            Tag = c.Product_ID.ToString()
                        }).ToList();

                    }
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return com;


        }

        /// <summary>
        /// Builds the top level of the product tree: products that are not recycled and whose
        /// parent code is 0. Each item's Tag is the product code rather than its ID, because
        /// item1_LoadOnDemand finds children by comparing their parent code with this Tag.
        /// </summary>
        public List<RadTreeViewItem> LoadProductParent()
        {

            try
            {
                List<Product> Products;
                List<RadTreeViewItem> tr;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    Products = db.Products
                        .Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ParentCode == 0)
                        .ToList();
                    tr = new List<RadTreeViewItem>();
                    if (Products.Count > 0)
                    {
                        tr =
                           (from c in Products
                            select new RadTreeViewItem()
                            {
                                Header = c.Product_Name,
                                Tag = c.Product_Code
                            }
                                ).ToList();
                        // Turning on load on demand and hooking item1_LoadOnDemand for each root
                        // means a node's children are only queried when the user opens that node.
                        foreach (RadTreeViewItem item1 in tr)
                        {
                            item1.IsLoadOnDemandEnabled = true;
                            item1.LoadOnDemand += new EventHandler<Telerik.Windows.RadRoutedEventArgs>(item1_LoadOnDemand);
                        }

                    }
                    return tr;
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
                return new List<RadTreeViewItem>();
            }
        }

        /// <summary>
        /// Fills an opened product node with its children. Each child is made lazy in turn, so the
        /// tree grows one level per expansion. Failures are logged and leave the node unchanged.
        /// </summary>
        void item1_LoadOnDemand(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    // The sender's Tag, a product code, is converted to long and compared with
                    // Product_ParentCode. Children also need a positive code, a positive parent
                    // code and a parent code of fewer than 12 digits. For example, a node with
                    // code 105 loads the rows whose parent code is 105, while a node with a
                    // 12-digit code gets none.
                    List<Product> Products = db.Products
                        .Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ParentCode == Convert.ToInt64((sender as RadTreeViewItem).Tag.ToString()) && w.Product_Code > 0 && w.Product_ParentCode > 0 && w.Product_ParentCode.ToString().Length < 12)
                        .ToList();
                    // This check, together with turning the flag off below, keeps a node from
                    // loading its children twice. When no children are found, nothing on the node
                    // changes and its load-on-demand flag stays on.
                    if (Products.Count > 0 && (sender as RadTreeViewItem).IsLoadOnDemandEnabled == true)
                    {
                        // The children replace the node's ItemsSource rather than being added to
                        // it, and the node's load-on-demand flag is then switched off.
                        List<RadTreeViewItem> tr = new List<RadTreeViewItem>();
                        tr =
                           (from c in Products
                            select new RadTreeViewItem()
                            {
                                Header = c.Product_Name,
                                Tag = c.Product_Code
                            }
                                ).ToList();
                        (sender as RadTreeViewItem).ItemsSource = tr;
                        (sender as RadTreeViewItem).IsLoadOnDemandEnabled = false;
                        if (tr.Count > 0)
                        {
                            foreach (RadTreeViewItem item1 in tr)
                            {
                                item1.IsLoadOnDemandEnabled = true;
                                item1.LoadOnDemand += new EventHandler<Telerik.Windows.RadRoutedEventArgs>(item1_LoadOnDemand);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");

            }
        }

        /// <summary>
        /// Lists every storage, showing the name with the ID value (not a string) as Tag. The
        /// projection is written inside the query and runs when ToList executes, before the context
        /// is disposed. With no Count check, an empty table simply yields an empty list.
        /// </summary>
        public List<ComboBoxItem> LoadStorageCombo()
        {
            List<ComboBoxItem> com = new List<ComboBoxItem>();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    com = db.Storages.Select(s => new ComboBoxItem { Content = s.Storage_Name, Tag = s.Storage_ID }).ToList();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return com;
        }


        /// <summary>
        /// Builds the top level of the customer tree from customers that are not recycled and whose
        /// parent number is 0 or null. Each root comes from CreateTreeItem with a placeholder child
        /// that TreeViewItem_Expanded later replaces. When CurrencyPerson is true, only customers
        /// whose currency unit ID is above 1 are kept, at both levels. Which customers pass also
        /// depends on SharedClassStatic.lstLimitUser, through one of three branches.
        /// </summary>
        public List<TreeViewItem> LoadCustomerParentTreeViewItem(bool CurrencyPerson = false, List<string> stParent = null)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Each stParent entry adds two inequality clauses joined by &&. Entries are
                    // inserted as written, so each must be a valid literal in the string
                    // predicate. For entries "11" and "12" the result is (Customer_Coding != 11)
                    // && (Customer_ParentNum != 11) && (Customer_Coding != 12) &&
                    // (Customer_ParentNum != 12). A null or empty list leaves stSearch empty, and
                    // the string filter is skipped.
                    string stSearch = "";
                    if (stParent != null)
                    {
                        foreach (string item in stParent)
                        {
                            if (stSearch != "")
                                stSearch += " && ";
                            stSearch += "(Customer_Coding != " + item.ToString() + ")";
                            if (stSearch != "")
                                stSearch += " && ";
                            stSearch += "(Customer_ParentNum != " + item.ToString() + ")";
                        }
                    }
                    // Flag stays false in this method, so the remaining balance is not written
                    // into the headers. The number formats in the calls below apply only when it
                    // is true.
                    bool Flag = false;
                    // Stored on the instance because TreeViewItem_Expanded runs later from the UI,
                    // needs the same currency choice and has no parameter for it.
                    isCurrPerson = CurrencyPerson;
                    // Include mode: some limit entry has a nonzero customer code and the first
                    // entry's access flag is true. Only customers whose code starts with one of
                    // the limit codes are kept. The prefix test compares digit strings, so limit
                    // code 12 admits codes 12, 120 and 1299 but not 312. With an empty
                    // lstLimitUser, Any is false and First is never reached, so the unrestricted
                    // branch runs.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                        && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        if (stSearch != "")
                        {
                            // The whole Customers table is read with ToList before filtering. Both
                            // the prefix test and the string predicate then run in memory over
                            // every customer.
                            List<Customer> customerlist = db.Customers.ToList().Where(w =>
                     (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                   && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)
                   && SharedClassStatic.lstLimitUser.Any(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString()))).AsQueryable().Where(stSearch).ToList();
                            // Left join with non-recycled codings on the coding value. A customer
                            // with no matching coding still appears with remain 0, and codecu
                            // falls back to 0 when the customer code is null. If several codings
                            // share one value, the customer appears once per match.
                            var both = (from cu in customerlist
                                        join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                        from all in CustomerCoding.DefaultIfEmpty()
                                        select new
                                        {
                                            // Concatenating name and family with a space gives the
                                            // name plus a trailing space when family is null,
                                            // since null concatenates as empty.
                                            NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                            remain = (all != null ?
                                          (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                            codecu = cu.Customer_CustomerCode ?? 0
                                        }).ToList();

                            if (both.Count > 0)
                            {
                                for (int i = 0; i < both.Count; i++)
                                {
                                    // The customer code becomes both the visible code in the
                                    // header and the Tag that TreeViewItem_Expanded parses to find
                                    // children.
                                    lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("n0") : "")));
                                }
                            }
                        }
                        else
                        {
                            // The same include-mode filter without the string predicate. The
                            // result stays a deferred in-memory sequence until the join below
                            // enumerates it.
                            var customerlist = db.Customers.ToList().Where(w =>
                               (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                             && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)
                             && SharedClassStatic.lstLimitUser.Any(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString())));

                            var both = (from cu in customerlist
                                        join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                        from all in CustomerCoding.DefaultIfEmpty()
                                        select new
                                        {
                                            NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                            remain = (all != null ?
                                          (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                            codecu = cu.Customer_CustomerCode ?? 0
                                        }).ToList();
                            if (both.Count > 0)
                            {
                                for (int i = 0; i < both.Count; i++)
                                {
                                    lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("n0") : "")));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Exclude mode: limit entries exist as above, but the first entry's access
                        // flag is false. Customers whose code starts with any limit code are
                        // dropped and all others are kept.
                        if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                            && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                        {
                            if (stSearch != "")
                            {

                                var customerlist = db.Customers.ToList().Where(w =>
                                    (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                                   && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)
                                   && !SharedClassStatic.lstLimitUser.Any(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString()))).AsQueryable().Where(stSearch).ToList();

                                var both = (from cu in customerlist
                                            join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                            from all in CustomerCoding.DefaultIfEmpty()
                                            select new
                                            {
                                                NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                                remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                                codecu = cu.Customer_CustomerCode ?? 0
                                            }).ToList();

                                if (both.Count > 0)
                                {
                                    for (int i = 0; i < both.Count; i++)
                                    {
                                        // This branch formats remain with "#,##". Unlike "n0" in
                                        // the include branch, it writes nothing for a zero
                                        // balance: 0 gives "" where "n0" gives "0", while 1234567
                                        // gives "1,234,567" in both under comma grouping.
                                        lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                    }
                                }
                            }
                            else
                            {
                                var customerlist = db.Customers.ToList().Where(w =>
                                     (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                                   && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)
                                   && !SharedClassStatic.lstLimitUser.Any(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString())));
                                var both = (from cu in customerlist
                                            join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                            from all in CustomerCoding.DefaultIfEmpty()
                                            select new
                                            {
                                                NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                                remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                                codecu = cu.Customer_CustomerCode ?? 0
                                            }).ToList();
                                if (both.Count > 0)
                                {
                                    for (int i = 0; i < both.Count; i++)
                                    {
                                        lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unrestricted mode. Here the lambda filter and the string predicate
                            // are both composed into one database query before ToList, instead of
                            // loading the whole table.
                            if (stSearch != "")
                            {
                                var customerlist = db.Customers.Where(w =>
                                 (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                               && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)).AsQueryable().Where(stSearch).ToList();

                                var both = (from cu in customerlist
                                            join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                            from all in CustomerCoding.DefaultIfEmpty()
                                            select new
                                            {
                                                NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                                remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                                codecu = cu.Customer_CustomerCode ?? 0
                                            }).ToList();

                                if (both.Count > 0)
                                {
                                    for (int i = 0; i < both.Count; i++)
                                    {
                                        lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                    }
                                }
                            }
                            else
                            {
                                // Without a string filter the customer query stays an IQueryable,
                                // so the join with Codings below can be composed into the database
                                // query instead of running in memory.
                                var customerlist = db.Customers.Where(w => (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                               && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == 0 || w.Customer_ParentNum == null)).AsQueryable();
                                var both = (from cu in customerlist
                                            join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                            from all in CustomerCoding.DefaultIfEmpty()
                                            select new
                                            {
                                                NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                                remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                                codecu = cu.Customer_CustomerCode ?? 0
                                            }).ToList();
                                if (both.Count > 0)
                                {

                                    for (int i = 0; i < both.Count; i++)
                                    {
                                        lstParent.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                    }
                                }
                            }
                        }
                    }
                    return lstParent;
                }
            }
            catch (Exception exc)
            {
                // A failure in any branch returns a fresh empty list. Roots already appended to
                // lstParent before the failure remain in that field.
                ClassExceptions.exeption(exc, "");
                return new List<TreeViewItem>();
            }
        }

        /// <summary>
        /// Makes one customer tree node. The header joins the name, the code and a fixed label
        /// before remain, separated by three spaces: name "A B", code "1001" and an empty remain
        /// give "A B   1001   " followed by the label. The Tag holds the code string for
        /// TreeViewItem_Expanded to parse. A single "Loading..." string child makes the node
        /// expandable and marks it as not yet filled.
        /// </summary>
        public TreeViewItem CreateTreeItem(string nam, string code, string remain)
        {
            TreeViewItem item = new TreeViewItem();
            item.Header = nam + "   " + code + "   مانده : " + remain;
            item.Tag = code;
            item.Expanded += new System.Windows.RoutedEventHandler(TreeViewItem_Expanded);
            item.Items.Add("Loading...");
            return item;
        }

        /// <summary>
        /// Replaces a node's placeholder with its child customers the first time the node opens.
        /// Children are chosen by parent number, recycle flag and isCurrPerson, and by the same
        /// three limit modes as the root loader. Each child is itself built by CreateTreeItem, so
        /// it expands the same way.
        /// </summary>
        public void TreeViewItem_Expanded(object sender, System.Windows.RoutedEventArgs e)
        {
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // Expanded bubbles up the tree, so an ancestor's handler also runs when a child
                // expands, with sender set to the ancestor. The child's own handler runs first and
                // replaces its placeholder, so the placeholder test below keeps those later calls
                // from writing the ancestor's children into the child.
                TreeViewItem TreeView = e.Source as TreeViewItem;
                bool Flag = false;
                // A Tag that is not a whole number makes long.Parse throw here, outside every try
                // block in this method.
                long codeOfTree = long.Parse((sender as TreeViewItem).Tag.ToString());

                // Include mode for children. Unlike the root loader's prefix test, a child passes
                // only if its customer code exactly equals one of the limit codes, with null codes
                // on either side counted as 0.
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                   && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {

                    var customerlist = db.Customers.Where(w =>
                        (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                      && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == codeOfTree)
                      && SharedClassStatic.lstLimitUser.Select(s => s.CustomerAccessUser_CustomerCode ?? 0).Contains(w.Customer_CustomerCode ?? 0));

                    var both = (from cu in customerlist
                                join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                from all in CustomerCoding.DefaultIfEmpty()
                                select new
                                {
                                    NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                    remain = (all != null ?
                                         (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                    codecu = cu.Customer_CustomerCode ?? 0
                                }).ToList();
                    // Only a node that still holds just the placeholder string is filled. Clear
                    // removes the placeholder first, so a query with no results leaves the node
                    // with no children and later expansions do not refill it.
                    if (TreeView.Items.Count == 1 && TreeView.Items[0] is string)
                    {
                        TreeView.Items.Clear();
                        // Errors while adding children are swallowed: nodes added before the
                        // failure stay, and nothing is logged.
                        try
                        {
                            for (int i = 0; i < both.Count; i++)
                            {
                                TreeView.Items.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                            }

                        }
                        catch
                        { }
                         
                    }

                }
                else
                {
                    // Exclude mode for children: any customer whose code exactly equals a limit
                    // code is dropped. The table is read in full with ToList first, so this filter
                    // runs in memory.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                   && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        List<Customer> customerlist = db.Customers.ToList().Where(w =>
                             (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true)
                           && (w.Customer_Recycle == false || w.Customer_Recycle == null) && (w.Customer_ParentNum == codeOfTree)
                           && !SharedClassStatic.lstLimitUser.Select(s => s.CustomerAccessUser_CustomerCode ?? 0).Contains(w.Customer_CustomerCode ?? 0)).ToList();
                        var both = (from cu in customerlist
                                    join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                    from all in CustomerCoding.DefaultIfEmpty()
                                    select new
                                    {
                                        NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                        remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                        codecu = cu.Customer_CustomerCode ?? 0
                                    }).ToList();

                        if (TreeView.Items.Count == 1 && TreeView.Items[0] is string)
                        {
                            TreeView.Items.Clear();
                            try
                            {
                                for (int i = 0; i < both.Count; i++)
                                {
                                    TreeView.Items.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                }
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // Unrestricted mode. Only this branch wraps its query in a try block that
                        // logs failures.
                        try
                        {
                            var customerlist = db.Customers.Where(w =>
                               (isCurrPerson == true ? w.Customer_CurrencyUnit_ID > 1 : true) && (w.Customer_ParentNum == codeOfTree)
                             && (w.Customer_Recycle == false || w.Customer_Recycle == null)
                             );
                            var both = (from cu in customerlist
                                        join co in db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)) on cu.Customer_Coding equals co.Coding_Coding into CustomerCoding
                                        from all in CustomerCoding.DefaultIfEmpty()
                                        select new
                                        {
                                            NameCu = cu.Customer_Name + " " + cu.Customer_family,
                                            remain = (all != null ?
                                              (all.Coding_Remained != null ? all.Coding_Remained.Value : 0) : 0),
                                            codecu = cu.Customer_CustomerCode ?? 0
                                        }).ToList();
                            if (TreeView.Items.Count == 1 && TreeView.Items[0] is string)
                            {
                                TreeView.Items.Clear();
                                try
                                {
                                    for (int i = 0; i < both.Count; i++)
                                    {
                                        TreeView.Items.Add(CreateTreeItem(both[i].NameCu, both[i].codecu.ToString(), (Flag == true ? both[i].remain.ToString("#,##") : "")));
                                    }
                                }
                                catch { }
                            }
                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads boolean user option 450 through ClassUserOptions. If reading fails, the error is
        /// logged and false is returned, which LoadAllBank treats as unsorted.
        /// </summary>
        private bool IsSortSearch()
        {
            bool SortOption = false;
            try
            {
                SortOption = new ClassUserOptions().CheckOption_BooleanValue(450);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return SortOption;
        }

    }
}
