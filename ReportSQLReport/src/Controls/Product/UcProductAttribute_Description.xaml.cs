/*
 * Shows the ten description texts stored for one product. Load opens an accounting data context,
 * takes the first ProductDescriptions row for the given product id, and copies its ten description
 * columns into ten text boxes. If no row is found, the boxes keep whatever text they already had.
 * IsSave is a public flag that the monitoring screen sets before each Load, but nothing in this
 * class reads it.
 */
using AccountingDataContext;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{         
    /// <summary>
    /// Interaction logic for UcProductAttribute_Description.xaml
    /// </summary>
    public partial class UcProductAttribute_Description : UserControl
    {
        public bool IsSave = false;
        public UcProductAttribute_Description()
        {
            InitializeComponent();
        }
        public void Load(int? productID)
        {
            using (AccountingDataContextDataContext dbContext =new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.SharedClassStatic.DataContax.Accounting,"") as AccountingDataContextDataContext)
            {
                // If several rows have the same product id, only the first one returned is used.
                var itemDesc = dbContext.ProductDescriptions
                                        .Where(n => n.ProductDescription_ProductID == productID)
                                        .FirstOrDefault();
                // With no row, the method returns and leaves the text from any earlier Load on
                // screen.
                if (itemDesc != null)
                {
                    txtAtribute1.Text = itemDesc.ProductDescription_Desc1;
                    txtAtribute2.Text = itemDesc.ProductDescription_Desc2;
                    txtAtribute3.Text = itemDesc.ProductDescription_Desc3;
                    txtAtribute4.Text = itemDesc.ProductDescription_Desc4;
                    txtAtribute5.Text = itemDesc.ProductDescription_Desc5;
                    txtAtribute6.Text = itemDesc.ProductDescription_Desc6;
                    txtAtribute7.Text = itemDesc.ProductDescription_Desc7;
                    txtAtribute8.Text = itemDesc.ProductDescription_Desc8;
                    txtAtribute9.Text = itemDesc.ProductDescription_Desc9;
                    txtAtribute10.Text = itemDesc.ProductDescription_Desc10;
                }
                else
                    return;
            }
        }
    }
}
