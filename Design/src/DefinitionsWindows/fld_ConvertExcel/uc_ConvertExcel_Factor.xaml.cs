/*
 * Lets the user type or paste invoice rows into a ReoGrid sheet, checks them against the database
 * and turns the accepted rows into ClassFactorDetail objects in the public details list. On load
 * the sheet gets headers, 200 rows, text format and read-only reference lists of units and
 * storages in columns 11 to 14. AuthorizeRows validates each row, looks up its product and
 * storage, fills the derived cells and colours the row. It writes a running number in column 0
 * only for rows that pass. Convert_to_factor reruns that check and converts just the rows whose
 * column 0 holds an integer, using the product ID kept in column 20.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using unvell.ReoGrid;
using SharedDLL.GartevelMessageBox;
using unvell.ReoGrid.DataFormat;

namespace Design.DefinitionsWindows.fld_ConvertExcel
{
    /// <summary>
    /// Interaction logic for uc_ConvertExcel_Factor.xaml
    /// </summary>
    public partial class uc_ConvertExcel_Factor : UserControl
    {
        /// <summary>
        /// Result of the last conversion; cleared and rebuilt on each Convert_to_factor call and
        /// public so the hosting code can read it.
        /// </summary>
        public List<ClassFactorDetail> details = new List<ClassFactorDetail>();
        Worksheet worksheet;
        public uc_ConvertExcel_Factor()
        {
            InitializeComponent();
            // Every other method reads and writes this sheet, so it must be set before PreviewUnit
            // and Set_Header run.
            worksheet = rg1.CurrentWorksheet;
            PreviewUnit();
            Set_Header();
            var rg = worksheet;
            // The default-store and default-unit buttons loop up to row 199, matching this row
            // count.
            rg.RowCount = 200;
            // Cells keep typed values as text, so the code parses codes, counts, fees and store
            // numbers itself with TryParse and Parse.
            worksheet.SetRangeDataFormat("A1:Z200", CellDataFormatFlag.Text);

        }

        /// <summary>
        /// Filled from the Units table and only read inside PreviewUnit.
        /// </summary>
        List<Unit> unitList;
        /// <summary>
        /// Writes reference lists beside the data area: unit ID and name in columns 11 and 12,
        /// non-recycled storage ID and name in columns 13 and 14, one item per row from row 0.
        /// These rows are unrelated to the invoice row at the same index. They are locked so the
        /// user cannot edit them.
        /// </summary>
        private void PreviewUnit()
        {
            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                unitList = db.Units.ToList();
                for (int i = 0; i < unitList.Count; i++)
                {
                    worksheet[i, 11] = unitList[i].Unit_ID;
                    worksheet[i, 12] = unitList[i].Unit_Unit;
                    Cell f = worksheet.Cells[i, 11];
                    f.IsReadOnly = true;
                    Cell g = worksheet.Cells[i, 12];
                    g.IsReadOnly = true;
                }
                // A storage counts as active when its recycle flag is null or false, the same
                // filter AuthorizeRows and Convert_to_factor use.
                List<Storage> anbarList = db.Storages.Where(p => p.Storage_Receyle == null || p.Storage_Receyle == false).ToList();
                for (int i = 0; i < anbarList.Count; i++)
                {
                    worksheet[i, 13] = anbarList[i].Storage_ID;
                    worksheet[i, 14] = anbarList[i].Storage_Name;
                    Cell f = worksheet.Cells[i, 13];
                    f.IsReadOnly = true;
                    Cell g = worksheet.Cells[i, 14];
                    g.IsReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Labels data columns 0 to 9; column 10 is left blank because it receives the per-row
        /// error or status text.
        /// </summary>
        private void Set_Header()
        {
            worksheet.ColumnHeaders[0].Text = "ردیف";
            worksheet.ColumnHeaders[1].Text = "کد کالا";
            worksheet.ColumnHeaders[2].Text = "سریال کالا";
            worksheet.ColumnHeaders[3].Text = "نام کالا ";
            worksheet.ColumnHeaders[4].Text = "تعداد";
            worksheet.ColumnHeaders[5].Text = "واحد";
            worksheet.ColumnHeaders[6].Text = "شماره انبار";
            worksheet.ColumnHeaders[7].Text = "انبار";
            worksheet.ColumnHeaders[8].Text = "مبلغ فی ";
            worksheet.ColumnHeaders[9].Text = "مبلغ کل";
            worksheet.ColumnHeaders[10].Text = "";
        }

        private void btnFill_Click(object sender, RoutedEventArgs e)
        {
            AuthorizeRows();
        }

        /// <summary>
        /// Checks rows 0 to MaxContentRow. Valid rows with a found product get name (col 3), unit
        /// (col 5), total (col 9), storage name (col 7), product ID (col 20) and a sequential
        /// number in col 0, and turn green. Failing rows turn OrangeRed with col 0 emptied.
        /// Example: rows 0 and 2 valid, row 1 with an unknown storage gives col 0 values 1, empty,
        /// 3, since the counter advances before the storage check. Any exception goes to
        /// ClassExceptions.
        /// </summary>
        private void AuthorizeRows()
        {
            try
            {
                int RadifRef = 1;
                using (AccountingDataContextDataContext dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Loaded once per call, so storage names are matched in memory for every row
                    // instead of querying per row.
                    List<Storage> storeList = dbContext.Storages.Where(p => p.Storage_Receyle == false || p.Storage_Receyle == null).ToList();
                    for (int i = 0; i <= worksheet.MaxContentRow; i++)
                    {
                        // Arguments are product code (col 1), fee (col 8), count (col 4) and
                        // storage number (col 6); an empty result means the row passed.
                        string showError = ValidationEror(worksheet[i, 1], worksheet[i, 8], worksheet[i, 4], worksheet[i, 6]);

                        if (showError == "")
                        {
                            // Validation has already rejected a null code cell, so ToString is
                            // called directly here.
                            long code = worksheet[i, 1].ToString() == "" ? 0 : long.Parse(worksheet[i, 1].ToString());
                            string serial = (worksheet[i, 2] ?? "").ToString();
                            Product theProduct = GetProduct(i, code, serial, dbContext);
                            if (theProduct == null)
                            {
                                // Zero in col 20 marks the row as having no product.
                                worksheet[i, 20] = 0; // ID کالا
                                worksheet[i, 0] = "";/// ردیف
                                // Rows are 1-based in address form, so sheet row i maps to
                                // "A{i+1}:J{i+1}"; only the ten data columns are coloured.
                                ReferenceRange r = worksheet.Ranges["A" + (i + 1) + ":J" + (i + 1)];
                                r.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.OrangeRed;
                                worksheet[i, 10] = "کالا وجود ندارد";

                            }
                            else
                            {

                                worksheet[i, 3] = theProduct.Product_Name;/// نام محصول
                                worksheet[i, 5] = theProduct.Unit.Unit_Unit;/// واحد
                                double count = 0;
                                double.TryParse((worksheet[i, 4] ?? "").ToString(), out count);// تعداد
                                long fee = 0;
                                long.TryParse((worksheet[i, 8] ?? "0").ToString(), out fee);// فی
                                int anbarID;
                                int.TryParse(worksheet[i, 6].ToString(), out anbarID); // idانبار
                                // Count times fee, e.g. 3 and 25000 give 75000.
                                worksheet[i, 9] = count * fee;/// مجموع

                                var StoreIsExist = storeList.FirstOrDefault(p => p.Storage_ID == anbarID);
                                // When no active storage has this ID, an error text replaces the
                                // name and the row is treated as failed below.
                                worksheet[i, 7] = StoreIsExist?.Storage_Name ?? " خطا - این انبار وجود ندارد ";/// انبار

                                worksheet[i, 20] = theProduct.Product_ID;
                                // Col 0 is the marker Convert_to_factor relies on: only rows
                                // holding an integer here are converted.
                                worksheet[i, 0] = RadifRef++;
                                ReferenceRange r = worksheet.Ranges["A" + (i + 1) + ":J" + (i + 1)];
                                if (StoreIsExist != null) r.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.LightGreen;
                                else
                                {
                                    r.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.OrangeRed;
                                    worksheet[i, 0] = ""; // ردیف
                                }
                            }
                        }
                        else
                        {
                            worksheet[i, 10] = showError;
                            ReferenceRange r = worksheet.Ranges["A" + (i + 1) + ":J" + (i + 1)];
                            r.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.OrangeRed;
                            worksheet[i, 0] = ""; // ردیف
                        }
                    }
                }
            }
            catch (Exception es) { ClassExceptions.exeption(es); }
        }

        /// <summary>
        /// Searches non-recycled products by Product_Code when the code is positive, otherwise by
        /// trimmed primary serial when one is given. It returns null when neither is usable or
        /// nothing matches. The row argument is not used.
        /// </summary>
        private Product GetProduct(int row, long productCode, string Serial, AccountingDataContextDataContext dbCon)
        {
            Product theProduct = null;
            if (productCode > 0)
            {
                theProduct = dbCon.Products.Where(a => a.Product_Recycle == false || a.Product_Recycle == null).FirstOrDefault(p => p.Product_Code == productCode);
            }
            else if (Serial.Trim() != "")
            {
                theProduct = dbCon.Products.Where(a => a.Product_Recycle == false || a.Product_Recycle == null).FirstOrDefault(p => p.Product_PrimerySerial.Trim() == Serial.Trim());
            }

            return theProduct;
        }

        /// <summary>
        /// Collects every problem into one string instead of stopping at the first. The code is
        /// required and must parse as a long of an accepted length. The fee may be empty but must
        /// be numeric if present. The count must be a number above zero, and a missing count fails
        /// the parse check. The storage number must be present and parse as a long.
        /// </summary>
        private string ValidationEror(object ProductCodeCell, object FeeAmountCell, object TedadCell, object AnabrCol)
        {
            string errorMsg = "";
            long temp1 = 0;
            if (ProductCodeCell != null)
            {
                if (!long.TryParse(ProductCodeCell?.ToString(), out temp1)) errorMsg += "کد کالا باید یک عدد 3 یا 6 یا 9 یا 12 یا 18 رقمی باشد .   ";
                else if (!checkLengthOFCodeKala(temp1)) errorMsg += "کد کالا باید یک عدد 3 یا 6 یا 9 یا 12 یا 18 رقمی باشد .   ";
            }
            else
            {
                errorMsg += "وارد کردن کد کالا الزامی است .";
            }

            double temp2 = 0;
            var check1 = double.TryParse(FeeAmountCell?.ToString(), out temp2);
            if (FeeAmountCell != null && !check1) errorMsg += "مبلغ را به صورت یک عدد وارد نمایید . ";

            var check2 = double.TryParse(TedadCell?.ToString(), out temp2);
            if (!check2) errorMsg += "تعداد را به صورت یک عدد وارد نمایید . ";
            if (TedadCell != null && check2 && temp2 <= 0) errorMsg += "تعداد را به صورت یک عدد ( مثبت ) وارد نمایید . ";

            var check3 = long.TryParse(AnabrCol?.ToString(), out temp1);
            if (AnabrCol == null || !check3) errorMsg += " شماره انبار رابه صورت یک عدد وارد کنید";

            return errorMsg;
        }


        /// <summary>
        /// Accepts codes whose decimal text has 3, 4, 6, 9, 12 or 18 characters and rejects zero.
        /// Example: 123456 has length 6 and passes; 12345 has length 5 and fails.
        /// </summary>
        private bool checkLengthOFCodeKala(long temp)
        {
            if (temp == 0)
                return false;

            switch (temp.ToString().Length)
            {
                case 3:
                    break;

                case 4:
                    break;

                case 6:
                    break;

                case 9:
                    break;

                case 12:
                    break;

                case 18:
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the window only when this control is that window's direct content.
        /// </summary>
        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            Convert_to_factor();
            if (Parent is Window)
                (Parent as Window).Close();
        }
        //انبار ، واحد
        private void Convert_to_factor()
        {
            // The re-check makes columns 0, 3, 7 and 20 match the current cell contents before
            // they are read.
            details.Clear();
            AuthorizeRows();
            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                for (int i = 0; i <= worksheet.MaxContentRow; i++)
                {
                    int tempo = 0;
                    // Rows left without a number in col 0 by AuthorizeRows are skipped.
                    if (int.TryParse(worksheet[i, 0]?.ToString(), out tempo))
                    {
                        ClassFactorDetail fd = new ClassFactorDetail();

                        fd.FactorDetail_ProductID = int.Parse(worksheet[i, 20].ToString()); // IDکالا
                        // Looked up by ID without the recycle filter; the ID came from an active
                        // product during the re-check.
                        Product myproduct = db.Products.FirstOrDefault(p => p.Product_ID == fd.FactorDetail_ProductID);
                        // A cell that holds no value falls back to "0" before parsing.
                        decimal count = decimal.Parse(worksheet[i, 4]?.ToString() ?? "0");
                        fd.FactorDetail_Count = count;
                        decimal fee = decimal.Parse(worksheet[i, 8]?.ToString() ?? "0");
                        fd.FactorDetail_Fee = fee;
                        fd.FactorDetail_StoreID = int.Parse(worksheet[i, 6].ToString()); // idانیار
                        fd.FactorDetail_StoreName = worksheet[i, 7].ToString();
                        fd.FactorDetail_TotalAmount = count * fee;
                        fd.FactorDetail_ProductName = worksheet[i, 3]?.ToString() ?? "";
                        fd.unit1 = myproduct.Unit.Unit_ID;
                        fd.SelectedStore = new ClassFactorDetail.StoreProduct()
                        {
                            StoreName = (worksheet[i, 7]).ToString(),
                            StoreID = int.Parse(worksheet[i, 6].ToString())
                        };
                        fd.FactorDetail_ProductCode = myproduct.Product_Code;
                        fd.FactorDetail_ReferFactoDetailID = myproduct.Product_Type;
                        fd.AVGBuyProductFee = myproduct.Product_AvgFeeBuy ?? 0;
                        fd.FeeLastUnit = myproduct.Product_LastFeeBuy ?? 0;
                        fd.SerialPrimery = myproduct.Product_PrimerySerial;
                        fd.FactorDetail_DisplayCount = count;
                        fd.DisplayCount = count;
                        fd.FactorDetail_StoreID = int.Parse(worksheet[i, 6]?.ToString());
                        fd.selectUnit = new ClassFactorDetail.csSelectUnit()
                        {
                            idUnit = myproduct.Unit.Unit_ID,
                            unitTitle = myproduct.Unit.Unit_Unit
                        };
                        // Left join of active storages with this product's stock rows, giving one
                        // entry per storage. Storages without a stock row, or with a null count,
                        // get 0. Example: storages A and B with stock 5 recorded only in A give
                        // A=5 and B=0.
                        fd.StroePr = (from db1 in db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                      join db2 in db.StoreProducts.Where(w => w.StoreProduct_ProductID == myproduct.Product_ID) on db1.Storage_ID equals db2.StoreProduct_StorageID into dd
                                      from z in dd.DefaultIfEmpty()
                                      select new ClassFactorDetail.StoreProduct()
                                      {
                                          Count = (z != null) ? ((z.StoreProduct_Count == null) ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                                          StoreID = db1.Storage_ID,
                                          StoreName = db1.Storage_Name
                                      }).ToList();

                        details.Add(fd);
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, copies the storage number in row 0 into rows 1 to 199 of col 6;
        /// names are filled on the next AuthorizeRows run.
        /// </summary>
        private void btnAnbar_Click(object sender, RoutedEventArgs e)
        {
            if (csGartevelMessageBox.Show("انبار ردیف اول به عنوان انبار پیش فرض انتخاب می شود.آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                for (int i = 1; i < 200; i++)
                {
                    worksheet[i, 6] = worksheet[0, 6];
                }
            }
        }

        /// <summary>
        /// After confirmation, copies the unit text in row 0 into rows 1 to 199 of col 5.
        /// </summary>
        private void btnUnit_Click(object sender, RoutedEventArgs e)
        {
            if (csGartevelMessageBox.Show("واحد ردیف اول به عنوان واحد پیش فرض انتخاب می شود.آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                for (int i = 1; i < 200; i++)
                {
                    worksheet[i, 5] = worksheet[0, 5];
                }
            }
        }
    }
}
