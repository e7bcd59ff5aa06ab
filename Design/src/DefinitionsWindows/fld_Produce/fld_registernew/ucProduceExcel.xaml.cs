/*
 * Lets a user type or paste produce rows into a ReoGrid sheet, checks them against the database
 * and turns the passing rows into csProduceDetail entries collected in Prdetail. The constructor
 * builds the sheet: headers, a read-only block A1:E1000 with the list of active storages in
 * columns A and B, and the separator cell P1. The fill button derives the amount columns. The
 * validate button loads stores and units into fields and marks each row's status cell green or
 * red. The insert button reads only green rows and needs those fields, so validation must run
 * before insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using unvell.ReoGrid;
using SharedDLL.fld_ControlClass.fld_Produce;
using AccountingDataContext;
using System.Linq.Expressions;


namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    public partial class ucProduceExcel : UserControl
    {

        /// <summary>
        /// Sheet shown by rg1; every handler reads and writes its cells by zero-based row and
        /// column index.
        /// </summary>
        Worksheet worksheet;
        /// <summary>
        /// Each row accepted by btnInsert_Click is appended here as one entry.
        /// </summary>
        public List<csProduceDetail> Prdetail { get; set; }
        /// <summary>
        /// Active storages and all units, loaded only in btnValidate_Click and reused by testRow
        /// and btnInsert_Click; both stay null until validation has run.
        /// </summary>
        List<Storage> stores;
        List<Unit> units;
        /// <summary>
        /// Separator pair for amount text: oldChar is replaced by NewChar before parsing, so with
        /// '/' mapped to '.' the entry "2/5" reads as 2.5.
        /// </summary>
        char oldChar;
        char NewChar;
        public ucProduceExcel()
        {
            InitializeComponent();
            Prdetail = new List<csProduceDetail>();

            // Must come after InitializeComponent, which creates rg1.
            worksheet = rg1.CurrentWorksheet;
            setHeader();
        }
        void setHeader()
        {
            // Column meaning by index as the handlers use it: 10 product code, 9 customer code, 8
            // name filled by validation, 7 storage number, 6 amount, 5 fee, 4 and 3 the two amount
            // sides, 2 the status cell, 1 and 0 the storage list.
            worksheet.ColumnHeaders[10].Text = "کد کالا";
            worksheet.ColumnHeaders[9].Text = "کد شخص";
            worksheet.ColumnHeaders[8].Text = "نام کالا یا شخص )توسط سیستم پر می شود)";
            worksheet.ColumnHeaders[7].Text = "شماره انبار";
            worksheet.ColumnHeaders[6].Text = "مقدار";
            worksheet.ColumnHeaders[5].Text = "مبلغ فی ";
            worksheet.ColumnHeaders[4].Text = "بدهکار";
            worksheet.ColumnHeaders[3].Text = "بستانکار";
            worksheet.ColumnHeaders[1].Text = "شماره انبار";
            worksheet.ColumnHeaders[0].Text = "نام انبار";
            // Validation, fill and insert walk rows up to MaxContentRow, so the 1000 rows just
            // set the editable area.
            worksheet.RowCount = 1000;
            worksheet.SetColumnsWidth(8, 1, 200);
            worksheet.SetColumnsWidth(2, 1, 300);
            // Columns A to E are indexes 0 to 4, the storage list, the status column and both
            // amount sides, so users enter only columns F to K while btnFillData_Click and
            // validation write the rest.
            ReferenceRange referenceRange = worksheet.Ranges["A1:E1000"];
            referenceRange.IsReadonly = true;
            worksheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_AutoFormatCell, false);


            SetAnabrName();
            // Q1 holds a label and P1 the separator the user may change; only btnValidate_Click
            // re-reads P1, and then only its first character.
            worksheet["Q1"] = "کاراکتر ممیز ";
            worksheet["P1"] = ".";
            NewChar = '.';
            oldChar = '/';

        }
        /// <summary>
        /// تنظیم مقدار نام و شمارده انبار های سیستم 
        /// </summary>
        void SetAnabrName()
        {
            using (AccountingDataContextDataContext dbcon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // Only storages whose recycle flag is null or false are listed; sheet row i holds
                // the i-th one, name in column 0 and id in column 1.
                List<Storage> list = dbcon.Storages.Where(p => p.Storage_Receyle == false || p.Storage_Receyle == null).ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    worksheet[i, 0] = list[i].Storage_Name;
                    worksheet[i, 1] = list[i].Storage_ID;
                }
            }

        }// End of Function 
        /// <summary>
        /// بررسی صحت اطلاعات وارد شده در سطر های مختلف
        /// </summary>
        private void btnValidate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty or missing P1 throws here, and the catch below reports it without
                // checking any row.
                NewChar = worksheet["P1"]
                .ToString()[0];

                // Only '/' is kept as a choice; any other character falls back to '.', so the pair
                // is either '.' to '/' or '/' to '.'.
                if (NewChar == '/')
                    oldChar = '.';
                else
                {
                    NewChar = '.';
                    oldChar = '/';

                }

                using (AccountingDataContextDataContext dbcon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Reloaded on every validation, so the stores list matches the database at the
                    // time of the last check.
                    stores = dbcon.Storages.Where(p => p.Storage_Receyle == null || p.Storage_Receyle == false).ToList();
                    units = dbcon.Units.ToList();
                    // Column 2 gets each row's result and background colour, which btnInsert_Click
                    // later uses as the only record of which rows passed.
                    for (int i = 0; i <= worksheet.MaxContentRow; i++)
                    {
                        object product = worksheet[i, 10];
                        object customer = worksheet[i, 9];
                        object storageId = worksheet[i, 7];
                        object amount = worksheet[i, 6];
                        object fee = worksheet[i, 5];
                        object debtor = worksheet[i, 4];
                        object creditor = worksheet[i, 3];
                        string customerName = "";
                        string productName = "";
                        string message = "";
                        bool isValid = testRow(product, customer, storageId, amount, fee, debtor, creditor, dbcon, out message, out customerName, out productName);
                        if (isValid)
                        {
                            worksheet[i, 2] = "OK";
                            // For a valid row one of the two names is empty, so this yields just
                            // the product or the customer name.
                            worksheet[i, 8] = customerName + productName;
                            // Row index i is zero-based while the A1 address is one-based, so row
                            // 0 styles C1.
                            ReferenceRange referenceRangeC = worksheet.Ranges["C" + (i + 1) + ":C" + (i + 1)];
                            referenceRangeC.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.LightGreen;
                        }
                        else
                        {
                            worksheet[i, 2] = message;
                            ReferenceRange referenceRangeC = worksheet.Ranges["C" + (i + 1) + ":C" + (i + 1)];
                            referenceRangeC.Style.BackColor = unvell.ReoGrid.Graphics.SolidColor.IndianRed;
                        }

                    }//End For
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }//end of function 
        /// <summary>
        /// تابع مرکزی اعمال بررسی صحت اطلاعات داده شده 
        /// </summary>
        bool testRow(object c0_product, object c1_customer, object c2_anbar, object c3_count, object c4_feePrice, object c5_debtor, object c6_creditor, AccountingDataContextDataContext dbcon, out string message, out string CustomerName, out string productName)
        {
            try
            {
                bool valid = true;
                message = "";
                CustomerName = "";
                productName = "";
                // A code is accepted only when its digit count is one of these, e.g. 100200 has 6
                // digits and passes while 1234 has 4 and fails.
                int[] length = new int[] { 3, 6, 9, 12, 18 };
                long productCode = 0;
                bool product_Provide = long.TryParse(c0_product?.ToString(), out productCode);
                // The product code is checked only when the customer cell is blank, and the
                // customer code only when the product cell is blank, so a row needs a well-formed
                // code in at least one of them.
                if (c1_customer == null || c1_customer?.ToString().Trim() == "")
                    if (!(c0_product != null && c0_product.ToString() != "" && product_Provide == true && length.Contains(productCode.ToString().Length)))
                    {
                        valid = false;
                        message += "ستون کد کالا معتبر نمی باشد ";
                    }
                long customerCode = 0;
                bool Customer_Provide = long.TryParse(c1_customer?.ToString(), out customerCode);
                if (c0_product == null || c0_product?.ToString().Trim() == "")
                    if (!(c1_customer != null && c1_customer.ToString() != "" && Customer_Provide == true && length.Contains(customerCode.ToString().Length)))
                    {
                        valid = false;
                        message += "ستون کد شخص معتبر نمی باشد ";
                    }
                // Both cells parsing as numbers fails the row, which leaves at most one of product
                // or customer per row.
                if (Customer_Provide && product_Provide)
                {
                    valid = false;
                    message += " یکی از ستون های شخص یا کالا باید پر شود . ";
                }
                int anbarid = 0;
                bool anbar_Provide = int.TryParse(c2_anbar?.ToString(), out anbarid);
                // The storage number must parse as an integer and match an active storage in
                // stores.
                if (c2_anbar == null || c2_anbar?.ToString().Trim() == "" || anbar_Provide == false || !stores.Any(p => p.Storage_ID == anbarid))
                {
                    valid = false;
                    message += "شماره انبار باید یک عدد  صحیح باشد. ";
                }
                double amount = 0;
                // Only the amount goes through the separator swap; fee, debtor and creditor are
                // parsed as typed.
                bool amount_Provide = double.TryParse(c3_count?.ToString().Replace(oldChar, NewChar), out amount);
                if (c3_count == null || c3_count?.ToString().Trim() == "" || amount_Provide == false)
                {
                    valid = false;
                    message += "مقدار  باید یک عدد باشد. ";
                }
                double feePrice = 0;
                bool feePrice_Provide = double.TryParse(c4_feePrice?.ToString(), out feePrice);
                if (c4_feePrice == null || c4_feePrice?.ToString().Trim() == "" || feePrice_Provide == false)
                {
                    valid = false;
                    message += "ستون مبلغ فی معتبر نمی باشد. ";
                }
                double debtor = 0;
                bool isvalid = double.TryParse(c5_debtor?.ToString(), out debtor);
                if (c5_debtor == null || c5_debtor?.ToString().Trim() == "" || isvalid == false)
                {
                    valid = false;
                    message += "ستون بدهکار  معتبر نمی باشد. ";
                }
                decimal creditor = 0;
                if (amount_Provide && feePrice_Provide)
                {
                    creditor = decimal.Parse(c4_feePrice?.ToString()) * decimal.Parse(c3_count?.ToString().Replace(oldChar, NewChar));
                }

                // The creditor cell itself must hold a number; btnFillData_Click writes fee times
                // amount there.
                bool isvalid_2 = decimal.TryParse(c6_creditor?.ToString(), out creditor);
                if (c6_creditor == null || c6_creditor?.ToString().Trim() == "" || isvalid_2 == false)
                {
                    valid = false;
                    message += "ستون بستانکار  معتبر نمی باشد. ";
                }
                // A row may carry a value on one side only; btnFillData_Click sets the debtor cell
                // to 0, so filled rows pass this check.
                if (debtor > 0 && creditor > 0)
                {
                    valid = false;
                    message += "یکی از دو ستون بدهکار یا بستانکار باید دارای مبلغ باشد ";
                }
                // Database lookups run only for rows that passed every format check, and only for
                // a positive code.
                if (valid)
                {
                    if (productCode > 0)
                    {
                        // Products whose recycle flag is true are excluded; the first match
                        // supplies the name.
                        var counts = dbcon.Products.Where(p => p.Product_Code == productCode && (p.Product_Recycle == null | p.Product_Recycle == false)).Select(p => new { Product_Code = p.Product_Code, Product_Name = p.Product_Name }).ToList();
                        if (counts == null || !counts.Any())
                        {
                            valid = false;
                            message += "کالایی با این کد در سیستم وجود ندارد";
                        }
                        else
                        {
                            productName = counts.First().Product_Name;
                        }
                    }
                    if (customerCode > 0)
                    {
                        var cou = dbcon.Customers.Where(p => p.Customer_CustomerCode == customerCode && (p.Customer_Recycle == null | p.Customer_Recycle == false))
                            .Select(p => new { Customer_CustomerCode = p.Customer_CustomerCode, Customer_family = p.Customer_family });
                        if (cou == null || !cou.Any())
                        {
                            valid = false;
                            message += "شخصی با این کد در سیستم وجود ندارد";
                        }
                        else
                        {
                            CustomerName = cou.First().Customer_family;
                        }

                    }
                }
                return valid;
            }
            catch (Exception ex)
            {
                // Any exception fails the row and puts Error into the status cell through message.
                message = "Error";
                productName = "Error";
                CustomerName = "Error";
                SharedDLL.ClassExceptions.exeption(ex, "");
                return false;
            }
        }//End of function 

        /// <summary>
        /// تنظیم مقدار سلول های درایت های سمت بدهکار بر اساس مقادیر تعدادو مبلغ فی 
        /// </summary>
        private void btnFillData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // For each row up to the last one with content, an empty fee becomes 1, column 4
                // becomes 0 and column 3 gets fee times amount, e.g. fee 1500 with amount "2/5"
                // under the '/' to '.' pair gives 3750.0; a row whose amount or fee does not parse
                // gets 0.
                for (int i = 0; i <= worksheet.MaxContentRow; i++)
                {
                    if (worksheet[i, 5] == null || worksheet[i, 5]?.ToString() == "")
                        worksheet[i, 5] = "1";

                    worksheet[i, 4] = "0";
                    decimal debtor = 0;
                    double amount = 0;

                    decimal feeprice = 0;
                    bool amount_Provide = double.TryParse(worksheet[i, 6]?.ToString().Replace(oldChar, NewChar), out amount);
                    // Writing the parsed number back stores the amount with its separator already
                    // converted, so the decimal.Parse below reads it without a swap.
                    if (amount_Provide)
                        worksheet[i, 6] = amount;

                    bool feeprice_Provide = decimal.TryParse(worksheet[i, 5]?.ToString(), out feeprice);
                    if (amount_Provide && feeprice_Provide)
                    {
                        debtor = decimal.Parse(worksheet[i, 5]?.ToString().Replace(oldChar, NewChar)) * decimal.Parse(worksheet[i, 6]?.ToString());
                    }
                    worksheet[i, 3] = debtor.ToString();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// اعمال تغییرات روی لیست موقت محصول های ورودی 
        /// </summary>
        private void btnInsert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContextDataContext dbcon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    for (int i = 0; i <= worksheet.MaxContentRow; i++)
                    {
                        ReferenceRange referenceRangeC = worksheet.Ranges["C" + (i + 1) + ":C" + (i + 1)];
                        // Only rows whose status cell validation coloured green are taken; stores
                        // and units, read below, are likewise set only by validation.
                        if (referenceRangeC.Style.BackColor == unvell.ReoGrid.Graphics.SolidColor.LightGreen)
                        {
                            decimal TotalAmountBed = 0;
                            // The whole value goes to TotalAmountBes as fee times amount, while
                            // TotalAmountBed stays 0.
                            decimal TotalAmountBes = decimal.Parse(worksheet[i, 5].ToString()) * decimal.Parse(worksheet[i, 6]?.ToString().Replace(oldChar, NewChar));
                            long productcustomerCode = 0;
                            int id = 0;
                            // Column 10 is tried first; if it does not parse or parses to 0,
                            // column 9 is looked up as a customer code, and id stays 0 when no
                            // active match is found.
                            long.TryParse(worksheet[i, 10]?.ToString(), out productcustomerCode);
                            if (productcustomerCode > 0)
                            {
                                Product product = dbcon.Products.Where(p => p.Product_Code == productcustomerCode && (p.Product_Recycle == null | p.Product_Recycle == false)).FirstOrDefault();
                                if (product != null)
                                    id = product.Product_ID;
                            }
                            if (productcustomerCode == 0)
                            {
                                long.TryParse(worksheet[i, 9].ToString(), out productcustomerCode);
                                if (productcustomerCode > 0)
                                {
                                    Customer customer = dbcon.Customers.Where(p => p.Customer_CustomerCode == productcustomerCode && (p.Customer_Recycle == null | p.Customer_Recycle == false)).FirstOrDefault();
                                    if (customer != null)
                                        id = customer.Customer_ID;
                                }
                            }
                            int StoreID = int.Parse(worksheet[i, 7].ToString());
                            // row is one-based, unit and ratio fields start at 0, the unit name is
                            // the first unit loaded by validation, and each entry offers all
                            // active storages with the row's storage selected.
                            Prdetail.Add(new csProduceDetail
                            {
                                row = (i + 1),
                                ProduceDetail_Count = decimal.Parse(worksheet[i, 6]?.ToString().Replace(oldChar, NewChar)),
                                ProduceDetail_StoreID = StoreID,
                                ProduceDetail_TotalAmountBed = TotalAmountBed,
                                ProduceDetail_TotalAmountBes = TotalAmountBes,
                                ProduceDetail_Fee = decimal.Parse(worksheet[i, 5].ToString()),
                                ProduceDetail_ProductAndCustomerID = id,
                                ProduceDetail_ProductType = 41,
                                ProduceDetail_ProductAndCustomerName = worksheet[i, 8].ToString(),
                                unit1 = 0,
                                unit2 = 0,
                                unit3 = 0,
                                RatioSecondTofirst = 0,
                                RatioThirdToSecond = 0,
                                ProduceDetail_ProductAndCustomerCode = productcustomerCode,
                                ProduceDetail_CountOld = 0,
                                ProduceDetail_StoreName = stores.Where(p=>p.Storage_ID == StoreID).Select(p=>p.Storage_Name).First(),
                                FiSale = 0,
                                StroePr = stores.Select(p => new csProduceDetail.StoreProduct { StoreID = p.Storage_ID, StoreName = p.Storage_Name }).ToList(),
                                ProduceDetail_Unit = units.First().Unit_Unit,
                                SelectedStore = new csProduceDetail.StoreProduct { StoreID = StoreID, StoreName = stores.Where(p => p.Storage_ID == StoreID).First().Storage_Name },
                                visible = Visibility.Visible
                            });
                        }
                    }

                }//End using
                (this.Parent as Window).Close();
            }
            catch (Exception exception)
            {
                 SharedDLL.ClassExceptions.exeption(exception, ""); 
            }
        }//End of function 
    }
}
