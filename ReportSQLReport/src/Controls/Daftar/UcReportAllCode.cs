using AccountingDataContext;
using Report.SQLReport.Controls.Daftar;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Report.SQLReport.Controls.Daftar
{
    public class UcReportAllCode : UserControl, IComponentConnector, IStyleConnector
    {
        internal Grid grdMain;
        internal ComboBox cmbType;
        internal ComboBoxItem cmbItemSponsor;
        internal ComboBoxItem cmbItemReagent;
        internal ComboBoxItem cmbItemSponsor1;
        internal ComboBoxItem cmbItemReagent2;
        internal ComboBoxItem cmbItemSponsor3;
        internal ComboBoxItem cmbItemReagent4;
        internal ComboBoxItem cmbItemSponsor5;
        internal ComboBoxItem cmbItemReagent6;
        internal ComboBoxItem cmbItemReagent15;
        internal ComboBoxItem cmbItemSponsor7;
        internal ComboBoxItem cmbItemSponsor8;
        internal ComboBoxItem cmbItemReagent9;
        internal ComboBoxItem cmbItemSponsor10;
        internal ComboBoxItem cmbItemSponsor11;
        internal ComboBoxItem cmbItemSponsor12;
        internal ComboBoxItem cmbItemSponsor13;
        internal ComboBoxItem cmbItemSponsor14;
        internal TextBox txtSearch;
        internal AsanControls.AsanNumericTextBox txtValue;
        internal DevExpress.Xpf.Grid.GridControl grdAllCheck;
        internal DevExpress.Xpf.Grid.GridColumn colDocNumber;
        internal DevExpress.Xpf.Grid.GridColumn colIDLast;
        internal DevExpress.Xpf.Grid.GridColumn setusid;
        internal DevExpress.Xpf.Grid.GridColumn delusid;
        internal DevExpress.Xpf.Grid.GridColumn colShow;
        internal DevExpress.Xpf.Grid.TableView viewdev;
        private bool _contentLoaded;
        private int ReferID = 1;

        public UcReportAllCode()
        {
            this.InitializeComponent();
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    List<csAllCheck> list = new List<csAllCheck>();
                    this.ReferID = int.Parse((this.cmbType.SelectedItem as ComboBoxItem).ContentStringFormat);
                    using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        List<User> users = db.Users.ToList();
                        if (this.ReferID == 1 || this.ReferID == 2 || this.ReferID == 31 || this.ReferID == 32 || this.ReferID == 38)
                        {
                            int row = 1;
                            List<Factor> factors = db.Factors.Where(w => w.Factor_FactorNum == int.Parse(this.txtSearch.Text) && w.Factor_ReferID == this.ReferID).ToList();
                            foreach (Factor item in factors)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.Factor_ID;
                                check.IDLast = item.Factor_EditID;
                                check.Date = item.Factor_FactorDate;
                                check.DateSet = item.Factor_DateSet;
                                check.RecycleDate = item.Factor_RecycleDateSet;
                                check.RecycleUSID = item.Factor_RecycleUSID;
                                check.USID = item.Factor_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.Factor_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.Factor_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.Factor_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.Factor_FactorNum ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 3 || this.ReferID == 4)
                        {
                            int row = 1;
                            List<RecivePayment> payments = db.RecivePayments.Where(w => w.RecivePayment_FishID == int.Parse(this.txtSearch.Text) && w.RecivePayment_ReferID == this.ReferID).ToList();
                            foreach (RecivePayment item in payments)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.RecivePayment_ID;
                                check.IDLast = item.RecivePayment_EditID;
                                check.Date = item.RecivePayment_Date;
                                check.DateSet = item.RecivePayment_DateSet;
                                check.RecycleDate = item.RecivePayment_RecycleDateSet;
                                check.RecycleUSID = item.RecivePayment_RecycleUSID;
                                check.USID = item.RecivePayment_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.RecivePayment_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.RecivePayment_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.RecivePayment_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.RecivePayment_FishID ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 34 || this.ReferID == 35 || this.ReferID == 39)
                        {
                            int row = 1;
                            this.ReferID = this.ReferID == 39 ? 38 : this.ReferID;
                            List<Havale> havales = db.Havales.Where(w => w.Havale_FishID == int.Parse(this.txtSearch.Text) && w.Havale_ReferID == this.ReferID).ToList();
                            foreach (Havale item in havales)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.Havale_ID;
                                check.IDLast = item.Havale_EditID;
                                check.Date = item.Havale_Date;
                                check.DateSet = item.Havale_DateSet;
                                check.RecycleDate = item.Havale_RecycleDateSet;
                                check.RecycleUSID = item.Havale_RecycleUSID;
                                check.USID = item.Havale_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.Havale_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.Havale_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.Havale_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.Havale_FishID ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 48)
                        {
                            int row = 1;
                            List<ProduceDocHeader> headers = db.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == int.Parse(this.txtSearch.Text)).ToList();
                            foreach (ProduceDocHeader item in headers)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.ProduceDocHeader_ID;
                                check.Date = item.ProduceDocHeader_Date;
                                check.DateSet = item.ProduceDocHeader_DateSet;
                                check.RecycleDate = item.ProduceDocHeader_RecycleDateSet;
                                check.RecycleUSID = item.ProduceDocHeader_RecycleUSID;
                                check.USID = item.ProduceDocHeader_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.ProduceDocHeader_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.ProduceDocHeader_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.ProduceDocHeader_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.ProduceDocHeader_CodeDocManually ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 49)
                        {
                            int row = 1;
                            List<ProduceHeader> headers = db.ProduceHeaders.Where(w => w.ProduceHeader_Code == int.Parse(this.txtSearch.Text)).ToList();
                            foreach (ProduceHeader item in headers)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.ID;
                                check.Date = item.ProduceHeader_Date;
                                check.DateSet = item.ProduceHeader_DateSet;
                                check.RecycleDate = item.ProduceHeader_RecycleDateSet;
                                check.RecycleUSID = item.ProduceHeader_RecycleUSID;
                                check.USID = item.ProduceHeader_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.ProduceHeader_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.ProduceHeader_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.ProduceHeader_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.ProduceHeader_Code ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 0)
                        {
                            int row = 1;
                            List<AccountingDocument> documents = db.AccountingDocuments.Where(w => w.AccountingDocument_IDCode == int.Parse(this.txtSearch.Text)).ToList();
                            foreach (AccountingDocument item in documents)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.AccountingDocument_ID;
                                check.Date = item.AccountingDocument_DateDoc;
                                check.DateSet = item.AccountingDocument_DateSet;
                                check.RecycleDate = item.AccountingDocument_RecycleDateSet;
                                check.RecycleUSID = item.AccountingDocument_RecycleUSID;
                                check.USID = item.AccountingDocument_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.AccountingDocument_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.AccountingDocument_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.AccountingDocument_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.AccountingDocument_IDCode ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 51)
                        {
                            int row = 1;
                            List<CurrencyOrder> orders = db.CurrencyOrders.Where(w => w.CurrencyOrder_FishID == int.Parse(this.txtSearch.Text) && w.CurrencyOrder_ReferID == this.ReferID).ToList();
                            foreach (CurrencyOrder item in orders)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.CurrencyOrder_ID;
                                check.IDLast = item.CurrencyOrder_EditID;
                                check.Date = item.CurrencyOrder_Date;
                                check.DateSet = item.CurrencyOrder_DateSet;
                                check.RecycleDate = item.CurrencyOrder_RecycleDateSet;
                                check.RecycleUSID = item.CurrencyOrder_RecycleUSID;
                                check.USID = item.CurrencyOrder_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.CurrencyOrder_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.CurrencyOrder_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.CurrencyOrder_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.CurrencyOrder_FishID ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 33 || this.ReferID == 46)
                        {
                            int row = 1;
                            List<PishFactor> pishFactors = db.PishFactors.Where(w => w.PishFactor_FactorNum == int.Parse(this.txtSearch.Text) && w.PishFactor_ReferID == this.ReferID).ToList();
                            foreach (PishFactor item in pishFactors)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.PishFactor_ID;
                                check.IDLast = item.PishFactor_EditID;
                                check.Date = item.PishFactor_FactorDate;
                                check.DateSet = item.PishFactor_DateSet;
                                check.RecycleUSID = item.PishFactor_RecycleUSID;
                                check.USID = item.PishFactor_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.PishFactor_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.PishFactor_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.PishFactor_Recycle == true ? "حذف شده" : "";
                                check.FactorNumber = item.PishFactor_FactorNum ?? 0;
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                        else if (this.ReferID == 50)
                        {
                            int row = 1;
                            List<Check> cheques = db.Checks.Where(w => w.Check_SerialID == this.txtSearch.Text).ToList();
                            foreach (Check item in cheques)
                            {
                                csAllCheck check = new csAllCheck();
                                check.Row = row++;
                                check.IDNew = item.Check_ID;
                                check.IDLast = item.Check_EditID;
                                check.Date = item.Check_CalendarDate;
                                check.DateSet = item.Check_DateSet;
                                check.RecycleDate = item.Check_RecycleDateSet;
                                check.RecycleUSID = item.Check_RecycleUSID;
                                check.USID = item.Check_USID;
                                check.RecycleUSIDName = users.Where(w => w.Users_ID == item.Check_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.USIDName = users.Where(w => w.Users_ID == item.Check_USID).Select(w => w.Users_UserName).FirstOrDefault();
                                check.Recycle = item.Check_Recycle == true ? "حذف شده" : "";
                                list.Add(check);
                            }
                            this.grdAllCheck.ItemsSource = null;
                            this.grdAllCheck.ItemsSource = list;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ReferID = int.Parse((this.cmbType.SelectedItem as ComboBoxItem).ContentStringFormat);
                if (this.ReferID == 1 || this.ReferID == 2 || this.ReferID == 31 || this.ReferID == 32)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 2000;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 38)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1005;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 3 || this.ReferID == 4)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 3000;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 34 || this.ReferID == 35)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1011;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    callForm.ReferId = this.ReferID;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 39)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1013;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 48)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1010;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 49)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1010;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 0)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 1014;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 51)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 3000;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 33 || this.ReferID == 46)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 6000;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
                else if (this.ReferID == 50)
                {
                    int id = (this.grdAllCheck.SelectedItem as csAllCheck).IDNew;
                    ClassCallForm callForm = new ClassCallForm();
                    callForm.formType = 3000;
                    callForm.idforCall = id;
                    callForm.NumForcall = 0;
                    callForm.fishId = 0m;
                    (this.Parent as DockPanel).RaiseEvent(new RoutedEventArgs(FrameworkElement.UnloadedEvent, callForm));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (e.Key == Key.Return)
                    {
                        long value = 0L;
                        long.TryParse(this.txtValue.Text, out value);
                        List<SharedDLL.usp_FindDifferenceInAccountingDocumentResult> differences = SharedDLL.SharedClassStatic.gartevel_dbGartevel7_Shared.usp_FindDifferenceInAccountingDocument(value).ToList();
                        List<User> users = db.Users.ToList();
                        List<csAllCheck> list = new List<csAllCheck>();
                        foreach (SharedDLL.usp_FindDifferenceInAccountingDocumentResult item in differences)
                        {
                            csAllCheck check = new csAllCheck();
                            check.Row = int.Parse(item.radif.ToString());
                            check.IDNew = item.AccountingDocument_ID;
                            check.IDLast = 0;
                            check.Date = item.AccountingDocument_DateDoc;
                            check.DateSet = item.AccountingDocument_DateSet;
                            check.RecycleDate = item.AccountingDocument_RecycleDateSet;
                            check.RecycleUSID = item.AccountingDocument_RecycleUSID;
                            check.USID = item.AccountingDocument_USID;
                            check.TypeDocument = item.Refer_Name;
                            check.RecycleUSIDName = users.Where(w => w.Users_ID == item.AccountingDocument_RecycleUSID).Select(w => w.Users_UserName).FirstOrDefault();
                            check.USIDName = users.Where(w => w.Users_ID == item.AccountingDocument_USID).Select(w => w.Users_UserName).FirstOrDefault();
                            check.Recycle = item.AccountingDocument_Recycle == true ? "حذف شده" : "";
                            check.FactorNumber = item.AccountingDocument_BillNumber ?? 0;
                            check.AccountingNumber = item.AccountingDocument_IDCode;
                            list.Add(check);
                        }
                        this.grdAllCheck.ItemsSource = null;
                        this.grdAllCheck.ItemsSource = list;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/Report;component/sqlreport/controls/daftar/ucreportallcode.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.grdMain = (Grid)target;
                    return;
                case 2:
                    this.cmbType = (ComboBox)target;
                    return;
                case 3:
                    this.cmbItemSponsor = (ComboBoxItem)target;
                    return;
                case 4:
                    this.cmbItemReagent = (ComboBoxItem)target;
                    return;
                case 5:
                    this.cmbItemSponsor1 = (ComboBoxItem)target;
                    return;
                case 6:
                    this.cmbItemReagent2 = (ComboBoxItem)target;
                    return;
                case 7:
                    this.cmbItemSponsor3 = (ComboBoxItem)target;
                    return;
                case 8:
                    this.cmbItemReagent4 = (ComboBoxItem)target;
                    return;
                case 9:
                    this.cmbItemSponsor5 = (ComboBoxItem)target;
                    return;
                case 10:
                    this.cmbItemReagent6 = (ComboBoxItem)target;
                    return;
                case 11:
                    this.cmbItemReagent15 = (ComboBoxItem)target;
                    return;
                case 12:
                    this.cmbItemSponsor7 = (ComboBoxItem)target;
                    return;
                case 13:
                    this.cmbItemSponsor8 = (ComboBoxItem)target;
                    return;
                case 14:
                    this.cmbItemReagent9 = (ComboBoxItem)target;
                    return;
                case 15:
                    this.cmbItemSponsor10 = (ComboBoxItem)target;
                    return;
                case 16:
                    this.cmbItemSponsor11 = (ComboBoxItem)target;
                    return;
                case 17:
                    this.cmbItemSponsor12 = (ComboBoxItem)target;
                    return;
                case 18:
                    this.cmbItemSponsor13 = (ComboBoxItem)target;
                    return;
                case 19:
                    this.cmbItemSponsor14 = (ComboBoxItem)target;
                    return;
                case 20:
                    this.txtSearch = (TextBox)target;
                    this.txtSearch.KeyUp += new System.Windows.Input.KeyEventHandler(this.TextBox_KeyUp);
                    return;
                case 21:
                    this.txtValue = (AsanControls.AsanNumericTextBox)target;
                    ((UIElement)this.txtValue).KeyDown += new System.Windows.Input.KeyEventHandler(this.txtValue_KeyDown);
                    return;
                case 22:
                    this.grdAllCheck = (DevExpress.Xpf.Grid.GridControl)target;
                    return;
                case 23:
                    this.colDocNumber = (DevExpress.Xpf.Grid.GridColumn)target;
                    return;
                case 24:
                    this.colIDLast = (DevExpress.Xpf.Grid.GridColumn)target;
                    return;
                case 25:
                    this.setusid = (DevExpress.Xpf.Grid.GridColumn)target;
                    return;
                case 26:
                    this.delusid = (DevExpress.Xpf.Grid.GridColumn)target;
                    return;
                case 27:
                    this.colShow = (DevExpress.Xpf.Grid.GridColumn)target;
                    return;
                case 29:
                    this.viewdev = (DevExpress.Xpf.Grid.TableView)target;
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IStyleConnector.Connect(int connectionId, object target)
        {
            if (connectionId != 28)
            {
                return;
            }
            ((Button)target).Click += new RoutedEventHandler(this.btnShow_Click);
        }
    }
}
