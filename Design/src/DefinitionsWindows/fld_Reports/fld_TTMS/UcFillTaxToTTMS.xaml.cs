/*
 * Exports purchase and sales invoice lines for a date range or a season into a Jet .mdb file
 * through OleDb. A click on the send button checks the dates, deletes any file at the chosen path
 * and hands the path to GetDBFiled. It then reads the Zone table into listZone and has FillPerson
 * load and filter rows into listTaxRefer1 for the range that searchEncourage computes. Rows are
 * split by ReferId into purchase and sales tables, counts and totals are shown and header rows are
 * added. Moshakhasat writes the company details last. The date and season controls, the season
 * prefix and the file path reach these steps through shared fields.
 */
using DataBase.Class;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    /// <summary>
    /// Interaction logic for UcFillTaxToTTMS.xaml
    /// </summary>
    
    public partial class UcFillTaxToTTMS : UserControl 
    {
        /// <summary>
        /// Turns a year and a season number into that season's first and last dates for
        /// searchEncourage.
        /// </summary>
        Report.Class.ConvertorDateAndTime convertDT = new Report.Class.ConvertorDateAndTime();
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        List<AccountingDataContext.Customer> customers = new List<AccountingDataContext.Customer>();
        List<AccountingDataContext.FactorDetail> factors = new List<AccountingDataContext.FactorDetail>();
        List<AccountingDataContext.CustomerAddress> fcustomerAddress = new List<AccountingDataContext.CustomerAddress>();
        List<AccountingDataContext.Product> products = new List<AccountingDataContext.Product>();
        /// <summary>
        /// Rows loaded by FillPerson and possibly replaced by the city-code dialog; every detail
        /// insert in btnSendData_Click reads from this list.
        /// </summary>
        List<csTaxOfficeKharid> listTaxRefer1 = new List<csTaxOfficeKharid>();
        List<csTaxOfficeKharid> listTaxRefer2 = new List<csTaxOfficeKharid>();
        /// <summary>
        /// City and province codes that fillOstan reads from the export file's Zone table and
        /// passes to WinAddCodeCityOstan; entries are only added, never removed, so each export
        /// appends the table again.
        /// </summary>
        List<csZoneOstanTax> listZone = new List<csZoneOstanTax>();
         private List<csTaxOfficePersonal> listMoshakhasat = new List<csTaxOfficePersonal>();
         /// <summary>
         /// Source of the invoice rows and of the company record.
         /// </summary>
         DataBase.GetFromDatabase.GetTaxToTTMSLoad LoadOperation = new DataBase.GetFromDatabase.GetTaxToTTMSLoad();
             
        /// <summary>
        /// datestarto and dateendo are the range FillPerson loads; datestart and dateend only
        /// receive getSesonDate's output before the end is moved to 23:59:59.
        /// </summary>
        DateTime datestarto = new DateTime();
        DateTime dateendo = new DateTime();
        DateTime datestart = new DateTime();
        DateTime dateend = new DateTime();
        /// <summary>
        /// Row count left by the last FillPerson run, after filtering.
        /// </summary>
        int x = 0;
        /// <summary>
        /// Per-export figures, reset at the start of each send: f for purchase rows, e for sales
        /// rows written to Emtenae_Detail, k for sales rows written to Foroush_Detail; the int
        /// fields count rows and the double fields sum unparsed-then-unrounded prices.
        /// </summary>
        int f1 = 0;
        int e1 = 0;
        int k1 = 0;
        double f2 = 0;
        double e2 = 0;
        double k2 = 0;
        /// <summary>
        /// File-name prefix for the chosen season, kept in step with cmbSeason by its
        /// SelectionChanged handler and read by btnSelectFile_Click.
        /// </summary>
        string NameSeason = "bahar";
        public UcFillTaxToTTMS()
        {
            InitializeComponent();
            // flagIsload starts false and is set only after InitializeComponent, so Checked events
            // raised while the XAML loads return early from the radio handlers and leave control
            // enablement as the XAML declares it.
            flagIsload = true;
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            // Both pickers start at today, so date mode works at once on a one-day range.
            dtpStartDate.SelectedDateTime = DateTime.Now;
            dtpEndDate.SelectedDateTime = DateTime.Now;

            // The four season items must already exist in the XAML, since these lines replace
            // items by index; their order is the season order 1 to 4 that getSesonDate and the
            // header rows rely on.
            cmbSeason.Items[0] = lang.ChangLanguage("General.Spring", "بهار");
            cmbSeason.Items[1] = lang.ChangLanguage("General.Summer", "تابستان");
            cmbSeason.Items[2] = lang.ChangLanguage("General.autumn", "پاییز");
            cmbSeason.Items[3] = lang.ChangLanguage("General.Winter", "زمستان");
            // Spring is the default, matching NameSeason's initial prefix.
            cmbSeason.SelectedIndex = 0;
        }
        /// <summary>
        /// This fills datestarto and dateendo for FillPerson. It returns false when date mode
        /// is missing a date. If an exception occurs, it is logged and the method returns
        /// false, so the load does not run.
        /// </summary>
        public bool searchEncourage()
        {
            try
            {

                // Date mode is used only when IsChecked is true; a null or false rbdate takes the
                // season branch.
                if (rbdate.IsChecked == true)
                {
                    if (dtpStartDate.SelectedDateTime != null && dtpEndDate.SelectedDateTime != null)
                    {
                        // The range covers whole days: a start of day 5 and an end of day 7 become
                        // day 5 at 00:00:00 through day 7 at 23:59:59, so invoices late on the end
                        // day are included.
                        datestarto = new DateTime(dtpStartDate.SelectedDateTime.Value.Year, dtpStartDate.SelectedDateTime.Value.Month, dtpStartDate.SelectedDateTime.Value.Day, 0, 0, 0);
                        dateendo = new DateTime(dtpEndDate.SelectedDateTime.Value.Year, dtpEndDate.SelectedDateTime.Value.Month, dtpEndDate.SelectedDateTime.Value.Day, 23, 59, 59);
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", "تاریخ ابتدا و تاریخ انتها را انتخاب کنید"), lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }
                }
                else
                {
                    // The four season branches differ only in the label they re-select. With no
                    // index in 0 to 3, no branch runs and the method still returns true, leaving
                    // datestarto and dateendo as an earlier call set them.
                    if (cmbSeason.SelectedIndex == 0)
                    {
                        cmbSeason.SelectedItem = lang.ChangLanguage("General.Spring", "بهار");
                        // Season numbers passed on are 1 to 4, from SelectedIndex + 1. A
                        // non-numeric year throws and is caught below, and the method then returns
                        // false.
                        convertDT.getSesonDate(int.Parse(txtYear.Text), cmbSeason.SelectedIndex + 1, out datestart, out dateend);
                        // Only the end is moved to 23:59:59; the start is used exactly as
                        // getSesonDate returned it.
                        dateendo = new DateTime(dateend.Year, dateend.Month, dateend.Day, 23, 59, 59); datestarto = datestart;
                    }
                    else if (cmbSeason.SelectedIndex == 1)
                    {
                        cmbSeason.SelectedItem = lang.ChangLanguage("General.Summer", "تابستان");
                        convertDT.getSesonDate(int.Parse(txtYear.Text), cmbSeason.SelectedIndex + 1, out datestart, out dateend);
                        dateendo = new DateTime(dateend.Year, dateend.Month, dateend.Day, 23, 59, 59); datestarto = datestart;
                    }
                    else if (cmbSeason.SelectedIndex == 2)
                    {
                        cmbSeason.SelectedItem = lang.ChangLanguage("General.autumn", "پاییز");
                        convertDT.getSesonDate(int.Parse(txtYear.Text), cmbSeason.SelectedIndex + 1, out datestart, out dateend);
                        dateendo = new DateTime(dateend.Year, dateend.Month, dateend.Day, 23, 59, 59); datestarto = datestart;
                    }
                    else if (cmbSeason.SelectedIndex == 3)
                    {
                        cmbSeason.SelectedItem = lang.ChangLanguage("General.Winter", "زمستان");
                        convertDT.getSesonDate(int.Parse(txtYear.Text), cmbSeason.SelectedIndex + 1, out datestart, out dateend);
                        dateendo = new DateTime(dateend.Year, dateend.Month, dateend.Day, 23, 59, 59); datestarto = datestart;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception, so the caller skips the load.
            return false;
        }
    

        /// <summary>
        /// Fills listTaxRefer1 for the range from searchEncourage, then applies the address and
        /// levy filters chosen by the check boxes. When searchEncourage returns false,
        /// listTaxRefer1 keeps whatever it held before; exceptions are logged, not rethrown, so
        /// btnSendData_Click carries on with that list.
        /// </summary>
        private void FillPerson()
        {
            try
            {
                if (searchEncourage() == true)
                {
                  
                    listTaxRefer1.Clear();
                    listTaxRefer1 = LoadOperation.Load_List_Customer_Product_FactorDetail(datestarto, dateendo);
              

                    // Each row is rebuilt with export defaults: seller district 0, empty per-city
                    // code, IsSent 0, Sarjam and Takhfif false, TempKey 0. HCForoushandeType1Code
                    // becomes 1 for ReferId 1 or 32 and 2 for any other, so a ReferId 31 row gets
                    // 2.
                    List<csTaxOfficeKharid> qry = (from f in listTaxRefer1
                                                    
                                                   select new csTaxOfficeKharid()
                                                   {
                                                       AvarezArzeshAfzoodeh = f.AvarezArzeshAfzoodeh,
                                                       
                                                       BargashtType = f.BargashtType,
                                                       StateCode = f.StateCode,
                                                       CityCode = f.CityCode,
                                                       ForoushandeAddress = f.ForoushandeAddress,
                                                       ForoushandeEconomicNO = f.ForoushandeEconomicNO,
                                                       ForoushandeHozeh = 0,
                                                       ForoushandeLastNameSherkatName = f.ForoushandeLastNameSherkatName,
                                                       ForoushandeNationalCode = f.ForoushandeNationalCode,
                                                       ForoushandePerCityCode = "",
                                                       ForoushandePostCode = f.ForoushandePostCode,
                                                       ForoushandeTell = f.ForoushandeTell,
                                                      HCForoushandeType1Code = (f.ReferId == 1 || f.ReferId == 32) ? 1 : 2,
                                                       HCForoushandeTypeCode = f.HCForoushandeTypeCode,
                                                       IsSent = 0,
                                                       KalaCode = f.KalaCode,
                                                       KalaKhadamatName = f.KalaKhadamatName,
                                                       MaliatArzeshAfzoodeh = f.MaliatArzeshAfzoodeh,
                                                       Price = f.Price,
                                                       ForoushandeName = f.ForoushandeName,
                                                       Sarjam = false,
                                                       Takhfif = false,
                                                       TempKey = 0,
                                                       KharidDate = f.KharidDate,
                                                       ReferId = f.ReferId

                                                   }).ToList();
                    listTaxRefer1 = qry;

               
                    
                    // Each filter compares against the empty string only, so a null address or
                    // null levy value still passes it. When both boxes are checked, a row is kept
                    // only if it has both an address and a levy.
                    if (chAsaixtaLinyeAddress.IsChecked == true && chFactorDarayeAvarez.IsChecked == false)
                    {
                        // With neither box checked no branch runs and every row is kept.
                        List<csTaxOfficeKharid> qry1 = (from f in listTaxRefer1 where f.ForoushandeAddress != "" select f).ToList();
                        listTaxRefer1 = qry1;
                    }
                    else if (chFactorDarayeAvarez.IsChecked == true && chAsaixtaLinyeAddress.IsChecked == false)
                    {
                        List<csTaxOfficeKharid> qry1 = (from f in listTaxRefer1 where f.AvarezArzeshAfzoodeh != "" select f).ToList();
                        listTaxRefer1 = qry1;
                    }
                    else if (chAsaixtaLinyeAddress.IsChecked == true && chFactorDarayeAvarez.IsChecked == true)
                    {
                        // This keeps rows that have both a levy and an address, so it is narrower
                        // than either single filter above.
                        List<csTaxOfficeKharid> qry1 = (from f in listTaxRefer1 where (f.AvarezArzeshAfzoodeh != "" && f.ForoushandeAddress != "") select f).ToList();
                        listTaxRefer1 = qry1;
                    }

                    x = listTaxRefer1.Count;
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes one row of company details into the Moshakhasat table of the export file, over
        /// its own connection to the path in txtAdress. Null company fields become empty strings
        /// and several columns get fixed values; when Load_Company returns null nothing is written.
        /// Exceptions are not caught here, so they reach the handler in btnSendData_Click.
        /// </summary>
        private void Moshakhasat()
        { 
            AccountingDataContext.Company Father = LoadOperation.Load_Company();
            OleDbConnection thisConnection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + txtAdress.Text + "'");
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = thisConnection;
            if (Father != null)
            {
                cmd.Parameters.Clear();
                // OleDb binds these parameters by position, not by name, so the AddWithValue calls
                // must stay in the same order as the column list.
                cmd.CommandText = "INSERT INTO [Moshakhasat] ([companyNameField], [oldEconomicNoField], [newEconomicNoField], [nationalCodeField] , [taxPayerTypeField] , [postalCodeField] , [countryField] , [telCodeField] , [telNoField] , [faxNoField] , [registrationNoField] , [hozehField], [Address] , [ShahrCode] , [EdareKolCode] , [UserName] , [Band] , [SabteNam] , [MoadyName] , [Tabeiat]  , [MobileNo]) VALUES (@companyNameField, @oldEconomicNoField, @newEconomicNoField, @nationalCodeField , @taxPayerTypeField , @postalCodeField , @countryField , @telCodeField , @telNoField , @faxNoField , @registrationNoField , @hozehField, @Address , @ShahrCode , @EdareKolCode , @UserName , @Band , @SabteNam , @MoadyName , @Tabeiat  , @MobileNo)";
                cmd.Parameters.AddWithValue("@companyNameField", Father.Company_Name??"");
                cmd.Parameters.AddWithValue("@oldEconomicNoField", Father.Company_Economic_Code??"");
                cmd.Parameters.AddWithValue("@newEconomicNoField", "");
                cmd.Parameters.AddWithValue("@nationalCodeField", Father.Company_NationalCode??"");
                cmd.Parameters.AddWithValue("@taxPayerTypeField","2");
                cmd.Parameters.AddWithValue("@postalCodeField", Father.Company_PostalCode??"");
                cmd.Parameters.AddWithValue("@countryField", "");
                cmd.Parameters.AddWithValue("@telCodeField", "");
                cmd.Parameters.AddWithValue("@telNoField", Father.Company_Tell1??"");
                cmd.Parameters.AddWithValue("@faxNoField", "");
                cmd.Parameters.AddWithValue("@registrationNoField", Father.Company_Activity_Issiue??"");
                cmd.Parameters.AddWithValue("@hozehField", "");
                cmd.Parameters.AddWithValue("@Address", Father.Company_Central_Ofiice_Address??"");
                cmd.Parameters.AddWithValue("@ShahrCode", 1001000);
                cmd.Parameters.AddWithValue("@EdareKolCode", 10);
                cmd.Parameters.AddWithValue("@UserName","");
                cmd.Parameters.AddWithValue("@Band", 1);
                cmd.Parameters.AddWithValue("@SabteNam",1);
                cmd.Parameters.AddWithValue("@MoadyName",Father.Company_Name??"");
                cmd.Parameters.AddWithValue("@Tabeiat",1);
                cmd.Parameters.AddWithValue("@MobileNo",Father.Company_Tell2??"");
                thisConnection.Close();
                thisConnection.Open();
                cmd.ExecuteNonQuery();
                thisConnection.Close();
            }
        }
        
        /// <summary>
        /// Runs one export from start to end. Any exception is logged and the shared connection
        /// closed; no transaction is used, so rows inserted before the failure stay in the file.
        /// </summary>
        private void btnSendData_Click(object sender, RoutedEventArgs e)
        {

            // Only date mode is checked, and only by calendar day: start day 8 with end day 7
            // stops here, while two times on the same day pass.
            if (rbdate.IsChecked == true && dtpStartDate.SelectedDateTime != null && dtpEndDate.SelectedDateTime != null && dtpStartDate.SelectedDateTime.Value.Date > dtpEndDate.SelectedDateTime.Value.Date)
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), lang.ChangLanguage("Message.Error", "خطا"),
                  MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }
            // Created before the file is deleted and rebuilt, but opened only later, once there
            // are rows to write.
            OleDbConnection myConnection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + txtAdress.Text + "'");
            try
            {

                // Reset per click, so the totals shown below describe this export only.
                f1 = e1 = k1 = 0;
                f2 = e2 = k2 = 0;

                // Any file already at the path is deleted, so rows from an earlier export cannot
                // remain; the file read and written below is whatever GetDBFiled leaves at this
                // path.
                if (System.IO.File.Exists(txtAdress.Text))
                {
                    System.IO.File.Delete(txtAdress.Text);

                }
                Devices.ClassSetTTMSDB db = new Devices.ClassSetTTMSDB();
                var c = db.GetDBFiled(txtAdress.Text);


                // fillOstan reads the Zone table from the file at this path, so it has to follow
                // GetDBFiled; its errors are logged and swallowed, which can leave listZone
                // incomplete.
                fillOstan();


                FillPerson();



                // With no rows, nothing is written, no message appears and the connection is never
                // opened.
                if (listTaxRefer1 != null && listTaxRefer1.Count > 0)
                {
                    // One row with CityCode 0 is enough to open the dialog for the whole list; the
                    // list it returns in LstAllF replaces listTaxRefer1 for every later step.
                    if (listTaxRefer1.Where(w => w.CityCode == 0).FirstOrDefault() != null)
                    {
                        WinAddCodeCityOstan w = new WinAddCodeCityOstan(listTaxRefer1, listZone);
                        w.ShowDialog();
                        listTaxRefer1 = w.LstAllF;
                    }

                    // Sales are ReferId 2 or 32 and purchases ReferId 1 or 31; these early counts
                    // are overwritten once the inserts finish.
                    txtFaoctorForosh.Text = listTaxRefer1.Where(w => w.ReferId == 2 || w.ReferId == 32).Count().ToString();
                    txtFactorKharid.Text = listTaxRefer1.Where(w => w.ReferId == 1 || w.ReferId == 31).Count().ToString();



                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = myConnection;
                    // One connection and one command serve every insert below; each row clears the
                    // parameters and sets CommandText again before adding its values in column
                    // order.
                    myConnection.Close();
                    myConnection.Open();



                    //**************   خرید ******************** 

                    List<csTaxOfficeKharid> qry1 = (from w in listTaxRefer1 where (w.ReferId == 1 || w.ReferId == 31) select w).ToList();
                    // Every purchase row is inserted, so f1 is simply the purchase count.
                    f1 = qry1.Count;
                    for (int j = 0; j < qry1.Count; j++)
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = "INSERT INTO Kharid_Detail (KalaKhadamatName , KalaCode,  BargashtType, Price, MaliatArzeshAfzoodeh, AvarezArzeshAfzoodeh, HCForoushandeTypeCode,  ForoushandePostCode, ForoushandePerCityCode, ForoushandeTell, ForoushandeAddress, ForoushandeName, ForoushandeLastNameSherkatName, ForoushandeEconomicNO, ForoushandeNationalCode, HCForoushandeType1Code, ForoushandeHozeh, StateCode, CityCode, IsSent, TempKey, Sarjam, Takhfif) VALUES (@KalaKhadamatName , @KalaCode,  @BargashtType, @Price, @MaliatArzeshAfzoodeh, @AvarezArzeshAfzoodeh, @HCForoushandeTypeCode, @ForoushandePostCode, @ForoushandePerCityCode, @ForoushandeTell, @ForoushandeAddress, @ForoushandeName, @ForoushandeLastNameSherkatName, @ForoushandeEconomicNO, @ForoushandeNationalCode, @HCForoushandeType1Code, @ForoushandeHozeh, @StateCode, @CityCode, @IsSent, @TempKey, @Sarjam, @Takhfif)";


                        cmd.Parameters.AddWithValue("@KalaKhadamatName", qry1[j].KalaKhadamatName);
                        cmd.Parameters.AddWithValue("@KalaCode", qry1[j].KalaCode);
                        // The column holds a flag that is true only when BargashtType is 31.
                        if (qry1[j].BargashtType == 31)
                            cmd.Parameters.AddWithValue("@BargashtType", true);
                        else
                            cmd.Parameters.AddWithValue("@BargashtType", false);

                        // Amounts are parsed with the current culture and rounded to whole units
                        // before being stored as text: 1234.6 becomes "1235", and 1234.5 becomes
                        // "1234" because Math.Round rounds halves to even. A null or non-numeric
                        // string throws and ends the export in the catch block.
                        cmd.Parameters.AddWithValue("@Price", Math.Round(double.Parse(qry1[j].Price)).ToString());
                        cmd.Parameters.AddWithValue("@MaliatArzeshAfzoodeh", Math.Round(double.Parse(qry1[j].MaliatArzeshAfzoodeh)).ToString());
                        cmd.Parameters.AddWithValue("@AvarezArzeshAfzoodeh", Math.Round(double.Parse(qry1[j].AvarezArzeshAfzoodeh)).ToString());
                        // Type codes 1 and 2 are both stored as 1; every other code, 0 included,
                        // is stored as 2.
                        if (qry1[j].HCForoushandeTypeCode == 1 || qry1[j].HCForoushandeTypeCode == 2)
                            cmd.Parameters.AddWithValue("@HCForoushandeTypeCode", 1);
                        else
                            cmd.Parameters.AddWithValue("@HCForoushandeTypeCode", 2);

                        cmd.Parameters.AddWithValue("@ForoushandePostCode", qry1[j].ForoushandePostCode);
                        cmd.Parameters.AddWithValue("@ForoushandePerCityCode", qry1[j].ForoushandePerCityCode);
                        cmd.Parameters.AddWithValue("@ForoushandeTell", qry1[j].ForoushandeTell);

                        // An address longer than 40 characters is cut to its first 39. For
                        // example, a 50-character address is stored as 39 characters, while one of
                        // exactly 40 is written whole. A null address is written as an empty
                        // string.
                        if (qry1[j].ForoushandeAddress != null && qry1[j].ForoushandeAddress.Length > 40)
                            cmd.Parameters.AddWithValue("@KharidarAddress", qry1[j].ForoushandeAddress.Substring(0, 39));
                        else
                            cmd.Parameters.AddWithValue("@KharidarAddress", qry1[j].ForoushandeAddress ?? "");

             
                        cmd.Parameters.AddWithValue("@ForoushandeName", qry1[j].ForoushandeName);
                        cmd.Parameters.AddWithValue("@ForoushandeLastNameSherkatName", qry1[j].ForoushandeLastNameSherkatName);
                        // With chDelcodeFromHesab checked, the economic number is blanked for rows
                        // whose type code is neither 1 nor 2; types 1 and 2 keep theirs.
                        if (chDelcodeFromHesab.IsChecked == true && qry1[j].HCForoushandeTypeCode != 1
                            && qry1[j].HCForoushandeTypeCode != 2)
                        {
                            cmd.Parameters.AddWithValue("@ForoushandeEconomicNO", "");
                        }

                        else
                        {
                            cmd.Parameters.AddWithValue("@ForoushandeEconomicNO", qry1[j].ForoushandeEconomicNO ?? "");
                        }

                        // A null national code is written as an empty string, as is a null
                        // economic number above.
                        cmd.Parameters.AddWithValue("@ForoushandeNationalCode", qry1[j].ForoushandeNationalCode == null ? "" : qry1[j].ForoushandeNationalCode);
                        cmd.Parameters.AddWithValue("@HCForoushandeType1Code", qry1[j].HCForoushandeType1Code);
                        cmd.Parameters.AddWithValue("@ForoushandeHozeh", qry1[j].ForoushandeHozeh);
                        cmd.Parameters.AddWithValue("@StateCode", qry1[j].StateCode);
                        cmd.Parameters.AddWithValue("@CityCode", qry1[j].CityCode);
                        cmd.Parameters.AddWithValue("@IsSent", qry1[j].IsSent);
                        // TempKey is written as an empty string, not the 0 that FillPerson set.
                        cmd.Parameters.AddWithValue("@TempKey", "");
                        cmd.Parameters.AddWithValue("@Sarjam", qry1[j].Sarjam);
                        cmd.Parameters.AddWithValue("@Takhfif", qry1[j].Takhfif);
                        cmd.ExecuteNonQuery();

                        // The total adds the unrounded price, so it can differ from the stored
                        // values: two rows of 1.4 add 2.8 to f2 while the file holds 1 and 1.
                        f2 += double.Parse(qry1[j].Price); 

                    }


                    //***************  فروش ********************
                    List<csTaxOfficeKharid> qry2 = (from w in listTaxRefer1 where (w.ReferId == 2 || w.ReferId == 32) select w).ToList();
                    // When the box is checked, sales rows whose national code and economic number
                    // are both null or empty go to Emtenae_Detail and the rest to Foroush_Detail;
                    // unchecked, every sales row goes to Foroush_Detail.
                    if (chBedonCodeMelliInEmtenaSave.IsChecked == true)
                    {
                        for (int j = 0; j < qry2.Count; j++)
                        {
                            cmd.Parameters.Clear();
                            // A row with either code present, even only the economic number, goes
                            // to Foroush_Detail.
                            if ((qry2[j].ForoushandeNationalCode == "" || qry2[j].ForoushandeNationalCode == null)
                                && (qry2[j].ForoushandeEconomicNO == "" || qry2[j].ForoushandeEconomicNO == null))
                            {

                                cmd.CommandText = "INSERT INTO Emtenae_Detail (KharidarName , KharidarAddress,  KalaKhadamatName, KharidDate, KharidPrice, IsSent, TempKey,  BargashtType, MaliatArzeshAfzoodeh, AvarezArzeshAfzoodeh, StateCode, CityCode , HCKharidarTypeCode, Takhfif) VALUES (@KharidarName , @KharidarAddress,  @KalaKhadamatName, @KharidDate, @KharidPrice, @IsSent, @TempKey,  @BargashtType, @MaliatArzeshAfzoodeh, @AvarezArzeshAfzoodeh, @StateCode, @CityCode , @HCKharidarTypeCode , @Takhfif)";


                                cmd.Parameters.AddWithValue("@KharidarName", qry2[j].ForoushandeName);

                                if (qry2[j].ForoushandeAddress != null && qry2[j].ForoushandeAddress.Length > 40)
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress.Substring(0, 39));
                                else
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress ?? "");

                                cmd.Parameters.AddWithValue("@KalaKhadamatName", qry2[j].KalaKhadamatName);
                                // Only this table takes the invoice date, and the rounded price
                                // goes into KharidPrice.
                                cmd.Parameters.AddWithValue("@KharidDate", qry2[j].KharidDate);
                                cmd.Parameters.AddWithValue("@KharidPrice", Math.Round(double.Parse(qry2[j].Price)).ToString());
                                cmd.Parameters.AddWithValue("@IsSent", qry2[j].IsSent);
                                cmd.Parameters.AddWithValue("@TempKey", "");
                                // For sales rows the flag is true only when BargashtType is 32.
                                if (qry2[j].BargashtType == 32)
                                    cmd.Parameters.AddWithValue("@BargashtType", true);
                                else
                                    cmd.Parameters.AddWithValue("@BargashtType", false);

                                cmd.Parameters.AddWithValue("@MaliatArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].MaliatArzeshAfzoodeh)).ToString());
                                cmd.Parameters.AddWithValue("@AvarezArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].AvarezArzeshAfzoodeh)).ToString());
                                cmd.Parameters.AddWithValue("@StateCode", qry2[j].StateCode);
                                cmd.Parameters.AddWithValue("@CityCode", qry2[j].CityCode);
                                // Codes 1 and 2 fold into 1 and all others into 2, as for
                                // purchases.
                                if (qry2[j].HCForoushandeTypeCode == 1 || qry2[j].HCForoushandeTypeCode == 2)
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 1);
                                else
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 2);
                                cmd.Parameters.AddWithValue("@Takhfif", qry2[j].Takhfif);
                                cmd.ExecuteNonQuery();
                                // e1 and e2 cover only rows written to Emtenae_Detail; the Emtenae
                                // header row below depends on e1.
                                e1++;
                                e2 += double.Parse(qry2[j].Price); 
                            }
                            else
                            {
                                cmd.CommandText = "INSERT INTO Foroush_Detail (KalaKhadamatName , KalaCode,  BargashtType, Price, MaliatArzeshAfzoodeh, AvarezArzeshAfzoodeh, HCKharidarTypeCode,  KharidarPostCode, KharidarPerCityCode, KharidarTell, KharidarAddress, KharidarName, KharidarLastNameSherkatName, KharidarEconomicNO, KharidarNationalCode, HCKharidarType1Code, KharidarHozeh, StateCode, CityCode, IsSent, TempKey, Sarjam, Takhfif) VALUES (@KalaKhadamatName , @KalaCode,  @BargashtType, @Price, @MaliatArzeshAfzoodeh, @AvarezArzeshAfzoodeh, @HCKharidarTypeCode, @KharidarPostCode, @KharidarPerCityCode, @KharidarTell, @KharidarAddress, @KharidarName, @KharidarLastNameSherkatName, @KharidarEconomicNO, @KharidarNationalCode, @HCKharidarType1Code, @KharidarHozeh, @StateCode, @CityCode, @IsSent, @TempKey, @Sarjam, @Takhfif)";

                                cmd.Parameters.AddWithValue("@KalaKhadamatName", qry2[j].KalaKhadamatName);
                                cmd.Parameters.AddWithValue("@KalaCode", qry2[j].KalaCode);
                                if (qry2[j].BargashtType == 32)
                                    cmd.Parameters.AddWithValue("@BargashtType", true);
                                else
                                    cmd.Parameters.AddWithValue("@BargashtType", false);

                                cmd.Parameters.AddWithValue("@Price", Math.Round(double.Parse(qry2[j].Price)).ToString());
                                cmd.Parameters.AddWithValue("@MaliatArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].MaliatArzeshAfzoodeh)).ToString());
                                cmd.Parameters.AddWithValue("@AvarezArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].AvarezArzeshAfzoodeh)).ToString());
                                if (qry2[j].HCForoushandeTypeCode == 1 || qry2[j].HCForoushandeTypeCode == 2)
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 1);
                                else
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 2);

                                cmd.Parameters.AddWithValue("@KharidarPostCode", qry2[j].ForoushandePostCode);
                                cmd.Parameters.AddWithValue("@KharidarPerCityCode", qry2[j].ForoushandePerCityCode);
                                cmd.Parameters.AddWithValue("@KharidarTell", qry2[j].ForoushandeTell);

                                if (qry2[j].ForoushandeAddress != null && qry2[j].ForoushandeAddress.Length > 40)
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress.Substring(0, 39));
                                else
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress ?? "");

                                cmd.Parameters.AddWithValue("@KharidarName", qry2[j].ForoushandeName);
                                cmd.Parameters.AddWithValue("@KharidarLastNameSherkatName", qry2[j].ForoushandeLastNameSherkatName);
                                if (chDelcodeFromHesab.IsChecked == true && qry2[j].HCForoushandeTypeCode != 1
                                  && qry2[j].HCForoushandeTypeCode != 2)
                                {
                                    cmd.Parameters.AddWithValue("@KharidarEconomicNO", "");
                                }

                                else
                                {
                                    cmd.Parameters.AddWithValue("@KharidarEconomicNO", qry2[j].ForoushandeEconomicNO ?? "");
                                }

                                cmd.Parameters.AddWithValue("@KharidarNationalCode", qry2[j].ForoushandeNationalCode == null ? "" : qry2[j].ForoushandeNationalCode);
                                cmd.Parameters.AddWithValue("@HCKharidarType1Code", qry2[j].HCForoushandeType1Code);
                                cmd.Parameters.AddWithValue("@KharidarHozeh", qry2[j].ForoushandeHozeh);
                                cmd.Parameters.AddWithValue("@StateCode", qry2[j].StateCode);
                                cmd.Parameters.AddWithValue("@CityCode", qry2[j].CityCode);
                                cmd.Parameters.AddWithValue("@IsSent", qry2[j].IsSent);
                                cmd.Parameters.AddWithValue("@TempKey", "");
                                cmd.Parameters.AddWithValue("@Sarjam", qry2[j].Sarjam);
                                cmd.Parameters.AddWithValue("@Takhfif", qry2[j].Takhfif);
                                cmd.ExecuteNonQuery();

                                // k1 and k2 cover sales rows in Foroush_Detail and become the
                                // sales figures shown.
                                k1++;

                                k2 += double.Parse(qry2[j].Price); 

                            }
                        }
                    }
                    else
                    {
                        // Reached only when IsChecked is not true; with a null state neither
                        // branch runs and no sales rows are written.
                        if (chBedonCodeMelliInEmtenaSave.IsChecked == false)
                        {
                            for (int j = 0; j < qry2.Count; j++)
                            {
                                cmd.Parameters.Clear();
                                cmd.CommandText = "INSERT INTO Foroush_Detail (KalaKhadamatName , KalaCode,  BargashtType, Price, MaliatArzeshAfzoodeh, AvarezArzeshAfzoodeh, HCKharidarTypeCode,  KharidarPostCode, KharidarPerCityCode, KharidarTell, KharidarAddress, KharidarName, KharidarLastNameSherkatName, KharidarEconomicNO, KharidarNationalCode, HCKharidarType1Code, KharidarHozeh, StateCode, CityCode, IsSent, TempKey, Sarjam, Takhfif) VALUES (@KalaKhadamatName , @KalaCode,  @BargashtType, @Price, @MaliatArzeshAfzoodeh, @AvarezArzeshAfzoodeh, @HCKharidarTypeCode, @KharidarPostCode, @KharidarPerCityCode, @KharidarTell, @KharidarAddress, @KharidarName, @KharidarLastNameSherkatName, @KharidarEconomicNO, @KharidarNationalCode, @HCKharidarType1Code, @KharidarHozeh, @StateCode, @CityCode, @IsSent, @TempKey, @Sarjam, @Takhfif)";

                                cmd.Parameters.AddWithValue("@KalaKhadamatName", qry2[j].KalaKhadamatName);
                                cmd.Parameters.AddWithValue("@KalaCode", qry2[j].KalaCode);
                                if (qry2[j].BargashtType == 32)
                                    cmd.Parameters.AddWithValue("@BargashtType", true);
                                else
                                    cmd.Parameters.AddWithValue("@BargashtType", false);

                                cmd.Parameters.AddWithValue("@Price", Math.Round(double.Parse(qry2[j].Price)).ToString());
                                cmd.Parameters.AddWithValue("@MaliatArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].MaliatArzeshAfzoodeh)).ToString());
                                cmd.Parameters.AddWithValue("@AvarezArzeshAfzoodeh", Math.Round(double.Parse(qry2[j].AvarezArzeshAfzoodeh)).ToString());
                                if (qry2[j].HCForoushandeTypeCode == 1 || qry2[j].HCForoushandeTypeCode == 2)
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 1);
                                else
                                    cmd.Parameters.AddWithValue("@HCKharidarTypeCode", 2);

                                cmd.Parameters.AddWithValue("@KharidarPostCode", qry2[j].ForoushandePostCode);
                                cmd.Parameters.AddWithValue("@KharidarPerCityCode", qry2[j].ForoushandePerCityCode);
                                cmd.Parameters.AddWithValue("@KharidarTell", qry2[j].ForoushandeTell);

                                // In this mode the limit is 30: a longer address keeps its first
                                // 29 characters, one of exactly 30 is written whole, and null
                                // becomes an empty string.
                                if (qry2[j].ForoushandeAddress != null && qry2[j].ForoushandeAddress.Length > 30)
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress.Substring(0, 29));
                                else
                                    cmd.Parameters.AddWithValue("@KharidarAddress", qry2[j].ForoushandeAddress ?? "");

                                cmd.Parameters.AddWithValue("@KharidarName", qry2[j].ForoushandeName);
                                cmd.Parameters.AddWithValue("@KharidarLastNameSherkatName", qry2[j].ForoushandeLastNameSherkatName);
                                if (chDelcodeFromHesab.IsChecked == true && qry2[j].HCForoushandeTypeCode != 1
                                    && qry2[j].HCForoushandeTypeCode != 2)
                                {
                                    cmd.Parameters.AddWithValue("@KharidarEconomicNO", "");
                                }

                                else
                                {
                                    cmd.Parameters.AddWithValue("@KharidarEconomicNO", qry2[j].ForoushandeEconomicNO ?? "");
                                }

                                cmd.Parameters.AddWithValue("@KharidarNationalCode", qry2[j].ForoushandeNationalCode == null ? "" : qry2[j].ForoushandeNationalCode);
                                cmd.Parameters.AddWithValue("@HCKharidarType1Code", qry2[j].HCForoushandeType1Code);
                                cmd.Parameters.AddWithValue("@KharidarHozeh", qry2[j].ForoushandeHozeh);
                                cmd.Parameters.AddWithValue("@StateCode", qry2[j].StateCode);
                                cmd.Parameters.AddWithValue("@CityCode", qry2[j].CityCode);
                                cmd.Parameters.AddWithValue("@IsSent", qry2[j].IsSent);
                                cmd.Parameters.AddWithValue("@TempKey", "");
                                cmd.Parameters.AddWithValue("@Sarjam", qry2[j].Sarjam);
                                cmd.Parameters.AddWithValue("@Takhfif", qry2[j].Takhfif);
                                cmd.ExecuteNonQuery();
                                k1++;

                                k2 += double.Parse(qry2[j].Price); 

                            }
                        }
                    }

                    // The zeros are replaced at once by the counts below, and those count boxes
                    // decide which header rows follow.
                    txtFactorEmtena.Text = "0";
                    txtFactorKharid.Text = "0";
                    txtFaoctorForosh.Text = "0";
                    txtKolEmtena.Text = "0";
                    txtKolKharid.Text = "0";
                    txtKolForosh.Text = "0";

                    txtFactorEmtena.Text = e1.ToString();

                    txtFactorKharid.Text = f1.ToString();
                    txtFaoctorForosh.Text = k1.ToString();
                    // The "#,##" format groups thousands, so 1234567 shows as 1,234,567, and a
                    // zero total shows as an empty box rather than 0.
                    txtKolEmtena.Text = e2.ToString("#,##");

                    txtKolKharid.Text = f2.ToString("#,##");
                    txtKolForosh.Text = k2.ToString("#,##");



                    // Each header row is added only when its table got detail rows, tested through
                    // the text of its count box; with e1 at 0, Emtenae gets no row.
                    if (txtFactorEmtena.Text != "0")
                    {
                        cmd.Parameters.Clear();

                        cmd.CommandText = "INSERT INTO Emtenae (Code , HCMounthTypeCode,  HCYearCode) VALUES (@Code , @HCMounthTypeCode,  @HCYearCode)";

                        // The Code values are fixed string constants, one per header table,
                        // written as given.
                        cmd.Parameters.AddWithValue("@Code", "{C4E964E2-1373-3A04-9D28-FD5D3AE4E44D}");
                        // The month code is 1 here, and the year comes from txtYear even in date
                        // mode, where that box is disabled; a non-numeric year throws after the
                        // detail rows are already written.
                        cmd.Parameters.AddWithValue("@HCMounthTypeCode",1);
                        cmd.Parameters.AddWithValue("@HCYearCode",int.Parse(txtYear.Text));
                        cmd.ExecuteNonQuery(); 

                    }


                    if (txtFaoctorForosh.Text != "0")
                    {
                        cmd.Parameters.Clear();

                        cmd.CommandText = "INSERT INTO Foroush (Code , HCFaslTypeCode,  HCYearCode) VALUES (@Code , @HCFaslTypeCode,  @HCYearCode)";

                        cmd.Parameters.AddWithValue("@Code", "{864A4F73-6161-3FD0-8222-CF4B981C1440}");
                        // The season code is the chosen season, 1 to 4, and 1 for a date range.
                        cmd.Parameters.AddWithValue("@HCFaslTypeCode", rbdate.IsChecked == true ? 1 : cmbSeason.SelectedIndex + 1);
                        cmd.Parameters.AddWithValue("@HCYearCode", int.Parse(txtYear.Text));
                        cmd.ExecuteNonQuery(); 

                    }


                    // The purchase header follows the same season and year rule as the sales
                    // header.
                    if (txtFactorKharid.Text != "0")
                    {
                        cmd.Parameters.Clear();

                        cmd.CommandText = "INSERT INTO Kharid (Code , HCFaslTypeCode,  HCYearCode) VALUES (@Code , @HCFaslTypeCode,  @HCYearCode)";

                        cmd.Parameters.AddWithValue("@Code", "{2C6DA9F6-4A3A-3013-9159-4805C9F1C3C7}");
                        cmd.Parameters.AddWithValue("@HCFaslTypeCode", rbdate.IsChecked == true ? 1 : cmbSeason.SelectedIndex + 1);
                        cmd.Parameters.AddWithValue("@HCYearCode", int.Parse(txtYear.Text));
                        cmd.ExecuteNonQuery(); 

                    }





                    // The shared connection is closed before Moshakhasat opens its own connection
                    // to the same file.
                    myConnection.Close();

                    Moshakhasat();



                    // Shown only when every step above, Moshakhasat included, finished without an
                    // exception.
                    MessageBox.Show("اطلاعات ثبت شد");

                }


            }
            catch (Exception ex)
            {

               // Logging takes the place of the confirmation; rows inserted before the failure
               // remain in the file.
               SharedDLL.ClassExceptions.exeption(ex, "");
                myConnection.Close();
            }



        }
        /// <summary>
        /// Reads the Zone table of the file at txtAdress into listZone. Column positions follow the
        /// SELECT order: 0 is OstanCode, 1 ShahrCode, 2 Ostan, 3 Shahr. A DBNull code makes
        /// Convert.ToInt32 throw, which is logged, so listZone keeps only the rows added before it.
        /// </summary>
        public void fillOstan()
        {
            OleDbConnection myConnection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + txtAdress.Text + "'");
            try
            {

                OleDbCommand myCommand = new OleDbCommand();
                System.Data.DataSet myDataSet = new System.Data.DataSet();
                myCommand.Connection = myConnection;
                OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);

                myDataSet.Clear();
                myCommand.CommandType = System.Data.CommandType.Text;
                myCommand.CommandText = "SELECT [Zone].[OstanCode],[Zone].[ShahrCode],[Zone].[Ostan],[Zone].[Shahr] FROM [Zone]";
                myConnection.Close();
                myConnection.Open();
                // The adapter fills a table named "ab", which the loop below reads back by that
                // name.
                myDataAdapter.Fill(myDataSet, "ab");

                myConnection.Close();
                foreach (System.Data.DataRow rowFather in myDataSet.Tables["ab"].Rows)
                {
                    listZone.Add(new csZoneOstanTax()
                    {
                        ShahrCode = Convert.ToInt32(rowFather[1]),
                        OstanCode = Convert.ToInt32(rowFather[0]),
                        Ostan = Convert.ToString(rowFather[2]),
                        Shahr = Convert.ToString(rowFather[3])
                    });


                }
            }

            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
                myConnection.Close();
            }

        }
        /// <summary>
        /// Closes this control through the main window.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Classes.StaticVariable.mainWindows.closeWin(this, true);
        }
        /// <summary>
        /// Lets the user pick a folder and builds the export path from the season prefix, the
        /// year's third and fourth characters and "_ttms.mdb": summer with year 2023 gives
        /// tabestan23_ttms.mdb. A year shorter than four characters makes Substring throw, which is
        /// logged and leaves the path as it was; changing season or year later does not rebuild the
        /// path.
        /// </summary>
        public void btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    var name = NameSeason + txtYear.Text.Substring(2, 2) + "_ttms.mdb";
                    txtAdress.Text = folderBrowserDialog.SelectedPath + "\\" + name;
                }
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        bool flagIsload = false;

        /// <summary>
        /// Season mode enables the season list and year box and disables both date pickers;
        /// rbdate_Checked does the reverse.
        /// </summary>
        private void rbSeason_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagIsload == false) return;
                dtpEndDate.IsEnabled = false;
                dtpStartDate.IsEnabled = false;

                cmbSeason.IsEnabled = true;
                txtYear.IsEnabled = true;
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void rbdate_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagIsload == false) return;
                dtpEndDate.IsEnabled = true;
                dtpStartDate.IsEnabled = true;

                cmbSeason.IsEnabled = false;
                txtYear.IsEnabled = false;
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keeps NameSeason in step with the list; an index outside 0 to 3, such as -1 with nothing
        /// selected, keeps the previous prefix. Exceptions here are swallowed without being logged.
        /// </summary>
        private void cmbSeason_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedSeason = cmbSeason.SelectedIndex;
                if (selectedSeason == 0)
                {
                    NameSeason = "bahar";
                }
                else if (selectedSeason == 1)
                {
                    NameSeason = "tabestan";
                }
                else if (selectedSeason == 2)
                {
                    NameSeason = "paeiz";
                }
                else if (selectedSeason == 3)
                {
                    NameSeason = "zemestan";                 
                }

            }
            catch (Exception)
            {
            }
        }

        private delegate void UpdateProgressBarDelegate(DependencyProperty dp, object value);
    }
}
