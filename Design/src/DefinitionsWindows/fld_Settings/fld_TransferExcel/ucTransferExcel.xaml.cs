/*
 * Exports customers or products to a plain tab-separated text file with an .xls extension, and
 * imports such a file back into the database. Two check boxes choose the data set, and their
 * Checked handlers keep them mutually exclusive. Export fetches the records and writes a header
 * row, then one row per record. Import reads the whole file and splits it on tabs. It drops the
 * header and the line-break pieces, then rebuilds entities from fixed field offsets. It therefore
 * expects files laid out exactly as the export writes them. Any exception in either handler goes
 * to the shared exception handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass;
using System.IO;
using Microsoft.Win32;
using SharedDLL.DocumentEngine.InsertOperation;
using AccountingDataContext;
using DataBase.SaveToDatabase;

namespace Design.DefinitionsWindows.fld_Settings.fld_TransferExcel
{
    /// <summary>
    /// Interaction logic for ucTransferExcel.xaml
    /// </summary>
    public partial class ucTransferExcel : UserControl
    {
        #region Declaration
        /// <summary>
        /// Language helper whose ChangLanguage calls supply the message and header texts shown
        /// after an export or import.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        #endregion

        #region Constructor
        public ucTransferExcel()
        {
            InitializeComponent();
        }
        #endregion

        #region Event

        /// <summary>
        /// Writes the selected data set to a file the user picks; nothing happens when neither box
        /// is checked or the dialog is cancelled. The customer branch is tested first, so it would
        /// win if both boxes were ever checked.
        /// </summary>
        private void btnSendToExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With neither box checked the save dialog is not shown at all.
                if ((chkCustomer.IsChecked == true) || (chkProduct.IsChecked == true))
                {
                    // Configure save file dialog box
                    Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
                    // The extension is .xls, but the content written below is plain tab-separated
                    // text.
                    sfd.FileName = "Document"; // Default file name
                    sfd.DefaultExt = ".xls"; // Default file extension
                    sfd.Filter = "Text documents (.xls)|*.xls"; // Filter files by extension
                    // Show save file dialog box
                    Nullable<bool> result = sfd.ShowDialog();
                    // Process save file dialog box results
                    if (result == true)
                    {
                        if (chkCustomer.IsChecked == true)
                        {
                            // Fetches the customers to export; an empty list still produces a file
                            // holding only the header row.
                            List<csCustomer> cs = new CustomerOperationSaveAndLoad().GetExportCustomerExcel();
                            // Passing false for append overwrites an existing file of the same
                            // name. The import reads with the same Encoding.Default, so both sides
                            // decode text the same way on one machine.
                            using (StreamWriter outfile = new StreamWriter(sfd.FileName, false, Encoding.Default))//append  =false
                            {
                                // Every label is preceded by a tab and the row ends with a tab.
                                // Splitting it on tabs yields an empty first piece, 13 labels and
                                // a final piece holding only the line break, which is 15 pieces.
                                // That is exactly what the import's RemoveRange(0, 15) discards.
                                outfile.WriteLine(
                                    "\t" + "نام" +
                                    "\t" + "نام خانوادگی" +
                                    "\t" + "نام مستعار" +
                                    "\t" + "کد شخص" +
                                    "\t" + "کد ملی" +
                                    "\t" + "شناسه ملی" +
                                    "\t" + "کد سرگروه" +
                                    "\t" + "شماره موبایل" +
                                    "\t" + "شماره تلفن" +
                                    "\t" + "آدرس" +
                                    "\t" + "کد پستی" +
                                    "\t" + "کدینگ سرگروه شخص" +
                                    "\t" + "کدینگ شخص" +
                                    "\t");

                                foreach (var item in cs)
                                {
                                    // Each row has a leading tab, 13 values and a trailing tab, so
                                    // on import every customer becomes 13 value pieces plus one
                                    // line-break piece. A value that itself contains a tab or line
                                    // break would shift every later field on import.
                                    outfile.WriteLine(
                                        "\t" + item.Name +
                                        "\t" + item.Family +
                                        "\t" + item.Nickname +
                                        "\t" + item.Code +
                                        "\t" + item.NationalCode +
                                        "\t" + item.NationalNumber +
                                        "\t" + item.Parent +
                                        "\t" + item.Mobile +
                                        "\t" + item.Tel +
                                        "\t" + item.Address +
                                        "\t" + item.PostalCode +
                                        "\t" + item.Customer_CodingParent +
                                        "\t" + item.Customer_Coding +
                                        "\t");
                                }
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اکسپورت اطلاعات مشتریان با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            }

                        }
                        else if (chkProduct.IsChecked == true)
                        {
                            // Fetches the products to export.
                            List<csProduct> lstProduct = new ProductOperationSaveAndLoad().GetExportProductExcel();
                            // The same overwrite and encoding rules apply as for the customer
                            // export.
                            using (StreamWriter outfile = new StreamWriter(sfd.FileName, false, Encoding.Default))//append  =false
                            {
                                // This header has no trailing tab, so the line break sticks to the
                                // last label. Splitting gives an empty first piece plus 25 labels,
                                // which is 26 pieces and matches the import's RemoveRange(0, 26).
                                outfile.WriteLine(
                                    "\t" + "نام کالا" +
                                    "\t" + "کد کالا" +
                                    "\t" + "کد سرگروه کالا" +
                                    "\t" + "شماره واحد اصلی" +
                                    "\t" + "شماره واحد یک" +
                                    "\t" + "شماره واحد دو" +
                                    "\t" + "شماره واحد سه" +
                                    "\t" + "ضریب واحد دو به یک" +
                                    "\t" + "ضریب واحد سه به دو" +
                                    "\t" + "درصد مالیات" +
                                    "\t" + "درصد عوارض" +
                                    "\t" + "کد واحد کالا" +
                                    "\t" + "قیمت فروش پیش فرض" +
                                    "\t" + "شماره سریال اصلی" +
                                    "\t" + "شماره سریال یک" +
                                    "\t" + "شماره سریال دو" +
                                    "\t" + "شماره سریال سه" +
                                    "\t" + "شماره سریال چهار" +
                                    "\t" + "شماره سریال پنج" +
                                    "\t" + "قیمت فروش یک" +
                                    "\t" + "قیمت فروش دو" +
                                    "\t" + "قیمت فروش سه" +
                                    "\t" + "قیمت فروش چهار" +
                                    "\t" + "قیمت فروش پنج" +
                                    "\t" + "آی دی کالا");

                                foreach (var item in lstProduct)
                                {
                                    // Each row holds 25 values with no trailing tab, so the last
                                    // value (the product ID) and the line break form a single
                                    // piece. On import each product is therefore 25 pieces, and
                                    // the piece at offset 24 is the one removed.
                                    outfile.WriteLine(
                                        "\t" + item.Product_Name +
                                        "\t" + item.Product_Code +
                                        "\t" + item.Product_ParentCode +
                                        "\t" + item.Product_DefaultUnitShow +
                                        "\t" + item.Product_UnitFirst_ID +
                                        "\t" + item.Product_UnitSecond +
                                        "\t" + item.Product_UnitThird +
                                        "\t" + item.Product_RatioSecondTofirst +
                                        "\t" + item.Product_RatioThirdToSecond +
                                        "\t" + item.Product_TaxPercent +
                                        "\t" + item.Product_DuesPercent +
                                        "\t" + item.Product_Type +
                                        "\t" + item.Product_PrimeryFiSale +
                                        "\t" + item.Product_PrimerySerial +
                                        "\t" + item.Product_Serial1 +
                                        "\t" + item.Product_Serial2 +
                                        "\t" + item.Product_Serial3 +
                                        "\t" + item.Product_Serial4 +
                                        "\t" + item.Product_Serial5 +
                                        "\t" + item.Product_Sale1 +
                                        "\t" + item.Product_Sale2 +
                                        "\t" + item.Product_Sale3 +
                                        "\t" + item.Product_Sale4 +
                                        "\t" + item.Product_Sale5 +
                                        "\t" + item.Product_ID);
                                }
                            }
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "اکسپورت اطلاعات کالاها با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
            }
            catch (Exception ED)
            {
                // Exceptions from the dialogs, the data calls or file IO on the chosen path all
                // end here with an empty second argument.
                ClassExceptions.exeption(ED, "");
            }
        }
        /// <summary>
        /// Reads a file the user picks and rebuilds customers or products from it, depending on
        /// which box is checked, then saves them in one batch call. The dialog opens even when
        /// neither box is checked; the file is then read and nothing else happens. Saving happens
        /// only after every row is parsed. A conversion failure in any row therefore throws before
        /// anything is saved and is reported by the catch block.
        /// </summary>
        private void btnSendToSQL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Configure open file dialog box
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.FileName = "Document"; // Default file name
                openFileDialog1.DefaultExt = ".xls"; // Default file extension
                openFileDialog1.Filter = "Text documents (.xls)|*.xls"; // Filter files by extension

                // Show openFileDialog1 dialog box
                Nullable<bool> result = openFileDialog1.ShowDialog();

                // Process open file dialog box results
                if (result == true)
                {
                    // Open document 
                    using (StreamReader inputFile = new StreamReader(openFileDialog1.FileName, Encoding.Default))
                    {
                        // The whole file is read as one string and split only on tabs, never on
                        // lines, so line breaks survive inside pieces.
                        string myData = inputFile.ReadToEnd();
                        if (chkCustomer.IsChecked == true)
                        {
                            List<string> fi = new List<string>();
                            // Empty values between two tabs still produce empty pieces, which
                            // keeps every field at a fixed position.
                            foreach (var item in myData.Split('\t'))
                            {
                                fi.Add(item);
                            }
                            // Drops the 15 header pieces. Afterwards fi holds 14 pieces per
                            // customer: 13 values, then the line-break piece.
                            fi.RemoveRange(0, 15);

                            // Removes each row's line-break piece so every customer takes exactly
                            // 13 pieces. Each removal shifts later items left by one, so stepping
                            // by 13 and removing at i + 13 always hits the next separator. Example
                            // with two rows (28 pieces): i = 0 removes index 13, leaving 27; i =
                            // 13 removes index 26, leaving 26; i = 26 is not below 26, so the loop
                            // ends.
                            for (int i = 0; i < fi.Count; i = i + 13)
                            {
                                fi.RemoveAt(i + 13);
                            }
                            List<Customer> lstCustomer = new List<Customer>();

                            // Walks the cleaned list 13 pieces at a time, with offsets 0 to 12 in
                            // export column order. Fields without a column get null, empty text, a
                            // constant, ClassDataBaseAsan7.USID or the current time.
                            for (int i = 0; i < fi.Count; i = i + 13)
                            {
                                Customer CustomerVariable = new Customer();
                                // Convert.ToInt64 throws FormatException on empty or non-numeric
                                // text, so offsets 3, 6 and 12 must hold whole numbers in every
                                // row.
                                CustomerVariable.Customer_CustomerCode = Convert.ToInt64(fi[i + 3]);
                                CustomerVariable.Customer_ParentNum = Convert.ToInt64(fi[i + 6]);
                                CustomerVariable.Customer_Group_AccountNum = null;
                                CustomerVariable.Customer_Group_ID = null;
                                CustomerVariable.Customer_CustomerType_ID = null;
                                CustomerVariable.Customer_Acccount_Type = null;
                                CustomerVariable.Customer_CurrencyUnit_ID = 1;
                                CustomerVariable.Customer_Address = fi[i + 9];
                                CustomerVariable.Customer_Credit_ByDocument = null;
                                CustomerVariable.Customer_Credit_NoDocument = null;
                                CustomerVariable.Customer_Clearing_Duration = null;
                                CustomerVariable.Customer_ShowRemAcc_FacPrint = null;
                                CustomerVariable.Customer_AccountStatus_ID = null;
                                CustomerVariable.Customer_Description = "";
                                CustomerVariable.Customer_Delivery_Place = "";
                                CustomerVariable.Customer_Access_Password = "";
                                CustomerVariable.Customer_Visitor_Id = null;
                                CustomerVariable.Customer_PostalRegion_ID = null;
                                CustomerVariable.Customer_Company_ID = null;
                                CustomerVariable.Customer_National_Code = fi[i + 4];
                                // Offsets 0 to 2 are the first three export columns, written in
                                // the same order.
                                CustomerVariable.Customer_Name = fi[i];
                                CustomerVariable.Customer_family = fi[i + 1];
                                CustomerVariable.Customer_Nickname = fi[i + 2];
                                CustomerVariable.Customer_Email = "";
                                CustomerVariable.Customer_Marital = null;
                                CustomerVariable.Customer_WebSite = "";
                                CustomerVariable.Customer_Postal_Code = fi[i + 10];
                                CustomerVariable.Customer_Duration = null;
                                CustomerVariable.Customer_Duration_Title = "";
                                CustomerVariable.Customer_BirthDate = null;
                                CustomerVariable.Customer_Clearing_Mounth = "";
                                CustomerVariable.Customer_Clearing_Week = "";
                                CustomerVariable.Customer_Remained = null;
                                CustomerVariable.Customer_Gurantee_Document = "";
                                CustomerVariable.Customer_Tell = fi[i + 8];
                                CustomerVariable.Customer_Mobile = fi[i + 7];
                                CustomerVariable.Customer_Fax = "";
                                CustomerVariable.Customer_USID = ClassDataBaseAsan7.USID;
                                CustomerVariable.Customer_DateSet = DateTime.Now;
                                CustomerVariable.Customer_Coding = Convert.ToInt64(fi[i + 12]);
                                CustomerVariable.Customer_EconomicCode = "";
                                CustomerVariable.Customer_NationalNumber = fi[i + 5];
                                CustomerVariable.Customer_RegisterNumber = fi[i + 11];
                                CustomerVariable.Customer_Recycle = false;
                                CustomerVariable.Customer_BongahMojodiMinus = null;
                                lstCustomer.Add(CustomerVariable);
                            };

                            int check = new InsertEditDeleteCustomer().SaveCustomerImport(lstCustomer, SharedClassStatic.USID);
                        }
                        else if (chkProduct.IsChecked == true)
                        {
                            List<string> fi = new List<string>();
                            foreach (var item in myData.Split('\t'))
                            {
                                fi.Add(item);
                            }
                            // Drops the 26 header pieces. Afterwards each product takes 25 pieces,
                            // the last being its ID joined to the line break.
                            fi.RemoveRange(0, 26);

                            // Removes that ID piece from every row, leaving 24 pieces per product.
                            // Stepping by 24 and removing at i + 24 works for the same reason as
                            // in the customer loop: each removal shifts the next row back by one.
                            for (int i = 0; i < fi.Count; i = i + 24)
                            {
                                fi.RemoveAt(i + 24);
                            }
                            List<Product> lstProduct = new List<Product>();
                            List<SubProductSerial> lstSerial = new List<SubProductSerial>();
                            List<SubSaleFiProduct> lstSale = new List<SubSaleFiProduct>();
                            // Offsets follow the export column order: 0 name, 1 code, 2 parent
                            // code, 3 default unit, 4 to 6 units, 7 and 8 ratios, 9 tax, 10 dues,
                            // 11 type, 12 default sale price, 13 primary serial. Only offsets 0 to
                            // 13 are mapped.
                            for (int i = 0; i < fi.Count; i = i + 24)
                            {
                                List<SubProductSerial> lstSerialItem = new List<SubProductSerial>();
                                List<SubSaleFiProduct> lstSaleItem = new List<SubSaleFiProduct>();
                                Product Product = new Product();
                                Product.Product_Company_ID = 1;
                                // The exported ID column was removed above, so every imported
                                // product starts with ID 0.
                                Product.Product_ID = 0;
                                Product.Product_USID = ClassDataBaseAsan7.USID;
                                Product.Product_GroupID = null;
                                Product.Product_UnitFirst_ID = Convert.ToInt32(fi[i + 4]);
                                Product.Product_UnitSecond = Convert.ToInt32(fi[i + 5]);
                                Product.Product_UnitThird = Convert.ToInt32(fi[i + 6]);
                                Product.Product_SizeFirstID = null;
                                Product.Product_SizeSecondID = null;
                                Product.Product_SizeThirdID = null;
                                Product.Product_Name = fi[i];
                                // The ratios, percentages and codes are parsed as Int32. Text such
                                // as 1.5 or an empty cell throws FormatException and stops the
                                // whole import.
                                Product.Product_RatioSecondTofirst = Convert.ToInt32(fi[i + 7]);
                                Product.Product_RatioThirdToSecond = Convert.ToInt32(fi[i + 8]);
                                Product.Product_Code = Convert.ToInt32(fi[i + 1]);
                                Product.Product_ParentCode = Convert.ToInt32(fi[i + 2]);
                                Product.Product_DuesPercent = Convert.ToInt32(fi[i + 10]);
                                Product.Product_TaxPercent = Convert.ToInt32(fi[i + 9]);
                                Product.Product_PrimerySerial = fi[i + 13];
                                // Convert.ToDecimal parses with the current culture, so the
                                // decimal separator in the file must match this machine's
                                // settings. The export's string concatenation also formats with
                                // the current culture, so a file exported on the same machine
                                // matches.
                                Product.Product_PrimeryFiSale = Convert.ToDecimal(fi[i + 12]);
                                Product.Product_VisitorPercent = null;
                                Product.Product_MinOrderPoint = null;
                                Product.Product_MaxOrderPoint = null;
                                Product.Product_DefaultUnitShow = Convert.ToInt32(fi[i + 3]);
                                Product.Product_GuaranteeDuration = null;
                                Product.Product_LatinName = "";
                                Product.Product_ShortName = "";
                                Product.Product_Type = Convert.ToInt32(fi[i + 11]);
                                Product.Product_MarkTitle = "";
                                Product.Product_MinDegree = null;
                                Product.Product_MaxDegree = null;
                                Product.Product_Visit = null;
                                Product.Product_Size = null;
                                Product.Product_KeepDescription = "";
                                Product.Product_Description = "";
                                Product.Product_DateSet = DateTime.Now;
                                lstProduct.Add(Product);
                            };
                            // Saves all parsed products in one call, together with the serial and
                            // sale lists, which stay empty here. Only a true result shows the
                            // message and replaces the control.
                            var r = new InsertEditProduct().SaveProductImport(lstProduct, lstSale, lstSerial);
                            if (r == true)
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "افزودن اطلاعات کالاها با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                // Closes this control and opens a newly constructed
                                // ucTransferExcel in its place.
                                StaticVariable.mainWindows.closeWin(this, true);
                                ucTransferExcel uc = new ucTransferExcel();
                                StaticVariable.mainWindows.openWindowModel(uc);

                            }
                        }

                    }
                }
            }
            catch (Exception ED)
            {
                ClassExceptions.exeption(ED, "");
            }
        }
        /// <summary>
        /// Checking customers unchecks products, and the handler below does the reverse, so at most
        /// one data set is selected through the UI. Both boxes can still be unchecked, because
        /// unchecking fires no handler here.
        /// </summary>
        private void chkCustomer_Checked(object sender, RoutedEventArgs e)
        {
            chkProduct.IsChecked = false;
        }

        private void chkProduct_Checked(object sender, RoutedEventArgs e)
        {
            chkCustomer.IsChecked = false;
        }
        #endregion

    }
}
