/*
 * Keeps one form active in the centre panel (dkpCenter) and a strip of parked forms, and opens
 * ribbon and menu pages into that panel. PanelFill moves whatever control sits in dkpCenter into
 * objectListsnew under a numbered tag and adds a button with the same tag to lstOpenWindows.
 * buttonn_Click reverses this: it parks the current form the same way, then restores the form
 * whose tag the clicked button carries. CountObjectform is the shared counter that keeps entry
 * tags and button Tags in step, and PanelItemMenu is rebuilt for every new strip button.
 * PanelFill2 and the muEvent handlers run a separate notification list, lstOpenEvents, with its
 * own counter and shared menu. Each ribbon handler sets Header and a localized TitleForm, builds a
 * page control, hands it to openWindowModel and writes a SaveLog entry with a fixed code; those
 * that call OpenNewUc park the current form first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_Settings;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Installment;
using Design.DefinitionsWindows.fld_Storage.fld_Havale;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using Design.DefinitionsWindows.fld_Produce.fld_EditeProduce;
using Design.DefinitionsWindows.fld_Produce.fld_MultiProduce;
using Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using Design.DefinitionsWindows.fld_Produce.fld_ReportProduce;
using SharedDLL;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design
{
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Chooses the menu by list membership. A button held in lstOpenEvents gets
        /// PanelItemMenuEvent. Any other button gets PanelItemMenu, which is the menu most recently
        /// built by PanelFill or buttonn_Click and whose items act on the selected entry of
        /// lstOpenWindows.
        /// </summary>
        private void button_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            (sender as Button).ContextMenu = lstOpenEvents.Items.Contains(sender) ? PanelItemMenuEvent : PanelItemMenu;
        }
        private void WindowShow(UserControl susercon)
        {
        }
        /// <summary>
        /// Restores a parked form from its strip button. If a form is showing, it is parked first
        /// much as PanelFill does it, but without the cap check and without wrapping the title, so
        /// the current control is stored before the panel is cleared.
        /// </summary>
        private void buttonn_Click(object sender, RoutedEventArgs e)
        {
            if (dkpCenter.Children.Count > 0)
            {
                UserControl myobject = new UserControl();
                myobject = dkpCenter.Children[0] as UserControl;
                listobj listItem = new listobj();
                // The tag is taken before CountObjectform is incremented below, so the entry and
                // its button share the same number. For example, with the counter at 4 both get 4
                // and the counter becomes 5.
                listItem.Tagobj = CountObjectform;
                listItem.userId = ClassDataBaseAsan7.USID;
                listItem.obj = myobject;

                objectListsnew.Add(listItem);

                // An empty title falls back to the localized generic form label followed by a
                // space.
                TextBlock mytextb = new TextBlock { Text = txbTitleOpenForm.Text != "" ? (txbTitleOpenForm.Text) : (Lang.ChangLanguage("Main.Form", "فرم") + " ") };
                mytextb.HorizontalAlignment = HorizontalAlignment.Center;
                mytextb.VerticalAlignment = VerticalAlignment.Center;
                Button mybutton = new Button() { Content = mytextb, Tag = CountObjectform };
                mybutton.Click += new RoutedEventHandler(buttonn_Click);
                mybutton.MouseRightButtonUp += new MouseButtonEventHandler(button_MouseRightButtonUp);
                // PanelItemMenu is replaced, not reused, so from now on the right-click handler
                // hands this new menu to every non-event button.
                PanelItemMenu = new ContextMenu();
                MenuItem md = new MenuItem();
                MenuItem mdAll = new MenuItem();
                md.Header = Lang.ChangLanguage("General.Delete", "حذف");
                md.Click += mu_Click;
                mdAll.Header = Lang.ChangLanguage("Main.RemoveAll", "حذف همه");
                mdAll.Click += muDellAll_Click;
                PanelItemMenu.Items.Add(md);
                PanelItemMenu.Items.Add(mdAll);
                mybutton.ContextMenu = PanelItemMenu;

                lstOpenWindows.Items.Add(mybutton);
                CountObjectform = CountObjectform + 1;

            }
            // Clearing comes after parking, so the current control is already in objectListsnew
            // when it leaves the panel.
            dkpCenter.Children.Clear();
            // The clicked button's Tag is parsed back to an int to find the matching entry.
            // FirstOrDefault takes the first match in list order.
            listobj objectmyselected = objectListsnew.Where(wde => wde.Tagobj == int.Parse((sender as Button).Tag.ToString())).FirstOrDefault();
            dkpCenter.Children.Add(objectmyselected.obj as UserControl);
            // The title is read back from the button's TextBlock. A form parked without a title
            // therefore comes back titled with the fallback label.
            txbTitleOpenForm.Text = ((sender as Button).Content as TextBlock).Text.ToString();
            TitleForm = txbTitleOpenForm.Text;
            // The entry and its button are removed, so the restored form is no longer listed as
            // parked.
            objectListsnew.Remove(objectmyselected);

            lstOpenWindows.Items.Remove(sender as Button);
            // The max/min panel is shown because a form is back in the centre.
            stpMaxMin.Visibility = Visibility.Visible;
        }
        private void muEvent_Click(object sender, RoutedEventArgs e)
        {
            // The menu is reached through the clicked item's Parent, and its PlacementTarget is
            // the button the menu was opened on. If either link is missing, nothing is removed.
            ContextMenu menu = (sender as MenuItem).Parent as ContextMenu;
            Button target = menu != null ? menu.PlacementTarget as Button : null;
            if (target != null)
                lstOpenEvents.Items.Remove(target);
        }
        private void muEventDellAll_Click(object sender, RoutedEventArgs e)
        {
            // Clears only the notification buttons; parked forms in objectListsnew are not
            // touched.
            lstOpenEvents.Items.Clear();
        }
        private void muDellAll_Click(object sender, RoutedEventArgs e)
        {

            // The removal count is the number of entries carrying the current
            // ClassDataBaseAsan7.USID, but the range always starts at index 0. For example, with
            // three entries of which two belong to the current user, the first two entries in the
            // list are removed.
            objectListsnew.RemoveRange(0, objectListsnew.Where(w => w.userId == ClassDataBaseAsan7.USID).ToList().Count);
            // Every strip button goes, whatever user its entry belonged to.
            lstOpenWindows.Items.Clear();

        }
        private void mu_Click(object sender, RoutedEventArgs e)
        {
            // Works on the list's selected button, not on the button the menu was opened on. With
            // no selection (-1), nothing happens.
            if (lstOpenWindows.SelectedIndex != -1)
            {
                // The entry is matched by parsing the selected button's Tag back to an int.
                listobj objectmyselected = objectListsnew.Where(wde => wde.Tagobj == int.Parse((lstOpenWindows.SelectedItem as Button).Tag.ToString())).FirstOrDefault();
                objectListsnew.Remove(objectmyselected);
                lstOpenWindows.Items.Remove(lstOpenWindows.SelectedItem as Button);
            }
        }
        /// <summary>
        /// Parks the control currently in dkpCenter and adds its strip button. When the centre is
        /// empty, only the setting read and the RadWindow toggle take effect.
        /// </summary>
        public void PanelFill(string _FormName)
        {
            // Setting code 302 supplies the cap on parked-form buttons. Without that row,
            // countOfPanelForm keeps its earlier value.
            if (SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 302).FirstOrDefault() != null)
                countOfPanelForm = SettingLoadPanel.Where(w => w.SettingsGeneral_Code.Value == 302).FirstOrDefault().SettingsGeneral_intValue.Value;
            // Setting Expanded to false and then true leaves RadWindow expanded, whatever its
            // prior state.
            RadWindow.Expanded = false;
            RadWindow.Expanded = true;

            if (dkpCenter.Children.Count > 0)
            {

                // With a cap of 5 and five buttons listed, the oldest button at index 0 is dropped
                // before the new one is added, leaving five. A cap of 0 or less means no limit.
                // Only the button is removed here; objectListsnew is not changed by this step.
                if (lstOpenWindows.Items.Count >= countOfPanelForm && countOfPanelForm > 0)
                {
                    lstOpenWindows.Items.Remove(lstOpenWindows.Items[0]);
                }

                listobj listItem = new listobj();
                listItem.Tagobj = CountObjectform;
                listItem.userId = ClassDataBaseAsan7.USID; ;
                listItem.obj = (dkpCenter.Children[0]) as UserControl;

                objectListsnew.Add(listItem);

                TextBlock mytextb = new TextBlock { Text = txbTitleOpenForm.Text != "" ? (txbTitleOpenForm.Text) : (Lang.ChangLanguage("Main.Form", "فرم") + " ") };
                mytextb.HorizontalAlignment = HorizontalAlignment.Center;
                mytextb.VerticalAlignment = VerticalAlignment.Center;
                // Unlike in buttonn_Click, the title wraps inside the strip button.
                mytextb.TextWrapping = TextWrapping.Wrap;
                Button mybutton = new Button() { Content = mytextb, Tag = CountObjectform };

                mybutton.Click += new RoutedEventHandler(buttonn_Click);
                mybutton.MouseRightButtonUp += new MouseButtonEventHandler(button_MouseRightButtonUp);
                PanelItemMenu = new ContextMenu();
                MenuItem md = new MenuItem();
                MenuItem mdAll = new MenuItem();
                md.Header = Lang.ChangLanguage("General.Delete", "حذف");
                md.Click += mu_Click;
                mdAll.Header = Lang.ChangLanguage("Main.RemoveAll", "حذف همه");
                mdAll.Click += muDellAll_Click;
                PanelItemMenu.Items.Add(md);
                PanelItemMenu.Items.Add(mdAll);
                mybutton.ContextMenu = PanelItemMenu;

                lstOpenWindows.Items.Add(mybutton);
                CountObjectform = CountObjectform + 1;
                // The centre is emptied for the next form, and stpMaxMin is hidden because nothing
                // is shown. OpenNewUc shows it again right after this call.
                dkpCenter.Children.Clear();
                stpMaxMin.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Adds a notification button to lstOpenEvents whose text includes ID. It has no Click
        /// handler, so its only actions are the delete items in its context menu.
        /// </summary>
        public void PanelFill2(string ID)
        {
            TextBlock mytextb = new TextBlock { Text = "پیش فاکتور به شماره  " + ID + " ثبت شده است" };
            mytextb.HorizontalAlignment = HorizontalAlignment.Center;
            mytextb.VerticalAlignment = VerticalAlignment.Center;
            mytextb.TextWrapping = TextWrapping.Wrap;
            // The Tag comes from CountObjectEventform, a counter kept apart from the one used for
            // parked forms.
            Button mybutton = new Button() { Content = mytextb, Tag = CountObjectEventform };
            mybutton.MouseRightButtonUp += new MouseButtonEventHandler(button_MouseRightButtonUp);
            MenuItem md = new MenuItem();
            MenuItem mdAll = new MenuItem();
            md.Header = Lang.ChangLanguage("General.Delete", "حذف");
            // These items use the event handlers, which act on lstOpenEvents.
            md.Click += muEvent_Click;
            mdAll.Header = Lang.ChangLanguage("Main.RemoveAll", "حذف همه");
            mdAll.Click += muEventDellAll_Click;
            // PanelItemMenuEvent is not recreated here, so each call adds two more items to the
            // same shared menu, which every event button uses.
            PanelItemMenuEvent.Items.Add(md);
            PanelItemMenuEvent.Items.Add(mdAll);
            mybutton.ContextMenu = PanelItemMenuEvent;

            lstOpenEvents.Items.Add(mybutton);
            CountObjectEventform = CountObjectEventform + 1;

        }
        private void RRBSettingSettingsProgram_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "SettingSettingsProgram";
            TitleForm = Lang.ChangLanguage("Main.ProgramOptions", "تنظیمات  برنامه");
            // OpenNewUc parks the current form before the settings page is created, so the earlier
            // page stays reachable from the strip.
            OpenNewUc();
            UcMainSetting pgMainSetting = new UcMainSetting();
            openWindowModel(pgMainSetting);

            ClassSettings _classsettings = new ClassSettings();
            // Every handler here passes 0 as the second SaveLog argument; only the first code
            // differs per page.
            _classsettings.SaveLog(179, 0);
        }

        /// <summary>
        /// Opens the people page without calling OpenNewUc, so this handler does not park the
        /// current centre control before openWindowModel runs.
        /// </summary>
        private void RRBDefinationCustomerCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "DefinationCustomerCustomer";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionOfIndividualPersons",
                "تعاریف اشخاص تعریف اشخاص");

            var pg = new ucPeople(0);
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(152, 0);
        }

        private void RMIDefinationCustomerCustomer_Click(object sender, RoutedEventArgs e)
        {
            // The menu path opens the people page only while RadMenuItemNewCustomer is visible and
            // enabled, so hiding or disabling that item also blocks this entry point.
            if (RadMenuItemNewCustomer.IsVisible && RadMenuItemNewCustomer.IsEnabled)
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "DefinationCustomerCustomer";
                TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionOfIndividualPersons",
                    " تعریف اشخاص");

                var pg = new ucPeople(0);
                openWindowModel(pg);
                ClassSettings _classsettings = new ClassSettings();

                _classsettings.SaveLog(152, 0);
            }
        }

        /// <summary>
        /// PanelFill collapses stpMaxMin when it parks a form, so it is made visible afterwards.
        /// Reversing these two calls would leave it hidden whenever a form was parked.
        /// </summary>
        private void OpenNewUc()
        {
            PanelFill("");
            stpMaxMin.Visibility = Visibility.Visible;
        }

        private void RadRibbonGroupProduceFormula_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ProduceFormula";
            TitleForm = Lang.ChangLanguage("General.ProduceSade", "ثبت تولید ساده");
            OpenNewUc();
            ucProduceFormulaDefine pgProduce = new ucProduceFormulaDefine();
            openWindowModel(pgProduce);

            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(191, 0);
        }



        /// <summary>
        /// Stores the object that pages exchange through ObjextAllSetting. Several produce handlers
        /// below reset it to null before opening their page.
        /// </summary>
        public void ChangeObjectCintent(object ReciveObj)
        {
            ObjextAllSetting = ReciveObj;
        }

        /// <summary>
        /// Builds the installment page from the fld_Edits namespace, fully qualified to pick it
        /// over the imported ucSearchInstallment of the same name.
        /// </summary>
        private void RadRibbonButtonEdititInstallments_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstallmentEditsInstallments";
            TitleForm = Lang.ChangLanguage("Main.PaymentByInstallmentsEditing",
                "اقساط اصلاحات ویرایش اقساط");

            var pg = new Design.DefinitionsWindows.fld_Edits.fld_Installment.ucSearchInstallment();
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(203, 0);
        }
        private void RadRibbonGroupProduceFormulaPer_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ProduceFormulaPer";
            TitleForm = Lang.ChangLanguage("General.ProduceFormula", "تعاریف - فرمول تولید");
            // Resetting through Classes.StaticVariable.mainWindows leaves no object from an
            // earlier page in ObjextAllSetting when this page opens.
            Classes.StaticVariable.mainWindows.ObjextAllSetting = null;

            ucProduceRegister pgProduce = new ucProduceRegister(1, 2, false, 0);
            // frmPass gives the page a reference back to this window.
            pgProduce.frmPass = this;
            openWindowModel(pgProduce);
            ClassSettings _classsettings = new ClassSettings();
            _classsettings.SaveLog(189, 0);
        }

        private void RadRibbonGroupProduceFormulaPerEdit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ProduceFormulaPerEdit";
            TitleForm = Lang.ChangLanguage("General.ProduceFormulaEdit", "تعاریف - ویرایش فرمول تولید");
            Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
            // Uses the same UcAdvancedProduceReg type as loadFormuleProduceConfirm, but through
            // its bool constructor with true.
            UcAdvancedProduceReg pgProduceEdit = new UcAdvancedProduceReg(true);
            openWindowModel(pgProduceEdit);
            ClassSettings _classsettings = new ClassSettings();
            _classsettings.SaveLog(776, 0);

        }
        private void RadRibbonGroupMultiProduce_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MultiProduce";
            TitleForm = Lang.ChangLanguage("General.MultiProduceFormula", "تعاریف - تولید پیشرفته چند مرحله ای");
            Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
            UcMultipleProduce pgMultiProduce = new UcMultipleProduce();
            openWindowModel(pgMultiProduce);
            ClassSettings _classsettings = new ClassSettings();
            _classsettings.SaveLog(190, 0);

        }



        private void RRBInstalmentPayInstallmentsFactor_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstalmentInstalmentPayInstallmentsFactor";
            TitleForm = Lang.ChangLanguage("Main.PaymentByInstallmentsBecomeInstallment", "تبدیل به قسط");

            // Unlike the receipt and settlement handlers below, this uses the factor search page,
            // not ucSearchInstallment.
            ucSearchInstalmentFactor pg = new ucSearchInstalmentFactor();
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(201, 0);

        }

        private void RRBInstalmentInstalmentPayInstallments_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstalmentInstalmentPayInstallments";
            TitleForm = Lang.ChangLanguage("Main.GetInstallmentsInstallmentsInstallments", "دریافت قسط");

            ucSearchInstallment pg = new ucSearchInstallment();
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(200, 0);

        }

        private void RRBJurnalPermenent_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ConvertJurnalToPermenent";
            TitleForm = Lang.ChangLanguage("Main.TemporaryPermanentConvertPaperDocuments",
                "تبدیل  سند روزنامه  موقت به دائم");

            // Uses the same ucPermenent page as the permanent-to-definite handler below, built
            // with 0 instead of 1.
            ucPermenent pg = new ucPermenent(0);
            openWindowModel(pg);

            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(110, 0);
        }

        private void RRBJurnalDefinate_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ConvertPermenentToDefinate";
            TitleForm = Lang.ChangLanguage("Main.TheFinalDocumentWillBecomePermanent",
                "تبدیل سند روزنامه دائم به قطعی");

            ucPermenent pg = new ucPermenent(1);
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();
            _classsettings.SaveLog(111, 0);
        }






        private void RadRibbonGroupProduceFormulaPerdef_Click(object sender, RoutedEventArgs e)
        {
            // Any failure while building or opening the page goes to ClassExceptions.exeption
            // instead of escaping the click handler.
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "RegisterProduceFormulaPerdef";
                TitleForm = Lang.ChangLanguage("General.ProduceFormula", "ثبت تولید پیشرفته");

                OpenNewUc();
                // Called with its defaults, loadFormuleProduceConfirm returns a fresh
                // UcAdvancedProduceReg from the parameterless constructor.
                openWindowModel( loadFormuleProduceConfirm());

                ClassSettings _classsettings = new ClassSettings();
                _classsettings.SaveLog(192, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A ProduceID of 0, the default, returns a page from the parameterless constructor and
        /// ignores the other three arguments. Any other value passes all four arguments to the
        /// constructor.
        /// </summary>
        public UserControl loadFormuleProduceConfirm(int ProduceID = 0, Report.SQLReport.Controls.ShowOperation.UcReportSearchPishProduceDetail _PishProduceDetail=null, List<int> formulas = null, decimal PishProduce_Count=0)
        {
            if(ProduceID == 0)
            {
                UcAdvancedProduceReg _fromuleReg = new UcAdvancedProduceReg();
                return _fromuleReg;
            }
            else
            {
                UcAdvancedProduceReg _fromuleReg = new UcAdvancedProduceReg(ProduceID, _PishProduceDetail, formulas, PishProduce_Count);
                return _fromuleReg;
            }

        }
        private void RRBInstalmentInstalmentClearingInstalment_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstalmentInstalmentClearingInstalment";
            TitleForm = Lang.ChangLanguage("Main.FullSettlementPaymentInstallmentPayment",
                "تسویه کامل قسط");

            // The true argument is the only difference from the plain receipt handler above, which
            // uses the parameterless constructor.
            ucSearchInstallment pg = new ucSearchInstallment(true);
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(202, 0);

        }

        private void RadRibbonButtonAllInstallments_Click_1(object sender, RoutedEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstalmentReportShowInstalment";
            TitleForm = Lang.ChangLanguage("Main.PaymentByInstallmentsReportsShow",
                "گزارشات نمایش اقساط");

            // This ucSearchInstallment comes from the reports namespace. It is fully qualified to
            // avoid the same-named class imported for the receipt handlers.
            var pg = new Design.DefinitionsWindows.fld_Reports.fld_Installment.ucSearchInstallment(true);
            openWindowModel(pg);


            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(204, 0);
        }

        private void RadRibbonButtonEditReportInstallments_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "InstalmentReportEditInstalmentNote";
            TitleForm = Lang.ChangLanguage("Main.PaymentReformOffice", "گزارشات دفتر اصلاحات اقساط ");

            // Like the report above, it is fully qualified from the reports installment namespace.
            var pg = new Design.DefinitionsWindows.fld_Reports.fld_Installment.ucSearchEditInstallment();
            openWindowModel(pg);


            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(205, 0);
        }

        private void RadRibbonGroupProduceFormulaReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "ProduceFormulaReport";
                TitleForm = Lang.ChangLanguage("General.ProduceFormulaReport", " گزارشات - لیست سندهای تولید ");

                // Uses the same control as the produce-edit handler below, but built with (true,
                // false, 0) instead of the parameterless constructor.
                UcEditeProduce ucProdEnter = new UcEditeProduce(true, false, 0);
                openWindowModel(ucProdEnter);

                ClassSettings _classsettings = new ClassSettings();

                _classsettings.SaveLog(460, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void RadRibbonGroupMultiProducedef_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "RegisterMultiProducedef";
                TitleForm = Lang.ChangLanguage("General.MultiProduce", "ثبت تولید چند مرحله ای");

                // Opens the multi-stage register list without calling OpenNewUc first, unlike the
                // advanced register handler above.
                UcMultiProducReglist pgProduceMultiReg = new UcMultiProducReglist();
                openWindowModel(pgProduceMultiReg);

                ClassSettings _classsettings = new ClassSettings();
                _classsettings.SaveLog(193, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void RadRibbonButtonSaveOrder_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "SaveOrderFactor";
            TitleForm = Lang.ChangLanguage("General.RegisterOrder", "ثبت سفارش");
            // Factor gets 46 and 0, and frmPass links it back to this window. The order-edit
            // handler below passes the same 46 to loadPishFactorConfirm.
            Factor pg = new Factor(46, 0);
            pg.frmPass = this;
            openWindowModel(pg);
            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(109, 0);

        }
        private void RRBEditeOrderFactor_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "EditeOrderFactor";
            TitleForm = Lang.ChangLanguage("Message.EditOrder", "ویرایش سفارش");
            // The page comes from loadPishFactorConfirm, and its return value goes straight to
            // openWindowModel.
            openWindowModel(loadPishFactorConfirm(46,null, 4, false));

            ClassSettings _classsettings = new ClassSettings();

            _classsettings.SaveLog(116, 0);
        }

        private void RRBstorageEnterExiteRegHavale_Click(object sender, RoutedEventArgs e)
        {
            // The transfer page opens only while RadMenuItemSaveEnterHavale is visible and
            // enabled, so disabling that item blocks this entry point too.
            if (RadMenuItemSaveEnterHavale.IsVisible && RadMenuItemSaveEnterHavale.IsEnabled)
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "storageEnterExiteRegHavale";
                TitleForm = Lang.ChangLanguage("Main.StorageEntryExitRegistration",
                    "انبارداری- ثبت حواله ورود");

                OpenNewUc();
                // ucHavale receives dkpCenter itself, so it holds a direct reference to the centre
                // panel.
                ucHavale pg = new ucHavale(34, dkpCenter);
                openWindowModel(pg);

                ClassSettings _classsettings = new ClassSettings();

                _classsettings.SaveLog(180, 0);
            }
        }

        private void RadRibbonGroupProduceFormulaPeredit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "ProduceFormulaPeredit";
                TitleForm = Lang.ChangLanguage("General.ProduceFormulaPeredit", " گزارشات -  ویرایش اسناد تولید");
                UcEditeProduce pgProduceEdit = new UcEditeProduce();
                openWindowModel(pgProduceEdit);

                ClassSettings _classsettings = new ClassSettings();

                _classsettings.SaveLog(456, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        private void RadMenuItemproducedp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;

                Header = "Reportproducedp";

                TitleForm = Lang.ChangLanguage("General.Producedp", "گزارشات -  کالاهای تولید شده");

                // UcRepProducedProduct is built with 3. The log code 459 is recorded only after
                // openWindowModel returns without throwing.
                UcRepProducedProduct pgProduceReport = new UcRepProducedProduct(3);
                openWindowModel(pgProduceReport);

                ClassSettings _classsettings = new ClassSettings();

                _classsettings.SaveLog(459, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }


    }
}
