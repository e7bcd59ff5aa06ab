/*
 * Shows the stages of one production formula on one production line in a grid, opens a production
 * register dialog for a chosen stage, and saves a new line with one use record per stage.
 * Construction loads the stages through searchA, which fills listprduce and mulProduceidPub; the
 * double-click, tab, save and row-numbering handlers all read that shared list. In form type 2 the
 * save button is hidden, and double-clicking a stage opens the register only if every dependency
 * found in the list already has a date. The list and grid are reloaded after each register dialog
 * closes. BindingProxy is a Freezable that holds one bindable value.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using Design.DefinitionsWindows.fld_Produce.fld_MultiProduce;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Data.SqlClient;
using DataBase;

using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using DevExpress.Xpf.Core;

namespace Design.DefinitionsWindows.fld_Produce.fld_ProduceLine
{
    /// <summary>
    /// Interaction logic for UcLineProduceSub.xaml
    /// </summary>
    public partial class UcLineProduceSub : UserControl
    {
        /// <summary>
        /// Passed to GetSearchLineSub to load the stages, and written to LineProduce_MultiProdId
        /// when saving.
        /// </summary>
        int idMain = 0;//شماره فرمول تولید
        string Title = "";//عنوان فرمول تولیدی
        csGetProduceOperation OperationLoad = new csGetProduceOperation();
        RepositoryService reposit = new RepositoryService();
        ClassFillList classFillList = new ClassFillList();
        /// <summary>
        /// Set through the out parameter of GetSearchLineSub on every searchA call; the tab click
        /// passes it to UcMultipleProduce.
        /// </summary>
        private int mulProduceidPub = 0;
        /// <summary>
        /// The value 2 hides the save button and is the only value for which double-clicking a row
        /// opens the register.
        /// </summary>
        private int formType = 0;
        private List<SharedDLL.fld_ControlClass.csCustomer> lstCus;
        private List<SharedDLL.fld_ControlClass.csProduct> lstProduct;
        /// <summary>
        /// Stays 0 when the three-argument constructor is used; passed to GetSearchLineSub and
        /// GetLineProduceUses.
        /// </summary>
        int IDLine = 0;
        /// <summary>
        /// Replaced on each searchA; the grid, the dependency check, saving and row numbering all
        /// read this list.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc> listprduce = new List<SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc>();
        private csLanguageManage Lang = new csLanguageManage();
        #region Constructor
        /// <summary>
        /// Customers and products are fetched before InitializeComponent, but btnSave,
        /// txtTitleListLine and dtgListShow exist only after it. The hide, title and searchA steps
        /// must therefore follow it.
        /// </summary>
        public UcLineProduceSub(int _idMain, string _Title, int _formType)
        {
            formType = _formType;
            lstCus = classFillList.GetAllCustomer(SharedClassStatic.USID, 0, 0);
            // Products are ordered by name and, when names are equal, by code.
            lstProduct = classFillList.GetProductList(null, null, null, 1, null).OrderBy(p => p.Product_Name).ThenBy(p => p.Product_Code).ToList();
            idMain = _idMain;//شماره فرمول تولید
            Title = _Title;//عنوان فرمول تولیدی
            InitializeComponent();
            if (_formType == 2)
            {
                btnSave.Visibility = Visibility.Collapsed;
            }
            txtTitleListLine.Text = Title;
            searchA();
        }
        public UcLineProduceSub(int _idMain, string _Title, int _formType,int _IdLine)
        {
            formType = _formType;
            IDLine = _IdLine;
            lstCus = classFillList.GetAllCustomer(SharedClassStatic.USID, 0, 0);
            lstProduct = classFillList.GetProductList(null, null, null, 1, null).OrderBy(p => p.Product_Name).ThenBy(p => p.Product_Code).ToList();
            idMain = _idMain;//شماره فرمول تولید
            Title = _Title;//عنوان فرمول تولیدی
            InitializeComponent();
            if (_formType == 2)
            {
                btnSave.Visibility = Visibility.Collapsed;
            }
            txtTitleListLine.Text = Title;
            searchA();
        }
        /// <summary>
        /// Only builds the XAML: no stages are loaded and formType stays 0, so double-clicks do
        /// nothing and a save would write a header with LevelCount 0.
        /// </summary>
        public UcLineProduceSub()
        {
            InitializeComponent();
        }
        
        #endregion
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtTitleListLine.Focus();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Each call builds a new UcMultipleProduce in form type 3 from the current stage list and
        /// shows it in the tree tab.
        /// </summary>
        private void AddTabProduce(int _IdMul)
        {
            try
            {
       
                int ftypeform = 3;
                UcMultipleProduce showProc = new UcMultipleProduce(_IdMul, ftypeform, listprduce);
                tbitemtree.Content = showProc;
                tbitemtree.IsSelected = true;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Sorts by ascending count of parent items, so stages with no dependencies come first. For
        /// example, counts 2, 0, 1 display as 0, 1, 2; OrderBy is stable, so ties keep their loaded
        /// order.
        /// </summary>
        private void searchA()
        {
            listprduce = OperationLoad.GetSearchLineSub(idMain, IDLine, out mulProduceidPub);
            dtgListShow.ItemsSource = listprduce.OrderBy(p => p.ParantCodeItem.Count);
        }
        private void dtgListShow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only form type 2, where saving is hidden, lets a row open the register.
                if (formType == 2)
                {
                    if (dtgListShow.SelectedIndex != -1)//اگر نتیجه یافت شد مربوط به مجموعه های فرمول هاباشد بطوریکه //اگر خالی باشد یعنی مربوط به مجموعه فرمول  نیست ابتدا تعداد نال  صفر خواهد بود 
                    {
                        // After the dependency check, the stage's own datetimes picks the mode.
                        // Null passes 0 to SeteditFormReg; otherwise it passes 1, which loads the
                        // stage's saved document header.
                        var itemlinecode = dtgListShow.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc;
                        if (itemlinecode.ParantCodeItem.Count > 0)
                        {
                            // Each parent code is looked up among the loaded stages, and a parent
                            // missing from the list is skipped. The first parent found with a null
                            // date stops here. For example, a stage with parents 4 and 7 is
                            // blocked if stage 7 has no date, even when stage 4 has one.
                            foreach (var item in itemlinecode.ParantCodeItem)
                            {

                                //صرف کل مثلا تراشکاری برای جاهای دیگر با استفاده از کد منحصر به فرد ردیف 
                                var value = listprduce.Where(w => w.CodeItem == item.PerentCodeItem).FirstOrDefault();

                                if (value != null)//اگر نتیجه یافت شد مربوط به مجموعه های فرمول هاباشد بطوریکه //اگر خالی باشد یعنی مربوط به مجموعه فرمول  نیست ابتدا تعداد نال  صفر خواهد بود 
                                {
                                    if (value.datetimes == null)//جدول مصرفی که تاریخ نال باشد تولید نخواهدشد
                                    {
                                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ThisFormulaDoesNotProduceDependence", "وابستگی این فرمول تولید نشده است")+" \n "+Lang.ChangLanguage("Message.Check", "بررسی کنید"),
                                            Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                        return;//بعبارت دیگربگو تولید فرمول را فعلا تولید نکه چون وابستگی های ان امکان تولید نگرفته اند مثلا 11 در 2 تولید نشده عوابسته به قبل از خود دارد 
                                    }
                                }
                            }
                        }
                        //اگر تاریخ که مبدا مصرف فرمول است خالی باشد زمن نمایش فرم تولید باز خواهد شد
                        if (itemlinecode.datetimes == null)
                            SeteditFormReg(itemlinecode.CodeItem.Value, 0);
                        else
                            SeteditFormReg(itemlinecode.CodeItem.Value, 1);
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Opens the register for one stage by code, seeded with the details stored in that stage's
        /// obj. After the dialog closes, copies of the details it left behind are written back into
        /// obj.
        /// </summary>
        private void Setedit(int _code)
        {
            try
            {
                var codeProduceSelect = listprduce.Where(w => w.CodeItem == _code).FirstOrDefault();//گرفتن اطلاعات تولید فرمول
                //بارگذاری اطلاعات در رکورد جدول تولید بارگذاری اطلاعات در رکورد تولید
                Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                // ObjextAllSetting is cleared before the register is built, and the stage's stored
                // details are pushed after it, in the same order SeteditFormReg uses.
                fld_Produce.fld_registernew.ucProduceRegister ucPrRegister = new fld_Produce.fld_registernew.ucProduceRegister(_code, "", false, false, 0);
                if (codeProduceSelect != null)
                {
                    Classes.StaticVariable.mainWindows.ChangeObjectCintent(codeProduceSelect.obj as List<csProduceDetail>);
                }
                Window wd = new Window();
                wd.Content = ucPrRegister;
                // ShowDialog blocks until the register window closes, so the read-back below sees
                // what the dialog left in ObjextAllSetting.
                wd.ShowDialog();
                //set current list to previus recived list
                if (ucPrRegister.producqty.Count > 0)
                {
                    // The read-back happens only when the register reports at least one produced
                    // quantity.
                    var oject_Allselected = Classes.StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;//دریافت مجدد آبجکت
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> newlelist = new List<csProduceDetail>();
                    if (oject_Allselected != null)
                    {
                        // Each detail is copied field by field, except the type. Type 2 is kept;
                        // any other type becomes 1 if TotalAmountBed is positive, else 3 if
                        // TotalAmountBes is positive, else 1. For example, type 0 with Bed 0 and
                        // Bes 50 becomes 3, and type 5 with Bed 10 becomes 1.
                        var cs = oject_Allselected.Select(c => new csProduceDetail()
                        {
                            ExpireDate = c.ExpireDate,
                            FinalStoreID = c.FinalStoreID,
                            FinalStoreName = c.FinalStoreName,
                            FiSale = c.FiSale,
                            ProduceDetail_Count = c.ProduceDetail_Count,
                            ProduceDetail_Description = c.ProduceDetail_Description,
                            ProduceDetail_Fee = c.ProduceDetail_Fee,
                            ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                            ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                            ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                            ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                            ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2)? c.ProduceDetail_ProductAndCustomerType:((c.ProduceDetail_TotalAmountBed>0) ? 1
                                                          : (c.ProduceDetail_TotalAmountBes>0)? 3
                                                          : 1),
                            ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                            ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                            ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                            ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                            ProduceDetail_Unit = c.ProduceDetail_Unit,
                            RatioSecondTofirst = c.RatioSecondTofirst,
                            RatioThirdToSecond = c.RatioThirdToSecond,
                            row = c.row,
                            SelectedFinalStore = c.SelectedFinalStore,
                            SelectedStore = c.SelectedStore,
                            StroePr = c.StroePr,
                            unit1 = c.unit1,
                            unit2 = c.unit2,
                            unit3 = c.unit3,
                            UnitOfProductlist = c.UnitOfProductlist,
                            visible = c.visible
                        });
                        newlelist = cs.ToList();
                        // The copies replace the stage's obj, so the next opening of this stage
                        // pushes these details into the register.
                        codeProduceSelect.obj = newlelist;
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// A _datevalu of 1 opens the register on the stage's saved document, found through the use
        /// record's LineProduceUse_DocId; any other value passes 0 as the document id. searchA runs
        /// after the modal dialog closes, and also when no formula header is found.
        /// </summary>
        private void SeteditFormReg(int _code,int _datevalu)
        {
            try
            {
                //جدول تولید محصول
                var cs = OperationLoad.GetLineProduceUses(_code, IDLine);//دریافت خط تولید در جدول
                var codeProduceSelect = listprduce.Where(w => w.CodeItem == _code).FirstOrDefault();//گرفتن اطلاعات تولید فرمول
              
                //فرم جدول فرمول تولید
                MultiProduceDetail Get = OperationLoad.Getlineheader(_code);
                // Without a formula header the register is not opened, but the list is still
                // reloaded below.
                if (Get != null)
                {
                    if (_datevalu == 1)
                    {
                        ProduceDocHeader gt = OperationLoad.Getdocline(cs.LineProduceUse_DocId);
                        //بارگذاری اطلاعات در رکورد جدول تولید بارگذاری اطلاعات در رکورد تولید
                        Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                        fld_Produce.fld_registernew.ucProduceRegister pr = new fld_Produce.fld_registernew.ucProduceRegister(Get.MultiProduceDetail_ProduceHeaderID.Value, Get.MultiProduceDetail_Title,
                            cs.LineProduceUse_ID, gt.ProduceDocHeader_ID);
                        if (codeProduceSelect != null)
                        {
                            Classes.StaticVariable.mainWindows.ChangeObjectCintent(codeProduceSelect.obj as List<csProduceDetail>);
                        }
                        Window windows = new Window();
                        windows.Content = pr;
                        windows.ShowDialog();
                    }
                    else
                    {
                        Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                        fld_Produce.fld_registernew.ucProduceRegister pr = new fld_Produce.fld_registernew.ucProduceRegister(Get.MultiProduceDetail_ProduceHeaderID.Value, Get.MultiProduceDetail_Title,
                           cs.LineProduceUse_ID, 0);
                        if (codeProduceSelect != null)
                        {
                            Classes.StaticVariable.mainWindows.ChangeObjectCintent(codeProduceSelect.obj as List<csProduceDetail>);
                        }
                        Window windows = new Window();
                        windows.Content = pr;
                        windows.ShowDialog();
                    }
                }
                searchA();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
     
        /// <summary>
        /// Uses the formula id returned by the most recent searchA.
        /// </summary>
        private void tbitemtree_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                AddTabProduce(mulProduceidPub);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Builds one LineProduce header and one LineProduceUse per loaded stage, each linked
        /// through the LineProduce navigation property, and passes them to SaveLineProduceSub. For
        /// example, three stages give LevelCount 3 and three uses with status 0. Only a positive
        /// result shows the success message and closes the hosting window; any other result shows
        /// nothing.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //جدول مصرف 
                //فرم جدول فرمول تولید
                List<LineProduceUse> listLineproduceunit = new List<LineProduceUse>();
                LineProduce pr1 = new LineProduce();
                pr1.LineProduce_Date = DateTime.Now;
                pr1.LineProduce_DateSet = DateTime.Now;
                pr1.LineProduce_MultiProdId = idMain;
                pr1.LineProduce_Recycle = false;
                pr1.LineProduce_Title = txtTitleListLine.Text;
                // Counts the stages in listprduce, which is 0 if none were loaded.
                pr1.LineProduce_LevelCount = listprduce.Count;
                pr1.LineProduce_USID = DataBase.ClassDataBaseGartevel7.USID;
                foreach (var item in listprduce)
                {
                    LineProduceUse lusod = new LineProduceUse();
                    lusod.LineProduceUse_Date = DateTime.Now;
                    lusod.LineProduceUse_DateSet = DateTime.Now;
                    lusod.LineProduce = pr1;//جدول خط تولید
                    // Each use refers to its stage through that stage's CodeItem.
                    lusod.LineProduceUse_MultiProdDetailID = item.CodeItem;
                    lusod.LineProduceUse_Status = 0;
                    lusod.LineProduceUse_Recycle = false;
                    lusod.LineProduceUse_USID = DataBase.ClassDataBaseGartevel7.USID;
                    listLineproduceunit.Add(lusod);
                }
                int rs = new InsertEditDeleteProduce().SaveLineProduceSub(pr1, listLineproduceunit);
                if (rs > 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded","ثبت با موفقیت انجام گردید"),
                        Lang.ChangLanguage("Header.Message","پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    Window mywindow = Window.GetWindow(this);
                    mywindow.Close();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// The next row number to hand out. It wraps back to 1 after the last stage, so the next
        /// full load of rows starts again at 1.
        /// </summary>
        private int countrow = 1; // برای استفاده در ردیف خودکار در گرید
        private void dtgListShow_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                var itm = e.Row.Item as SharedDLL.fld_ControlClass.fld_Produce.csListMultiProduc;
                itm.row = countrow;
                countrow++;
                // With 3 stages, the rows get 1, 2 and 3; after the third, countrow is 4, which is
                // greater than 3, so it resets to 1.
                if (countrow > listprduce.Count)
                    countrow = 1;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }


    /// <summary>
    /// Placed in resources, a Freezable takes part in binding, so Data can carry a bound value to
    /// elements that reach it through the resource rather than through the visual tree.
    /// </summary>
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable requires this factory when it clones; it returns a fresh, empty proxy.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        /// <summary>
        /// Backed by DataProperty, so Data can be the target of a binding and raises change
        /// notification.
        /// </summary>
        public object Data
        {
            get => GetValue(DataProperty); set => SetValue(DataProperty, value);
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
