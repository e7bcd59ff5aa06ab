/*
 * Lets the user enter a title, saves it as a new DocumentType record through
 * InsertEditDeleteDocumentType, and closes the window only when that insert reports a positive
 * result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    /// <summary>
    /// Interaction logic for winAddParentAttribute.xaml
    /// </summary>
    public partial class winAddParentAttribute : Window
    {
     
        public winAddParentAttribute()
        {
            InitializeComponent();     
        }

        private void btnSaveParent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Blank or whitespace-only input does nothing, leaving the window open with no
                // message.
                if (!string.IsNullOrEmpty(txtParentProduct.Text.Trim()))
                {
                    DocumentType documentType = new DocumentType()
                    {
                        DocumentType_Title = txtParentProduct.Text.Trim(),
                    };
                    int returnedResult = new InsertEditDeleteDocumentType().InsertDocumentType(documentType);
                    // Zero or a negative result keeps the window open, so the user can edit the
                    // title and save again.
                    if (returnedResult > 0)
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);
            }
        }
    }
}
