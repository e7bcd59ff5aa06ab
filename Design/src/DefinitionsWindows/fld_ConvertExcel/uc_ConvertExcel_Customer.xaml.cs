using csAsanMessageBox = Design.GartevelMessageBox.csGartevelMessageBox;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.GetFromSharedDLL;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;

namespace Design.DefinitionsWindows.fld_ConvertExcel
{
    /// <summary>
    /// Interaction logic for uc_ConvertExcel_Customer.xaml
    /// </summary>
    public partial class uc_ConvertExcel_Customer : UserControl
    {
        /// <summary>
        /// The grid's current sheet, captured once in the constructor and read and written by every
        /// handler; cells are addressed as [row, column] with zero-based indexes.
        /// </summary>
        unvell.ReoGrid.Worksheet worksheet;
        public uc_ConvertExcel_Customer()
        {
            InitializeComponent();
            worksheet = rg1.CurrentWorksheet;
            Set_Header();
            worksheet.RowCount = 1000;
            // Columns A to J of all 1000 rows are given the text format, so entered values are
            // kept as text rather than reformatted.
            worksheet.SetRangeDataFormat("A1:J1000", CellDataFormatFlag.Text, null);
        }
        void Set_Header()
        {
            worksheet.ColumnHeaders[0].Text = "کد شخص";
            worksheet.ColumnHeaders[1].Text = "نام شخص";
            worksheet.ColumnHeaders[2].Text = "شماره تلفن همراه";
            worksheet.ColumnHeaders[3].Text = "کدملی";
            worksheet.ColumnHeaders[4].Text = "شناسه ملی";
            worksheet.ColumnHeaders[5].Text = "کد اقتصادی";
            worksheet.ColumnHeaders[6].Text = "آدرس";
            worksheet.ColumnHeaders[7].Text = "تلفن";
            worksheet.ColumnHeaders[8].Text = "نام مستعار";

            // Widens a single column, index 9 (column J), to 400.
            worksheet.SetColumnsWidth(9, 1, 400);

            // With automatic cell formatting off, entries such as codes and phone numbers stay as
            // typed.
            worksheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_AutoFormatCell, false);
        }

        /// <summary>
        /// Checks a customer code and the name cell. Each failure message is appended to one
        /// string, so a row with both problems gets both messages. A passing row gets a valid
        /// result whose ErrorContent is empty. If an exception is logged, the result built so far
        /// is returned.
        /// </summary>
        System.Windows.Controls.ValidationResult isRegularCustomerCode(string code, object c1)
        {
            System.Windows.Controls.ValidationResult result = new ValidationResult(true, "");
            try
            {
                string Error = "";
                long err = 0;
                bool intresult = long.TryParse(code, out err);
                // Length is measured on the parsed number, so "000123" counts as 3 digits and
                // passes, while "12345" has 5 digits and fails.
                int len = err.ToString().Length;
                if (intresult == false || (len != 3 && len != 4 && len != 6 && len != 9 && len != 12 && len != 18))
                {
                    Error += "کد شخص یک عدد 3 یا 6 یا 9 یا 12 یا 18 رقمی می تواند باشد ";
                    result = new System.Windows.Controls.ValidationResult(false, Error);
                }

                // A null, empty or whitespace-only name fails.
                if (c1 == null || c1.ToString().Trim() == "")
                {
                    Error += "وارد کردن نام شخص الزامی است .  ";
                    result = new System.Windows.Controls.ValidationResult(false, Error);
                }

                return result;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Numbers column A starting from the first cell's value, or 101. Codes already typed are
        /// kept, and the sequence continues after them. Example: A1=500, A2 empty, A3=900, A4 empty
        /// gives 500, 501, 900, 901.
        /// </summary>
        private void btnGenerateCustomerCode_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal StartCustomerCodeNum = new decimal(101);
                // On a failed parse TryParse sets the out value to zero, so the 101 default is
                // restored when the first cell is empty or not numeric.
                if (!decimal.TryParse(worksheet[0, 0]?.ToString(), out StartCustomerCodeNum))
                    StartCustomerCodeNum = 101;
                decimal LastCustomerCode = StartCustomerCodeNum;
                // Uses <= so the last row with content is numbered too; the save loop also uses <=.
                for (int i = 0; i <= worksheet.MaxContentRow; i++)
                {
                    if (i != 0)
                        StartCustomerCodeNum++;
                    string Error = "";
                    decimal CustomerCodeCol = new decimal();

                    decimal.TryParse(worksheet[i, 0]?.ToString(), out CustomerCodeCol);
                    // LastCustomerCode holds the previous row's code, so ++LastCustomerCode is the
                    // default next code. A filled cell that differs from it replaces the running
                    // number, and numbering resumes from that value. The increment runs only when
                    // the cell is not null.
                    if (worksheet[i, 0] != null && ++LastCustomerCode != CustomerCodeCol && worksheet[i, 0].ToString().Trim() != "")
                        StartCustomerCodeNum = CustomerCodeCol;

                    // The cell is always overwritten with the decimal code, so the validation
                    // below sees its numeric text.
                    worksheet[i, 0] = StartCustomerCodeNum;

                    System.Windows.Controls.ValidationResult ValidationNationalCode = new System.Windows.Controls.ValidationResult(true, null);
                    string nationalCode = worksheet[i, 3]?.ToString();
                    // National code and mobile are optional. They are validated only when the cell
                    // has text; otherwise their result stays valid.
                    if (nationalCode != null && nationalCode != "")
                    {
                        ValidationNationalCode = new Validation.ValidationNationalCode().Validate(nationalCode, System.Threading.Thread.CurrentThread.CurrentCulture);
                        if (!ValidationNationalCode.IsValid)
                            Error += " کد ملی معتبر نمی باشد";
                    }
                    System.Windows.Controls.ValidationResult ValidationMobail = new System.Windows.Controls.ValidationResult(true, null);
                    string MobailPhone = worksheet[i, 2]?.ToString();
                    if (MobailPhone != null && MobailPhone != "")
                    {
                        ValidationMobail = new Validation.ValidationMobail().Validate(MobailPhone, System.Threading.Thread.CurrentThread.CurrentCulture);
                        if (!ValidationMobail.IsValid)
                            Error += "شماره تلفن همراه معتبر نمی باشد";
                    }
                    var val = worksheet[i, 0];
                    var val1 = worksheet[i, 1];
                    // val is the code just written, so it is not null here.
                    var vali = isRegularCustomerCode(val.ToString(), val1);
                    if (!vali.IsValid || !ValidationNationalCode.IsValid || !ValidationMobail.IsValid)
                    {

                        // A1 notation is 1-based, hence i + 1. Only columns A to G are coloured:
                        // red on any failure, and white otherwise, which clears an earlier red
                        // mark.
                        var Range = worksheet.Ranges["A" + (i + 1).ToString() + ":G" + (i + 1).ToString()];
                        Range.Style.BackColor = SolidColor.IndianRed;
                    }
                    else
                    {
                        var Range = worksheet.Ranges["A" + (i + 1).ToString() + ":G" + (i + 1).ToString()];
                        Range.Style.BackColor = SolidColor.White;

                    }
                    // On a valid row this writes an empty string, which clears an earlier message.
                    worksheet[i, 12] = Error + vali.ErrorContent.ToString();
                    // Remembered so that the next row's ++LastCustomerCode yields this code plus
                    // one.
                    LastCustomerCode = StartCustomerCodeNum;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves each valid row as a customer under the selected accounting parent. Codes are not
        /// generated here, so rows need codes in column A already. Each row's outcome goes to
        /// column index 12, and saved rows turn light green.
        /// </summary>
        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Also true when nothing is selected, because the ?. chain yields null.
                if (!((cmbSimpleParen.SelectedItem as ComboBoxItem)?.Content is SharedDLL.fld_Control.fld_SearchControl.ucSimpleAccountName))
                {
                    AsanMessageBox.csAsanMessageBox.Show("سرگروه حسابداری را انتخاب کنید ");
                    return;
                }
                using (AccountingDataContext.AccountingDataContextDataContext DB = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // val can be null for an empty code cell; such a row fails validation and is
                    // not saved.
                    for (int i = 0; i <= worksheet.MaxContentRow; i++)
                    {
                        string Error = "";
                        var val = worksheet[i, 0];
                        var val1 = worksheet[i, 1];
                        System.Windows.Controls.ValidationResult ValidationNationalCode = new System.Windows.Controls.ValidationResult(true, null);
                        string nationalCode = worksheet[i, 3]?.ToString();
                        if (nationalCode != null && nationalCode != "")
                        {
                            ValidationNationalCode = new Validation.ValidationNationalCode().Validate(nationalCode, System.Threading.Thread.CurrentThread.CurrentCulture);
                            if (!ValidationNationalCode.IsValid)
                                Error += " کد ملی معتبر نمی باشد";
                        }
                        System.Windows.Controls.ValidationResult ValidationMobail = new System.Windows.Controls.ValidationResult(true, null);
                        string MobailPhone = worksheet[i, 2]?.ToString();
                        if (MobailPhone != null && MobailPhone != "")
                        {
                            ValidationMobail = new Validation.ValidationMobail().Validate(MobailPhone, System.Threading.Thread.CurrentThread.CurrentCulture);
                            if (!ValidationMobail.IsValid)
                                Error += "شماره تلفن همراه معتبر نمی باشد";
                        }
                        var vali = isRegularCustomerCode(val?.ToString(), val1);
                        if (!vali.IsValid || !ValidationNationalCode.IsValid || !ValidationMobail.IsValid)
                        {
                            worksheet[i, 12] = Error + vali.ErrorContent.ToString();
                        }
                        else if (DB.Customers.Any(p => (p.Customer_Recycle == false || p.Customer_Recycle == null) && p.Customer_CustomerCode == long.Parse(val.ToString())))
                        {
                            worksheet[i, 12] = "شخصی با این کد در سیستم وجود دارد، امکان تعریف مجدد با این کد نمی باشد ";
                            continue;
                        }
                        else
                        {
                            AccountingDataContext.Customer dr = new AccountingDataContext.Customer();
                            dr.Customer_CustomerCode = long.Parse(val.ToString());
                            dr.Customer_family = val1.ToString();
                            long FloatCode, Coding;
                            // The parent account code comes from the selected control, and a null
                            // Coding becomes 0. A 0 from Customer_Coding is rejected just below.
                            FloatCode = ((cmbSimpleParen.SelectedItem as ComboBoxItem).Content as SharedDLL.fld_Control.fld_SearchControl.ucSimpleAccountName).SelectCodingSimple.Coding ?? 0;
                            Coding = new csCustomerAutocode().Customer_Coding(FloatCode);
                            if (Coding == 0)
                            {
                                worksheet[i, 12] = "کدینگ حسابداری معتبر نمی باشد ";
                                continue;
                            }
                            dr.Customer_Coding = Coding;
                            dr.Customer_USID = SharedClassStatic.USID;
                            dr.Customer_Remained = 0;
                            // Takes the lowest-ID currency unit that is not recycled.
                            dr.Customer_CurrencyUnit_ID = DB.CurrencyUnits.Where(p => p.CurrencyUnit_Receyle == false || p.CurrencyUnit_Receyle == null).OrderBy(p => p.CurrencyUnit_ID).FirstOrDefault().CurrencyUnit_ID;
                            dr.Customer_DateSet = DateTime.Now;
                            dr.Customer_Clearing_Mounth = "0000000000000000000000000000000";
                            dr.Customer_Clearing_Week = "0000000";
                            dr.Customer_IsActive = false;
                            dr.Customer_CityZoneID = 1000000;
                            dr.Customer_BongahMojodiMinus = false;
                            dr.Customer_Nickname = worksheet[i, 8] != null ? worksheet[i, 8].ToString() : null;
                            dr.Customer_Name = "";
                            // Derived from the code's digit count; see GetParentCustomerCode.
                            dr.Customer_ParentNum = GetParentCustomerCode(dr.Customer_CustomerCode ?? 0);
                            dr.Customer_Mobile = MobailPhone != null ? MobailPhone.ToString() : null;
                            dr.Customer_National_Code = nationalCode != null ? nationalCode.ToString() : null;
                            dr.Customer_EconomicCode = worksheet[i, 5] != null ? worksheet[i, 5].ToString() : null;
                            dr.Customer_NationalNumber = worksheet[i, 4] != null ? worksheet[i, 4].ToString() : null;
                            dr.Customer_Address = worksheet[i, 6] != null ? worksheet[i, 6].ToString() : null;
                            dr.Customer_Tell = worksheet[i, 7] != null ? worksheet[i, 7].ToString() : null;

                            // The open data context is passed in. A result above zero is treated
                            // as saved; any other result writes no message for the row.
                            int row = new InsertEditDeleteCustomer().SaveCustomerProfile(dr, null, null, null, null, null, null, null, null, null, Coding, FloatCode, DateTime.Now, 1, 0, true, SharedClassStatic.USID, 3, null,DB);
                            if (row > 0)
                            {
                                worksheet[i, 12] = "با موفقیت ذخیره شد ";
                                var Range = worksheet.Ranges["A" + (i + 1).ToString() + ":G" + (i + 1).ToString()];
                                Range.Style.BackColor = SolidColor.LightGreen;
                            }

                        }

                    }
                }

                // Shown once after all rows, whether or not any row was saved.
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("عملیات به اتمام رسید ", "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Finds the parent code by removing the last segment of the code. A 3-digit code is top
        /// level and returns 0, an 18-digit code drops six digits, and any other length drops
        /// three. Examples: 101 gives 0, 101001 gives 101, 101001001 gives 101001, and 1234 gives
        /// 1.
        /// </summary>
        long GetParentCustomerCode(long _CustomerCode)
        {
            int CustomerCodeLength = _CustomerCode.ToString().Length;
            if (CustomerCodeLength == 3)
                return 0;
            else if (CustomerCodeLength != 18)
                return _CustomerCode / 1000;
            else
                return _CustomerCode / 1000000;
        }
    }
}
