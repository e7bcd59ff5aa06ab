using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Common
{
    /// <summary>
    /// Reads product codes and counts from a text file (for example the output of a data
    /// collector). Each line gives a product code and, optionally, a count; a line without a
    /// count stands for one. After OK, lstProduct holds one Product per recognised line, in file
    /// order, with the line's count in Product_Remained. Lines are not merged, so a code listed
    /// twice gives two entries. Cancel leaves lstProduct empty.
    /// </summary>
    public partial class winInputRawData : Window
    {
        public List<Product> lstProduct = new List<Product>();

        List<Product> lstRead = new List<Product>();

        static readonly char[] Separators = { ',', ';', '\t', ' ' };

        public winInputRawData()
        {
            InitializeComponent();
        }

        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Filter = "Text files (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) != true)
                    return;

                txbFileName.Text = dlg.FileName;
                ReadFile(dlg.FileName);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Parses the file and looks each code up among the products. Lines whose code is not a
        /// number or matches no product are listed under the grid and left out.
        /// </summary>
        private void ReadFile(string fileName)
        {
            var lines = new List<KeyValuePair<long, decimal>>();
            var notFound = new List<string>();

            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;

                string[] parts = line.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                long code;
                decimal count = 1;
                if (!long.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out code)
                    || (parts.Length > 1 && !decimal.TryParse(parts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out count)))
                {
                    notFound.Add(line);
                    continue;
                }
                lines.Add(new KeyValuePair<long, decimal>(code, count));
            }

            lstRead = new List<Product>();
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                List<long?> codes = lines.Select(l => (long?)l.Key).Distinct().ToList();
                var products = db.Products.Where(p => codes.Contains(p.Product_Code))
                    .ToList()
                    .GroupBy(p => p.Product_Code.Value)
                    .ToDictionary(g => g.Key, g => g.First());

                foreach (var l in lines)
                {
                    Product p;
                    if (!products.TryGetValue(l.Key, out p))
                    {
                        notFound.Add(l.Key.ToString());
                        continue;
                    }
                    // A separate object per line, so two lines of the same code keep their own counts.
                    lstRead.Add(new Product
                    {
                        Product_ID = p.Product_ID,
                        Product_Code = p.Product_Code,
                        Product_Name = p.Product_Name,
                        Product_ShortName = p.Product_ShortName,
                        Product_PrimerySerial = p.Product_PrimerySerial,
                        Product_UseSerialAll = p.Product_UseSerialAll,
                        Product_UnitFirst_ID = p.Product_UnitFirst_ID,
                        Product_Remained = (double)l.Value
                    });
                }
            }

            grdRows.ItemsSource = null;
            grdRows.ItemsSource = lstRead;
            txbNotFound.Text = notFound.Any() ? "سطرهای پذیرفته نشده: " + string.Join("، ", notFound) : "";
            btnOk.IsEnabled = lstRead.Any();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            lstProduct = lstRead;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            lstProduct = new List<Product>();
            Close();
        }

        /// <summary>
        /// Turns the read products into rows of a storage document: product, code, names, serial
        /// setting and the count from the file.
        /// </summary>
        public List<ClassFactorDetail> Convert_Product_to_ClassFactorDetail(List<Product> products)
        {
            return products.Select(p => new ClassFactorDetail
            {
                FactorDetail_ProductID = p.Product_ID,
                FactorDetail_ProductCode = p.Product_Code,
                FactorDetail_ProductName = p.Product_Name,
                FactorDetail_ProductShortName = p.Product_ShortName,
                FactorDetail_UseSerialAll = p.Product_UseSerialAll ?? false,
                SerialPrimery = p.Product_PrimerySerial,
                FactorDetail_Count = (decimal)(p.Product_Remained ?? 0)
            }).ToList();
        }
    }
}
