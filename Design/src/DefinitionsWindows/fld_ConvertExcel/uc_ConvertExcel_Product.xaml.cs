/*
 * Builds a ReoGrid sheet where users paste product rows, checks each row, and inserts the valid
 * ones as Product records in the accounting database. The constructor fills the unit lookup
 * columns and caches the units in unitList, which the row checks and the default unit both use
 * later. TestRow checks one row: it colours the row and writes an error text, or it returns a new
 * Product. ConvertProduct runs TestRow on every row, then checks for duplicate codes and parent
 * codes against the database before it saves each product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_ConvertExcel
{
    /// <summary>
    /// Interaction logic for uc_ConvertExcel_Product.xaml
    /// </summary>
    public partial class uc_ConvertExcel_Product : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Grid taken from rg1 in the constructor; every method reads and writes cells through it.
        /// </summary>
        private Worksheet worksheet;
        /// <summary>
        /// Units loaded once by PreviewUnit; TestRow and ValidationEror check unit numbers against
        /// it, and ConvertProduct takes its first entry as the default unit.
        /// </summary>
        private List<Unit> unitList;

        public uc_ConvertExcel_Product()
        {
            try
            {
                InitializeComponent();
                // The worksheet must be set before PreviewUnit and Set_Header, because both write
                // into it.
                worksheet = rg1.CurrentWorksheet;
                PreviewUnit();
                Set_Header();

                worksheet.RowCount = 1000;

                // Stores entries in columns A to E as text, so TestRow parses them itself with
                // long.TryParse.
                worksheet.SetRangeDataFormat("A1:E1000", CellDataFormatFlag.Text);
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Writes one unit per row from row 0, with its ID in column K and its title in column J.
        /// Both cells are read-only, so users can look up unit numbers but can't edit them.
        /// </summary>
        private void PreviewUnit()
        {
            using (var accDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                unitList = accDB.Units.ToList();
                for (int i = 0; i < unitList.Count; i++)
                {
                    worksheet[i, 10] = unitList[i].Unit_ID;
                    worksheet[i, 9] = unitList[i].Unit_Unit;
                    var c = worksheet.Cells[i, 10];
                    c.IsReadOnly = true;
                    c = worksheet.Cells[i, 9];
                    c.IsReadOnly = true;


                }
            }
        }

        /// <summary>
        /// Columns A to G are the input fields read by TestRow. Column H (index 7) holds database
        /// rejection messages, and columns J and K show the unit list.
        /// </summary>
        private void Set_Header()
        {

            worksheet.ColumnHeaders[0].Text = "کد کالا";
            worksheet.ColumnHeaders[1].Text = "نام کالا";
            worksheet.ColumnHeaders[2].Text = "شماره واحد";
            worksheet.ColumnHeaders[3].Text = "قیمت فروش ";
            worksheet.ColumnHeaders[4].Text = "سریال اصلی";
            worksheet.ColumnHeaders[5].Text = "نام مختصر کالا";
            worksheet.ColumnHeaders[6].Text = "نام لاتین کالا";
            worksheet.ColumnHeaders[7].Text = "";
            worksheet.ColumnHeaders[9].Text = "عنوان واحد";
            worksheet.ColumnHeaders[10].Text = "شماره واحد";

        }

        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ConvertProduct();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Row validation happens first. Only rows that pass are checked against the database and
        /// saved, each one in turn.
        /// </summary>
        private void ConvertProduct()
        {
            List<Product> list = new List<Product>();
            for (int i = 0; i <= worksheet.MaxContentRow; i++)
            {
                Product p = TestRow(i);
                if (p == null)
                    continue;
                // Product_Description holds the sheet row index for now, so messages can be
                // written back to the right row. It is cleared before the insert.
                p.Product_Description = i.ToString();
                list.Add(p);

            }
            using (AccountingDataContextDataContext accDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // Ascending code order puts a parent before its children, because a 3-digit code
                // such as 123 is smaller than any 6-digit code such as 123456. Each item is
                // submitted before the next, so a parent inserted in this batch is already visible
                // to the parent check below.
                foreach (Product item in list.OrderBy(p => p.Product_Code))
                {

                    // Only records whose recycle flag is false or null block a code, so a code
                    // held only by a recycled product can be added again.
                    if (accDB.Products.Any(p => p.Product_Code == item.Product_Code && (p.Product_Recycle == false || p.Product_Recycle == null)))
                    {
                        worksheet[int.Parse(item.Product_Description), 7] = "کالایی با این کد در سیستم وجود دارد، امکان تعریف مجدد با این کد نمی باشد";
                        continue;

                    }


                    long parent = 0;
                    // The parent is the code with its last group of digits removed: 123456 gives
                    // 123, and 123456789 gives 123456. An 18-digit code drops six digits. 3- and
                    // 4-digit codes keep parent 0, which skips the parent check.
                    switch (item.Product_Code.ToString().Length)
                    {
                        case 6:
                        case 9:
                        case 12:
                            parent = (item.Product_Code ?? 0) / 1000;
                            break;

                        case 18:
                            parent = (item.Product_Code ?? 0) / 1000000;
                            break;
                    }

                    if (parent > 0 && !accDB.Products.Any(p => p.Product_Code == parent))
                    {

                        worksheet[int.Parse(item.Product_Description), 7] = "سر گروه این کد موجود نمیباشد ، ابتدا سرگروه را تعریف کنید ";
                        continue;

                    }


                    int row = int.Parse(item.Product_Description);

                    // A missing or zero unit falls back to the first unit that PreviewUnit loaded.
                    if (item.Product_UnitFirst_ID == 0 || item.Product_UnitFirst_ID == null)
                        item.Product_UnitFirst_ID = unitList.FirstOrDefault().Unit_ID;
                    item.Product_ParentCode = parent;
                    item.Product_Description = "";
                    item.Product_Type = 41;
                    item.Product_DateSet = DateTime.Now;
                    item.Product_VisitorPercent = 0;
                    item.Product_TaxPercent = 0;
                    item.Product_VisitorPercent = 0;

                    accDB.Products.InsertOnSubmit(item);
                    // Changes are submitted one product at a time, so a failure stops the loop but
                    // keeps the rows already saved.
                    accDB.SubmitChanges();
                    worksheet[row, 8] = "کالا با موفقیت تعریف شد ";
                }
            }
        }

        /// <summary>
        /// Runs only the per-row checks, colouring the rows and writing messages without touching
        /// the database.
        /// </summary>
        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i <= worksheet.MaxContentRow; i++)
            {
                TestRow(i);
            }
        }

        /// <summary>
        /// Returns null for an invalid row. The row's columns A to H turn IndianRed and column I
        /// (index 8) gets the reasons. A valid row is reset to white.
        /// </summary>
        private Product TestRow(int row)
        {

            Product item = null;
            long temp= 0;
            object c0 = worksheet[row, 0];
            object c1 = worksheet[row, 1];
            object c2 = worksheet[row, 2];
            object c3 = worksheet[row, 3];
            object c4 = worksheet[row, 4];
            object c5 = worksheet[row, 5];
            object c6 = worksheet[row, 6];
            object c7 = worksheet[row, 7];


            // temp is reused for each parse. The length check must run right after the code parse,
            // and the unit lookup uses the last parse, which is the unit value.
            bool code = long.TryParse(c0?.ToString(), out temp);
            bool lenghtcode= checkLengthOFCodeKala(temp);
            bool sale = long.TryParse(c3?.ToString(), out temp);
            bool unit = long.TryParse(c2?.ToString(), out temp); 

            


            // Sale price and unit are optional. A value that isn't a number fails only for the
            // price. A unit that is a number must exist in unitList.
            if (c1 == null || c1.ToString() == "" || !lenghtcode || c0==null || !code || (c3 != null && !sale) || (unit && !unitList.Any(g => g.Unit_ID == temp )))
            {
                ReferenceRange rg = worksheet.Ranges["A" + (row + 1) + ":H" + (row + 1)];
                rg.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.IndianRed;
                worksheet[row, 8] = ValidationEror(c0,c1,c2,c3);
            }
            else
            {
                item = new Product();
                item.Product_Name = worksheet[row, 1]?.ToString() ; //Name
                item.Product_Code = long.Parse(c0.ToString()); //Code
                item.Product_PrimeryFiSale = long.Parse(c3 !=null ?c3.ToString():"0") ; //Sale
                // The primary serial falls back to the product code when column E is empty.
                item.Product_PrimerySerial = ( c4 == null ? c0.ToString() : c4.ToString()); //SerialORCode
                item.Product_ShortName = c5 != null ? c5.ToString() : null; // ShortName
                item.Product_LatinName = c6 != null ? c6.ToString() : null; //LatinName
                if (unit)
                    item.Product_UnitFirst_ID = unitList.First(g => g.Unit_ID == temp).Unit_ID; //Unit

                ReferenceRange rg = worksheet.Ranges["A" + (row + 1) + ":H" + (row + 1)];
                rg.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.White;
            }
            return item;
        }


        /// <summary>
        /// Builds one message from every failing check, so a row with no name and a 5-digit code
        /// gets both texts joined together.
        /// </summary>
        private string ValidationEror( object c0, object c1, object c2,object c3)
        {
            string result = "";

            if (c1?.ToString() == "" || c1 == null)
                result += "وارد کردن نام کالا الزامی است .";

            if (c0 == null)
                result += "وارد کردن کد کالا الزامی است .";

            long temp = 0;
            if (!long.TryParse(c0?.ToString(), out temp))
            {
                result += "کد کالا باید یک عدد 3 یا 6 یا 9 یا 12 یا 18 رقمی باشد .   ";
            }
            else
            if (!checkLengthOFCodeKala(temp))
            {
                result += "کد کالا باید یک عدد 3 یا 6 یا 9 یا 12 یا 18 رقمی باشد .   ";
            }

            bool sale = long.TryParse(c3?.ToString(), out temp);
            if ((c3 != null && !sale)) result += "مبلغ را به صورت یک عدد وارد نمایید . ";

            if (long.TryParse(c2?.ToString(), out temp) && !unitList.Any(g => g.Unit_ID == temp))
            {
                result += " شماره واحد معتبر نمی باشد . ";
            }

            return result;
        }

        /// <summary>
        /// Accepts nonzero codes whose decimal text has 3, 4, 6, 9, 12 or 18 characters. For
        /// example, 12345 (five digits) is rejected.
        /// </summary>
        private bool checkLengthOFCodeKala(long temp)
        {
            if (temp == 0)
                
                return false;
            else 
            {
                switch (temp.ToString().Length)
                {
                    case 3:
                    case 4:
                    case 6:
                    case 9:
                    case 12:
                    case 18:
                        break;
                    default:
                        return false;
                }
            }
            return true;   
        }
    }
}
