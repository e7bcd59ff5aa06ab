/*
 * Shows an existing guaranty for editing. The constructor stores the ID and puts the product
 * picker in guaranty mode, and the Loaded event then fetches the record and fills the form. The
 * load call returns the guaranty and, through an out parameter, its product ID, which is used to
 * find the product in the picker's full list. A guaranty with no factor detail leaves the product
 * combo disabled, and nothing here writes changes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using AccountingDataContext;
using DataBase.GetFromDatabase;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winEditGuaranty : Window
    {

        int garantyID;

        private List<csCodingfloatRefer> lstcsCodingfloatRefer { get; set; }
        /// <summary>
        /// Holds a fresh instance until LoadGaranty replaces it with the loaded record, which may
        /// be null.
        /// </summary>
        AccountingDataContext.Guaranty garantyEdit = new Guaranty();
        DataBase.GetFromDatabase.GetFactorForLoad loadFactor = new GetFactorForLoad();
        public winEditGuaranty(int _garantyID)
        {
            garantyID = _garantyID;
            InitializeComponent();
            // Set after InitializeComponent, because ucProduct is created only when the XAML is
            // built.
            ucProduct.isGaranty = true;
        }

        private void LoadGaranty()
        {
            try
            {
                // Filled by the load call through out; the value 0 is only its start value.
                int? productID = 0;
                garantyEdit = loadFactor.GetGurantyEdit(garantyID, out productID);

                if (garantyEdit != null)
                {                   
                    txtDescription.Text = garantyEdit.Guaranty_Description;
                    // A missing month or price shows as 0. The price uses format n0, so 1500000
                    // shows with group separators and no decimals, such as "1,500,000" under an
                    // English culture.
                    txtGuarantyMounth.Text = (garantyEdit.Guaranty_Mounth  ?? 0).ToString();
                    txtRecivePrice.Text = (garantyEdit.Guaranty_Price ?? 0).ToString("n0");

                    dtpStartGuaranty.SelectedDateTime = garantyEdit.Guaranty_StartDate;
                    
                    if (garantyEdit.FactorDetail == null)
                    {                        
                        cmbProduct.IsEnabled = false;
                    }
                    else
                    {                        
                        // The product is found by the ID returned from the load call, not through
                        // the factor detail itself.
                        this.ucProduct.SelectedProduct = (ucProduct.lstAllProduct.Where(w => w.Product_ID == productID)).FirstOrDefault();
                        this.ucProduct.txbProductName.Text = this.ucProduct.SelectedProduct.Product_Name + " " + this.ucProduct.SelectedProduct.Product_Code;
                        this.cmbProduct.SelectedIndex = 0;
                        this.cmbProduct.IsDropDownOpen = true;
                        this.cmbProduct.IsDropDownOpen = false;                        
                    }
                }
            }
            catch (Exception es)
            {
                // Any exception from loading or filling the form goes to the shared handler, and
                // the window stays open.
                SharedDLL.ClassExceptions.exeption(es, "");

            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadGaranty();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
