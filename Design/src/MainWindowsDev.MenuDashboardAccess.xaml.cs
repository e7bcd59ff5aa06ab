/*
 * This code is one part of the main window class and does three jobs that share its menu and
 * ribbon controls. A click handler opens the quick people-definition control in a window.
 * AccessMenu reads a JSON description of licensed modules and makes the matching menu and ribbon
 * items visible. GetUserDashboardAccess checks a fixed set of access IDs for the current user and
 * returns the dashboard entries the user may open. Each method catches its own exceptions, hands
 * them to ClassExceptions.exeption and carries on without rethrowing.
 */
using DataBase;
using ClassSettings = DataBase.ClassSettings;
using DevExpress.Xpf.Bars;
using Newtonsoft.Json;
using SharedDLL;
using SharedDLL.classes;
using SharedDLL.fld_ControlClass.fld_Model;
using SharedDLL.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Design.fld_Dashboard;

namespace Design
{
    public partial class MainWindowsDev
    {
        /// <summary>
        /// Help visibility, Header and TitleForm are assigned before the control is handed to
        /// openWindowModel, so anything that reads them while the window opens sees the new values.
        /// </summary>
        private void RDBFastDefineCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "DefinationCustomerFastDefCustomer";
                TitleForm = Lang.ChangLanguage("Main.QuickDefinitionsDefineThosePersons", "تعاریف اشخاص تعریف سریع اشخاص");
                DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople ucFastDefinePeople = new DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                openWindowModel(ucFastDefinePeople);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a failure after the first step leaves the help
                // button visible with no control opened.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only ever sets items to visible and never hides any, so a menu whose module is absent
        /// keeps whatever visibility it already had. Names are compared with == and are
        /// case-sensitive, so only exact spellings such as "PayRol" match. Unknown names are
        /// skipped, and a repeated name just sets the same flags again.
        /// </summary>
        private void AccessMenu(string menuAccess)
        {
            try
            {
                // A null or malformed string, a "null" JSON value, or a null Modules list makes
                // this line or the loop throw into the catch below. Modules handled before the
                // failure stay visible.
                mySoftwareLock menu = JsonConvert.DeserializeObject<mySoftwareLock>(menuAccess);
                ArrayList arrayAccessMenu = new ArrayList();
                foreach (Module item in menu.Modules)
                {
                    if (item.Name == "Accounting")
                    {
                        MenuAccounting.IsVisible = true;
                        RadMenuAccounting.IsVisible = true;
                    }
                    else if (item.Name == "PayRol")
                    {
                        MenuPayRoll.IsVisible = true;
                        RadMenuPayRoll.IsVisible = true;
                    }
                    else if (item.Name == "Arzi")
                    {
                        MenuCurrencyBuy.IsVisible = true;
                        RadMenuCurrencyBuy.IsVisible = true;
                    }
                    else if (item.Name == "Produce")
                    {
                        MenuProduce.IsVisible = true;
                        RadMenuProduce.IsVisible = true;
                    }
                    else if (item.Name == "Installment")
                    {
                        // This module has only one menu item and no Rad counterpart.
                        MenuAghsat.IsVisible = true;
                    }
                    else if (item.Name == "Anbardari")
                    {
                        MenuStorage.IsVisible = true;
                        RadMenuStorage.IsVisible = true;
                    }
                    else if (item.Name == "Bongah")
                    {
                        MenuBongah.IsVisible = true;
                        RadMenuBongah.IsVisible = true;
                    }
                    else if (item.Name == "SMS")
                    {
                        MenuMessage.IsVisible = true;
                        RadMenuMessage.IsVisible = true;
                    }
                    else if (item.Name == "Distribution")
                    {
                        MenuDistribution.IsVisible = true;
                        RadMenuDistribution.IsVisible = true;
                    }
                    else if (item.Name == "Telegram")
                    {
                        // Telegram shows a ribbon group instead of a menu pair.
                        RadRibbonGroupTelegram.IsVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks ten fixed access IDs in a set order (24, 25, 26, 344, 109, 117, 118, 984, 985,
        /// 986) and adds an entry only when CheckAccessUser returns true, so denied IDs are left
        /// out rather than added with IsAccess false. For example, a user allowed only 25 and 985
        /// gets two entries in that order.
        /// </summary>
        public List<DashBoardAccess> GetUserDashboardAccess()
        {
            List<DashBoardAccess> list = new List<DashBoardAccess>();

            // One try block wraps every check, so if a check throws, the entries added before it
            // are still returned and every later ID is missing. For example, a throw on 109
            // returns only the permitted entries among 24, 25, 26 and 344.
            try
            {
                // Each AccessID is written a second time in the entry below, so a changed ID must
                // be edited in both places.
                if (ClassSettings.CheckAccessUser(24, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 24,
                        AccessName = "لیست پیش فاکتورها",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(25, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 25,
                        AccessName = "لیست پیش فاکتورهای تأیید شده",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(26, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 26,
                        AccessName = "لیست پیش فاکتورهای قطعی شده",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(344, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 344,
                        AccessName = "لیست فاکتورهایی که حواله صادر نشده",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(109, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 109,
                        AccessName = "لیست سفارشات",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(117, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 117,
                        AccessName = "لیست سفارشات تأیید شده",
                        IsAccess = true
                    });
                }

                if (ClassSettings.CheckAccessUser(118, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 118,
                        AccessName = "لیست سفارشات قطعی شده",
                        IsAccess = true
                    });
                }

                // The last three checks follow the same pattern. A new entry added here appears at
                // the end of the list, because order follows the code.
                if (ClassSettings.CheckAccessUser(984, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 984,
                        AccessName = "آرشیو پیش فاکتور",
                        IsAccess = true
                    });
                }
                if (ClassSettings.CheckAccessUser(985, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 985,
                        AccessName = "درخواست پیک",
                        IsAccess = true
                    });
                }
                if (ClassSettings.CheckAccessUser(986, null))
                {
                    list.Add(new DashBoardAccess
                    {
                        AccessID = 986,
                        AccessName = "درخواست های عمومی",
                        IsAccess = true
                    });
                }

            }
            catch (Exception ex)
            {
                // Logging takes the place of rethrowing, so callers never see an exception from
                // this method.
                ClassExceptions.exeption(ex, "");
            }

            // The list is never null. It is empty when the user has none of these accesses.
            return list;
        }
    }
}
