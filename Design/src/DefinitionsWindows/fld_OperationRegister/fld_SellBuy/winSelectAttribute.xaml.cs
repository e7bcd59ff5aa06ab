/*
 * Lets the user pick one value per product attribute for either a ClassFactorDetail row or a
 * csProduceDetail, depending on which constructor is used. On load, the grid is filled with every
 * attribute from Load_Attributes. Entries already in lstAttribute are then matched to grid rows so
 * their values appear preselected. Every way of leaving the window goes through Close, so
 * Window_Closing always runs. It rebuilds lstAttribute and a comma-separated title from the grid
 * rows that have a value, then writes both onto factorRow and producedetail. The delete button
 * clears the list and sets IsDelete, so that rebuild is skipped and an empty selection is written
 * back.
 */
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winSelectAttribute.xaml
    /// </summary>
    public partial class winSelectAttribute : Window
    {
        /// <summary>
        /// When the caller's detail already has a list, this is that same list object, so Clear and
        /// Add in SaveAttribute change the caller's list in place.
        /// </summary>
        public List<csDynamicAttributeProduct> lstAttribute { get; set; }
        /// <summary>
        /// The target not passed to a constructor keeps this default object, so Window_Closing can
        /// write to both targets without a null check.
        /// </summary>
        ClassFactorDetail factorRow = new ClassFactorDetail();
        csProduceDetail producedetail = new csProduceDetail();
        csProduceDetail factorRowForm = new csProduceDetail();
        /// <summary>
        /// Used in edit mode to find which attribute a stored value ID belongs to.
        /// </summary>
        DataBase.GetFromDatabase.ProductOperationSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.ProductOperationSaveAndLoad();
        SharedDLL. TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL. TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Chooses how stored entries are matched to grid rows in Window_Loaded_1.
        /// </summary>
        bool IsEdit = false;
        /// <summary>
        /// Filled by SaveAttribute with the selected value texts joined by " , ".
        /// </summary>
        string strAttributes = "";
        /// <summary>
        /// Set only by the delete button, and makes SaveAttribute do nothing.
        /// </summary>
        bool IsDelete = false;

        public winSelectAttribute(ClassFactorDetail _factorDetail
            , int _Refer
            , bool _IsEdit = false
            )
        {
            // A null list on the detail is replaced with a new empty list, which Window_Closing
            // later assigns back to the detail.
            lstAttribute = _factorDetail.lstAttributeDynamic ?? new List<csDynamicAttributeProduct>();
            factorRow = _factorDetail;
            IsEdit = _IsEdit;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;

            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);

        }


        /// <summary>
        /// Mirrors the first constructor, but it binds to a csProduceDetail and leaves factorRow as
        /// its default object.
        /// </summary>
        public winSelectAttribute(csProduceDetail _producedetail
            , int _Refer
            , bool _IsEdit = false
            )
        {

            lstAttribute = _producedetail.lstAttributeDynamic ?? new List<csDynamicAttributeProduct>();
            producedetail = _producedetail;
            IsEdit = _IsEdit;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;

            Design.Classes.StaticVariable.mainWindows.SetWinFont(this);

        }
        /// <summary>
        /// The three branches differ only in how a stored entry finds its grid row; with no stored
        /// entries, the grid is loaded with nothing preselected.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsEdit)
                {
                    LoadAttribute();

                    List<csProductAttribute> lstAll = grdAttribute.ItemsSource as List<csProductAttribute>;

                    foreach (var item in lstAttribute)
                    {
                        // Maps the stored value ID (0 when null) to its attribute ID; a null or
                        // non-positive result is turned into 0, which matches only a row whose
                        // idAtt is 0.
                        int? _AttreibuteId = LoadOperation.Load_AttributesID(item.AttributeVauleID ?? 0);

                        csProductAttribute _objAtt = lstAll.Where(w => w.idAtt == (_AttreibuteId > 0 ? _AttreibuteId : 0)).FirstOrDefault();

                        if (_objAtt != null)
                        {
                            _objAtt.idProductAttribute = item.AttributeVauleID;
                            // The matching option is the one whose Tag, parsed as int, equals the
                            // stored value ID.
                            if (item.AttributeVauleID != null)
                                _objAtt.SelectValue = _objAtt.lstValue.Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == (item.AttributeVauleID ?? 0)).FirstOrDefault();
                        }
                    }

                    // The grid is cleared and then rebound to the same list so that it redraws the
                    // SelectValue changes made above.
                    grdAttribute.ItemsSource = null;
                    grdAttribute.ItemsSource = lstAll;

                    // Focus and the first row are set so that the user can start choosing with the
                    // keyboard.
                    grdAttribute.Focus();
                    grdAttribute.SelectedIndex = 0;
                }

                else if (lstAttribute != null && lstAttribute.Count > 0)
                {
                    LoadAttribute();
                    List<csProductAttribute> lstAll = grdAttribute.ItemsSource as List<csProductAttribute>;


                    foreach (var item in lstAttribute)
                    {
                        // Outside edit mode, stored entries already carry their AttributeID, so
                        // rows are matched on it directly.
                        csProductAttribute _objAtt = lstAll.Where(w => w.idAtt == (item.AttributeID)).FirstOrDefault();
                        if (_objAtt != null)
                        {
                            _objAtt.idProductAttribute = item.AttributeVauleID;
                            if (item.AttributeVauleID != null)
                                _objAtt.SelectValue = _objAtt.lstValue.Where(w => w.Tag != null && int.Parse(w.Tag.ToString()) == (item.AttributeVauleID ?? 0)).FirstOrDefault();
                        }
                    }

                    grdAttribute.ItemsSource = null;
                    grdAttribute.ItemsSource = lstAll;

                    grdAttribute.Focus();
                    grdAttribute.SelectedIndex = 0;
                }
                else
                {
                    LoadAttribute();
                    grdAttribute.Focus();
                    grdAttribute.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void Window_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Runs for Escape, Save, Delete and the window's own close button alike, since each of
        /// them ends in Close.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Must run first, so that lstAttribute and strAttributes reflect the grid before
                // they are copied out.
                SaveAttribute();

                factorRow.lstAttributeDynamic = null;
                factorRow.AttributesTitle = "";

                factorRow.lstAttributeDynamic = lstAttribute;
                factorRow.AttributesTitle = strAttributes;
              

                // Both targets are written; the one not given to the constructor is the field's
                // own default object.
                producedetail.lstAttributeDynamic = lstAttribute;
                producedetail.AttributesTitle = strAttributes;

              
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Replaces the grid's rows with the full attribute list, each row carrying its selectable
        /// values in lstValue.
        /// </summary>
        public void LoadAttribute()
        {
            try
            {
                var lst = new csAttributeProduct().Load_Attributes(true, null);

                grdAttribute.ItemsSource = null;
                grdAttribute.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Only rows with a chosen value are kept. For example, rows set to "Red" (Tag 5) and
        /// "Large" (Tag 9) produce two entries with value IDs 5 and 9 and the title "Red , Large".
        /// Each entry's AttributeID comes from the row's idAtt.
        /// </summary>
        void SaveAttribute()
        {
            try
            {
                if (!IsDelete)
                {
                    List<csProductAttribute> lst = grdAttribute.ItemsSource as List<csProductAttribute>;

                    List<csProductAttribute> lstnotnull = lst
                                            .Where(w => w.SelectValue != null)
                                            .ToList();


                    // Clearing first means rows whose value was removed in the grid drop out of
                    // the saved list.
                    lstAttribute.Clear();

                    foreach (var item in lstnotnull)
                    {
                        csDynamicAttributeProduct objAtt = new csDynamicAttributeProduct();


                        int? vid = null;

                        if (item.SelectValue != null)
                        {
                            strAttributes = strAttributes == "" ? item.SelectValue.Content.ToString() : strAttributes + " , " + item.SelectValue.Content.ToString();
                            vid = int.Parse(item.SelectValue.Tag.ToString());
                        }

                        objAtt.AttributeVauleID = vid;
                        objAtt.AttributeID = item.idAtt;

                        lstAttribute.Add(objAtt);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Space or Return opens the value drop-down, so that a value can be picked without the
        /// mouse.
        /// </summary>
        private void cmbMulti_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Space || e.Key == System.Windows.Input.Key.Return )
                {
                    ((sender as System.Windows.Controls.ComboBox)).IsDropDownOpen = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        private void grdAttribute_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void cmbMulti_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the selection, marks it as deleted and closes, so Window_Closing writes an empty
        /// list and an empty title to the targets.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                lstAttribute.Clear();
                strAttributes = "";
                IsDelete = true;
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Closing is all this needs to do, because the values are copied out in Window_Closing.
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
