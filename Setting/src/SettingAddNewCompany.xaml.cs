/*
 * Copies payroll data from the shared source context into a new database for the year typed in
 * txtyears, when the user presses Save. The two radio handlers set flagsal, and btnSave_Click
 * calls CreatDataBase only after radNewSaliMali_Checked has set it to true. CreatDataBase has a
 * LINQ to SQL DataContext create the target schema, then copies the data one table at a time. For
 * each table it loads every source row into memory, filters the per-employee tables against the
 * employees whose PERSONAL_STATE is false, and inserts each row with its original identity value
 * through CreateInsertCommand. Loans are carried over only with their unpaid remainder, and
 * Company rows take their year from txtyears instead of the source.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;

using Environment = System.Environment;
using System.Data.Linq;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingAddNewCompany.xaml
    /// </summary>
    public partial class SettingAddNewCompany : UserControl
    {

        /// <summary>
        /// Chooses what Save does: radNewSaliMali_Checked sets it to true and radNewCompany_Checked
        /// sets it to false. It starts false, so btnSave_Click takes its else branch until
        /// radNewSaliMali_Checked has run at least once.
        /// </summary>
        bool flagsal = false;
        /// <summary>
        /// Holds the last URI string passed to Dictionary. Nothing else in this class writes it.
        /// </summary>
        string namedictionery = "";

        /// <summary>
        /// One language helper shared by every handler that sets a translated caption on a label or
        /// on the Save button.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        string DataSource = "";
        /// <summary>
        /// Swaps this control's resources for the dictionary found at Name, which may be a relative
        /// or an absolute URI. Resource lookups on the control then resolve against that one file
        /// plus any resources further up the tree.
        /// </summary>
        public void Dictionary(string Name)
        {
            namedictionery = Name;
            // Clearing first leaves only one merged dictionary at a time. Calling this twice with
            // different files keeps only the second, rather than stacking both.
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(@Name, UriKind.RelativeOrAbsolute) });
        }


        /// <summary>
        /// InitializeComponent loads the XAML and assigns the named controls that the handlers use
        /// (txtCompanyName, txtyears, btnSave and the rest). Before this call returns, those fields
        /// are still null.
        /// </summary>
        public SettingAddNewCompany()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Puts the control into copy mode: once flagsal is true, the next Save click calls
        /// CreatDataBase instead of the other branch.
        /// </summary>
        private void radNewSaliMali_Checked(object sender, RoutedEventArgs e)
        {

            flagsal = true;
            try
            {
            }
            catch (Exception expt)
            {
                MessageBox.Show(expt.Message);
            }
        }

        /// <summary>
        /// Returns the control to the new-company form. It clears flagsal so that Save no longer
        /// copies data, and it resets every entry field so the user can enter a company from
        /// scratch.
        /// </summary>
        private void radNewCompany_Checked(object sender, RoutedEventArgs e)
        {

            flagsal = false;

            try
            {


                // Each caption comes from Lang.ChangLanguage, called with a resource key and a
                // literal Persian string. A colon is appended to the two label captions but not to
                // the button caption.
                lblconfirmpass.Content = Lang.ChangLanguage("PayRoll.Verification", "تائید رمز") + ":";
                lblpassuser.Content = Lang.ChangLanguage("PayRoll.Password", "رمز عبور") + ":";
                // The server address label and its text box are made visible in this mode; nothing
                // in this class hides them again.
                lblserveraddress.Visibility = System.Windows.Visibility.Visible;
                txtServerAddress.Visibility = System.Windows.Visibility.Visible;
                btnSave.Content = Lang.ChangLanguage("PayRoll.CompanRegistration", "ثبت شرکت");

                // Only the masked password box is shown. Hidden, unlike Collapsed, keeps the
                // plain-text box's space in the layout, so the other controls do not move.
                txtpassword.Visibility = System.Windows.Visibility.Visible;
                txtpasswordtext.Visibility = System.Windows.Visibility.Hidden;
                txtpassword.IsEnabled = true;
                // The password, confirmation, company name and server address fields are all
                // emptied, and the name box is enabled again, so no value from an earlier entry
                // carries into the new company.
                txtpassword.Clear();
                txtPassConform.Clear();
                txtCompanyName.Text = "";
                txtServerAddress.Text = "";
                txtCompanyName.IsEnabled = true;

            }
            catch (Exception expt)
            {

                // Any exception from the caption or visibility updates is only shown to the user.
                // The fields that were updated before the failure keep their new state.
                MessageBox.Show(expt.Message);
            }



        }



        /// <summary>
        /// Builds the new database and fills it row by row. Every table block follows the same
        /// steps: read the source table in full with ToList, optionally join it in memory with
        /// personalList, then for each row open myConn, switch IDENTITY_INSERT on for that table,
        /// run the INSERT from CreateInsertCommand, switch it off and close the connection. The
        /// copy runs without a transaction. If any step throws, control jumps to the catch at the
        /// end, every later table is skipped, and the rows inserted so far stay in the new
        /// database.
        /// </summary>
        private void CreatDataBase()
        {

            try
            {
                // The culture is set to en-US before any value is formatted, because
                // CreateInsertCommand sends every value as the result of ToString, which uses the
                // current culture. SQL Server then converts that text back to each column's type.
                // The setting is never restored, so the calling UI thread keeps en-US after this
                // method returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");

                // Creates the DataBase folder under the current directory when it is missing. path
                // is built from Environment.CurrentDirectory and ends in a backslash: for example,
                // a current directory of C:\App gives C:\App\DataBase\.
                if (!Directory.Exists("DataBase"))
                    Directory.CreateDirectory("DataBase");
                string path = Environment.CurrentDirectory + @"\DataBase\";



                string str1 = "";


                str1 = ";AttachDbFilename=" + path + txtCompanyName.Text + txtyears.Text + ".mdf;";



                string connectionString = "";
                // On a LINQ to SQL DataContext, CreateDatabase creates a database with the tables
                // described by the context's mapping. This is what gives every INSERT below an
                // existing target table with matching columns.
                Gartevel_dbGartevel7 newDataContext = new Gartevel_dbGartevel7(@connectionString);
                newDataContext.CreateDatabase();

                // myConn uses the same connection string as the new context, so the raw INSERT
                // commands below write into the database that CreateDatabase has just built. The
                // connection is opened and closed once for each row rather than held open for the
                // whole copy.
                SqlConnection myConn = new SqlConnection(@connectionString);



                // AllUsers and Company are read here, before any insert, but they are written
                // last, after every other table has been copied.
                List<PayRollAllUser> AllUsersList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers.ToList();
                List<PayRollCompany> CompanyList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollCompanies.ToList();
                // personalList is the employee filter for the whole copy. Only Personal rows whose
                // PERSONAL_STATE equals false are inserted, and most per-employee tables below are
                // joined against this list so that only rows belonging to these employees follow
                // them.
                List<PayRollPersonal> personalList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();


                foreach (PayRollPersonal data in personalList)
                {
                    // IDENTITY_INSERT is session state in SQL Server, and only one table per
                    // session may have it ON. Because the connection is closed after every row,
                    // each row turns it on again, inserts the source PERSONALID explicitly and
                    // turns it off. Keeping the source PERSONALID values means the child rows
                    // copied later still carry the same employee numbers.
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Personal ON", myConn);

                    m.ExecuteNonQuery();

                    // The column list and the argument list must match in both order and count,
                    // because CreateInsertCommand names its parameters by position only.
                    // PERSONAL_CARDID and PERSONAL_EmployeGroup are sent as 0 when they have no
                    // value; otherwise a null would become an empty string.
                    SqlCommand myCommand = CreateInsertCommand("INSERT INTO Personal" +
                                                             "(PERSONALID,PERSONAL_A1NUMBER,PERSONAL_DATEENDEMPLOY,PERSONAL_DATESET,PERSONAL_WBDATE,PERSONAL_A2NUMBER,PERSONAL_AMOUNTWHPM,PERSONAL_CARDID,PERSONAL_EmployeGroup,PERSONAL_ENTERPRISE,PERSONAL_FAMILY,PERSONAL_INSNUMBER,PERSONAL_JOB,PERSONAL_JOBCODE,PERSONAL_NAME,PERSONAL_PPAYMENT,PERSONAL_SematJob,PERSONAL_STATE,PERSONAL_TCOOPERATION,PERSONAL_TINSURANCE,PERSONAL_NPERSSONAL,PERSONAL_TTAX,PERSONAL_WORKHOUSE,PERSONAL_GNAME,USID)",
                                     myConn,
                                     data.PERSONALID, data.PERSONAL_A1NUMBER, data.PERSONAL_DATEENDEMPLOY, data.PERSONAL_DATESET, data.PERSONAL_WBDATE, data.PERSONAL_A2NUMBER, data.PERSONAL_AMOUNTWHPM, (data.PERSONAL_CARDID.HasValue ? data.PERSONAL_CARDID : 0), (data.PERSONAL_EmployeGroup.HasValue ? data.PERSONAL_EmployeGroup.Value : 0), data.PERSONAL_ENTERPRISE, data.PERSONAL_FAMILY, data.PERSONAL_INSNUMBER, data.PERSONAL_JOB, data.PERSONAL_JOBCODE, data.PERSONAL_NAME, data.PERSONAL_PPAYMENT, data.PERSONAL_SematJob, data.PERSONAL_STATE, data.PERSONAL_TCOOPERATION, data.PERSONAL_TINSURANCE, data.PERSONAL_NPERSSONAL, data.PERSONAL_TTAX, data.PERSONAL_WORKHOUSE, data.PERSONAL_GNAME, data.USID);
                    // ExecuteNonQuery throws if SQL Server rejects the row, for example on a
                    // duplicate ID or on text that cannot be converted to the column type. The
                    // remaining rows and tables are then skipped.
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Personal OFF", myConn);
                    n.ExecuteNonQuery();

                    // The connection is closed after every row, so the next iteration has to open
                    // it again and repeat the IDENTITY_INSERT ON step.
                    myConn.Close();


                }


                // Employment is loaded in full and joined in memory with personalList on
                // PERSONALID, so only rows of the kept employees are copied. For example, if
                // employees 1 and 2 are kept and Employment has rows for employees 1 and 3, only
                // the row for employee 1 is inserted. Personal has already been written at this
                // point, so every PERSONALID inserted here also exists in the new Personal table.
                List<PayRollEmployment> EmploymentList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollEmployments.ToList()
                                                          join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                          select p).ToList();
                // Same pattern for each row: open, IDENTITY_INSERT ON, insert with the source ID,
                // IDENTITY_INSERT OFF, close.
                foreach (PayRollEmployment data in EmploymentList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Employment ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Employment (ID,EMPLOYMENT_DATESET,EMPLOYMENT_DOINTERVIEW,EMPLOYMENT_EMPLOYMENT_DATE,EMPLOYMENT_ASAID,EMPLOYMENT_ERECORDS,EMPLOYMENT_HINTRODUCTION,EMPLOYMENT_RSALARY,EMPLOYMENT_STAPPEAL,EMPLOYMENT_TRECORDS,EMPLOYMENT_WOWTIME,PERSONALID,USID)", myConn,
                            data.ID, data.EMPLOYMENT_DATESET, data.EMPLOYMENT_DOINTERVIEW, data.EMPLOYMENT_EMPLOYMENT_DATE, data.EMPLOYMENT_ASAID, data.EMPLOYMENT_ERECORDS, data.EMPLOYMENT_HINTRODUCTION, data.EMPLOYMENT_RSALARY, data.EMPLOYMENT_STAPPEAL, data.EMPLOYMENT_TRECORDS, data.EMPLOYMENT_WOWTIME, data.PERSONALID, data.USID);
                    myCommand.ExecuteNonQuery();
                    SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Employment OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // Person rows use the same employee join. PERSONALID is passed through .Value, and
                // PERSON_NCHILDEREN is sent as 0 rather than as an empty string when it has no
                // value.
                List<PayRollPerson> PersonList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollPersons.ToList()
                                                  join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                  select p).ToList();
                foreach (PayRollPerson data in PersonList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Person ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Person (ID,PERSONALID,PERSON_BDATE,PERSON_DATESET,PERSON_ADDRESS,PERSON_ARANK,PERSON_EDU,PERSON_EDUAS,PERSON_EMAIL,PERSON_FNAME,PERSON_GENDER,PERSON_GILDER,PERSON_HSTATUS,PERSON_IDNUM,PERSON_MARITAL,PERSON_MSTATUS,PERSON_NATIONALITY,PERSON_NCHILDEREN,PERSON_NCODE,PERSON_PCODE,PERSON_PGRADUATION,PERSON_PLACEB,PERSON_PLACEBD,PERSON_RELIGION,USID)", myConn,
                            data.ID, data.PERSONALID.Value, data.PERSON_BDATE, data.PERSON_DATESET, data.PERSON_ADDRESS, data.PERSON_ARANK, data.PERSON_EDU, data.PERSON_EDUAS, data.PERSON_EMAIL, data.PERSON_FNAME, data.PERSON_GENDER, data.PERSON_GILDER, data.PERSON_HSTATUS, data.PERSON_IDNUM, data.PERSON_MARITAL, data.PERSON_MSTATUS, data.PERSON_NATIONALITY, (data.PERSON_NCHILDEREN.HasValue ? data.PERSON_NCHILDEREN.Value : 0), data.PERSON_NCODE, data.PERSON_PCODE, data.PERSON_PGRADUATION, data.PERSON_PLACEB, data.PERSON_PLACEBD, data.PERSON_RELIGION, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Person OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // Picture rows of kept employees are copied with four columns only: ID,
                // PERSONALID, PICTURE_DATESET and USID.
                List<PayRollPicture> PictureList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollPictures.ToList()
                                                    join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                    select p).ToList();
                foreach (PayRollPicture data in PictureList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Picture ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand("INSERT INTO Picture (ID,PERSONALID,PICTURE_DATESET,USID)",
                            myConn,
                            data.ID, data.PERSONALID, data.PICTURE_DATESET, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Picture OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // Dependents are filtered by the same join with personalList, and each row keeps
                // its source ID and PERSONALID.
                List<PayRollDependence> DependenceList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollDependences.ToList()
                                                          join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                          select p).ToList();
                foreach (PayRollDependence data in DependenceList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Dependence ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Dependence(ID,DEPENDENCE_BDATE,DEPENDENCE_DATESET,DEPENDENCE_BPLACE,DEPENDENCE_DEPEND,DEPENDENCE_FAMILY,DEPENDENCE_FNAME,DEPENDENCE_GENDER,DEPENDENCE_IDNUM,DEPENDENCE_NAME,DEPENDENCE_NCODE,PERSONALID,USID)", myConn,
                            data.ID, data.DEPENDENCE_BDATE, data.DEPENDENCE_DATESET, data.DEPENDENCE_BPLACE, data.DEPENDENCE_DEPEND, data.DEPENDENCE_FAMILY, data.DEPENDENCE_FNAME, data.DEPENDENCE_GENDER, data.DEPENDENCE_IDNUM, data.DEPENDENCE_NAME, data.DEPENDENCE_NCODE, data.PERSONALID, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Dependence OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // With the in-memory join, a row is inserted once for every employee in
                // personalList that has the same PERSONALID. Because PERSONALID is the Personal
                // identity, this is normally once.
                List<PayRollReagentAndTheSponsor> ReagentAndTheSponsorList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollReagentAndTheSponsors.ToList()
                                                                              join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                                              select p).ToList();
                foreach (PayRollReagentAndTheSponsor data in ReagentAndTheSponsorList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT ReagentAndTheSponsor ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO ReagentAndTheSponsor (ID,PERSONALID,REAGENTANDTHESPONSOR_DATESET,REAGENTANDTHESPONSOR_FAMILY,REAGENTANDTHESPONSOR_NAME,REAGENTANDTHESPONSOR_TELL,REAGENTANDTHESPONSOR_TITLE,USID)", myConn,
                            data.ID, data.PERSONALID, data.REAGENTANDTHESPONSOR_DATESET, data.REAGENTANDTHESPONSOR_FAMILY, data.REAGENTANDTHESPONSOR_NAME, data.REAGENTANDTHESPONSOR_TELL, data.REAGENTANDTHESPONSOR_TITLE,
                            data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT ReagentAndTheSponsor OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // Mobile numbers of kept employees are copied with their date and USID; ID is
                // inserted explicitly under IDENTITY_INSERT.
                List<PayRollMobile> MobileList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollMobiles.ToList()
                                                  join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                  select p).ToList();
                foreach (PayRollMobile data in MobileList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Mobile ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Mobile (ID,PERSONALID,MOBILE_DATESET,MOBILE_MOBILE,USID)", myConn,
                            data.ID, data.PERSONALID, data.MOBILE_DATESET, data.MOBILE_MOBILE,
                            data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Mobile OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // Telephone rows of kept employees are copied in the same way as the Mobile rows
                // above.
                List<PayRollTell> TellList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollTells.ToList()
                                              join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                              select p).ToList();
                foreach (PayRollTell data in TellList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Tell ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand("INSERT INTO Tell (ID,PERSONALID,TELL_DATESET,TELL_TELL,USID)", myConn,
                                       data.ID, data.PERSONALID, data.TELL_DATESET, data.TELL_TELL, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Tell OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // LegalStatusPublic has no PERSONALID, so every row is copied, with no employee
                // filter.
                List<PayRollLegalStatusPublic> LegalStatusPublicList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLegalStatusPublics.ToList();
                foreach (PayRollLegalStatusPublic data in LegalStatusPublicList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT LegalStatusPublic ON", myConn);

                    m.ExecuteNonQuery();

                    // The column list and the value list are both long. Adding or removing a name
                    // on only one side either shifts every later value into the wrong column or
                    // makes SQL Server reject the INSERT because the number of columns differs
                    // from the number of values.
                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO LegalStatusPublic (ID,LEGALSTATUSPUBLIC_DATESET,LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT,LEGALSTATUSPUBLIC_ABSENTPERCENT,LEGALSTATUSPUBLIC_ADRINSURANCE,LEGALSTATUSPUBLIC_AGIFT,LEGALSTATUSPUBLIC_AFOOD,LEGALSTATUSPUBLIC_AHOUSING,LEGALSTATUSPUBLIC_AHPMOUNTH,LEGALSTATUSPUBLIC_ALUNCH,LEGALSTATUSPUBLIC_AMISSION,LEGALSTATUSPUBLIC_ANWORK,LEGALSTATUSPUBLIC_APLEAVE,LEGALSTATUSPUBLIC_ASHIFT,LEGALSTATUSPUBLIC_ATDEDUCTED,LEGALSTATUSPUBLIC_BON,LEGALSTATUSPUBLIC_BRWORKRS,LEGALSTATUSPUBLIC_CRAMOUNT,LEGALSTATUSPUBLIC_EFFICIENCY,LEGALSTATUSPUBLIC_ETNSHIFT,LEGALSTATUSPUBLIC_FAMILYFAVORATES,LEGALSTATUSPUBLIC_FAOVERTIME,LEGALSTATUSPUBLIC_FESTIVE_DAY,LEGALSTATUSPUBLIC_FLAGABSENTMODEL,LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL,LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT,LEGALSTATUSPUBLIC_MADVANCE,LEGALSTATUSPUBLIC_MEABSENTEEISM,LEGALSTATUSPUBLIC_MEXTRA,LEGALSTATUSPUBLIC_MFEE,LEGALSTATUSPUBLIC_MLOAN,LEGALSTATUSPUBLIC_MREWARD,LEGALSTATUSPUBLIC_NAOVERTIME,LEGALSTATUSPUBLIC_NEWHOURS,LEGALSTATUSPUBLIC_OTHERS,LEGALSTATUSPUBLIC_PERSUASIVE,LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT,LEGALSTATUSPUBLIC_STNSHIFT,LEGALSTATUSPUBLIC_TBTHURSDAY,LEGALSTATUSPUBLIC_TETHURSDAY,LEGALSTATUSPUBLIC_TRANSPORTATION,LEGALSTATUSPUBLIC_YEARS,LEGALSTATUSPUBLIC_YEARS_DAY,LEGALSTATUSPUBLICFLAGREGOVERMODEL,USID)", myConn,
                            data.ID, data.LEGALSTATUSPUBLIC_DATESET,
                            data.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT, data.LEGALSTATUSPUBLIC_ABSENTPERCENT,
                            data.LEGALSTATUSPUBLIC_ADRINSURANCE, data.LEGALSTATUSPUBLIC_AGIFT,
                            data.LEGALSTATUSPUBLIC_AFOOD, data.LEGALSTATUSPUBLIC_AHOUSING,
                            data.LEGALSTATUSPUBLIC_AHPMOUNTH, data.LEGALSTATUSPUBLIC_ALUNCH,
                            data.LEGALSTATUSPUBLIC_AMISSION, data.LEGALSTATUSPUBLIC_ANWORK,
                            data.LEGALSTATUSPUBLIC_APLEAVE, data.LEGALSTATUSPUBLIC_ASHIFT,
                            data.LEGALSTATUSPUBLIC_ATDEDUCTED, data.LEGALSTATUSPUBLIC_BON,
                            data.LEGALSTATUSPUBLIC_BRWORKRS, data.LEGALSTATUSPUBLIC_CRAMOUNT,
                            data.LEGALSTATUSPUBLIC_EFFICIENCY, data.LEGALSTATUSPUBLIC_ETNSHIFT,
                            data.LEGALSTATUSPUBLIC_FAMILYFAVORATES, data.LEGALSTATUSPUBLIC_FAOVERTIME,
                            data.LEGALSTATUSPUBLIC_FESTIVE_DAY, data.LEGALSTATUSPUBLIC_FLAGABSENTMODEL,
                            data.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL, data.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT,
                            data.LEGALSTATUSPUBLIC_MADVANCE, data.LEGALSTATUSPUBLIC_MEABSENTEEISM,
                            data.LEGALSTATUSPUBLIC_MEXTRA, data.LEGALSTATUSPUBLIC_MFEE,
                            data.LEGALSTATUSPUBLIC_MLOAN, data.LEGALSTATUSPUBLIC_MREWARD,
                            data.LEGALSTATUSPUBLIC_NAOVERTIME, data.LEGALSTATUSPUBLIC_NEWHOURS,
                            data.LEGALSTATUSPUBLIC_OTHERS, data.LEGALSTATUSPUBLIC_PERSUASIVE,
                            data.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT, data.LEGALSTATUSPUBLIC_STNSHIFT,
                            data.LEGALSTATUSPUBLIC_TBTHURSDAY, data.LEGALSTATUSPUBLIC_TETHURSDAY,
                            data.LEGALSTATUSPUBLIC_TRANSPORTATION, data.LEGALSTATUSPUBLIC_YEARS,
                            data.LEGALSTATUSPUBLIC_YEARS_DAY, data.LEGALSTATUSPUBLICFLAGREGOVERMODEL,
                            data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT LegalStatusPublic OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // LegalStatusPrivate rows are filtered by the employee join. In this table DATESET
                // comes after CRAMOUNT rather than second, as it does in LegalStatusPublic, and
                // the arguments follow that same order.
                List<PayRollLegalStatusPrivate> LegalStatusPrivateList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLegalStatusPrivates.ToList()
                                                                          join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                                          select p).ToList();
                foreach (PayRollLegalStatusPrivate data in LegalStatusPrivateList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT LegalStatusPrivate ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO LegalStatusPrivate (ID,PERSONALID,LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT,LEGALSTATUSPRIVATE_ABSENTPERCENT,LEGALSTATUSPRIVATE_ADRINSURANCE,LEGALSTATUSPRIVATE_AGIFT,LEGALSTATUSPRIVATE_AFOOD,LEGALSTATUSPRIVATE_AHOUSING,LEGALSTATUSPRIVATE_AHPMOUNTH,LEGALSTATUSPRIVATE_ALUNCH,LEGALSTATUSPRIVATE_AMISSION,LEGALSTATUSPRIVATE_ANWORK,LEGALSTATUSPRIVATE_APLEAVE,LEGALSTATUSPRIVATE_ASHIFT,LEGALSTATUSPRIVATE_ATDEDUCTED,LEGALSTATUSPRIVATE_BON,LEGALSTATUSPRIVATE_BRWORKRS,LEGALSTATUSPRIVATE_CRAMOUNT,LEGALSTATUSPRIVATE_DATESET,LEGALSTATUSPRIVATE_EFFICIENCY,LEGALSTATUSPRIVATE_ETNSHIFT,LEGALSTATUSPRIVATE_FAMILYFAVORATES,LEGALSTATUSPRIVATE_FAOVERTIME,LEGALSTATUSPRIVATE_FESTIVE_DAY,LEGALSTATUSPRIVATE_FLAGABSENTMODEL,LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL,LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT,LEGALSTATUSPRIVATE_MADVANCE,LEGALSTATUSPRIVATE_MEABSENTEEISM,LEGALSTATUSPRIVATE_MEXTRA,LEGALSTATUSPRIVATE_MFEE,LEGALSTATUSPRIVATE_MLOAN,LEGALSTATUSPRIVATE_MREWARD,LEGALSTATUSPRIVATE_NAOVERTIME,LEGALSTATUSPRIVATE_NEWHOURS,LEGALSTATUSPRIVATE_OTHERS,LEGALSTATUSPRIVATE_PERSUASIVE,LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT,LEGALSTATUSPRIVATE_STNSHIFT,LEGALSTATUSPRIVATE_TBTHURSDAY,LEGALSTATUSPRIVATE_TETHURSDAY,LEGALSTATUSPRIVATE_TRANSPORTATION,LEGALSTATUSPRIVATE_YEARS,LEGALSTATUSPRIVATE_YEARS_DAY,LEGALSTATUSPRIVATE_FLAGREGOVERMODEL,USID)", myConn,
                            data.ID, data.PERSONALID, data.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT, data.LEGALSTATUSPRIVATE_ABSENTPERCENT, data.LEGALSTATUSPRIVATE_ADRINSURANCE, data.LEGALSTATUSPRIVATE_AGIFT, data.LEGALSTATUSPRIVATE_AFOOD, data.LEGALSTATUSPRIVATE_AHOUSING, data.LEGALSTATUSPRIVATE_AHPMOUNTH, data.LEGALSTATUSPRIVATE_ALUNCH, data.LEGALSTATUSPRIVATE_AMISSION, data.LEGALSTATUSPRIVATE_ANWORK, data.LEGALSTATUSPRIVATE_APLEAVE, data.LEGALSTATUSPRIVATE_ASHIFT, data.LEGALSTATUSPRIVATE_ATDEDUCTED, data.LEGALSTATUSPRIVATE_BON, data.LEGALSTATUSPRIVATE_BRWORKRS, data.LEGALSTATUSPRIVATE_CRAMOUNT, data.LEGALSTATUSPRIVATE_DATESET, data.LEGALSTATUSPRIVATE_EFFICIENCY, data.LEGALSTATUSPRIVATE_ETNSHIFT, data.LEGALSTATUSPRIVATE_FAMILYFAVORATES, data.LEGALSTATUSPRIVATE_FAOVERTIME, data.LEGALSTATUSPRIVATE_FESTIVE_DAY, data.LEGALSTATUSPRIVATE_FLAGABSENTMODEL, data.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL, data.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT, data.LEGALSTATUSPRIVATE_MADVANCE, data.LEGALSTATUSPRIVATE_MEABSENTEEISM, data.LEGALSTATUSPRIVATE_MEXTRA, data.LEGALSTATUSPRIVATE_MFEE, data.LEGALSTATUSPRIVATE_MLOAN, data.LEGALSTATUSPRIVATE_MREWARD, data.LEGALSTATUSPRIVATE_NAOVERTIME, data.LEGALSTATUSPRIVATE_NEWHOURS, data.LEGALSTATUSPRIVATE_OTHERS, data.LEGALSTATUSPRIVATE_PERSUASIVE, data.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT, data.LEGALSTATUSPRIVATE_STNSHIFT, data.LEGALSTATUSPRIVATE_TBTHURSDAY, data.LEGALSTATUSPRIVATE_TETHURSDAY, data.LEGALSTATUSPRIVATE_TRANSPORTATION, data.LEGALSTATUSPRIVATE_YEARS, data.LEGALSTATUSPRIVATE_YEARS_DAY, data.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT LegalStatusPrivate OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // SetShiftPublic is copied in full. Each weekday has IN and OUT columns numbered 1
                // and 2, and both lists walk the days in the same alphabetical order (FRI, MON,
                // SAT, SUN, THUR, TUE, WEN): first all the IN pairs, then all the OUT pairs.
                List<PayRollSetShiftPublic> SetShiftPublicList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics.ToList();
                foreach (PayRollSetShiftPublic data in SetShiftPublicList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT SetShiftPublic ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO SetShiftPublic (ID,SETSHIFTPUBLIC_DATESET,SETSHIFTPUBLIC_INFRI1,SETSHIFTPUBLIC_INFRI2,SETSHIFTPUBLIC_INMON1,SETSHIFTPUBLIC_INMON2,SETSHIFTPUBLIC_INSAT1,SETSHIFTPUBLIC_INSAT2,SETSHIFTPUBLIC_INSUN1,SETSHIFTPUBLIC_INSUN2,SETSHIFTPUBLIC_INTHUR1,SETSHIFTPUBLIC_INTHUR2,SETSHIFTPUBLIC_INTUE1,SETSHIFTPUBLIC_INTUE2,SETSHIFTPUBLIC_INWEN1,SETSHIFTPUBLIC_INWEN2,SETSHIFTPUBLIC_OUTFRI1,SETSHIFTPUBLIC_OUTFRI2,SETSHIFTPUBLIC_OUTMON1,SETSHIFTPUBLIC_OUTMON2,SETSHIFTPUBLIC_OUTSAT1,SETSHIFTPUBLIC_OUTSAT2,SETSHIFTPUBLIC_OUTSUN1,SETSHIFTPUBLIC_OUTSUN2,SETSHIFTPUBLIC_OUTTHUR1,SETSHIFTPUBLIC_OUTTHUR2,SETSHIFTPUBLIC_OUTTUE1,SETSHIFTPUBLIC_OUTTUE2,SETSHIFTPUBLIC_OUTWEN1,SETSHIFTPUBLIC_OUTWEN2,USID)", myConn,
                            data.ID, data.SETSHIFTPUBLIC_DATESET, data.SETSHIFTPUBLIC_INFRI1, data.SETSHIFTPUBLIC_INFRI2, data.SETSHIFTPUBLIC_INMON1, data.SETSHIFTPUBLIC_INMON2, data.SETSHIFTPUBLIC_INSAT1, data.SETSHIFTPUBLIC_INSAT2, data.SETSHIFTPUBLIC_INSUN1, data.SETSHIFTPUBLIC_INSUN2, data.SETSHIFTPUBLIC_INTHUR1, data.SETSHIFTPUBLIC_INTHUR2, data.SETSHIFTPUBLIC_INTUE1, data.SETSHIFTPUBLIC_INTUE2, data.SETSHIFTPUBLIC_INWEN1, data.SETSHIFTPUBLIC_INWEN2, data.SETSHIFTPUBLIC_OUTFRI1, data.SETSHIFTPUBLIC_OUTFRI2, data.SETSHIFTPUBLIC_OUTMON1, data.SETSHIFTPUBLIC_OUTMON2, data.SETSHIFTPUBLIC_OUTSAT1, data.SETSHIFTPUBLIC_OUTSAT2, data.SETSHIFTPUBLIC_OUTSUN1, data.SETSHIFTPUBLIC_OUTSUN2, data.SETSHIFTPUBLIC_OUTTHUR1, data.SETSHIFTPUBLIC_OUTTHUR2, data.SETSHIFTPUBLIC_OUTTUE1, data.SETSHIFTPUBLIC_OUTTUE2, data.SETSHIFTPUBLIC_OUTWEN1, data.SETSHIFTPUBLIC_OUTWEN2, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT SetShiftPublic OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // SetShiftPrivate has the same weekday columns as SetShiftPublic plus PERSONALID,
                // and only rows of kept employees are copied.
                List<PayRollSetShiftPrivate> SetShiftPrivateList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPrivates.ToList()
                                                                    join pa in personalList on p.PERSONALID equals pa.PERSONALID
                                                                    select p).ToList();
                foreach (PayRollSetShiftPrivate data in SetShiftPrivateList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT SetShiftPrivate ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO SetShiftPrivate (ID,PERSONALID,SETSHIFTPRIVATE_DATESET,SETSHIFTPRIVATE_INFRI1,SETSHIFTPRIVATE_INFRI2,SETSHIFTPRIVATE_INMON1,SETSHIFTPRIVATE_INMON2,SETSHIFTPRIVATE_INSAT1,SETSHIFTPRIVATE_INSAT2,SETSHIFTPRIVATE_INSUN1,SETSHIFTPRIVATE_INSUN2,SETSHIFTPRIVATE_INTHUR1,SETSHIFTPRIVATE_INTHUR2,SETSHIFTPRIVATE_INTUE1,SETSHIFTPRIVATE_INTUE2,SETSHIFTPRIVATE_INWEN1,SETSHIFTPRIVATE_INWEN2,SETSHIFTPRIVATE_OUTFRI1,SETSHIFTPRIVATE_OUTFRI2,SETSHIFTPRIVATE_OUTMON1,SETSHIFTPRIVATE_OUTMON2,SETSHIFTPRIVATE_OUTSAT1,SETSHIFTPRIVATE_OUTSAT2,SETSHIFTPRIVATE_OUTSUN1,SETSHIFTPRIVATE_OUTSUN2,SETSHIFTPRIVATE_OUTTHUR1,SETSHIFTPRIVATE_OUTTHUR2,SETSHIFTPRIVATE_OUTTUE1,SETSHIFTPRIVATE_OUTTUE2,SETSHIFTPRIVATE_OUTWEN1,SETSHIFTPRIVATE_OUTWEN2,USID)", myConn,
                            data.ID, data.PERSONALID, data.SETSHIFTPRIVATE_DATESET, data.SETSHIFTPRIVATE_INFRI1, data.SETSHIFTPRIVATE_INFRI2, data.SETSHIFTPRIVATE_INMON1, data.SETSHIFTPRIVATE_INMON2, data.SETSHIFTPRIVATE_INSAT1, data.SETSHIFTPRIVATE_INSAT2, data.SETSHIFTPRIVATE_INSUN1, data.SETSHIFTPRIVATE_INSUN2, data.SETSHIFTPRIVATE_INTHUR1, data.SETSHIFTPRIVATE_INTHUR2, data.SETSHIFTPRIVATE_INTUE1, data.SETSHIFTPRIVATE_INTUE2, data.SETSHIFTPRIVATE_INWEN1, data.SETSHIFTPRIVATE_INWEN2, data.SETSHIFTPRIVATE_OUTFRI1, data.SETSHIFTPRIVATE_OUTFRI2, data.SETSHIFTPRIVATE_OUTMON1, data.SETSHIFTPRIVATE_OUTMON2, data.SETSHIFTPRIVATE_OUTSAT1, data.SETSHIFTPRIVATE_OUTSAT2, data.SETSHIFTPRIVATE_OUTSUN1, data.SETSHIFTPRIVATE_OUTSUN2, data.SETSHIFTPRIVATE_OUTTHUR1, data.SETSHIFTPRIVATE_OUTTHUR2, data.SETSHIFTPRIVATE_OUTTUE1, data.SETSHIFTPRIVATE_OUTTUE2, data.SETSHIFTPRIVATE_OUTWEN1, data.SETSHIFTPRIVATE_OUTWEN2, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT SetShiftPrivate OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // SettingManager has no PERSONALID and is copied whole. PERMISSIONCLOCK,
                // PERMISSIONPERCENT and PERMISSIONSTANDARD come just before USID in both lists.
                List<PayRollSettingManager> SettingManagerList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSettingManagers.ToList();
                foreach (PayRollSettingManager data in SettingManagerList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT SettingManager ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO SettingManager (ID,SETTINGMANAGER_ABSENTPERCENT,SETTINGMANAGER_ADRINSURANCE,SETTINGMANAGER_AGIFT,SETTINGMANAGER_AFOOD,SETTINGMANAGER_AHOUSING,SETTINGMANAGER_AHPMOUNTH,SETTINGMANAGER_ALUNCH,SETTINGMANAGER_AMISSION,SETTINGMANAGER_ANWORK,SETTINGMANAGER_APLEAVE,SETTINGMANAGER_ASHIFT,SETTINGMANAGER_ATDEDUCTED,SETTINGMANAGER_BON,SETTINGMANAGER_BRWORKRS,SETTINGMANAGER_CRAMOUNT,SETTINGMANAGER_DATESET,SETTINGMANAGER_EFFICIENCY,SETTINGMANAGER_ETNSHIFT,SETTINGMANAGER_FAMILYFAVORATES,SETTINGMANAGER_FAOVERTIME,SETTINGMANAGER_FESTIVE_DAY,SETTINGMANAGER_MADVANCE,SETTINGMANAGER_MEABSENTEEISM,SETTINGMANAGER_MEXTRA,SETTINGMANAGER_MFEE,SETTINGMANAGER_MLOAN,SETTINGMANAGER_MREWARD,SETTINGMANAGER_NAOVERTIME,SETTINGMANAGER_NEWHOURS,SETTINGMANAGER_OTHERS,SETTINGMANAGER_PERSUASIVE,SETTINGMANAGER_STNSHIFT,SETTINGMANAGER_TBTHURSDAY,SETTINGMANAGER_TETHURSDAY,SETTINGMANAGER_TRANSPORTATION,SETTINGMANAGER_YEARS,SETTINGMANAGER_YEARS_DAY,SETTINGMANAGER_PERMISSIONCLOCK,SETTINGMANAGER_PERMISSIONPERCENT,SETTINGMANAGER_PERMISSIONSTANDARD,USID)", myConn,
                            data.ID, data.SETTINGMANAGER_ABSENTPERCENT,
                            data.SETTINGMANAGER_ADRINSURANCE, data.SETTINGMANAGER_AGIFT,
                            data.SETTINGMANAGER_AFOOD, data.SETTINGMANAGER_AHOUSING,
                            data.SETTINGMANAGER_AHPMOUNTH, data.SETTINGMANAGER_ALUNCH,
                            data.SETTINGMANAGER_AMISSION, data.SETTINGMANAGER_ANWORK,
                            data.SETTINGMANAGER_APLEAVE, data.SETTINGMANAGER_ASHIFT,
                            data.SETTINGMANAGER_ATDEDUCTED, data.SETTINGMANAGER_BON,
                            data.SETTINGMANAGER_BRWORKRS, data.SETTINGMANAGER_CRAMOUNT,
                            data.SETTINGMANAGER_DATESET, data.SETTINGMANAGER_EFFICIENCY,
                            data.SETTINGMANAGER_ETNSHIFT, data.SETTINGMANAGER_FAMILYFAVORATES,
                            data.SETTINGMANAGER_FAOVERTIME, data.SETTINGMANAGER_FESTIVE_DAY,
                            data.SETTINGMANAGER_MADVANCE, data.SETTINGMANAGER_MEABSENTEEISM,
                            data.SETTINGMANAGER_MEXTRA, data.SETTINGMANAGER_MFEE,
                            data.SETTINGMANAGER_MLOAN, data.SETTINGMANAGER_MREWARD,
                            data.SETTINGMANAGER_NAOVERTIME, data.SETTINGMANAGER_NEWHOURS,
                            data.SETTINGMANAGER_OTHERS, data.SETTINGMANAGER_PERSUASIVE,
                            data.SETTINGMANAGER_STNSHIFT, data.SETTINGMANAGER_TBTHURSDAY,
                            data.SETTINGMANAGER_TETHURSDAY, data.SETTINGMANAGER_TRANSPORTATION,
                            data.SETTINGMANAGER_YEARS, data.SETTINGMANAGER_YEARS_DAY,
                            data.SETTINGMANAGER_PERMISSIONCLOCK, data.SETTINGMANAGER_PERMISSIONPERCENT,
                            data.SETTINGMANAGER_PERMISSIONSTANDARD, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT SettingManager OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // EmployerGroup is copied whole. A missing EmployeGroup_Id is written as 0, the
                // same substitute used for PERSONAL_EmployeGroup in the Personal copy.
                List<PayRollEmployerGroup> EmployerGroupList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollEmployerGroups.ToList();
                foreach (PayRollEmployerGroup data in EmployerGroupList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT EmployerGroup ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO EmployerGroup (ID,EmployeGroup_Id,EmployerGroup_Name)",
                            myConn,
                            data.ID, (data.EmployeGroup_Id.HasValue ? data.EmployeGroup_Id.Value : 0), data.EmployerGroup_Name);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT EmployerGroup OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // IpAddress is copied whole. USID sits before IPADDRESS_IP here rather than last,
                // and a missing IPADDRESS_Code is written as 0.
                List<PayRollIpAddress> IpAddressList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollIpAddresses.ToList();
                foreach (PayRollIpAddress data in IpAddressList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT IpAddress ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO IpAddress (ID,IPADDRESS_Code,IPADDRESS_NAME,USID,IPADDRESS_IP)", myConn,
                            data.ID,
                            (data.IPADDRESS_Code.HasValue ? data.IPADDRESS_Code.Value : 0), data.IPADDRESS_NAME,
                            data.USID, data.IPADDRESS_IP);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT IpAddress OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // BIMEHPRIVATE has a PERSONALID column but, unlike the other per-employee tables,
                // it is read without the join, so rows for every employee are copied. Its explicit
                // identity column is ID_BIMEHPRIVATE.
                List<PayRollBIMEHPRIVATE> BIMEHPRIVATEList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollBIMEHPRIVATEs.ToList();
                foreach (PayRollBIMEHPRIVATE data in BIMEHPRIVATEList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT BIMEHPRIVATE ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO BIMEHPRIVATE (ID_BIMEHPRIVATE,PERSONALID,BIMEHPRIVATE_DATESET,BIMEHPRIVATE_ABSENTPERCENT,BIMEHPRIVATE_ADRINSURANCE,BIMEHPRIVATE_AFOOD,BIMEHPRIVATE_AGIFT,BIMEHPRIVATE_AHOUSING,BIMEHPRIVATE_AHPMOUNTH,BIMEHPRIVATE_ALUNCH,BIMEHPRIVATE_AMISSION,BIMEHPRIVATE_ANWORK,BIMEHPRIVATE_APLEAVE,BIMEHPRIVATE_ASHIFT,BIMEHPRIVATE_ATDEDUCTED,BIMEHPRIVATE_BON,BIMEHPRIVATE_BRWORKRS,BIMEHPRIVATE_CRAMOUNT,BIMEHPRIVATE_EFFICIENCY,BIMEHPRIVATE_ETNSHIFT,BIMEHPRIVATE_FAMILYFAVORATES,BIMEHPRIVATE_FAOVERTIME,BIMEHPRIVATE_FESTIVE_DAY,BIMEHPRIVATE_MADVANCE,BIMEHPRIVATE_MEABSENTEEISM,BIMEHPRIVATE_MEXTRA,BIMEHPRIVATE_MFEE,BIMEHPRIVATE_MLOAN,BIMEHPRIVATE_MREWARD,BIMEHPRIVATE_NAOVERTIME,BIMEHPRIVATE_NEWHOURS,BIMEHPRIVATE_NSWHOURS,BIMEHPRIVATE_OTHERS,BIMEHPRIVATE_PERSUASIVE,BIMEHPRIVATE_STNSHIFT,BIMEHPRIVATE_TBTHURSDAY,BIMEHPRIVATE_TETHURSDAY,BIMEHPRIVATE_TRANSPORTATION,BIMEHPRIVATE_YEARS,BIMEHPRIVATE_YEARS_DAY,USID)", myConn,
                            data.ID_BIMEHPRIVATE, data.PERSONALID,
                            data.BIMEHPRIVATE_DATESET, data.BIMEHPRIVATE_ABSENTPERCENT,
                            data.BIMEHPRIVATE_ADRINSURANCE, data.BIMEHPRIVATE_AFOOD,
                            data.BIMEHPRIVATE_AGIFT, data.BIMEHPRIVATE_AHOUSING,
                            data.BIMEHPRIVATE_AHPMOUNTH, data.BIMEHPRIVATE_ALUNCH,
                            data.BIMEHPRIVATE_AMISSION, data.BIMEHPRIVATE_ANWORK,
                            data.BIMEHPRIVATE_APLEAVE, data.BIMEHPRIVATE_ASHIFT,
                            data.BIMEHPRIVATE_ATDEDUCTED, data.BIMEHPRIVATE_BON,
                            data.BIMEHPRIVATE_BRWORKRS, data.BIMEHPRIVATE_CRAMOUNT,
                            data.BIMEHPRIVATE_EFFICIENCY, data.BIMEHPRIVATE_ETNSHIFT,
                            data.BIMEHPRIVATE_FAMILYFAVORATES, data.BIMEHPRIVATE_FAOVERTIME,
                            data.BIMEHPRIVATE_FESTIVE_DAY, data.BIMEHPRIVATE_MADVANCE,
                            data.BIMEHPRIVATE_MEABSENTEEISM, data.BIMEHPRIVATE_MEXTRA,
                            data.BIMEHPRIVATE_MFEE, data.BIMEHPRIVATE_MLOAN, data.BIMEHPRIVATE_MREWARD,
                            data.BIMEHPRIVATE_NAOVERTIME, data.BIMEHPRIVATE_NEWHOURS,
                            data.BIMEHPRIVATE_NSWHOURS, data.BIMEHPRIVATE_OTHERS,
                            data.BIMEHPRIVATE_PERSUASIVE, data.BIMEHPRIVATE_STNSHIFT,
                            data.BIMEHPRIVATE_TBTHURSDAY, data.BIMEHPRIVATE_TETHURSDAY,
                            data.BIMEHPRIVATE_TRANSPORTATION, data.BIMEHPRIVATE_YEARS,
                            data.BIMEHPRIVATE_YEARS_DAY, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT BIMEHPRIVATE OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // BIMEHPUBLIC is copied whole; its identity column is ID_BIMEH, which is inserted
                // explicitly like the other IDs.
                List<PayRollBIMEHPUBLIC> BIMEHPUBLICList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollBIMEHPUBLICs.ToList();
                foreach (PayRollBIMEHPUBLIC data in BIMEHPUBLICList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT BIMEHPUBLIC ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO BIMEHPUBLIC (ID_BIMEH,BIMEHPUBLIC_DATESET,BIMEHPUBLIC_ABSENTPERCENT,BIMEHPUBLIC_ADRINSURANCE,BIMEHPUBLIC_AFOOD,BIMEHPUBLIC_AGIFT,BIMEHPUBLIC_AHOUSING,BIMEHPUBLIC_AHPMOUNTH,BIMEHPUBLIC_ALUNCH,BIMEHPUBLIC_AMISSION,BIMEHPUBLIC_ANWORK,BIMEHPUBLIC_APLEAVE,BIMEHPUBLIC_ASHIFT,BIMEHPUBLIC_ATDEDUCTED,BIMEHPUBLIC_BON,BIMEHPUBLIC_BRWORKRS,BIMEHPUBLIC_CRAMOUNT,BIMEHPUBLIC_EFFICIENCY,BIMEHPUBLIC_ETNSHIFT,BIMEHPUBLIC_FAMILYFAVORATES,BIMEHPUBLIC_FAOVERTIME,BIMEHPUBLIC_FESTIVE_DAY,BIMEHPUBLIC_MADVANCE,BIMEHPUBLIC_MEABSENTEEISM,BIMEHPUBLIC_MEXTRA,BIMEHPUBLIC_MFEE,BIMEHPUBLIC_MLOAN,BIMEHPUBLIC_MREWARD,BIMEHPUBLIC_NAOVERTIME,BIMEHPUBLIC_NEWHOURS,BIMEHPUBLIC_NSWHOURS,BIMEHPUBLIC_OTHERS,BIMEHPUBLIC_PERSUASIVE,BIMEHPUBLIC_STNSHIFT,BIMEHPUBLIC_TBTHURSDAY,BIMEHPUBLIC_TETHURSDAY,BIMEHPUBLIC_TRANSPORTATION,BIMEHPUBLIC_YEARS,BIMEHPUBLIC_YEARS_DAY,USID)", myConn,
                            data.ID_BIMEH, data.BIMEHPUBLIC_DATESET, data.BIMEHPUBLIC_ABSENTPERCENT, data.BIMEHPUBLIC_ADRINSURANCE, data.BIMEHPUBLIC_AFOOD, data.BIMEHPUBLIC_AGIFT, data.BIMEHPUBLIC_AHOUSING, data.BIMEHPUBLIC_AHPMOUNTH, data.BIMEHPUBLIC_ALUNCH, data.BIMEHPUBLIC_AMISSION, data.BIMEHPUBLIC_ANWORK, data.BIMEHPUBLIC_APLEAVE, data.BIMEHPUBLIC_ASHIFT, data.BIMEHPUBLIC_ATDEDUCTED, data.BIMEHPUBLIC_BON, data.BIMEHPUBLIC_BRWORKRS, data.BIMEHPUBLIC_CRAMOUNT, data.BIMEHPUBLIC_EFFICIENCY, data.BIMEHPUBLIC_ETNSHIFT, data.BIMEHPUBLIC_FAMILYFAVORATES, data.BIMEHPUBLIC_FAOVERTIME, data.BIMEHPUBLIC_FESTIVE_DAY, data.BIMEHPUBLIC_MADVANCE, data.BIMEHPUBLIC_MEABSENTEEISM, data.BIMEHPUBLIC_MEXTRA, data.BIMEHPUBLIC_MFEE, data.BIMEHPUBLIC_MLOAN, data.BIMEHPUBLIC_MREWARD, data.BIMEHPUBLIC_NAOVERTIME, data.BIMEHPUBLIC_NEWHOURS, data.BIMEHPUBLIC_NSWHOURS, data.BIMEHPUBLIC_OTHERS, data.BIMEHPUBLIC_PERSUASIVE, data.BIMEHPUBLIC_STNSHIFT, data.BIMEHPUBLIC_TBTHURSDAY, data.BIMEHPUBLIC_TETHURSDAY, data.BIMEHPUBLIC_TRANSPORTATION, data.BIMEHPUBLIC_YEARS, data.BIMEHPUBLIC_YEARS_DAY, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT BIMEHPUBLIC OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // overtimedescript is copied whole, with its DATESET column named without a table
                // prefix.
                List<PayRollovertimedescript> overtimedescriptList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollovertimedescripts.ToList();
                foreach (PayRollovertimedescript data in overtimedescriptList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT overtimedescript ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO overtimedescript (ID,OVERTIMEDESCRIPT_NAME,DATESET,OVERTIMEDESCRIPT_Recycled,USID)",
                            myConn,
                            data.ID, data.OVERTIMEDESCRIPT_NAME, data.DATESET, data.OVERTIMEDESCRIPT_Recycled, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT overtimedescript OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // LoanName rows keep their LOAN_NAME_ID, and Loan rows below keep LOAN_NAMEID
                // unchanged, so any link between the two survives the copy.
                List<PayRollLoanName> LoanNameList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLoanNames.ToList();
                foreach (PayRollLoanName data in LoanNameList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT LoanName ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO LoanName (LOAN_NAME_ID,LOAN_NAME,LOAN_NAME_DESCRIPTION)", myConn,
                            data.LOAN_NAME_ID, data.LOAN_NAME, data.LOAN_NAME_DESCRIPTION);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT LoanName OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


                // LoanList holds every loan in the source, not only the loans of employees in
                // personalList.
                List<PayRollLoan> LoanList = ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollLoans.ToList();
                // Groups all loan payments by PAYLOAN_LOAN_ID and sums PAYLOAN_AMOUNT as a double
                // for each loan. For example, payments of 300 and 200 on loan 7 give Keyp 7 and
                // SumLoan 500. PAYLOAN_AMOUNT.Value throws if a payment has no amount. PayList is
                // a deferred query, so the grouping runs again each time the loop below enumerates
                // it.
                var PayList = (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollPayLoans.ToList()
                               group p by p.PAYLOAN_LOAN_ID into Payall
                               select new
                               {
                                   Keyp = Payall.Key,
                                   SumLoan = Payall.Where(p => p.PAYLOAN_LOAN_ID == Payall.Key).Sum(s => (double)s.PAYLOAN_AMOUNT.Value)
                               }
                               );
                List<PayRollLoan> remainingLoans = new List<PayRollLoan>();
                for (int i = 0; i < LoanList.Count; i++)
                {
                    // FirstOrDefault returns null for a loan that has no payments at all, and such
                    // a loan is never added to remainingLoans.
                    var paid = PayList.Where(w => w.Keyp == LoanList[i].ID).FirstOrDefault();
                    if (paid != null)
                    {
                        // Keeps a loan only if something is still owed on it, and lowers
                        // LOAN_INSAMOUNT by the total paid. For example, LOAN_INSAMOUNT 1000 with
                        // payments summing to 400 becomes 600 and is copied; payments summing to
                        // 1000 or more leave the loan out.
                        if (LoanList[i].LOAN_INSAMOUNT > paid.SumLoan)
                        {
                            LoanList[i].LOAN_INSAMOUNT = LoanList[i].LOAN_INSAMOUNT - paid.SumLoan;

                            // loan is immediately reassigned to LoanList[i], so the newly
                            // constructed PayRollLoan is thrown away. The list holds the same
                            // object that was read from the source context, and that object
                            // already carries the reduced LOAN_INSAMOUNT.
                            var loan = new PayRollLoan();
                            loan = LoanList[i];
                            remainingLoans.Add(loan);
                        }

                    }
                }


                // Only the loans kept above are inserted, each with its source ID and PERSONALID
                // and with the remaining amount in LOAN_INSAMOUNT.
                foreach (PayRollLoan data in remainingLoans)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Loan ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Loan (ID,PERSONALID,LOAN_DATESET,LOAN_DESCRIPTION,LOAN_INSAMOUNT,LOAN_INSANUMBER,LOAN_INSBDATE,LOAN_LAMOUNT,LOAN_LRDATE,LOAN_NAMEID,LOAN_STATE,USID)",
                            myConn,
                            data.ID, data.PERSONALID, data.LOAN_DATESET, data.LOAN_DESCRIPTION, data.LOAN_INSAMOUNT, data.LOAN_INSANUMBER, data.LOAN_INSBDATE, data.LOAN_LAMOUNT, data.LOAN_LRDATE, data.LOAN_NAMEID, data.LOAN_STATE, data.USID);
                    myCommand.ExecuteNonQuery(); SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Loan OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }




                // Company rows are written after all the data tables. COMPANY_YEAR is not taken
                // from the source but set to int.Parse(txtyears.Text) for every row. A non-numeric
                // year therefore throws FormatException into the catch below, after every earlier
                // table has already been written.
                foreach (PayRollCompany data in CompanyList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT Company ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO Company (COMPANY_ID,COMPANY_CNAMEPERSIAN,COMPANY_DATESET,COMPANY_ECODE,COMPANY_EMAIL,COMPANY_FADDRESS,COMPANY_IDKARGHAH,COMPANY_OADDRESS,COMPANY_REGDATE,COMPANY_SUBAVTIVITY,COMPANY_TACTIVITY,COMPANY_TCOMPANY,COMPANY_YEAR,REGNUMBER,USID,COMPANY_CNAME)",
                            myConn,
                            data.COMPANY_ID, data.COMPANY_CNAMEPERSIAN, data.COMPANY_DATESET, data.COMPANY_ECODE, data.COMPANY_EMAIL, data.COMPANY_FADDRESS, data.COMPANY_IDKARGHAH, data.COMPANY_OADDRESS, data.COMPANY_REGDATE, data.COMPANY_SUBAVTIVITY, data.COMPANY_TACTIVITY, data.COMPANY_TCOMPANY, int.Parse(txtyears.Text),
                            data.REGNUMBER, data.USID, data.COMPANY_CNAME);
                    myCommand.ExecuteNonQuery();
                    SqlCommand n = new SqlCommand("SET IDENTITY_INSERT Company OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }

                // Every user account is copied with its permission columns. A missing
                // ALLUSERS_COMPANY_ID is written as 1, while other null columns become empty
                // strings in CreateInsertCommand.
                foreach (PayRollAllUser data in AllUsersList)
                {
                    myConn.Open();
                    SqlCommand m = new SqlCommand("SET IDENTITY_INSERT AllUsers ON", myConn);

                    m.ExecuteNonQuery();

                    SqlCommand myCommand =
                        CreateInsertCommand(
                            "INSERT INTO AllUsers (ID,ALLUSERS_USERNAME,ALLUSERS_PASSWORD,ALLUSERS_PERMISSION,ALLUSERS_TEL,ALLUSERS_CLOCK,ALLUSERS_REPORT,ALLUSERS_STANDARD,ALLUSERS_USERS,ALLUSERS_PERSONAL,ALLUSERS_SETTING_SYS,USID,ALLUSERS_COMPANY_ID)", myConn,
                            data.ID, data.ALLUSERS_USERNAME, data.ALLUSERS_PASSWORD, data.ALLUSERS_PERMISSION, data.ALLUSERS_TEL, data.ALLUSERS_CLOCK, data.ALLUSERS_REPORT, data.ALLUSERS_STANDARD, data.ALLUSERS_USERS, data.ALLUSERS_PERSONAL, data.ALLUSERS_SETTING_SYS, data.USID, (data.ALLUSERS_COMPANY_ID.HasValue ? data.ALLUSERS_COMPANY_ID : 1));
                    myCommand.ExecuteNonQuery();
                    SqlCommand n = new SqlCommand("SET IDENTITY_INSERT AllUsers OFF", myConn);
                    n.ExecuteNonQuery();

                    myConn.Close();


                }


            }

            catch (Exception ex)
            {

                // Any exception from the copy ends up here. Its message is shown with a fixed
                // Persian caption, and the method then returns normally, so the catch in
                // btnSave_Click is not reached.
                MessageBox.Show(ex.Message, "لطفا با شرکت نمونه تماس بگیرید");

            }
        }


        private static SqlCommand CreateInsertCommand(string insertInto, SqlConnection connection, params object[] values)
        {
            SqlCommand command = new SqlCommand();
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = "@p" + i;
                // A null becomes an empty string rather than DBNull, and any other value goes
                // through ToString under the current culture. Callers that must store a number in
                // place of a null pass 0 or 1 themselves.
                command.Parameters.AddWithValue(names[i], values[i] == null ? "" : values[i].ToString());
            }
            // insertInto has to end with the closing parenthesis of its column list, because "
            // VALUES(" and the parameter names are appended directly after it.
            command.CommandText = insertInto + " VALUES(" + string.Join(",", names) + ")";
            // The command is only bound to the connection, not executed. The caller runs it while
            // the connection is open.
            command.Connection = connection;
            return command;
        }


        /// <summary>
        /// Encodes imageSource as JPEG into memory and decodes it again into a new BitmapImage,
        /// optionally scaled while decoding. A width or height of 0 or less leaves that dimension
        /// unset. When only one dimension is set, WPF keeps the aspect ratio.
        /// </summary>
        private static BitmapImage CreateImage(BitmapImage imageSource, int decodePixelWidth, int decodePixelHeight)
        {
            MemoryStream memory = new MemoryStream();
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(imageSource));
            encoder.Save(memory);

            // GetBuffer returns the stream's internal array, which can be longer than the bytes
            // the encoder wrote.
            byte[] Bitmapdata = memory.GetBuffer();
            if (Bitmapdata == null) return null;

            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // DecodePixelWidth and DecodePixelHeight only take effect when they are set between
            // BeginInit and EndInit, which is why they are applied here.
            if (decodePixelWidth > 0)
            {
                image.DecodePixelWidth = decodePixelWidth;
            }
            if (decodePixelHeight > 0)
            {
                image.DecodePixelHeight = decodePixelHeight;
            }
            // The new BitmapImage reads from its own MemoryStream over the encoded bytes, not from
            // the stream the encoder wrote to.
            image.StreamSource = new System.IO.MemoryStream(Bitmapdata);
            image.CreateOptions = BitmapCreateOptions.None;
            image.CacheOption = BitmapCacheOption.Default;
            image.EndInit();

            return image;
        }

        /// <summary>
        /// Chooses the Save action from flagsal: when it is true, the whole database copy runs.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (flagsal == true)
            {
                try
                {
                    // CreatDataBase catches its own exceptions and shows them, so this catch only
                    // sees exceptions that escape that method's handler.
                    CreatDataBase();
                }
                catch (Exception expt)
                {

                    MessageBox.Show(expt.Message);
                }


            }

            else
            {
                // This branch runs while flagsal is false, which is both the initial state and the
                // state after radNewCompany_Checked.
                try
                {


                }
                catch (Exception expt)
                {

                    MessageBox.Show(expt.Message);
                }


            }
        }
    }
}
