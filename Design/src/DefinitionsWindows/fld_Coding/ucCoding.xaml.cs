/*
 * Shows the account coding tree in two linked list views. lsvParent holds the current level, and
 * lsvChild holds the children of whichever lsvParent row is selected. Each load calls
 * GetCodingList with a parent Coding and maps every row into csCoding. The result either fills
 * lsvChild or, when drilling down, replaces lsvParent so the view moves one level deeper. The
 * numeric band of a row's Parent or Coding picks the loader, and the group box header text marks
 * the current level for the return button. The Parentkol, Parentmoein, ParentT1 and ParentT2
 * fields remember the drill-down path so return can rebuild the level above.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AccountingDataContext;
using Report.fld_Report;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    public partial class ucCoding : UserControl
    {
        /// <summary>
        /// One loader instance shared by every list refresh, the type lookups used by edit and
        /// delete, and the delete guards.
        /// </summary>
        DataBase.GetFromDatabase.GetCodingOperationLoad LoadCoding = new DataBase.GetFromDatabase.GetCodingOperationLoad();
        /// <summary>
        /// Coding of the lsvParent row the add dialog was last opened for. NewCoding_Closing reads
        /// it after the dialog closes to choose which list to reload. Its starting value of 0 maps
        /// to LoadParent.
        /// </summary>
        long? parents = 0;
        /// <summary>
        /// Resolves each key with its default text. btnReturn_Click compares headers against the
        /// same key and text pairs the loaders write, so those pairs must stay identical in both
        /// places.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Parent value of the row last double-clicked in the band below 10, and the list ReturnAll
        /// reloads from. It stays null until such a double-click, and ReturnAll then changes
        /// nothing.
        /// </summary>
        long? Parentkol;
        /// <summary>
        /// Set when a row whose Parent lies between 100 and 1000 is double-clicked. Returnmoein
        /// reloads from it, and ReturnAll uses it to reselect the row the user came from.
        /// </summary>
        long? Parentmoein;
        /// <summary>
        /// Set when a row whose Parent lies between 10000 and 100000 is double-clicked. ReturnT1
        /// reloads from it, and Returnmoein uses it to reselect a row.
        /// </summary>
        long? ParentT1;
        /// <summary>
        /// Set when a row whose Parent lies between 10^9 and 10^10 is double-clicked. ReturnT1
        /// reads it only to reselect a row; no method reloads a list from it.
        /// </summary>
        long? ParentT2; 

        public ucCoding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each time the control loads, lsvParent is replaced with the top level of the tree. This
        /// also resets any drill-down still showing in lsvParent.
        /// </summary>
        private void UCcode_Loaded_1(object sender, RoutedEventArgs e)
        {
            LoadParent();
        }

        /// <summary>
        /// Lists the rows whose parent is 0, the top of the tree, in lsvParent. Any exception,
        /// including a failed query, goes to the shared handler with an empty context text, so the
        /// lists stay as they were.
        /// </summary>
        void LoadParent()
        {
            try
            {
                // RowOrder becomes a decimal only when present, so a missing order stays null,
                // while a missing Remained becomes 0. Every loader and Return method below repeats
                // this same mapping.
                List<csCoding> Parent = LoadCoding.GetCodingList(0).Select(c => new csCoding
                {
                    ID = c.Coding_ID,
                    Coding = c.Coding_Coding,
                    Parent = c.Coding_Parent,
                    Title = c.Coding_Title,
                    RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                    MahiatID = c.Coding_MahiatId,
                    GroupID = c.Coding_GroupId,
                    Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                }).ToList();

                // When the top-level query returns no rows, lsvParent keeps whatever it showed
                // before and its header is not touched.
                if (Parent.Count > 0)
                {
                    // This literal differs from every default text btnReturn_Click compares
                    // against.
                    grpParent.Header = "تعیین گروه حسابها";
                    lsvParent.ItemsSource = Parent;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Selecting a row in lsvParent loads that row's children into lsvChild. A null selection
        /// does nothing, which is what happens while ItemsSource is being replaced.
        /// </summary>
        private void lsvParent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lsvParent.SelectedItem != null)
            {
                long? c = (lsvParent.SelectedItem as csCoding).Coding;
                // A Coding whose first digit is 7 locks the row: the edit and delete menus are
                // hidden and no child can be added. For example, 701 hides them and 601 shows them
                // again. The lock follows the lsvParent selection, while edit and delete act on
                // lsvChild's selected row.
                if (c.ToString().Substring(0, 1) == "7")
                {
                    MenuDelete.Visibility = Visibility.Hidden;
                    MenuEdit.Visibility = Visibility.Hidden;
                    btnAddChild.IsEnabled = false;
                }
                else
                {
                    MenuDelete.Visibility = Visibility.Visible;
                    MenuEdit.Visibility = Visibility.Visible;
                    btnAddChild.IsEnabled = true;
                }

                // child holds the selected row's own Parent value. Its band picks the loader for
                // the next level: 0 goes to LoadAll, below 10 to Loadmoein, 101 to 999 to
                // LoadTafzili1, 10001 to 99999 to LoadTafzili2, and between 10^9 and 10^10 to
                // LoadTafzili3. Values in the gaps, such as 50, and a null Parent (every
                // comparison with null is false) call nothing, so lsvChild keeps its old rows.
                long? child = (lsvParent.SelectedItem as csCoding).Parent;
                if (child == 0)
                    LoadAll(false);
                else if (child < 10)
                    Loadmoein(false);
                else if (child > 100 && child < 1000)
                    LoadTafzili1(false);
                else if (child > 10000 && child < 100000)
                    LoadTafzili2(false);
                else if (child > 1000000000 && child < 10000000000)
                    LoadTafzili3(false);
            }
        }

        /// <summary>
        /// Loads the children of the row selected in lsvParent. With Parent false the rows fill
        /// lsvChild; with Parent true they replace lsvParent, which is how a double-click moves the
        /// view down one level. An empty result clears the target list but still sets its header.
        /// Loadmoein and the LoadTafzili methods follow the same steps and differ only in header
        /// text.
        /// </summary>
        void LoadAll(bool Parent)
        {
            try
            {
                if (lsvParent.SelectedItem != null)
                {
                    // .Value throws when the selected row has no Coding. The catch reports it, and
                    // neither list changes.
                    List<csCoding> All = LoadCoding.GetCodingList((lsvParent.SelectedItem as csCoding).Coding.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    // The headers here are literals, while btnMainPage_Click and ReturnAll write
                    // the Lang text for General.AccountsAll, which is what btnReturn_Click
                    // compares against.
                    if (!Parent)
                    {
                        if (All.Count > 0)
                        {
                            grpChild.Header = "حسابهای کل";
                            lsvChild.ItemsSource = All;
                        }
                        else
                        {
                            grpChild.Header = "حسابهای کل";
                            lsvChild.ItemsSource = null;
                        }
                    }
                    else
                    {
                        if (All.Count > 0)
                        {
                            grpParent.Header = "حسابهای کل";
                            // Replacing lsvParent's items drops its old selection. The
                            // SelectionChanged this raises carries a null item and so leaves
                            // lsvChild alone until a row is selected again.
                            lsvParent.ItemsSource = All;
                        }
                        else
                        {
                            grpParent.Header = "حسابهای کل";
                            lsvParent.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the add dialog closes, whether or not anything was saved. The bands test
        /// parents, which is a Coding rather than a Parent, so they sit one step above those in
        /// lsvParent_SelectionChanged. Example: adding under Coding 101 sets parents to 101, which
        /// falls between 100 and 1000 and calls Loadmoein(false), listing the children of 101
        /// again. Each loader reads lsvParent.SelectedItem, so that row must still be selected.
        /// </summary>
        private void NewCoding_Closing(object sender, CancelEventArgs e)
        {
            if (parents == 0)
                LoadParent();
            else if (parents < 10)
                LoadAll(false);
            else if (parents > 100 && parents < 1000)
                Loadmoein(false);
            else if (parents > 10000 && parents < 100000)
                LoadTafzili1(false);
            else if (parents > 1000000000 && parents < 10000000000)
                LoadTafzili2(false);
            else if (parents > 10000000000000 && parents < 100000000000000)
                LoadTafzili3(false);
        }

        /// <summary>
        /// Adding requires access code 332 and a selected row in lsvParent. The dialog gets that
        /// row's Coding as the parent and 0 as the second argument, where edit passes the existing
        /// ID.
        /// </summary>
        private void btnAddChild_Click(object sender, RoutedEventArgs e)
        {
            if (DataBase.ClassSettings.CheckAccessUser(332) == false)
            {
                // A denied user only sees the message; the selection and both lists are left
                // unchanged.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                if (lsvParent.SelectedItem == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DesGroupRight", "ابتدا سرگروه مورد نظر را از لیست سمت راست انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                else
                {
                    // Stored before the dialog opens because NewCoding_Closing runs later and
                    // needs it to pick the reload.
                    parents = (lsvParent.SelectedItem as csCoding).Coding;
                    var ddd = new winAddNewCoding(parents, 0);
                    // Hooked before ShowDialog, which blocks until the dialog closes, so the
                    // reload finishes before this handler returns.
                    ddd.Closing += NewCoding_Closing;
                    ddd.ShowDialog();
                }
                
            }
        }

        /// <summary>
        /// A double-click on an lsvChild row drills down one level. The loader for the row's band
        /// is called with true, so lsvParent takes over the rows lsvChild showed. The same row is
        /// then reselected there, which fires lsvParent_SelectionChanged and fills lsvChild with
        /// that row's own children. The row's Parent is saved in the field for its band for the
        /// return button.
        /// </summary>
        private void lsvChild_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvChild.SelectedItem != null)
                {
                    // Example: with top-level row 1 selected, lsvChild lists rows whose Parent is
                    // 1. Double-clicking Coding 101 sets Parentkol to 1, and LoadAll(true) loads
                    // the children of 1 into lsvParent. Row 101 is reselected there, and the
                    // selection change calls Loadmoein(false) for the children of 101.
                    long? child = (lsvChild.SelectedItem as csCoding).Parent;
                    // A Parent of 0 also satisfies child < 10 and takes this branch. Rows in the
                    // gaps between bands, and rows with a null Parent, are not drilled into.
                    if (child < 10)
                    {
                        Parentkol = child;
                        LoadAll(true);
                        if (lsvParent.Items.Count > 0)
                        {
                            // The match is by ID because lsvParent now holds new csCoding objects
                            // from a fresh query, not the instance selected in lsvChild. The loop
                            // stops at the first match.
                            foreach (var item in lsvParent.Items)
                            {
                                // lsvChild.SelectedItem is still the double-clicked row here,
                                // because lsvChild is only refilled once the selection below fires
                                // SelectionChanged.
                                if ((item as csCoding).ID == (lsvChild.SelectedItem as csCoding).ID)
                                {
                                    lsvParent.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                    else if (child > 100 && child < 1000)
                    {
                        Parentmoein = child;
                        Loadmoein(true);
                        if (lsvParent.Items.Count > 0)
                        {
                            foreach (var item in lsvParent.Items)
                            {
                                if ((item as csCoding).ID == (lsvChild.SelectedItem as csCoding).ID)
                                {
                                    lsvParent.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                    else if (child > 10000 && child < 100000)
                    {
                        ParentT1 = child;
                        LoadTafzili1(true);
                        if (lsvParent.Items.Count > 0)
                        {
                            foreach (var item in lsvParent.Items)
                            {
                                if ((item as csCoding).ID == (lsvChild.SelectedItem as csCoding).ID)
                                {
                                    lsvParent.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                    else if (child > 1000000000 && child < 10000000000)
                    {
                        ParentT2 = child;
                        LoadTafzili2(true);
                        if (lsvParent.Items.Count > 0)
                        {
                            foreach (var item in lsvParent.Items)
                            {
                                if ((item as csCoding).ID == (lsvChild.SelectedItem as csCoding).ID)
                                {
                                    lsvParent.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same steps as LoadAll, one level deeper. When this header titles lsvParent,
        /// btnReturn_Click calls ReturnAll.
        /// </summary>
        void Loadmoein(bool Parent)
        {
            try
            {
                if (lsvParent.SelectedItem != null)
                {
                    List<csCoding> All = LoadCoding.GetCodingList((lsvParent.SelectedItem as csCoding).Coding.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    if (!Parent)
                    {
                        if (All.Count > 0)
                        {
                            grpChild.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                            lsvChild.ItemsSource = All;
                        }
                        else
                        {
                            grpChild.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                            lsvChild.ItemsSource = null;
                        }
                    }
                    else
                    {
                        if (All.Count > 0)
                        {
                            grpParent.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                            lsvParent.ItemsSource = All;
                        }
                        else
                        {
                            grpParent.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                            lsvParent.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same steps as LoadAll for the next level. When this header titles lsvParent,
        /// btnReturn_Click calls Returnmoein.
        /// </summary>
        void LoadTafzili1(bool Parent)
        {
            try
            {
                if (lsvParent.SelectedItem != null)
                {
                    List<csCoding> All = LoadCoding.GetCodingList((lsvParent.SelectedItem as csCoding).Coding.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    if (!Parent)
                    {
                        if (All.Count > 0)
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                            lsvChild.ItemsSource = All;
                        }
                        else
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                            lsvChild.ItemsSource = null;
                        }
                    }
                    else
                    {
                        if (All.Count > 0)
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                            lsvParent.ItemsSource = All;
                        }
                        else
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                            lsvParent.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same steps as LoadAll for the next level. When this header titles lsvParent,
        /// btnReturn_Click calls ReturnT1.
        /// </summary>
        void LoadTafzili2(bool Parent)
        {
            try
            {
                if (lsvParent.SelectedItem != null)
                {
                    List<csCoding> All = LoadCoding.GetCodingList((lsvParent.SelectedItem as csCoding).Coding.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    if (!Parent)
                    {
                        if (All.Count > 0)
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2");
                            lsvChild.ItemsSource = All;
                        }
                        else
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2");
                            lsvChild.ItemsSource = null;
                        }
                    }
                    else
                    {
                        if (All.Count > 0)
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2");
                            lsvParent.ItemsSource = All;
                        }
                        else
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2");
                            lsvParent.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same steps as LoadAll for the deepest level. Every caller passes false, so this header
        /// only ever titles lsvChild.
        /// </summary>
        void LoadTafzili3(bool Parent)
        {
            try
            {
                if (lsvParent.SelectedItem != null)
                {
                    List<csCoding> All = LoadCoding.GetCodingList((lsvParent.SelectedItem as csCoding).Coding.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    if (!Parent)
                    {
                        if (All.Count > 0)
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath3", "تفضیلی سطح 3");
                            lsvChild.ItemsSource = All;
                        }
                        else
                        {
                            grpChild.Header = Lang.ChangLanguage("General.TafziliSath3", "تفضیلی سطح 3");
                            lsvChild.ItemsSource = null;
                        }
                    }
                    else
                    {
                        if (All.Count > 0)
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath3", "تفضیلی سطح 3");
                            lsvParent.ItemsSource = All;
                        }
                        else
                        {
                            grpParent.Header = Lang.ChangLanguage("General.TafziliSath3", "تفضیلی سطح 3");
                            lsvParent.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns to the top level in one step. LoadParent keeps the old list if the top-level
        /// query is empty, but lsvChild is always cleared. The saved path fields are not reset; the
        /// next double-click overwrites them.
        /// </summary>
        private void btnMainPage_Click(object sender, RoutedEventArgs e)
        {
            LoadParent();
            lsvChild.ItemsSource = null;
            grpChild.Header = Lang.ChangLanguage("General.AccountsAll", "حسابهای کل");
        }

        /// <summary>
        /// Goes up one level, using lsvParent's header to tell which level is shown.
        /// General.AccountsAll acts like the main page button, General.MoienAccounts calls
        /// ReturnAll, General.TafziliSath1 calls Returnmoein, and General.TafziliSath2 calls
        /// ReturnT1. Any other header does nothing.
        /// </summary>
        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            if (grpParent.Header.ToString() == Lang.ChangLanguage("General.AccountsAll", "حسابهای کل"))
            {
                LoadParent();
                lsvChild.ItemsSource = null;
                grpChild.Header = Lang.ChangLanguage("General.AccountsAll", "حسابهای کل");
            }
            else if (grpParent.Header.ToString() == Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین"))
                ReturnAll();
            else if (grpParent.Header.ToString() == Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1"))
                Returnmoein();
            else if (grpParent.Header.ToString() == Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2"))
                ReturnT1();
        }

        /// <summary>
        /// Rebuilds the level above a moein view. The children of Parentkol go into lsvParent,
        /// lsvChild is emptied, and the row whose Coding equals Parentmoein is reselected, which
        /// fires lsvParent_SelectionChanged and refills lsvChild. Example: Parentkol 1 and
        /// Parentmoein 101 reload the children of 1 and reselect 101, whose own children then
        /// reappear in lsvChild.
        /// </summary>
        void ReturnAll()
        {
            try
            {
                // With no earlier double-click the field is null, and neither list changes.
                if (Parentkol != null)
                {
                    List<csCoding> All = LoadCoding.GetCodingList(Parentkol.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    lsvParent.ItemsSource = All;
                    grpParent.Header = Lang.ChangLanguage("General.AccountsAll", "حسابهای کل");
                    lsvChild.ItemsSource = null;
                    // This header holds only if no row is reselected. Otherwise the triggered
                    // loader rewrites it, and with no match lsvChild stays empty under this
                    // header.
                    grpChild.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                    if (lsvParent.Items.Count > 0)
                    {
                        // There is no break, so if several rows share the Coding the last one ends
                        // up selected. Each change of selection fires SelectionChanged again.
                        foreach (var item in lsvParent.Items)
                        {
                            if ((item as csCoding).Coding == Parentmoein)
                                lsvParent.SelectedItem = item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern as ReturnAll one level lower: it reloads from Parentmoein into lsvParent
        /// and reselects the row whose Coding equals ParentT1.
        /// </summary>
        void Returnmoein()
        {
            try
            {
                if (Parentmoein != null)
                {
                    List<csCoding> Moein = LoadCoding.GetCodingList(Parentmoein.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    lsvParent.ItemsSource = Moein;
                    grpParent.Header = Lang.ChangLanguage("General.MoienAccounts", "حسابهای معین");
                    lsvChild.ItemsSource = null;
                    grpChild.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                    if (lsvParent.Items.Count > 0)
                    {
                        foreach (var item in lsvParent.Items)
                        {
                            // A null ParentT1 matches no row, leaving lsvChild empty.
                            if ((item as csCoding).Coding == ParentT1)
                                lsvParent.SelectedItem = item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same pattern again: it reloads from ParentT1 and reselects the row whose Coding equals
        /// ParentT2. ParentT2 is set only by a drill-down from the 10^9 to 10^10 band; while it is
        /// null no row matches and lsvChild stays empty.
        /// </summary>
        void ReturnT1()
        {
            try
            {
                if (ParentT1 != null)
                {
                    List<csCoding> t1 = LoadCoding.GetCodingList(ParentT1.Value)
                        .Select(c => new csCoding
                        {
                            ID = c.Coding_ID,
                            Coding = c.Coding_Coding,
                            Parent = c.Coding_Parent,
                            Title = c.Coding_Title,
                            RowOrder = c.Coding_RowOrder == null ? (decimal?)null : Convert.ToDecimal(c.Coding_RowOrder),
                            MahiatID = c.Coding_MahiatId,
                            GroupID = c.Coding_GroupId,
                            Remained = c.Coding_Remained == null ? 0 : c.Coding_Remained
                        })
                        .ToList();

                    lsvParent.ItemsSource = t1;
                    grpParent.Header = Lang.ChangLanguage("General.TafziliSath1", "تفضیلی سطح 1");
                    lsvChild.ItemsSource = null;
                    grpChild.Header = Lang.ChangLanguage("General.TafziliSath2", "تفضیلی سطح 2");
                    if (lsvParent.Items.Count > 0)
                    {
                        foreach (var item in lsvParent.Items)
                        {
                            if ((item as csCoding).Coding == ParentT2)
                                lsvParent.SelectedItem = item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Edits the row selected in lsvChild through the same winAddNewCoding dialog used for
        /// adding, prefilled from that row. It requires access code 333. For types 1, 2 and 3 a
        /// warning names the screen that defined the code, but the dialog still opens.
        /// </summary>
        private void MenuEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataBase.ClassSettings.CheckAccessUser(333) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    if (lsvChild.SelectedItem == null)
                        return;
                    // The nullable ID is passed as is here, while delete calls GetCodingTypeID and
                    // maps a missing ID to 0.
                    var type = LoadCoding.GetCodingType((lsvChild.SelectedItem as csCoding).ID);
                    if (type == 1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("Fixed.AddCustomer", "معرفی اشخاص") + " " + Lang.ChangLanguage("Message.ForEditGoToPart", "تعریف شده و برای ویرایش باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    if (type == 2)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("General.RegisterBank", "معرفی بانک") + " " + Lang.ChangLanguage("Message.ForEditGoToPart", "تعریف شده و برای ویرایش باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    if (type == 3)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("DataBase.DefinitionFund", "معرفی صندوق") + " " + Lang.ChangLanguage("Message.ForEditGoToPart", "تعریف شده و برای ویرایش باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    // Only Parent and ID are copied. They become the dialog's parent and the ID
                    // being edited, and a missing ID is passed as 0, the same value add uses.
                    var ParentBGroup = new csCoding
                    {
                        Parent = (lsvChild.SelectedItem as csCoding).Parent,
                        ID = (lsvChild.SelectedItem as csCoding).ID,
                    };

                    winAddNewCoding ddd = new winAddNewCoding(ParentBGroup.Parent, ParentBGroup.ID.HasValue ? ParentBGroup.ID.Value : 0);
                    ddd.btnSave.Content = Lang.ChangLanguage("General.Changes");
                    // Drops as many leading characters as Parent has digits, leaving the row's own
                    // suffix. Example: Coding 10105 with Parent 101 yields "05". A null Parent
                    // prints as an empty string, so the whole Coding is kept.
                    ddd.txtCode.Text = (lsvChild.SelectedItem as csCoding).Coding.ToString().Substring((lsvChild.SelectedItem as csCoding).Parent.ToString().Length);
                    ddd.txtCode.IsReadOnly = true;
                    // The group tag holds the stored group ID, which the dialog saves as is. Nature
                    // IDs start at 1 and dialog indexes at 0. A missing value maps to 1, index 0.
                    ddd.txbGroup.Tag = (lsvChild.SelectedItem as csCoding).GroupID.HasValue ? (lsvChild.SelectedItem as csCoding).GroupID.Value : 1;
                    ddd.cmbMahiat.SelectedIndex = (lsvChild.SelectedItem as csCoding).MahiatID.HasValue ? (lsvChild.SelectedItem as csCoding).MahiatID.Value - 1 : 1 - 1;
                    // A missing RowOrder is shown as 0.
                    ddd.txtRowOrder.Text = ((lsvChild.SelectedItem as csCoding).RowOrder.HasValue ? (lsvChild.SelectedItem as csCoding).RowOrder.Value : 0).ToString();
                    ddd.txtTitle.Text = (lsvChild.SelectedItem as csCoding).Title;
                    // EditCoding_Closing picks the reload from the Parent of lsvChild's selected
                    // row, so that selection has to survive until the dialog closes.
                    ddd.Closing += EditCoding_Closing;
                    // For these types the code and title fields are disabled, so only the other
                    // fields can be changed.
                    if (type == 1 || type == 2 || type== 3)
                    {
                        ddd.txtCode.IsEnabled = false;
                        ddd.txtTitle.IsEnabled = false;
                    }
                    // The font settings are copied so the dialog text matches this control.
                    ddd.FontFamily = this.FontFamily;
                    ddd.FontSize = this.FontSize;
                    ddd.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reloads after the edit dialog closes, saved or not, using the Parent of the
        /// still-selected lsvChild row. The bands match NewCoding_Closing because this Parent, like
        /// parents there, is the Coding of the row whose children lsvChild lists. Example: Parent
        /// 101 calls Loadmoein(false), which refreshes lsvChild from the row selected in lsvParent.
        /// </summary>
        private void EditCoding_Closing(object sender, CancelEventArgs e)
        {
            if ((lsvChild.SelectedItem as csCoding).Parent == 0)
                LoadParent();
            else if ((lsvChild.SelectedItem as csCoding).Parent < 10)
                LoadAll(false);
            else if ((lsvChild.SelectedItem as csCoding).Parent > 100 && (lsvChild.SelectedItem as csCoding).Parent < 1000)
                Loadmoein(false);
            else if ((lsvChild.SelectedItem as csCoding).Parent > 10000 && (lsvChild.SelectedItem as csCoding).Parent < 100000)
                LoadTafzili1(false);
            else if ((lsvChild.SelectedItem as csCoding).Parent > 1000000000 && (lsvChild.SelectedItem as csCoding).Parent < 10000000000)
                LoadTafzili2(false);
            else if ((lsvChild.SelectedItem as csCoding).Parent > 10000000000000 && (lsvChild.SelectedItem as csCoding).Parent < 100000000000000)
                LoadTafzili3(false);
        }

        /// <summary>
        /// Deletes the row selected in lsvChild after a chain of guards, each of which shows a
        /// warning and returns. The guards are, in order: access code 334, existing child rows,
        /// accounting documents that refer to the Coding, use in the code configuration, and a type
        /// of 1, 2 or 3. The user is asked to confirm only after every guard passes.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selection is tested before access, so a click with nothing selected shows no
                // message at all.
                if (lsvChild.SelectedItem == null)
                    return;
                if (DataBase.ClassSettings.CheckAccessUser(334) == false)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    // Rows that still have children are refused, so a branch has to be deleted
                    // from its leaves upward.
                    if (LoadCoding.GetCodingExist((lsvChild.SelectedItem as csCoding).Coding.Value))
                    {
                        csAsanMessageBox.Show((lsvChild.SelectedItem as csCoding).Title + " " +
                            Lang.ChangLanguage("PayRoll.ASubsetEliminateNeedRemove", "دارای زیر مجموعه می باشد برای حذف ابتدا باید آنها را حذف کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), 
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Refused when any accounting document refers to this Coding.
                    if (LoadCoding.GetAccountingDocumentExist((lsvChild.SelectedItem as csCoding).Coding.Value))
                    {
                        csAsanMessageBox.Show((lsvChild.SelectedItem as csCoding).Title + " " +
                          Lang.ChangLanguage("PayRoll.WithOperationsAccountingDocumentEliminateRemove", "دارای عملیات حسابداری می باشد برای حذف ابتدا باید آنها را حذف کنید"),
                          Lang.ChangLanguage("Message.Warning", "هشدار"),
                          MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Refused when the Coding is registered in the code configuration.
                    if (LoadCoding.GetCodeConfigExist((lsvChild.SelectedItem as csCoding).Coding.Value))
                    {
                        csAsanMessageBox.Show((lsvChild.SelectedItem as csCoding).Title + " " +
                          Lang.ChangLanguage("PayRoll.WithOperationsAccountingDocumentEliminateRemove", " به عنوان کد اصلی تعریف شده است برای حذف ابتدا باید آنها را حذف کنید"),
                          Lang.ChangLanguage("Message.Warning", "هشدار"),
                          MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Unlike edit, each of types 1 to 3 stops the action here.
                    var type = LoadCoding.GetCodingTypeID((lsvChild.SelectedItem as csCoding).ID.HasValue ? (lsvChild.SelectedItem as csCoding).ID.Value : 0);
                    if (type == 1)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("Fixed.AddCustomer", "معرفی اشخاص") + " " + Lang.ChangLanguage("Message.ForDeleteGoToPart", "تعریف شده و برای حذف باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    if (type == 2)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("General.RegisterBank", "معرفی بانک") + " " + Lang.ChangLanguage("Message.ForDeleteGoToPart", "تعریف شده و برای حذف باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    if (type == 3)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.ThisCodeFrom", "این کد از قسمت") + " " + Lang.ChangLanguage("DataBase.DefinitionFund", "معرفی صندوق") + " " + Lang.ChangLanguage("Message.ForDeleteGoToPart", "تعریف شده و برای حذف باید به آن قسمت مراجعه شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Any answer other than Yes leaves the row and the lists as they are.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا می خواهید") + " " + (lsvChild.SelectedItem as csCoding).Title + " " + Lang.ChangLanguage("Message.Removed", "را حذف کنید؟"), "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The row is identified only by its ID, sent as 0 when missing; the first
                        // argument is passed as null.
                        new InsertEditDeleteCoding().DeleteCoding(null, (lsvChild.SelectedItem as csCoding).ID.HasValue ? (lsvChild.SelectedItem as csCoding).ID.Value : 0);

                        // The deleted row is still lsvChild.SelectedItem until a loader replaces
                        // the list, so its Parent can be read here. The bands are the same as in
                        // EditCoding_Closing.
                        if ((lsvChild.SelectedItem as csCoding).Parent == 0)
                            LoadParent();
                        else if ((lsvChild.SelectedItem as csCoding).Parent < 10)
                            LoadAll(false);
                        else if ((lsvChild.SelectedItem as csCoding).Parent > 100 && (lsvChild.SelectedItem as csCoding).Parent < 1000)
                            Loadmoein(false);
                        else if ((lsvChild.SelectedItem as csCoding).Parent > 10000 && (lsvChild.SelectedItem as csCoding).Parent < 100000)
                            LoadTafzili1(false);
                        else if ((lsvChild.SelectedItem as csCoding).Parent > 1000000000 && (lsvChild.SelectedItem as csCoding).Parent < 10000000000)
                            LoadTafzili2(false);
                        else if ((lsvChild.SelectedItem as csCoding).Parent > 10000000000000 && (lsvChild.SelectedItem as csCoding).Parent < 100000000000000)
                            LoadTafzili3(false);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region Print

        /// <summary>
        /// Rebuilds the print dropdown each time the button loads. The panel is cleared first so
        /// repeated Loaded events do not pile up duplicate buttons. Then one button per entry from
        /// GetPrintFile(59, "", 0) is added.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                var GetPrint = new csReportFilePrint().GetPrintFile(59, "", 0);

                foreach (var item in GetPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Click handlers are attached in a second pass over the panel. ucPrintCoding_Click
                // later reads each button's Tag to know which print file to use.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += ucPrintCoding_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first button in the dropdown
        /// panel, and does nothing when the panel is empty. The event args are passed as null
        /// because ucPrintCoding_Click never reads them.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0)
                {
                    var btn = ((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0] as Button;
                    ucPrintCoding_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the whole coding list, not just the visible level. The sender's Tag selects the
        /// print file.
        /// </summary>
        private void ucPrintCoding_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string s = (sender as Button).Tag.ToString();
                // Rows come from GetAllCoding for the current user id with 1 as the second
                // argument, ordered by Group_Code and then by kol_Coding, and are passed to
                // CodingAllPrint with a fixed title string.
                List<csCoding> All = new ClassFillList().GetAllCoding(SharedDLL.SharedClassStatic.USID,1).OrderBy(p => p.Group_Code).ThenBy(p => p.kol_Coding).ToList();
                new csPrintPrepare().CodingAllPrint(All, s, SharedDLL.SharedClassStatic.USID,"چاپ کدینگ برنامه");

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Opens UcReportCustomerCardex for the Coding of lsvChild's selected row, with 4 as its
        /// first argument, in a new window. Show does not block, so this control stays usable while
        /// the window is open. Any exception while building the report goes to the shared handler.
        /// </summary>
        private void MenuShowKardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csCoding cod = (lsvChild.SelectedItem as csCoding);
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex uc = new Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex(4, cod.Coding);
                Window w = new Window();
                w.Content = uc;
                w.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
