/*
 * Dialog that asks the user to pick a document type, loaded from the repository for the current
 * user, and optionally to set a float reference for each row of a supplied coding list. The caller
 * constructs it, shows it and reads DocumentTypeID once it closes. Choices made in the grid's
 * per-row combo boxes are written straight into the objects of the supplied list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.GartevelMessageBox
{
    /// <summary>
    /// Interaction logic for winDocumentType.xaml
    /// </summary>
    public partial class winDocumentType
    {

        /// <summary>
        /// Rows shown in grdFloatCoding; null when the first constructor is used, which hides the
        /// grid.
        /// </summary>
        List<csCodingfloatReferWithDetail> lstCodingFloatRefer;
        /// <summary>
        /// Document type ID to preselect; 1 or less means no preselection.
        /// </summary>
        int DefaultValue;
        /// <summary>
        /// Result read by the caller after closing; set only by btnSave_Click, so it stays 0 if the
        /// window is closed without saving.
        /// </summary>
        public int DocumentTypeID { get; set; }

        bool IsEdit =false;
        public winDocumentType(int _defaultValue = 1)
        {
            InitializeComponent();
            LoadDocumentType();
            FillListBox();
            DefaultValue = _defaultValue;
            // If no loaded type has this ID, FirstOrDefault yields null and Window_Loaded later
            // falls back to the first item.
            if (DefaultValue > 1)
            {
                cmbDocType.SelectedItem = (cmbDocType.ItemsSource as List<DocumentType>).FirstOrDefault(p => p.DocumentType_ID == DefaultValue);
            }
        }


        /// <summary>
        /// Unlike the first constructor, the list is stored before FillListBox runs, so the grid
        /// can be shown; passing DocumentTypeShow as false hides the type label and combo.
        /// </summary>
        public winDocumentType(bool DocumentTypeShow,List<csCodingfloatReferWithDetail> _lstCodingFloatRefer, int _defaultValue = 1)
        {

            InitializeComponent();
            LoadDocumentType();
            lstCodingFloatRefer = _lstCodingFloatRefer;
            DefaultValue = _defaultValue;
            if (!DocumentTypeShow)
            {
                txbdoctype.Visibility = Visibility.Collapsed;
                cmbDocType.Visibility = Visibility.Collapsed;
            }
            FillListBox();
            if (DefaultValue > 1)
            {
                cmbDocType.SelectedItem = (cmbDocType.ItemsSource as List<DocumentType>).FirstOrDefault(p => p.DocumentType_ID == DefaultValue);
            }

        }


       private void SetFromEdit()
        {
        }

        void LoadDocumentType()
        {
            try
            {

                // Types are fetched for the current user's ID; the combo's ItemsSource must be a
                // List<DocumentType> for the constructors' preselection cast.
                List<DocumentType> lstAccountDocument = new RepositoryService().GetDocumentType(SharedClassStatic.USID);
                cmbDocType.ItemsSource = lstAccountDocument;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without a selection the window stays open and DocumentTypeID is not changed.
                if (cmbDocType.SelectedIndex>-1)
                {
                    DocumentTypeID = (cmbDocType.SelectedItem as DocumentType).DocumentType_ID;
                    this.Close();
                }
                return;
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        
        private void cmbDocType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter only moves focus to the save button; it does not save.
                if (e.Key == Key.Return)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                cmbDocType.Focus();
                // Selects the first type only when the constructor preselected nothing.
                if (cmbDocType.Items.Count > 0 && cmbDocType.SelectedItem == null)
                    cmbDocType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void FillListBox()
        {
            try
            {

                // A null or empty list collapses the grid and shrinks the window to a height of
                // 120, so only the type picker remains.
                if (lstCodingFloatRefer != null && lstCodingFloatRefer.Count>0)
                {
                    grdFloatCoding.ItemsSource = null;
                    grdFloatCoding.ItemsSource = lstCodingFloatRefer;
                    grdFloatCoding.Focus();
                    grdFloatCoding.SelectedIndex = 0;
                    if(IsEdit)
                    {
                    
                    }
                    
                }
                else
                {
                    grdFloatCoding.Visibility = Visibility.Collapsed;
                    winDocumentFloat.Height = 120;
                }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void FloatCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                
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
                // Preselects the first option whose selectedID is above zero; otherwise the combo
                // keeps its current selection.
                csCodingfloatRefer selectedItem = ((sender as System.Windows.Controls.ComboBox).ItemsSource as List<csCodingfloatRefer>).Where<csCodingfloatRefer>(w => w.selectedID > 0).FirstOrDefault<csCodingfloatRefer>();
                if (selectedItem != null)
                {
                    (sender as System.Windows.Controls.ComboBox).SelectedIndex = selectedItem != null ? (sender as System.Windows.Controls.ComboBox).Items.IndexOf(selectedItem) : 0;
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbMulti_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The chosen option's floatCodeID is written into the grid's current row object,
                // which is an element of the caller's list, so the caller sees it after the dialog
                // closes.
                if (grdFloatCoding.SelectedIndex != -1)
                {
                    csCodingfloatReferWithDetail selectedItem = grdFloatCoding.SelectedItem as csCodingfloatReferWithDetail;
                    
                    csCodingfloatRefer floatReferObj= (sender as System.Windows.Controls.ComboBox).SelectedItem as csCodingfloatRefer;
                    selectedItem.floatReferID = floatReferObj.CodingfloatRefer_floatCodeID;
                    
                    
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
