/*
 * Walks a ribbon's tree of pages, groups and buttons and flattens it into a list of AllEventAccess
 * rows. Each row carries a caption path, the control itself and its own list of access choices.
 * LoadAccessUserMenuDev handles the DevExpress ribbon and links rows by number through Parent,
 * while LoadAccessUserMenuMicrosoft walks a list of WPF RibbonTab without numbering. The choice
 * IDs from Createlstaccess are the same codes that controls_Visibility_Enable reads as _Permit: 1
 * hides a control and 2 disables it, and controls_Visibility_Defult undoes those changes for the
 * same codes. MyViewModel and ProductType build a similar three-choice list as standalone objects.
 */
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Bars;

namespace Design.Classes
{
	/// <summary>
	/// Holds a language manager per instance along with the ribbon walkers, the choice-list
	/// builders and the permit appliers. Its methods need no set call order, but the codes made by
	/// Createlstaccess are the ones the two visibility methods expect.
	/// </summary>
	public class ClassRibboonPermissionAndLanguage
	{
		/// <summary>
		/// Per-instance translator; every Createlstaccess(true) call asks it for three option texts
		/// by key, so a full ribbon walk makes three lookups per row.
		/// </summary>
		SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

		/// <summary>
		/// Static, so one query source is shared by all instances and is set up when the class is
		/// first used.
		/// </summary>
		public static System.Linq.IQueryable<AccountingDataContext.TranslateTable> trans = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.TranslateTables;

		//گرفتن تمام فرمها و رویدادها
		public List<AllEventAccess> LoadAccessUserMenuDev(RibbonDefaultPageCategory lstRadRibbontab)
		{
            // Declared before the try so that, if the walk throws, the rows added up to that point
            // are still returned.
            List<AllEventAccess> lstAllEventAccess = new List<AllEventAccess>();
            try
            {
                // Counts every entry added across all tabs, so the first tab gets 1 and each later
                // entry the next number.
                int row = 0;
                // These hold the row number of the latest tab, group, split button, sub item and
                // nested sub item. Each is overwritten as soon as its level is added and before
                // any child reads it, so the starting value 1 never ends up in a Parent.
                int rowtab = 1;
                int rowgroup = 1;
                int rowsplititem = 1;
                int rowsubitem = 1;
                int rowsubsubitem = 1;

                // Pages are walked in collection order and each level is added right before its
                // children, so the list is depth-first and a child always follows its parent.
                foreach (RibbonPage itemtab in lstRadRibbontab.Pages)
                {

                    // Tabs get Parent 0, which marks a root because real rows start at 1; "row =
                    // row = row + 1" increments the counter and stores the new value in the entry.
                    lstAllEventAccess.Add(new AllEventAccess
                    {
                        row = row = row + 1,
                        Content = itemtab,
                        Description = itemtab.Caption.ToString(),
                        KeyName = itemtab.Name,
                        TabName = itemtab.Name,
                        lstAccess = Createlstaccess(true),
                        SelectedAccess = 0,
                        Parent = 0
                    });

                    // Remembers the tab's row so its groups can point back to it. For example, the
                    // tab gets row 1, its first group gets row 2 with Parent 1, and a button in
                    // that group gets row 3 with Parent 2.
                    rowtab = row;

                    foreach (RibbonPageGroup itemgroup in itemtab.Groups)
                    {
                        // Null entries in Groups are skipped; a skipped group adds no row, and
                        // none of its items are listed.
                        if (itemgroup != null && itemgroup is RibbonPageGroup)
                        {
                            lstAllEventAccess.Add(new AllEventAccess
                            {
                                row = row = row + 1,
                                Content = itemgroup,
                                Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption,
                                KeyName = itemgroup.Name,
                                TabName = itemtab.Name,
                                lstAccess = Createlstaccess(true),
                                SelectedAccess = 0,
                                Parent = rowtab,
                            });
                            rowgroup = row;
                            // Items are matched by type, and anything that is not a split button,
                            // sub item or plain button gets no row. The split-button test runs
                            // first, so split buttons take the branch that also lists their popup.
                            foreach (IBarItem item in itemgroup.Items)
                            {
                                if (item is BarSplitButtonItem)
                                {
                                    lstAllEventAccess.Add(new AllEventAccess
                                    {
                                        row = row = row + 1,
                                        Content = (item as BarSplitButtonItem),
                                        Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSplitButtonItem).Content,
                                        KeyName = (item as BarSplitButtonItem).Name,
                                        TabName = itemtab.Name,
                                        lstAccess = Createlstaccess(true),
                                        SelectedAccess = 0,
                                        Parent = rowgroup,
                                    });
                                    // Buttons in this split button's popup use this row as their
                                    // Parent.
                                    rowsplititem = row;
                                    // The popup is cast with "as". A split button whose
                                    // PopupControl is not a PopupMenu has no popup items
                                    // listed, and the walk goes on with the next item.
                                    if ((item as BarSplitButtonItem).PopupControl is PopupMenu)
                                    foreach (IBarItem subitem in ((((item as BarSplitButtonItem)).PopupControl as PopupMenu)).Items)
                                    {
                                        // Only plain buttons in the popup are listed; other popup
                                        // item kinds, including sub items, get no row.
                                        if (subitem is BarButtonItem)
                                        {
                                            lstAllEventAccess.Add(new AllEventAccess
                                            {
                                                row = row = row + 1,
                                                Content = (subitem as BarButtonItem),
                                                Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSplitButtonItem).Content + "--->" + (subitem as BarButtonItem).Content,
                                                KeyName = (subitem as BarButtonItem).Name,
                                                TabName = itemtab.Name,
                                                lstAccess = Createlstaccess(true),
                                                SelectedAccess = 0,
                                                Parent = rowsplititem,
                                            });
                                        }
                                    }

                                }
                                else if (item is BarSubItem)
                                {
                                    // A sub item is a parent row for its own items and may hold
                                    // one further level of sub items, so the walk reaches at most
                                    // two sub-item levels below a group.
                                    lstAllEventAccess.Add(new AllEventAccess
                                    {
                                        row = row = row + 1,
                                        Content = (item as BarSubItem),
                                        Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSubItem).Content,
                                        KeyName = (item as BarSubItem).Name,
                                        TabName = itemtab.Name,
                                        lstAccess = Createlstaccess(true),
                                        SelectedAccess = 0,
                                        Parent = rowgroup,
                                    });

                                    rowsubitem = row;
                                    foreach (IBarItem subitem in (item as BarSubItem).Items)
                                    {
                                        // A nested sub item gets its own row, with Parent set to
                                        // the outer sub item, and its buttons are listed under it.
                                        if (subitem is BarSubItem)
                                        {
                                            lstAllEventAccess.Add(new AllEventAccess
                                            {
                                                row = row = row + 1,
                                                Content = (subitem as BarSubItem),
                                                Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSubItem).Content + "--->" + (subitem as BarSubItem).Content,
                                                KeyName = (subitem as BarSubItem).Name,
                                                TabName = itemtab.Name,
                                                lstAccess = Createlstaccess(true),
                                                SelectedAccess = 0,
                                                Parent = rowsubitem,
                                            });
                                            rowsubsubitem = row;
                                            foreach (IBarItem subitem2 in (subitem as BarSubItem).Items)
                                            {
                                                // Only buttons are taken at this depth, so sub items
                                                // or split buttons inside a nested sub item get no
                                                // row.
                                                if (subitem2 is BarButtonItem)
                                                {
                                                    lstAllEventAccess.Add(new AllEventAccess
                                                    {
                                                        row = row = row + 1,
                                                        Content = (subitem2 as BarButtonItem),
                                                        Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSubItem).Content + "--->" + (subitem as BarSubItem).Content + "--->" + (subitem2 as BarButtonItem).Content,
                                                        KeyName = (subitem2 as BarButtonItem).Name,
                                                        TabName = itemtab.Name,
                                                        lstAccess = Createlstaccess(true),
                                                        SelectedAccess = 0,
                                                        Parent = rowsubsubitem,
                                                    });
                                                }
                                            }
                                        }
                                        else if (subitem is BarButtonItem)
                                        {
                                            // A button placed directly in a sub item hangs on the
                                            // outer sub item's row.
                                            lstAllEventAccess.Add(new AllEventAccess
                                            {
                                                row = row = row + 1,
                                                Content = (subitem as BarButtonItem),
                                                Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarSubItem).Content + "--->" + (subitem as BarButtonItem).Content,
                                                KeyName = (subitem as BarButtonItem).Name,
                                                TabName = itemtab.Name,
                                                lstAccess = Createlstaccess(true),
                                                SelectedAccess = 0,
                                                Parent = rowsubitem,
                                            });
                                        }
                                    }
                                }
                                else if (item is BarButtonItem)
                                {
                                    // A plain button placed straight in the group hangs on the
                                    // group's row.
                                    lstAllEventAccess.Add(new AllEventAccess
                                    {
                                        row = row = row + 1,
                                        Content = (item as BarButtonItem),
                                        Description = itemtab.Caption.ToString() + "--->" + itemgroup.Caption + "--->" + (item as BarButtonItem).Content,
                                        KeyName = (item as BarButtonItem).Name,
                                        TabName = itemtab.Name,
                                        lstAccess = Createlstaccess(true),
                                        SelectedAccess = 0,
                                        Parent = rowgroup,
                                    });

                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // Any exception stops the walk and is handed to the shared exception handler with
                // an empty second argument. The method then returns the partial list instead of
                // rethrowing.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // The list is empty if the category has no pages or if the very first step fails.
            return lstAllEventAccess;
        }

        private string Show = "نمایش";
        private string NotShow = "عدم نمایش";
        private string DeActive = "غیر فعال";

        /// <summary>
        /// These two untranslated texts form the two-choice list that Createlstaccess and
        /// Createlstaccessold return when menu is false.
        /// </summary>
        private string Access = "دسترسی";
        private string NoAccess = "عدم دسترسی";

        /// <summary>
        /// Builds the same choices as Createlstaccess, but as ComboBoxItem objects with the code
        /// stored in Tag rather than ID; each call returns new items.
        /// </summary>
        public List<ComboBoxItem> Createlstaccessold(bool menu)
        {
            List<ComboBoxItem> lstaccess = new List<ComboBoxItem>();

            // With menu true the codes are 0, 1 and 2, which controls_Visibility_Enable reads as
            // leave, hide and disable; with menu false only codes 0 and 1 exist, using the fixed
            // texts.
            if (menu == true)
            {
                lstaccess.Add(new ComboBoxItem { Content = Lang.ChangLanguage("General.Preview", "نمایش"), Tag = 0 });
                lstaccess.Add(new ComboBoxItem { Content = Lang.ChangLanguage("Message.Hide", "عدم نمایش"), Tag = 1 });
                lstaccess.Add(new ComboBoxItem { Content = Lang.ChangLanguage("Message.Inactive", "غیر فعال"), Tag = 2 });
            }
            else
            {
                lstaccess.Add(new ComboBoxItem { Content = Access, Tag = 0 });
                lstaccess.Add(new ComboBoxItem { Content = NoAccess, Tag = 1 });

            }
            return lstaccess;
        }

        /// <summary>
        /// Returns a fresh list on every call, so each AllEventAccess row owns its own choices and
        /// changing one row's list does not touch another's.
        /// </summary>
        public List<HelpItemFill> Createlstaccess(bool menu)
        {
            List<HelpItemFill> lstaccess = new List<HelpItemFill>();

            if (menu == true)
            {
                // Texts are looked up through Lang by key, with a Persian text passed alongside
                // each key. IDs 0, 1 and 2 line up with the _Permit codes, so the ID chosen for a
                // row can be passed straight to controls_Visibility_Enable.
                lstaccess.Add(new HelpItemFill { TypeName = Lang.ChangLanguage("General.Preview", "نمایش"), ID = 0 });
                lstaccess.Add(new HelpItemFill { TypeName = Lang.ChangLanguage("Message.Hide", "عدم نمایش"), ID = 1 });
                lstaccess.Add(new HelpItemFill { TypeName = Lang.ChangLanguage("Message.Inactive", "غیر فعال"), ID = 2 });
            }
            else
            {
                // Without menu only codes 0 and 1 exist, and their texts are not passed through
                // the translator.
                lstaccess.Add(new HelpItemFill { TypeName = Access, ID = 0 });
                lstaccess.Add(new HelpItemFill { TypeName = NoAccess, ID = 1 });

            }
            return lstaccess;
        }

        //گرفتن تمام فرمها و رویدادها
        public List<AllEventAccess> LoadAccessUserMenuMicrosoft(List<RibbonTab> lstRadRibbontab)
        {
            // Declared before the try so a failure still returns whatever was collected.
            List<AllEventAccess> lstAllEventAccess = new List<AllEventAccess>();
            try
            {
                int row = 0;
                foreach (RibbonTab item1 in lstRadRibbontab)
                {
                    // Unlike the DevExpress walk, entries here set neither row nor Parent, so both
                    // stay 0 and the nesting shows only in the "---" separated Description. This
                    // tab entry also has no Content, and controls_Visibility_Enable does nothing
                    // for a null control.
                    lstAllEventAccess.Add(new AllEventAccess
                    {
                        Description = item1.Header.ToString(),
                        KeyName = item1.Name,
                        lstAccess = Createlstaccess(true),
                        SelectedAccess = 0,
                    });
                    // Tab items that are not RibbonGroup are skipped, along with anything inside
                    // them.
                    foreach (var itemgroup in item1.Items)
                    {
                        if (itemgroup is RibbonGroup)
                        {
                            lstAllEventAccess.Add(new AllEventAccess
                            {
                                Content = itemgroup as RibbonGroup,
                                Description = item1.Header.ToString() + "---" + (itemgroup as RibbonGroup).Header,
                                KeyName = (itemgroup as RibbonGroup).Name,
                                TabName = item1.Name,
                                lstAccess = Createlstaccess(true),
                                SelectedAccess = 0,
                            });
                            foreach (var item2 in (itemgroup as RibbonGroup).Items)
                            {
                                // Buttons are listed directly under their group; a menu button is
                                // listed first and its menu items are walked afterwards.
                                if (item2 is RibbonButton)
                                {
                                    lstAllEventAccess.Add(new AllEventAccess
                                    {
                                        Content = item2 as RibbonButton,
                                        Description = item1.Header.ToString() + "---" + (itemgroup as RibbonGroup).Header + "---" + (item2 as RibbonButton).Label,
                                        KeyName = (item2 as RibbonButton).Name,
                                        TabName = item1.Name,
                                        lstAccess = Createlstaccess(true),
                                        SelectedAccess = 0,
                                    });
                                }
                                else if (item2 is RibbonMenuButton)
                                {
                                    lstAllEventAccess.Add(new AllEventAccess
                                    {
                                        Content = item2 as RibbonMenuButton,
                                        Description = item1.Header.ToString() + "---" + (itemgroup as RibbonGroup).Header + "---" + (item2 as RibbonMenuButton).Label,
                                        KeyName = (item2 as RibbonMenuButton).Name,
                                        TabName = item1.Name,
                                        lstAccess = Createlstaccess(true),
                                        SelectedAccess = 0,
                                    });
                                    foreach (var subvalue in (item2 as RibbonMenuButton).Items)
                                    {
                                        // Each RibbonMenuItem is listed, then its own
                                        // RibbonMenuItem children one level down; items deeper
                                        // than that, or of other types, get no entry.
                                        if (subvalue is RibbonMenuItem)
                                        {
                                            lstAllEventAccess.Add(new AllEventAccess
                                            {
                                                Content = subvalue as RibbonMenuItem,
                                                Description = item1.Header.ToString() + "---" + (itemgroup as RibbonGroup).Header + "---" + (item2 as RibbonMenuButton).Label + "---" + (subvalue as RibbonMenuItem).Header,
                                                KeyName = (subvalue as RibbonMenuItem).Name,
                                                TabName = item1.Name,
                                                lstAccess = Createlstaccess(true),
                                                SelectedAccess = 0,
                                            });
                                            foreach (var sub in (subvalue as RibbonMenuItem).Items)
                                            {
                                                if (sub is RibbonMenuItem)
                                                {
                                                    lstAllEventAccess.Add(new AllEventAccess
                                                    {
                                                        Content = sub as RibbonMenuItem,
                                                        Description = item1.Header.ToString() + "---" + (subvalue as RibbonMenuItem).Header + "---" + (sub as RibbonMenuItem).Header,
                                                        KeyName = (sub as RibbonMenuItem).Name,
                                                        TabName = item1.Name,
                                                        lstAccess = Createlstaccess(true),
                                                        SelectedAccess = 0,
                                                    });
                                                }
                                            }
                                        }
                                        else if (subvalue is RibbonMenuItem)
                                        {
                                            lstAllEventAccess.Add(new AllEventAccess
                                            {
                                                Content = subvalue as RibbonMenuItem,
                                                Description = item1.Header.ToString() + "---" + (subvalue as RibbonMenuItem).Header,
                                                KeyName = (subvalue as RibbonMenuItem).Name,
                                                TabName = item1.Name,
                                                lstAccess = Createlstaccess(true),
                                                SelectedAccess = 0,
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // Same handling as the DevExpress walk: the error goes to the shared handler and
                // the partial list is returned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return lstAllEventAccess;
        }

        //ویزیبل یا اینیبل کردن
        public void controls_Visibility_Enable(object _controls, int _Permit, int _TypeRibbon = 2)
        {
            // Only _TypeRibbon 2, the default, is handled, and any other value returns without
            // changes. Code 1 sets IsVisible false and 2 sets IsEnabled false; 0, any other code,
            // null or an unmatched type leaves the control as it is. Calls only switch things off,
            // so applying 1 and then 2 leaves a control both hidden and disabled.
            if (_TypeRibbon == 2)
            {
                if (_controls != null)
                {
                    // Each supported DevExpress type is cast and set in its own branch. A
                    // RibbonTab, RibbonGroup or RibbonButton from LoadAccessUserMenuMicrosoft
                    // matches none of the tests and is left unchanged.
                    if (_controls is RibbonPage)
                    {
                        if (_Permit == 1)
                            (_controls as RibbonPage).IsVisible = false;
                        else if (_Permit == 2)
                            (_controls as RibbonPage).IsEnabled = false;
                    }
                    else if (_controls is RibbonPageGroup)
                    {
                        if (_Permit == 1)
                            (_controls as RibbonPageGroup).IsVisible = false;
                        else if (_Permit == 2)
                            (_controls as RibbonPageGroup).IsEnabled = false;
                    }
                    else if (_controls is BarSubItem)
                    {
                        if (_Permit == 1)
                            (_controls as BarSubItem).IsVisible = false;
                        else if (_Permit == 2)
                            (_controls as BarSubItem).IsEnabled = false;
                    }
                    else if (_controls is BarSplitButtonItem)
                    {
                        if (_Permit == 1)
                            (_controls as BarSplitButtonItem).IsVisible = false;
                        else if (_Permit == 2)
                            (_controls as BarSplitButtonItem).IsEnabled = false;
                    }
                    else if (_controls is BarButtonItem)
                    {
                        if (_Permit == 1)
                            (_controls as BarButtonItem).IsVisible = false;
                        else if (_Permit == 2)
                            (_controls as BarButtonItem).IsEnabled = false;

                    }
                }


            }

        }

        //ویزیبل یا اینیبل کردن
        public void controls_Visibility_Defult(object _controls, int _Permit, int _TypeRibbon = 2)
        {
            // Reverses controls_Visibility_Enable for the same codes: 1 makes the control visible
            // again and 2 enables it again. 0, other codes, null, another _TypeRibbon value and
            // unmatched types change nothing. Hiding and disabling are undone separately, so a
            // control given both needs both codes here.
            if (_TypeRibbon == 2)
            {
                if (_controls != null)
                {
                    if (_controls is RibbonPage)
                    {
                        if (_Permit == 1)
                            (_controls as RibbonPage).IsVisible = true;
                        else if (_Permit == 2)
                            (_controls as RibbonPage).IsEnabled = true;
                    }
                    else if (_controls is RibbonPageGroup)
                    {
                        if (_Permit == 1)
                            (_controls as RibbonPageGroup).IsVisible = true;
                        else if (_Permit == 2)
                            (_controls as RibbonPageGroup).IsEnabled = true;
                    }
                    else if (_controls is BarSubItem)
                    {
                        if (_Permit == 1)
                            (_controls as BarSubItem).IsVisible = true;
                        else if (_Permit == 2)
                            (_controls as BarSubItem).IsEnabled = true;
                    }
                    else if (_controls is BarButtonItem)
                    {
                        // Buttons are tested before split buttons here, the reverse of
                        // controls_Visibility_Enable; both branches set the same two properties,
                        // so whichever branch runs gives the same result.
                        if (_Permit == 1)
                            (_controls as BarButtonItem).IsVisible = true;
                        else if (_Permit == 2)
                            (_controls as BarButtonItem).IsEnabled = true;
                    }
                    else if (_controls is BarSplitButtonItem)
                    {
                        if (_Permit == 1)
                            (_controls as BarSplitButtonItem).IsVisible = true;
                        else if (_Permit == 2)
                            (_controls as BarSplitButtonItem).IsEnabled = true;
                    }
                }
            }
        }

    }

    //استفاده از مثال هلپ آیتم فیل

    public class MyViewModel
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Fills TypeList in the constructor, so the collection holds its three entries as soon as
        /// the object exists.
        /// </summary>
        public MyViewModel()
        {
            CreateList();
        }

        /// <summary>
        /// Being observable, the collection raises change notifications to anything bound to it
        /// when entries are added or removed later.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ProductType> TypeList { get; set; }

        /// <summary>
        /// These two are not set by the shown code, so they keep 0 and null.
        /// </summary>
        public int ID { get; set; }
        public string TypeName { get; set; }

        void CreateList()
        {
            TypeList = new System.Collections.ObjectModel.ObservableCollection<ProductType>();

            // The loop passes i = 0, 1 and 2, which ProductType maps to IDs 0, 1 and 2 with the
            // menu texts, matching Createlstaccess(true).
            for (int i = 0; i < 3; i++)
            {
                TypeList.Add(new ProductType(i,true));
            }
        }


    }

    /// <summary>
    /// Holds one access choice as an ID and a text, built from an index rather than taken from a
    /// list.
    /// </summary>
    public class ProductType
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ProductType(int i,bool menu)
        {
            string Access = "دسترسی";
            string NoAccess = "عدم دسترسی";
            List<HelpItemFill> lstaccess = new List<HelpItemFill>();
            if (menu == true)
            {
                // Indexes 0 and 1 map to themselves, while every other index, including negatives
                // or values above 2, falls to the last branch and becomes ID 2.
                if (i == 0)
                {
                    TypeName = Lang.ChangLanguage("General.Preview", "نمایش");
                    ID = 0;
                }
                else if (i == 1)
                {
                    TypeName = Lang.ChangLanguage("Message.Hide", "عدم نمایش");
                    ID = 1;
                }
                else
                {
                    TypeName = Lang.ChangLanguage("Message.Inactive", "غیر فعال");
                    ID = 2;
                }
            }
            else
            {
                TypeName = Access;
                ID = 0;
                TypeName = NoAccess;
                ID = 1;

            }
        }
        public int ID { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// One flattened ribbon entry as produced by the two walkers.
    /// </summary>
    public class AllEventAccess
    {
        /// <summary>
        /// Position from 1 upward in the DevExpress walk; 0 for every entry of the Microsoft walk.
        /// </summary>
        public int row { get; set; }
        /// <summary>
        /// Nullable, and not set by either walker, so it stays null in their output.
        /// </summary>
        public int? EventID { get; set; }
        /// <summary>
        /// The caption path from the tab down to the control, joined by "---&gt;" in the DevExpress
        /// walk and by "---" in the Microsoft walk.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// The choices offered for this entry; each entry gets its own list.
        /// </summary>
        public List<HelpItemFill> lstAccess { get; set; }
        /// <summary>
        /// Both walkers start it at 0, the code that leaves a control unchanged in
        /// controls_Visibility_Enable.
        /// </summary>
        public int SelectedAccess { get; set; }
        /// <summary>
        /// Taken from the control's Name property.
        /// </summary>
        public string KeyName { get; set; }
        /// <summary>
        /// Name of the tab the entry sits under; left unset on tab rows of the Microsoft walk.
        /// </summary>
        public string TabName { get; set; }
        /// <summary>
        /// The live control object, which can be passed to controls_Visibility_Enable or
        /// controls_Visibility_Defult.
        /// </summary>
        public object Content { get; set; }
        /// <summary>
        /// Row number of the enclosing entry in the DevExpress walk; 0 for tabs and for every
        /// Microsoft entry.
        /// </summary>
        public int Parent { get; set; }
        /// <summary>
        /// Not set by the shown code.
        /// </summary>
        public bool IsVisibility { get; set; }
    }
    //HelpItemFill
    public class HelpItemFill
    {
        /// <summary>
        /// Nullable code; Createlstaccess always fills it with 0, 1 or 2.
        /// </summary>
        public int? ID { get; set; }
        /// <summary>
        /// Display text for the choice.
        /// </summary>
        public string TypeName { get; set; }
    }


}
