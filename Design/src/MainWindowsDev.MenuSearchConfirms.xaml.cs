/*
 * Builds a search index from the main ribbon and runs the command chosen in the search box, and
 * also hosts the menu click handlers and factory methods that create this window's edit and report
 * controls. Load_Menus walks the ribbon and rebuilds the shared lstAccessMenu field.
 * callFormToExec, reached through BTN_Top_Search, looks up KeyNameOfSelectedInsearchFrm in that
 * list, so Load_Menus must run before a search can find anything. Each click handler shows the
 * help button, sets Header and a localized TitleForm, builds a control, hands it to
 * openWindowModel and then writes a numbered log entry. The load* methods return ready-made
 * controls, most of them with frmPass or FrmPass pointing back at this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Design.Classes;
using Design.fld_Dashboard;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Ribbon;
using Microsoft.AspNet.SignalR.Client;
using Report.SQLReport.Controls;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.TranslateLanguage.Classes;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Walks only the first ribbon category and flattens its visible, enabled pages, groups and
        /// items into lstAccessMenu. Each entry gets a kind code in SelectedAccess: 0 for a group,
        /// 1 for a sub item, 2 for a button and 4 for a split button. Only button entries get a
        /// Description, made of the captions along their path joined by "---&gt;". For example,
        /// page "Sales", group "Docs" and button "New" give "Sales---&gt;Docs---&gt;New". The
        /// method returns the same list instance it stores in the field.
        /// </summary>
        public List<AllEventAccess> Load_Menus()
        {
            // The field is replaced rather than cleared, so a list returned by an earlier call
            // keeps its old entries while callFormToExec reads the new one.
            lstAccessMenu=new List<AllEventAccess>();
            try
            {   
                // If the category list is empty, or the first category is not a
                // RibbonDefaultPageCategory, the cast on the next line yields null and
                // dereferencing it throws. The catch then returns the list still empty.
                var tabprim = StaticVariable.mainWindows.RadRibbonViewTop.Categories.FirstOrDefault();
                foreach (RibbonPage ri in ((tabprim as RibbonDefaultPageCategory).Pages))
                 {
                     // A hidden or disabled page is skipped together with everything under it, so
                     // none of its groups or items can be found by search.
                     if(!ri.IsVisible || !ri.IsEnabled)
                         continue;
                     foreach (RibbonPageGroup r in ri.Groups)
                     {
                         // Groups are indexed before their items, so a group entry always comes
                         // earlier in the list than its commands.
                         if (r == null)
                             continue;
                         if (!r.IsVisible || !r.IsEnabled)
                             continue;
                         lstAccessMenu.Add(new AllEventAccess
                             {
                                 Content = r,
                                 KeyName = r.Name,
                                 TabName = ri.Name,
                                 SelectedAccess = 0,
                                 IsVisibility = r.IsVisible
                             });
                         // Only three item kinds are indexed at this level: split buttons, sub
                         // items and plain buttons. Any other IBarItem is passed over silently.
                         foreach (IBarItem i in r.Items)
                         {
                             // The is-checks run in order, split button first, so an item is
                             // indexed by the first branch that matches its type.
                             if (i is BarSplitButtonItem)
                             {
                                 // A hidden or disabled split button is skipped together with its
                                 // popup items.
                                 if(!((i as BarSplitButtonItem).IsVisible&&(i as BarSplitButtonItem).IsEnabled))
                                     continue;
                                 lstAccessMenu.Add(new AllEventAccess
                                 {
                                     Content = (i as BarSplitButtonItem),
                                     KeyName = (i as BarSplitButtonItem).Name,
                                     TabName = ri.Name,
                                     SelectedAccess = 4,
                                     IsVisibility = (i as BarSplitButtonItem).IsVisible
                                 });
                                 // Split buttons whose PopupControl is not a PopupMenu have no
                                 // popup items indexed, and the pass goes on with the next item.
                                 if ((i as BarSplitButtonItem).PopupControl is PopupMenu)
                                 foreach (IBarItem io in ((i as BarSplitButtonItem).PopupControl as PopupMenu).Items)
                                 {
                                     // Inside a split button's popup, only BarButtonItem entries
                                     // are indexed. Other popup item kinds are ignored.
                                     if (io is BarButtonItem)
                                     {
                                         if(!((io as BarButtonItem).IsVisible&&(io as BarButtonItem).IsEnabled))
                                             continue;
                                         lstAccessMenu.Add(new AllEventAccess
                                         {
                                             Content = (io as BarButtonItem),
                                             Description = (ri.Caption).ToString() + "--->" + r.Caption + "--->" + (i as BarSplitButtonItem).Content + "--->" + (io as BarButtonItem).Content,
                                             KeyName = (io as BarButtonItem).Name,
                                             TabName = ri.Name,
                                             SelectedAccess = 2,
                                             IsVisibility = (io as BarButtonItem).IsVisible
                                         });
                                     }
                                 }
                             }
                             else if (i is BarSubItem)
                             {
                                 // A hidden or disabled sub item is skipped with all of its
                                 // children.
                                 if(!((i as BarSubItem).IsVisible&&(i as BarSubItem).IsEnabled))
                                     continue;
                                 lstAccessMenu.Add(new AllEventAccess
                                 {
                                     Content = (i as BarSubItem),
                                     KeyName = (i as BarSubItem).Name,
                                     TabName = ri.Name,
                                     SelectedAccess = 1,
                                     IsVisibility = (i as BarSubItem).IsVisible
                                 });
                                 // Sub items are searched at most two levels deep. Buttons
                                 // directly under a sub item, and buttons under a nested sub item,
                                 // get entries. Anything nested deeper is not indexed.
                                 foreach (IBarItem bar in (i as BarSubItem).Items)
                                 {
                                     if (bar is BarSubItem)
                                     {
                                         if(!((bar as BarSubItem).IsVisible&&(bar as BarSubItem).IsEnabled))
                                             continue;
                                         lstAccessMenu.Add(new AllEventAccess
                                         {
                                             Content = (bar as BarSubItem),
                                             KeyName = (bar as BarSubItem).Name,
                                             TabName = ri.Name,
                                             SelectedAccess = 1,
                                             IsVisibility = (bar as BarSubItem).IsVisible
                                         });
                                         // The Description here has five parts: page, group, outer
                                         // sub item, inner sub item and button captions.
                                         foreach (IBarItem bar2 in (bar as BarSubItem).Items)
                                         {
                                             if ((bar2 is BarButtonItem))
                                             {
                                                 if(!((bar2 as BarButtonItem).IsVisible&&(bar2 as BarButtonItem).IsEnabled))
                                                     continue;
                                                 lstAccessMenu.Add(new AllEventAccess
                                                 {
                                                     Content = (bar2 as BarButtonItem),
                                                     Description = (ri.Caption).ToString() + "--->" + r.Caption + "--->" + (i as BarSubItem).Content
                                                                          +"--->"+(bar as BarSubItem).Content
                                                                          + "--->" + (bar2 as BarButtonItem).Content,
                                                     KeyName = (bar2 as BarButtonItem).Name,
                                                     TabName = ri.Name,
                                                     SelectedAccess = 2,
                                                     IsVisibility = (bar2 as BarButtonItem).IsVisible
                                                 });
                                             }
                                         }
                                     }
                                     else if(bar is BarButtonItem)
                                     {
                                         if(!((bar as BarButtonItem).IsVisible&&(bar as BarButtonItem).IsEnabled))
                                             continue;
                                         lstAccessMenu.Add(new AllEventAccess
                                         {
                                             Content = (bar as BarButtonItem),
                                             Description = (ri.Caption).ToString() + "--->" + r.Caption + "--->" + (i as BarSubItem).Content
                                                           + "--->" + (bar as BarButtonItem).Content,
                                             KeyName = (bar as BarButtonItem).Name,
                                             TabName = ri.Name,
                                             SelectedAccess = 2,
                                             IsVisibility = (bar as BarButtonItem).IsVisible
                                         });
                                     }
                                 }
                             }
                             else if (i is BarButtonItem)
                             {
                                 if(!((i as BarButtonItem).IsVisible&&(i as BarButtonItem).IsEnabled))
                                     continue;
                                 lstAccessMenu.Add(new AllEventAccess
                                 {
                                     Content = (i as BarButtonItem),
                                     Description = (ri.Caption).ToString() + "--->" + r.Caption + "--->" + (i as BarButtonItem).Content,
                                     KeyName = (i as BarButtonItem).Name,
                                     TabName = ri.Name,
                                     SelectedAccess = 2,
                                     IsVisibility = (i as BarButtonItem).IsVisible
                                 });

                             }
                         }
                     }
                 }
                // On success the filled list is returned. On failure, whatever entries were added
                // before the exception are kept and returned by the catch.
                return lstAccessMenu;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the caller always receives a list and
                // never an exception from this method.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return lstAccessMenu;
            }
        }

        /// <summary>
        /// Finds the first entry whose Description equals KeyNameOfSelectedInsearchFrm and triggers
        /// its control according to its SelectedAccess code. Buttons (code 2) get PerformClick. Sub
        /// items (1), split buttons (4) and code 3 instead get their LoadedEvent raised. When
        /// duplicate descriptions exist, the earliest entry in ribbon walk order wins.
        /// </summary>
        private void callFormToExec()
        {
            try
            {
                // Only entries built with a Description, which Load_Menus sets on buttons, can
                // equal a non-null search text. If Load_Menus has never run, lstAccessMenu is
                // null, Where throws, and the catch logs the error.
                var sw = lstAccessMenu.Where(w => w.Description == KeyNameOfSelectedInsearchFrm).FirstOrDefault();
                // With no match, nothing runs and the search text is left in place.
                if (sw != null)
                {

                    // Each branch casts Content with as. A mismatched type gives null, the call
                    // throws, and the catch skips the reset lines below.
                    if (sw.SelectedAccess == 1)
                    {
                        (sw.Content as BarSubItem).RaiseEvent(new RoutedEventArgs(BarSubItem.LoadedEvent));
                    }
                    else if (sw.SelectedAccess == 2)
                    {
                        (sw.Content as BarButtonItem).PerformClick();
                    }
                    else if (sw.SelectedAccess == 3)
                    {
                        (sw.Content as BarButtonItem).RaiseEvent(new RoutedEventArgs(BarButtonItem.LoadedEvent));
                    }
                    else if (sw.SelectedAccess == 4)
                    {
                        (sw.Content as BarSplitButtonItem).RaiseEvent(new RoutedEventArgs(BarSplitButtonItem.LoadedEvent));
                    }


                    // The search box and the selected key are cleared only after a command has
                    // been triggered without an exception.
                    AtSearchHeader.Text = "";
                    KeyNameOfSelectedInsearchFrm = "";
                }
            }
            catch(Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Search button handler that runs the selected command. callFormToExec already catches its
        /// own errors, so this outer catch only covers anything thrown outside it.
        /// </summary>
        private void BTN_Top_Search(object sender, RoutedEventArgs e)
        {
            try
            {
                callFormToExec();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
           
        }

        #region Open Win


        #region Operation
        /// <summary>
        /// Opens a new Factor created with reference code 31. That same code is passed to
        /// loadFactorConfirm by the matching edit handler.
        /// </summary>
        private void RadMenuItemBuysReturns_Click(object sender, RoutedEventArgs e)
        {
            // Every handler in these regions follows the same order: show the help button, set
            // Header and TitleForm, build the control, open it, then log. Header is a fixed key,
            // and TitleForm comes from Lang.ChangLanguage with a resource key and a fallback text.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "BuyReturnFactor";
            TitleForm = Lang.ChangLanguage("Message.BackOnThePurchaseInvoice", " برگشت از خرید");
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor op = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(31,0);
            // frmPass is set before openWindowModel, so the control already has its back-reference
            // to this window when it is shown.
            op.frmPass = this;
            openWindowModel(op); // Factor buy return

            // The log entry is written after openWindowModel. In handlers without a try block, an
            // exception while opening propagates, and no log entry is written.
            new DataBase.ClassSettings().SaveLog(12);

        }
        
        /// <summary>
        /// Same flow as the buy-return handler, but with reference code 32 and log code 11.
        /// </summary>
        private void RadMenuItemSellsReturn_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SellsReturnFactor";
            TitleForm = Lang.ChangLanguage("Message.FactorForSalesReturns", " برگشت از فروش");
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy. Factor op = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(32,0);
            op.frmPass = this;
            openWindowModel(op); // Factor selle return

            new DataBase.ClassSettings().SaveLog(11);


        }

       /// <summary>
       /// Edit handlers call OpenNewUc first and then open the control returned by
       /// loadFactorConfirm. That control is built with only a reference code and no factor ID, so
       /// it takes the empty-ID path.
       /// </summary>
       private void RMIEditBuyFactorReturn_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditBuyFactorReturn";
            TitleForm = Lang.ChangLanguage("Main.EditTheBackOfThePurchaseInvoice", "ویرایش  برگشت از خرید");
            OpenNewUc();
            openWindowModel(loadFactorConfirm(31));// ویرایش فاکتور خرید 

            new DataBase.ClassSettings().SaveLog(41);
        }

       /// <summary>
       /// Uses reference code 32, matching the new-factor handler above, and log code 43.
       /// </summary>
       private void RMIEditSellFactorReturn_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditSellFactorReturn";
            TitleForm = Lang.ChangLanguage("Main.EditFactorForSalesReturns", "ویرایش  برگشت از فروش");
            OpenNewUc();
            openWindowModel(loadFactorConfirm(32));

            new DataBase.ClassSettings().SaveLog(43);
        }

        #endregion

        #region SavePish
        /// <summary>
        /// Opens a new Factor with reference code 33. The confirm, finalize and edit handlers below
        /// use the same code.
        /// </summary>
        private void RadRibbonButtonSavePishFactor_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SavePishFactor";
            TitleForm = Lang.ChangLanguage("Main.RegistrationInvoice", "ثبت پیش فاکتور");
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor op = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(33,0);
            op.frmPass = this;
            openWindowModel(op); // pish factor

            new DataBase.ClassSettings().SaveLog(24);
        }

        /// <summary>
        /// Opens a UcReportSearchPishFactor with reference 33 and second argument 4. Inside the try
        /// block, a failure while building or opening the control is logged, and no log entry is
        /// saved.
        /// </summary>
        private void RadRibbonButtonConfirm_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ConfirmPishFactor";
                TitleForm = Lang.ChangLanguage("Main.ConfirmationInvoice", "تایید پیش فاکتور");
                OpenNewUc();
                UcReportSearchPishFactor report = new UcReportSearchPishFactor(33, 4, false);
                report.frmPass = this;
                openWindowModel(report);// taid pish factor

                new DataBase.ClassSettings().SaveLog(25);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Identical to the confirm handler except for the second constructor argument (5 instead
        /// of 4), the Header key, the title and log code 26.
        /// </summary>
        private void RadRibbonButtonCorroborate_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "DefinitPishFactor";
                TitleForm = Lang.ChangLanguage("General.BeforeDecisiveFactor", "قطعی کردن پیش فاکتور");
                OpenNewUc();
                UcReportSearchPishFactor report = new UcReportSearchPishFactor(33, 5, false);
                report.frmPass = this;
                openWindowModel(report);// qatei pish factor

                new DataBase.ClassSettings().SaveLog(26);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Takes the no-ID path of loadPishFactorConfirm, so the type and IsReport defaults are not
        /// used.
        /// </summary>
        private void RRBEditePishFactor_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditePishFactor";
            TitleForm = Lang.ChangLanguage("Message.EditInvoice", "ویرایش پیش فاکتور");
            OpenNewUc();
            openWindowModel(loadPishFactorConfirm(33));// ویرایش پیس فاکتور

            new DataBase.ClassSettings().SaveLog(47);
        }

        #endregion

        #endregion

        #region Load Method to Open and Open All Window


        /// <summary>
        /// Returns an ucEditPishFactor wired to this window through frmPass. With id null, only
        /// referID is passed to the constructor, and type and IsReport are ignored. With an id, the
        /// constructor also receives type, which defaults to 4, and IsReport.
        /// </summary>
        public UserControl loadPishFactorConfirm(int referID=0,decimal? id = null, int type=4,bool IsReport=false)
        {
            if (id == null)
            {
                DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor NewForm = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor(referID);
                NewForm.frmPass = this;
                return NewForm;
            }
            else
            {
                // id is known to be non-null in this branch, so the decimal value passed is the
                // caller's ID.
                DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor NewFacID = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor(Convert.ToDecimal(id??0),referID,type,IsReport);
                NewFacID.frmPass = this;
                return NewFacID;
            }
        }

        /// <summary>
        /// Always uses the overload that takes an ID, converting a null id to 0. It also passes the
        /// SignalR hub proxy and connection, a fixed true, this window and this.dashboard, so the
        /// control can work with the dashboard connection.
        /// </summary>
        public UserControl loadDashBoardPishFactorConfirm(IHubProxy MyDashBoardProxy,HubConnection MyDashBoardConnection, int referID = 0, decimal? id = null, int type = 4, bool IsReport = false) 
        {
                DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor NewFacID = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor(Convert.ToDecimal(id ?? 0), referID, type,MyDashBoardProxy,MyDashBoardConnection,true,this, this.dashboard, IsReport);
                NewFacID.frmPass = this;
                return NewFacID;
            
        }
        
        /// <summary>
        /// Returns an ucEditHavale. With no id, it is built from referID alone. With an id,
        /// referID, the ID converted to int and a fixed 0 are passed. Unlike the factor loaders,
        /// frmPass is not set here.
        /// </summary>
        public UserControl loadHavaleConfirm(int referID=0, int? id=null)
        {
            if (id == null)
            {
                DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale NewFacID = new DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale(referID);// ویرایش حواله 
                return NewFacID;
            }
            else
            {
                DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale NewFacID = new DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale(referID, Convert.ToInt32(id ?? 0), 0);// ویرایش حواله 
                return NewFacID;
            }
        }

       
      


        /// <summary>
        /// With factorID null, returns ucEditFactor(referID, 0), and FlagShow, IsCurrency, IsReport
        /// and IsEditAll have no effect. With an ID, the factor ID comes first and referID second,
        /// followed by the four flags. For example, loadFactorConfirm(31, 5) builds ucEditFactor(5,
        /// 31, true, false, false, false).
        /// </summary>
        public UserControl loadFactorConfirm(int referID=0,int? factorID= null,bool IsCurrency=false,bool IsReport=false,bool FlagShow=true,bool IsEditAll=false)
        {
          
                if (factorID == null)
                {
                    DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor NewForm = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(referID, 0);
                    NewForm.frmPass = this;
                    return NewForm;
                }
                else
                {
                    DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor NewbackFactor = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(factorID.Value, referID,FlagShow,IsCurrency,IsReport,IsEditAll);
                    NewbackFactor.frmPass = this;
                    return NewbackFactor;
                }
          
        }

        /// <summary>
        /// Loads the people form for the given customer and collapses its delete button, so
        /// deleting cannot be done from this entry point.
        /// </summary>
        public UserControl loadEditCustomer(int customerID=0)
        {
            DefinitionsWindows.fld_Definitions.fld_People.ucPeople ucPPle = new DefinitionsWindows.fld_Definitions.fld_People.ucPeople(customerID);
            ucPPle.btnDeleteCustomer.Visibility = Visibility.Collapsed;
            return ucPPle;
        }

       

        /// <summary>
        /// Builds a reminder calendar control and passes the ID to LoadForEdit. The control is
        /// neither returned nor opened here.
        /// </summary>
        public void LoadReminderForEdit(int id)
        {
            DefinitionsWindows.fld_Reminder.ucReminderCalender frm = new DefinitionsWindows.fld_Reminder.ucReminderCalender();
            frm.LoadForEdit(id);
        }
        /// <summary>
        /// Returns the product-unit window for the given product ID without showing it. Showing it
        /// is left to the caller.
        /// </summary>
        public Window LoadProductUnit(int productid)
        {
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.WinUnitProductxaml WinUnitPro = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.WinUnitProductxaml(productid);
            return WinUnitPro;
        }

        /// <summary>
        /// Wraps the product list and formula in a report control and returns it unopened.
        /// </summary>
        public UserControl loadForeCastProduce(List<csConsumeProduceProduct> _lstProduct, csProduceList _Formule)
        {
            DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportCanProduceFormual ucRepCanPro = new DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportCanProduceFormual(_lstProduct,_Formule);
            return ucRepCanPro;
        }
        
        public UserControl loadCustomerCardex(int customerID)
        {
            DefinitionsWindows.fld_Reports.fld_CardIndex.ucCustomerCardex ucCardex = new DefinitionsWindows.fld_Reports.fld_CardIndex.ucCustomerCardex(customerID);
            return ucCardex;
         }
        public UserControl LoadRemindeDetail(int id)
        {

            DefinitionsWindows.fld_Reminder.ucReminderDetail frm = new DefinitionsWindows.fld_Reminder.ucReminderDetail(id);
            return frm;
        }

        /// <summary>
        /// Collects every descendant of parent in the logical tree that is of type T. The parent
        /// itself is never included. A parent that is not a DependencyObject is passed on as null.
        /// </summary>
        public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
        {
            List<T> logicalCollection = new List<T>();
            GetLogicalChildCollection(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }

        /// <summary>
        /// Depth-first, pre-order recursion that appends into the shared list. A matching child is
        /// added before its own children are searched, so nested matches appear after their
        /// ancestors.
        /// </summary>
        private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            System.Collections.IEnumerable children = LogicalTreeHelper.GetChildren(parent);
            foreach (object child in children)
            {
                // Logical children that are not DependencyObjects, such as plain content objects,
                // are neither added nor descended into.
                if (child is DependencyObject)
                {
                    DependencyObject depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }
                    GetLogicalChildCollection(depChild, logicalCollection);
                }
            }
        }

        /// <summary>
        /// Updates the reminder badge. A null or empty list hides the button. Otherwise the button
        /// shows the count in a red, right-aligned TextBlock at least 30 wide, so three reminders
        /// display "3".
        /// </summary>
        public void loadReminder(List<SharedDLL.fld_ControlClass.fld_Reminder.csReminder> _reminder1 = null)
        {
            try
            {
                if (_reminder1 != null && _reminder1.Count > 0)
                {
                    btnReminderCount.IsVisible = true;


                    // The factory creates a TextBlock despite the variable name. The template is
                    // rebuilt on every call, so the count shown always matches the latest list.
                    FrameworkElementFactory dockPanel = new FrameworkElementFactory(typeof(TextBlock));
                    dockPanel.SetValue(TextBlock.BackgroundProperty, Brushes.Red);
                    dockPanel.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
                    dockPanel.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Right);
                    dockPanel.SetValue(TextBlock.MinWidthProperty, 30.0);
                    dockPanel.SetValue(TextBlock.TextProperty, _reminder1.Count.ToString());
                    dockPanel.Name = "txt";

                    DataTemplate newDataTemplate = new DataTemplate() { VisualTree = dockPanel };

                    // Only the template assignment goes through the Dispatcher. The IsVisible
                    // change above runs on the calling thread.
                    this.Dispatcher.Invoke(() => btnReminderCount.ContentTemplate = newDataTemplate);

                    // Reminder1 is replaced only when the list is non-empty. An empty or null call
                    // hides the badge but keeps the previously stored reminders.
                    Reminder1 = _reminder1;

                }
                else
                {
                    btnReminderCount.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// With no bongahID, returns an ucHavaleBongah in its new-record mode, using the caller's
        /// PrintID. With an ID, referID picks the control, and PrintID is overwritten whatever the
        /// caller passed. Example: loadBongahConfirm(35, 7) builds ucHavaleBongah(35, false, 57,
        /// _bongahID: 7).
        /// </summary>
        public UserControl loadBongahConfirm(int referID = 0, int? bongahID = null, int PrintID = 0)
        {
            if (bongahID == null)
            {
                DefinitionsWindows.fld_Bongah.ucHavaleBongah NewForm = new DefinitionsWindows.fld_Bongah.ucHavaleBongah(referID, true, PrintID);
                NewForm.FrmPass = this;
                return NewForm;
            }
            else if (referID == 34)
            {
                PrintID = 56;
                DefinitionsWindows.fld_Bongah.ucHavaleBongah NewForm = new DefinitionsWindows.fld_Bongah.ucHavaleBongah(referID, false, PrintID, _bongahID: Convert.ToInt32(bongahID));
                NewForm.FrmPass = this;
                return NewForm;
            }
            else if (referID == 35)
            {
                PrintID = 57;
                DefinitionsWindows.fld_Bongah.ucHavaleBongah NewForm = new DefinitionsWindows.fld_Bongah.ucHavaleBongah(referID, false, PrintID, _bongahID: Convert.ToInt32(bongahID));
                NewForm.FrmPass = this;
                return NewForm;
            }
            else if (referID == 38 || referID == 39)
            {
                // For codes 38 and 39, a transfer control is built from referID and the ID
                // instead, and no FrmPass is set on it.
                PrintID = 58;
                DefinitionsWindows.fld_Bongah.ucTransferBongah NewForm = new DefinitionsWindows.fld_Bongah.ucTransferBongah(referID, false, true, bongahID.Value);
                return NewForm;
            }

            // Any other referID combined with a non-null bongahID returns null, so callers must be
            // ready for a null control.
            return null;
        }

        /// <summary>
        /// With no ReceiveID, returns an ucEditRecive built with no arguments, and referID and
        /// IsReport are ignored. With an ID, it passes the ID, referID, a newly created ucReceive,
        /// IsReport and a fixed false.
        /// </summary>
        public UserControl loadReceiveConfirm(int referID = 0, int? ReceiveID = null, bool IsReport = true)
        {
            if (ReceiveID == null)
            {
                DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive NewForm = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive();
                return NewForm;
            }
            else
            {
                DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive NewForm = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(ReceiveID.Value, referID, new DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(),IsReport,false);
                
                return NewForm;
            }
        }

        #endregion
    }
}
