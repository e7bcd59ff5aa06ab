/*
 * Shows every attribute definition in grdAttribute with the values one product has stored for
 * them. Search reads that product's ProductAttribute rows, loads the full attribute list through
 * Load_Attributes, copies each stored value onto the matching attribute object, then rebinds the
 * grid. The merged list stays in lstAttPr, which the show checkbox displays either in full or
 * filtered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Attribute;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for ucFixedAttributeInProductMonitoring.xaml
    /// </summary>
    public partial class ucFixedAttributeInProductMonitoring : UserControl
    {
        public bool IsSaveOk { get; set; }
        /// <summary>
        /// Holds the merged list from the last Search; before any Search it is empty, so the
        /// checkbox handlers then show nothing.
        /// </summary>
        List<csProductAttribute> lstAttPr = new List<csProductAttribute>();
        public ucFixedAttributeInProductMonitoring()
        {
            InitializeComponent();
        }

        public void Search(int ProductID)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<ProductAttribute> lstpa = db.ProductAttributes.Where(w => w.ProductAttribute_Product_ID == ProductID).ToList();
                    List<csProductAttribute> c = new csAttributeProduct().Load_Attributes(false, db);

                    grdAttribute.ItemsSource = null;
                    grdAttribute.ItemsSource = c;

                    List<csProductAttribute> c1 = grdAttribute.ItemsSource as List<csProductAttribute>;
                    // lstAttPr is the same list object as c, so the loop below changes the very
                    // objects the grid is already bound to.
                    lstAttPr = grdAttribute.ItemsSource as List<csProductAttribute>;
                    foreach (ProductAttribute item in lstpa)
                    {
                        // Matches by attribute ID; a stored row whose attribute is not in the
                        // loaded list is skipped, and if two rows share an attribute the later one
                        // wins.
                        csProductAttribute L = lstAttPr.Where(w => w.idAtt == item.ProductAttribute_Attribute_ID).FirstOrDefault();
                        if (L != null)
                        {
                            L.intValue = item.ProductAttribute_intValue != null ? item.ProductAttribute_intValue.Value : 0;
                            L.boolvalue = item.ProductAttribute_BoolValue != null ? item.ProductAttribute_BoolValue.Value : false;
                            L.idProductAttribute = item.ProductAttribute_ID;
                            // The option is found by parsing each Tag as an int and comparing it
                            // with the stored value ID; options with a null Tag never match, and
                            // no match leaves SelectValue null.
                            if (item.ProductAttribute_AttributeValue_ID.HasValue)
                                L.SelectValue = L.lstValue.Where(w => w.Tag != null ? int.Parse(w.Tag.ToString()) == item.ProductAttribute_AttributeValue_ID : false).FirstOrDefault();
                        }
                    }
                    grdAttribute.ItemsSource = null;
                    grdAttribute.ItemsSource = lstAttPr;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbMulti_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csProductAttribute> Lst = (grdAttribute.ItemsSource as List<csProductAttribute>).Where(w => w.boolvalue == true || w.intValue != 0 || w.SelectValue != null).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chBoxShow_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shows only attributes with a selected value; a set intValue or boolvalue alone
                // does not keep a row visible.
                grdAttribute.ItemsSource = lstAttPr.Where(a => a.SelectValue != null).ToList();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chBoxShow_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                grdAttribute.ItemsSource = lstAttPr;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
