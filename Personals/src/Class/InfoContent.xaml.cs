/*
 * Shows one personnel record, keyed by the id passed to the constructor, as a form inside a tab,
 * and writes it back through a LINQ to SQL context. When the control loads it fills the date
 * combos and builds label rows in depgrid, SponsorGrid and ReagentGrid from the database, and
 * moves stored TELL and mobile numbers into label rows. Edit buttons on those rows open modal
 * dialogs that receive the row number, and the ApplyEdit methods write changed values back into
 * the same labels by child index, so every grid's child order is a shared layout contract. Saving
 * copies the form fields onto the matching database rows and rebuilds dependence and
 * reagent/sponsor records by reading the grid labels back in order. The formtype flag switches
 * saving between this edit path and deletion of the id's personal, person and employment rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Personals.FolderPersonalsEdit;
using DataBase;
using SharedDLL;

namespace Personals.Class
{
    /// <summary>
    /// Interaction logic for InfoContent.xaml
    /// </summary>
    public partial class InfoContent : UserControl
    {
       
        #region Variblaes
        /// <summary>
        /// Key of every query in this control; the rows loaded, edited and deleted are those whose
        /// PERSONALID equals it.
        /// </summary>
        int personalID;
        /// <summary>
        /// The owning PersonalsEdit; BTNCANCEL_Click hands it the tab that hosts this control.
        /// </summary>
        PersonalsEdit EP;
        /// <summary>
        /// Selects the mode: false edits the record, true makes the save button delete the id's
        /// personal, person and employment rows. The constructor sets false.
        /// </summary>
        bool formtype;


        #endregion


        #region Dictionary & SwtichConnection

        /// <summary>
        /// Replaces all merged dictionaries with a single one loaded from Name, which may be a
        /// relative or absolute URI; after the Clear, resources from any dictionary merged earlier
        /// no longer resolve through this control.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }

        public void SetData(string DataSource,string ConnectionMain,string ConnectionM,string ConnectionS)
        {

        }

        #endregion

        #region .Constructor


        /// <summary>
        /// Only stores its arguments; the database is first read in UserControl_Loaded, once the
        /// control is placed in the element tree.
        /// </summary>
        public InfoContent(int PersonalId,PersonalsEdit main)
        {
            InitializeComponent();
            this.personalID = PersonalId;
            EP = main;
            // Starting in edit mode gives the save button its edit caption on load and lets
            // BTNCANCEL_Click hand the tab back to the owner.
            formtype = false;
        }
        #endregion

        #region Functions



        /// <summary>
        /// Writes an edited dependence back into the labels of grid row RowNum; the row's nine
        /// labels and its edit button are consecutive children, in the order UserControl_Loaded
        /// adds them.
        /// </summary>
        public void ApplyEdit(PayRollDependence dep,int RowNum)
        {
            // Nine children precede the first row, the same nine the save loop skips, and each row
            // adds ten, so row r starts at child 10 * r - 1: row 1 begins at 9 and row 2 at 19.
            int i = RowNum * 10-1;
            Label dependence_ncode = (Label)depgrid.Children[i];
            dependence_ncode.Content = dep.DEPENDENCE_NCODE;
            Label dependence_name = (Label)depgrid.Children[i + 1];
            dependence_name.Content = dep.DEPENDENCE_NAME;
            Label dependence_family = (Label)depgrid.Children[i + 2];
            dependence_family.Content = dep.DEPENDENCE_FAMILY;
            Label dependence_idnum = (Label)depgrid.Children[i +3];
            dependence_idnum.Content = dep.DEPENDENCE_IDNUM;
            Label dependence_fname = (Label)depgrid.Children[i + 4];
            dependence_fname.Content = dep.DEPENDENCE_FNAME;
            Label dependence_bdate = (Label)depgrid.Children[i + 5];
            // Written as year/month/day with no padding, for example 1365/3/7. DEPENDENCE_BDATE
            // must hold a value, since .Value on a null nullable throws InvalidOperationException.
            dependence_bdate.Content = dep.DEPENDENCE_BDATE.Value.Year.ToString() + "/" + dep.DEPENDENCE_BDATE.Value.Month.ToString() + "/" + dep.DEPENDENCE_BDATE.Value.Day.ToString();
            Label dependence_gender = (Label)depgrid.Children[i + 6];
            // false gives the first text and any other value the second; BtnSAVE_Click and
            // BtnEDITDep_MouseDoubleClick compare against that first text to map it back to false.
            if(dep.DEPENDENCE_GENDER==false)
                dependence_gender.Content = "زن";
            else
                dependence_gender.Content="مرد";

            Label dependence_bplace = (Label)depgrid.Children[i + 7];
            dependence_bplace.Content = dep.DEPENDENCE_BPLACE;
            Label dependence_depend = (Label)depgrid.Children[i + 8];
            dependence_depend.Content = dep.DEPENDENCE_DEPEND;
        }
       
        #endregion

        #region TextBoxes Entrey

        /// <summary>
        /// Integer-only filter: Convert.ToInt32 throws on text that is not an integer, and setting
        /// Handled in the catch stops that text from reaching the box. An OverflowException from
        /// too many digits is covered by the same bare catch.
        /// </summary>
        private void TxtNCODE_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter as TxtNCODE, for TxtIDNum.
        /// </summary>
        private void TxtIDNum_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtTELL.
        /// </summary>
        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtMOB.
        /// </summary>
        private void TxtMOB_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtPLACEBD.
        /// </summary>
        private void TxtPLACEBD_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtNPERSSONAL.
        /// </summary>
        private void TxtNPERSSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter; it keeps TxtAMOUNTWHPM to digits, though the Convert.ToByte in
        /// BtnSAVE_Click still fails on an empty box or any value above 255.
        /// </summary>
        private void TxtAMOUNTWHPM_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtBPAYMENT.
        /// </summary>
        private void TxtBPAYMENT_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtA1NUMBER.
        /// </summary>
        private void TxtA1NUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtA2NUMBER.
        /// </summary>
        private void TxtA2NUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer filter, for TxtINSNUMBER.
        /// </summary>
        private void TxtINSNUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }




        /// <summary>
        /// Same filter for TxtRSALARY; digits alone can still overflow the Convert.ToInt32 in
        /// BtnSAVE_Click once the value passes 2147483647.
        /// </summary>
        private void TxtRSALARY_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        #endregion





        private void BtnADDTELL_Click(object sender, RoutedEventArgs e)
        {

        }

       private void BtnADDMob_Click(object sender, RoutedEventArgs e)
        {

        }



        private void BTNNEW_Click(object sender, RoutedEventArgs e)
        {

           
        }



        /// <summary>
        /// Writes an edited record back into SponsorGrid row Rownum. Each row holds three labels
        /// and an edit button, four children, after three leading children; the button at offset 3
        /// is left alone.
        /// </summary>
        public void ApplyEditSponsor(PayRollReagentAndTheSponsor ReagentAndSponsor,int Rownum)
        {
            // Row r starts at child 4 * r - 1: row 1 at 3, row 2 at 7, so row 2's labels are
            // children 7, 8 and 9.
            int i = Rownum * 4 - 1;
            Label Name = (Label)SponsorGrid.Children[i];
            Name.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME;
            Label Family = (Label)SponsorGrid.Children[i + 1];
            Family.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY;
            Label Tell = (Label)SponsorGrid.Children[i + 2];
            Tell.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL;

        }

        /// <summary>
        /// Same layout and indexing as ApplyEditSponsor, applied to ReagentGrid.
        /// </summary>
        public void ApplyEditReagent(PayRollReagentAndTheSponsor ReagentAndSponsor,int Rownum)
        {
            int i = Rownum * 4 - 1;
            Label Name = (Label)ReagentGrid.Children[i];
            Name.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME;
            Label Family = (Label)ReagentGrid.Children[i + 1];
            Family.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY;
            Label Tell = (Label)ReagentGrid.Children[i + 2];
            Tell.Content = ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL;
        }

        /// <summary>
        /// Applies the form through one database context; every change is only queued until
        /// SubmitChanges at the end, so an exception anywhere before it leaves the database
        /// untouched.
        /// </summary>
        private void BtnSAVE_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // Deferred query that runs when the loop below enumerates it; if no row
                    // matches, both branches do nothing.
                    var per = db.PayRollPersonals.Where(p => p.PERSONALID == this.personalID);
                    if (formtype == true)
                    {
                        foreach (var items in per)
                        {
                            db.PayRollPersonals.DeleteOnSubmit(items);
                        }
                    }
                
                    else
                    {
                        foreach (var items in per)
                        {
                            items.PERSONAL_NPERSSONAL = TxtNPERSSONAL.Text;
                            items.PERSONAL_NAME = TxtNAME.Text;
                            items.PERSONAL_FAMILY = TxtFAMILY.Text;
                            items.PERSONAL_A1NUMBER = TxtA1NUMBER.Text;
                            items.PERSONAL_A2NUMBER = TxtA2NUMBER.Text;
                            items.PERSONAL_INSNUMBER = TxtINSNUMBER.Text;
                            items.PERSONAL_JOB = TxtJOB.Text;
                            items.PERSONAL_GNAME = TxtGNAME.Text;
                            items.PERSONAL_ENTERPRISE = TxtENTERPRISE.Text;
                            // Convert.ToByte throws on an empty box or a value above 255, which
                            // aborts the whole save.
                            items.PERSONAL_AMOUNTWHPM = Convert.ToByte(TxtAMOUNTWHPM.Text.ToString());
                            items.PERSONAL_TINSURANCE = TxtTINSURANCE.Text;
                            items.PERSONAL_TTAX = TxtTTAX.Text;
                            items.PERSONAL_WORKHOUSE = TxtWORKHOUSE.Text;
                            items.PERSONAL_PPAYMENT = TxtPPAYMENT.Text;
                            items.PERSONAL_TCOOPERATION = TxtTCOOPERATION.Text;
                            // The date is built from the combo box indexes, not from their items.
                            // Index 0 is the placeholder, so year index 1 gives 1360 and index 6
                            // gives 1365; month and day equal the index. Nothing is written while a
                            // placeholder is selected. DateTime rejects a day beyond the
                            // month's length, for example day 31 in month 2.
                            if (CmbYearSTARTWORK.SelectedIndex > 0 && CmbMounthSTARTWORK.SelectedIndex > 0 && CmbDaySTARTWORK.SelectedIndex > 0)
                                items.PERSONAL_WBDATE = new DateTime(CmbYearSTARTWORK.SelectedIndex + 1359, CmbMounthSTARTWORK.SelectedIndex, CmbDaySTARTWORK.SelectedIndex);   
                      }
                    }

                    var perperson = db.PayRollPersons.Where(p => p.PERSONALID == this.personalID);
                    if (formtype == true)
                    {
                        foreach (var items in perperson)
                        {
                            db.PayRollPersons.DeleteOnSubmit(items);
                        }
                    }
                    else
                    {
                        foreach (var items in perperson)
                        {
                            items.PERSON_NCODE = TxtNCODE.Text;
                            items.PERSON_IDNUM = TxtIDNum.Text;
                            items.PERSON_FNAME = TxtFNAME.Text;
                            // Birth year uses base 1340 to match the 1340 to 1399 range loaded
                            // into CmbYearBDATE; index 1 gives 1340, after the placeholder.
                            if (CmbYearBDATE.SelectedIndex > 0 && CmbMounthBDate.SelectedIndex > 0 && CmbDayBDate.SelectedIndex > 0)
                                items.PERSON_BDATE = new DateTime(CmbYearBDATE.SelectedIndex + 1339, CmbMounthBDate.SelectedIndex, CmbDayBDate.SelectedIndex);
                            items.PERSON_RELIGION = TxtRELIGION.Text;
                            items.PERSON_GILDER = TxtGILDER.Text;
                            items.PERSON_NATIONALITY = TxtNationality.Text;
                            // Anything but a checked RadioGENDER1 stores true, including the case
                            // where neither radio is checked.
                            if (RadioGENDER1.IsChecked == true)
                                items.PERSON_GENDER = false;
                            else
                                items.PERSON_GENDER = true;
                            items.PERSON_PLACEB = TxtPLACEB.Text;
                            items.PERSON_PLACEBD = TxtPLACEBD.Text;
                            items.PERSON_ADDRESS = TxtADDRESS.Text;
                            items.PERSON_EMAIL = TxtEMAIL.Text;
                            items.PERSON_EDU = TxtEDU.Text;
                            // Stores the selected position, not the item; SelectedIndex is -1 when
                            // nothing is selected.
                            items.PERSON_NCHILDEREN = CmbNCHILDREN.SelectedIndex;

                            items.PERSON_EDUAS = TxtEDUAS.Text;
                            // While the combo is disabled PERSON_MSTATUS keeps its stored value;
                            // otherwise it takes the text of the item shown in the closed box.
                            if (CmbMSTATUS.IsEnabled)
                                items.PERSON_MSTATUS = CmbMSTATUS.SelectionBoxItem.ToString();
                            // As with gender, anything but a checked RadioMARITAL1 stores true.
                            if (RadioMARITAL1.IsChecked == true)
                                items.PERSON_MARITAL = false;
                            else
                                items.PERSON_MARITAL = true;
                            items.PERSON_HSTATUS = TxtHSTATUS.Text;
                            items.PERSON_PGRADUATION = TxtPGRADUATION.Text;
                            items.PERSON_ARANK = TxtARANK.Text;
                        }
                    }

                    var empPersonal = db.PayRollEmployments.Where(p => p.PERSONALID == this.personalID);
                    if (formtype == true)
                    {
                        foreach (var items in empPersonal)
                        {
                            db.PayRollEmployments.DeleteOnSubmit(items);
                        }
                    }
                    else
                    {
                        foreach (var items in empPersonal)
                        {
                            // Joined as year/month/day text and parsed with the current culture. It
                            // is only written when none of the three combos is on its placeholder
                            // item.
                            if (CmbYearDOINTERVIEW.SelectedIndex > 0 && CmbMounthDOINTERVIEW.SelectedIndex > 0 && CmbDayDOINTERVIEW.SelectedIndex > 0)
                                items.EMPLOYMENT_DOINTERVIEW = Convert.ToDateTime(CmbYearDOINTERVIEW.SelectedItem.ToString()+"/"+CmbMounthDOINTERVIEW.SelectedItem.ToString()+"/"+CmbDayDOINTERVIEW.SelectedItem.ToString());
                            // Taken from the shown item, which UserControl_Loaded sets to the
                            // first entry.
                            items.EMPLOYMENT_WOWTIME = CmbWOWTIME.SelectionBoxItem.ToString();
                            items.EMPLOYMENT_TRECORDS = TxtTRECORDS.Text;
                            items.EMPLOYMENT_ERECORDS = TxtERECORDS.Text;
                            items.EMPLOYMENT_ASAID = TxtASAID.Text;
                            // Convert.ToInt32 throws on an empty box, aborting the save like the
                            // byte field above.
                            items.EMPLOYMENT_RSALARY = Convert.ToInt32(TxtRSALARY.Text.ToString());
                            items.EMPLOYMENT_STAPPEAL = TxtSTAPPEAL.Text;
                            items.EMPLOYMENT_HINTRODUCTION = TxtHINTRODUCTION.Text;

                        }
                    }

                    // The grid-backed records are only rebuilt in edit mode; in delete mode only
                    // the three tables above are touched.
                    if (formtype == false)
                    {
                        // Starting objects that the loops replace before anything is inserted.
                        PayRollDependence payPersonalDepend = new PayRollDependence();
                        PayRollReagentAndTheSponsor ReagentAndPersonal = new PayRollReagentAndTheSponsor();
                        int i = 1;
                        // as Label turns each edit button into null. The counter i is always one
                        // more than the child index, so headers take i 1 to 9 and every branch
                        // needs i > 9.
                        foreach (Label lbldepend in depgrid.Children.Cast<UIElement>().Select(c => c as Label))
                        {

                            // Counters ending in 0, from 10 on, start a record at the row's first
                            // label. The previous record is queued only from 20 on, so the
                            // starting object created above is dropped at 10.
                            if (i % 10 == 0 && i > 9)
                            {
                                if (i > 18)
                                    db.PayRollDependences.InsertOnSubmit(payPersonalDepend);
                                payPersonalDepend = new PayRollDependence();
                                payPersonalDepend.DEPENDENCE_NCODE = lbldepend.Content.ToString();

                            }

                            else if (i % 10 == 1 && i > 9)
                                payPersonalDepend.DEPENDENCE_NAME = lbldepend.Content.ToString();

                            else if (i % 10 == 2 && i > 9)
                                payPersonalDepend.DEPENDENCE_FAMILY = lbldepend.Content.ToString();

                            else if (i % 10 == 3 && i > 9)
                                payPersonalDepend.DEPENDENCE_IDNUM = lbldepend.Content.ToString();

                            else if (i % 10 == 4 && i > 9)
                                payPersonalDepend.DEPENDENCE_FNAME = lbldepend.Content.ToString();

                            else if (i % 10 == 5 && i > 9)
                                payPersonalDepend.DEPENDENCE_BDATE =Convert.ToDateTime( lbldepend.Content);
                            else if (i % 10 == 6 && i > 9)
                            {
                                // Compares with the text ApplyEdit writes for false; any other
                                // content maps to true.
                                if (lbldepend.Content.ToString() == "زن")
                                    payPersonalDepend.DEPENDENCE_GENDER = false;
                                else
                                    payPersonalDepend.DEPENDENCE_GENDER = true;
                            }
                            else if (i % 10 == 7 && i > 9)
                                payPersonalDepend.DEPENDENCE_BPLACE = lbldepend.Content.ToString();
                            else if (i % 10 == 8 && i > 9)
                                payPersonalDepend.DEPENDENCE_DEPEND = lbldepend.Content.ToString();
                            else if (i % 10 == 9 && i > 9)
                                payPersonalDepend.PERSONALID = this.personalID;

                            // Counters ending in 9 land on the row's edit button, which is null
                            // after the cast; that branch only sets PERSONALID and never reads the
                            // label.
                            i++;



                        }
                        // The loop leaves i at the child count plus one. With one row there are 19
                        // children, i ends at 20 and the last record is queued; with no rows i
                        // ends at 10 and nothing is.
                        if (i > 19)
                            db.PayRollDependences.InsertOnSubmit(payPersonalDepend);
                        // Referee labels are read back in groups of three, skipping the edit
                        // buttons. k starts at 1, so the headers take k 1 to 3 and each record
                        // is queued when its third label is reached, once k > 5.
                        int k = 1;
                        // With two rows k runs 1 to 9: names at 4 and 7, families at 5 and 8,
                        // records queued at 6 and 9, and the record started at 9 is never queued.
                        foreach (Label lblreagent in ReagentGrid.Children.OfType<Label>())
                        {
                            if (k % 3 == 0 && k > 2)
                            {

                                if (k > 5)
                                    db.PayRollReagentAndTheSponsors.InsertOnSubmit(ReagentAndPersonal);
                                ReagentAndPersonal = new PayRollReagentAndTheSponsor();
                                ReagentAndPersonal.PERSONALID = this.personalID;

                            }

                            else
                            {
                                if (k % 3 == 1 && k > 2)
                                    ReagentAndPersonal.REAGENTANDTHESPONSOR_NAME = lblreagent.Content.ToString();

                                else if (k % 3 == 2 && k > 2)
                                    ReagentAndPersonal.REAGENTANDTHESPONSOR_FAMILY = lblreagent.Content.ToString();
                            }

                            k++;
                        }
                        // The sponsor loop reuses the same record variable as the referee loop.
                        // The branch tests below check m, in the same groups of three.
                        int m = 1;
                        // At m = 3 the record left over from the ReagentGrid loop is replaced
                        // without being queued, because 3 is not above 5; later records are queued
                        // at 6, 9 and so on.
                        foreach (Label lblsponsor in SponsorGrid.Children.OfType<Label>())
                        {
                            if (m % 3 == 0 && m > 2)
                            {
                                if (m > 5)
                                    db.PayRollReagentAndTheSponsors.InsertOnSubmit(ReagentAndPersonal);
                                ReagentAndPersonal = new PayRollReagentAndTheSponsor();
                                ReagentAndPersonal.PERSONALID = this.personalID;
                            }
                            else
                            {
                                if (m % 3 == 1 && m > 2)
                                    ReagentAndPersonal.REAGENTANDTHESPONSOR_NAME = lblsponsor.Content.ToString();

                                else if (m % 3 == 2 && m > 2)
                                    ReagentAndPersonal.REAGENTANDTHESPONSOR_FAMILY = lblsponsor.Content.ToString();
                            }
                            m++;
                        }
                    }
                    // Sends every queued update, deletion and insertion from the branches above in
                    // one call.
                    db.SubmitChanges();


                }

            }
            catch (Exception ex)
            {

                // Every exception thrown above lands here after the using block has disposed the
                // context, so none of the queued changes has been submitted.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void BtnSponsor_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Fills the combos, builds grid rows from the database and finally submits the deletions
        /// it queued along the way.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // The save button gets one caption when formtype is false and another when it
                    // is true.
                    if (formtype == false)
                        BtnSAVE.Content = "ویرایش";
                    else
                        BtnSAVE.Content = "حذف";
                    // Each date combo gets a placeholder at index 0; BtnSAVE_Click treats index 0
                    // as no date and turns the other indexes back into values by offset.
                    CmbYearBDATE.Items.Add("سال");
                    CmbMounthBDate.Items.Add("ماه");
                    CmbDayBDate.Items.Add("روز");
                    CmbYearDOINTERVIEW.Items.Add("سال");
                    CmbMounthDOINTERVIEW.Items.Add("ماه");
                    CmbDayDOINTERVIEW.Items.Add("روز");

                    CmbYearSTARTWORK.Items.Add("سال");
                    CmbMounthSTARTWORK.Items.Add("ماه");
                    CmbDaySTARTWORK.Items.Add("روز");

                    // Sixty birth years fill indexes 1 to 60, so the last index, 60, is 1399.
                    for (int i = 1340; i <= 1399; i++)
                    {
                        CmbYearBDATE.Items.Add(i);
                    }
                    CmbYearBDATE.SelectedIndex = 0;
                    // The work-start and interview combos share 1360 to 1399 at indexes 1 to 40;
                    // the work-start conversion uses the index, the interview one reads the items
                    // themselves.
                    for (int i = 1360; i <= 1399; i++)
                    {
                        CmbYearSTARTWORK.Items.Add(i);
                        CmbYearDOINTERVIEW.Items.Add(i);
                    }
                    CmbYearSTARTWORK.SelectedIndex = 0;
                    CmbYearDOINTERVIEW.SelectedIndex = 0;

                    // Months 1 to 12 and, below, days 1 to 31 sit at the index equal to their
                    // value, so the save code uses those indexes directly.
                    for (int i = 1; i <= 12; i++)
                    {
                        CmbMounthBDate.Items.Add(i);
                        CmbMounthSTARTWORK.Items.Add(i);
                        CmbMounthDOINTERVIEW.Items.Add(i);

                    }
                    CmbMounthBDate.SelectedIndex = 0;
                    CmbMounthSTARTWORK.SelectedIndex = 0;
                    CmbMounthDOINTERVIEW.SelectedIndex = 0;

                    for (int i = 1; i <= 31; i++)
                    {
                        CmbDayBDate.Items.Add(i);
                        CmbDaySTARTWORK.Items.Add( i);
                        CmbDayDOINTERVIEW.Items.Add(i);
                    }
                    CmbDayBDate.SelectedIndex = 0;
                    CmbDaySTARTWORK.SelectedIndex = 0;
                    CmbDayDOINTERVIEW.SelectedIndex = 0;

                    // Shows the first item of each of these combos; BtnSAVE_Click reads the shown
                    // item of CmbWOWTIME and, when enabled, of CmbMSTATUS.
                    CmbMSTATUS.SelectedIndex = 0;
                    CmbWOWTIME.SelectedIndex = 0;

                    // Each record becomes one SponsorGrid row of three labels and an edit button,
                    // four children in the order ApplyEditSponsor and
                    // BtnEditSponsor_MouseDoubleClick index them by.
                    var Allsponsor = db.PayRollReagentAndTheSponsors.Where(spon => spon.PERSONALID == personalID);
                    foreach (var items in Allsponsor)

                    {
                        SponsorGrid.RowDefinitions.Add(new RowDefinition());
                        Label lblname = new Label();
                        Label lblFamily = new Label();

                        Label lblTell = new Label();
                        lblname.Content = items.REAGENTANDTHESPONSOR_NAME;
                        lblFamily.Content = items.REAGENTANDTHESPONSOR_FAMILY;
                      
                        lblTell.Content = items.REAGENTANDTHESPONSOR_TELL;
                        Button BtnEdit = new Button();
                        BtnEdit.Content = "ویرایش";
                        // The editor opens on a double click of this button, through
                        // BtnEditSponsor_MouseDoubleClick.
                        BtnEdit.MouseDoubleClick += BtnEditSponsor_MouseDoubleClick;
                        BtnEdit.Height = 23;
                      
                        // rowindex2 starts at 1 because row 0 holds the headers. It belongs to
                        // this InfoContent and keeps growing across its loads, as its rows do.
                        Grid.SetRow(lblname, rowindex2);
                        Grid.SetColumn(lblname, 0);
                        SponsorGrid.Children.Add(lblname);
                        Grid.SetRow(lblFamily, rowindex2);
                        Grid.SetColumn(lblFamily, 1);
                        SponsorGrid.Children.Add(lblFamily);
                        Grid.SetRow(lblTell, rowindex2);
                        Grid.SetColumn(lblTell, 2);
                        SponsorGrid.Children.Add(lblTell);
                        Grid.SetRow(BtnEdit, rowindex2);
                        Grid.SetColumn(BtnEdit, 3);
                        SponsorGrid.Children.Add(BtnEdit);
                        rowindex2++;
                    }

                    // ReagentGrid rows are built the same way, with the field k as row counter and
                    // BtnReagent_MouseDoubleClick on each button.
                    var Allreagent = db.PayRollReagentAndTheSponsors.Where(reag => reag.PERSONALID == personalID);
                    foreach (var items in Allreagent)

                    {
                        ReagentGrid.RowDefinitions.Add(new RowDefinition());
                        Label lblname = new Label();
                        Label lblFamily = new Label();
                        Label lblTell = new Label();
                        lblname.Content = items.REAGENTANDTHESPONSOR_NAME;
                        lblFamily.Content = items.REAGENTANDTHESPONSOR_FAMILY;
                        lblTell.Content = items.REAGENTANDTHESPONSOR_TELL;

                        Button BtnEdit = new Button();
                        BtnEdit.MouseDoubleClick += BtnReagent_MouseDoubleClick;
                        BtnEdit.Content = "ویرایش";
                        BtnEdit.Height = 23;
                     
                        // k is the field declared below, not a local. It also starts at 1
                        // to leave row 0 for headers.
                        Grid.SetRow(lblname, k);
                        Grid.SetColumn(lblname, 0);
                        ReagentGrid.Children.Add(lblname);
                        Grid.SetRow(lblFamily, k);
                        Grid.SetColumn(lblFamily, 1);
                        ReagentGrid.Children.Add(lblFamily);
                        Grid.SetRow(lblTell, k);
                        Grid.SetColumn(lblTell, 2);
                        ReagentGrid.Children.Add(lblTell);
                        Grid.SetRow(BtnEdit, k);
                        Grid.SetColumn(BtnEdit, 3);
                        ReagentGrid.Children.Add(BtnEdit);
                        k++;
                    }
                    // Each dependence becomes ten children: nine labels in columns 0 to 8 and an
                    // edit button in column 9, the layout that ApplyEdit,
                    // BtnEDITDep_MouseDoubleClick and the save loop all count on.
                    var Alldepen = db.PayRollDependences.Where(depen => depen.PERSONALID == personalID);
                    foreach (var items in Alldepen)
                    {
                        depgrid.RowDefinitions.Add(new RowDefinition());
                        Label ncode = new Label();
                        Label firstname = new Label();
                        Label loastname = new Label();
                        Label idnum = new Label();
                        Label fathername = new Label();
                        Label bdate = new Label();
                        Label gender = new Label();
                        Label bplace = new Label();
                        Label depen = new Label();
                        Button btnEdit = new Button();
                        btnEdit.MouseDoubleClick += BtnEDITDep_MouseDoubleClick;
                        btnEdit.Content = "ویرایش";
                        btnEdit.Height = 23;
                        
                        ncode.Content = items.DEPENDENCE_NCODE;
                        firstname.Content = items.DEPENDENCE_NAME;
                        loastname.Content = items.DEPENDENCE_FAMILY;
                        idnum.Content = items.DEPENDENCE_IDNUM;
                        fathername.Content = items.DEPENDENCE_FNAME;
                        // Convert.ToString formats the date in the current culture and gives an
                        // empty string for a null date; the edit handler and the save loop parse
                        // this text back.
                        bdate.Content = Convert.ToString( items.DEPENDENCE_BDATE);
                        gender.Content = items.DEPENDENCE_GENDER;
                        bplace.Content = items.DEPENDENCE_BPLACE;
                        depen.Content = items.DEPENDENCE_DEPEND;
                        Grid.SetRow(ncode, Rowindex);
                        Grid.SetColumn(ncode, 0);
                        depgrid.Children.Add(ncode);
                        Grid.SetRow(firstname, Rowindex);
                        Grid.SetColumn(firstname, 1);
                        depgrid.Children.Add(firstname);
                        Grid.SetRow(loastname, Rowindex);
                        Grid.SetColumn(loastname, 2);
                        depgrid.Children.Add(loastname);
                        Grid.SetRow(idnum, Rowindex);
                        Grid.SetColumn(idnum, 3);
                        depgrid.Children.Add(idnum);
                        Grid.SetRow(fathername, Rowindex);
                        Grid.SetColumn(fathername, 4);
                        depgrid.Children.Add(fathername);
                        Grid.SetRow(bdate, Rowindex);
                        Grid.SetColumn(bdate, 5);
                        depgrid.Children.Add(bdate);
                        Grid.SetRow(gender, Rowindex);
                        Grid.SetColumn(gender, 6);
                        depgrid.Children.Add(gender);
                        Grid.SetRow(bplace, Rowindex);
                        Grid.SetColumn(bplace, 7);
                        depgrid.Children.Add(bplace);
                        Grid.SetRow(depen, Rowindex);
                        Grid.SetColumn(depen, 8);
                        depgrid.Children.Add(depen);
                        Grid.SetRow(btnEdit, Rowindex);
                        Grid.SetColumn(btnEdit, 9);
                        depgrid.Children.Add(btnEdit);
                        Rowindex++;
                       
                        // The loaded record is queued for deletion and removed by the
                        // SubmitChanges at the end of this handler; from then on its values live
                        // in the grid labels, which BtnSAVE_Click inserts again in edit mode.
                        db.PayRollDependences.DeleteOnSubmit(items);

                    }
                   
                    // For each stored row the child at index rowindex4 is removed, a
                    // double-clickable label takes row rowindex4 and txtTELL is placed one row
                    // below; rowindex4 then tracks the box's row.
                    var vwtell = db.PayRollTells.Where(tell => tell.PERSONALID ==personalID);
                    foreach (var items in vwtell)
                    {
                        Label lbl = new Label();
                        lbl.MouseDoubleClick += lblTELL_MouseDoubleClick;
                        lbl.Content =this.txtTELL.Text;
                        TELLGrid.RowDefinitions.Add(new RowDefinition());
                        TELLGrid.Children.Remove(TELLGrid.Children[rowindex4]);
                        Grid.SetRow(lbl, rowindex4);
                        txtTELL.Text = "";
                        TELLGrid.Children.Add(lbl);
                        txtTELL.Text = "";
                        Grid.SetRow(txtTELL, rowindex4 + 1);
                        TELLGrid.Children.Add(txtTELL); 
                        rowindex4++;
                        // Queued for deletion like the dependences; the SubmitChanges at the end
                        // of this handler removes the row.
                        db.PayRollTells.DeleteOnSubmit(items);
                    }

                    // MOBGrid is handled like TELLGrid, with TxtMOB as the moving box and
                    // rowindex3 as its row.
                    var vwmob = db.PayRollMobiles.Where(mob => mob.PERSONALID == personalID);
                    foreach (var items in vwmob)
                    {
                        Label lbl =new Label();
                        lbl.Content = TxtMOB.Text;
                        lbl.MouseDoubleClick += lblMOB_MouseDoubleClick;
                        MOBGrid.RowDefinitions.Add(new RowDefinition());

                        MOBGrid.Children.Remove(MOBGrid.Children[rowindex3]);
                        Grid.SetRow(lbl, rowindex3);
                        this.TxtMOB.Text = "";
                        MOBGrid.Children.Add(lbl);

                        TxtMOB.Text = "";
                        Grid.SetRow(TxtMOB, rowindex3 + 1);
                        MOBGrid.Children.Add(TxtMOB);
                        rowindex3++;
                        db.PayRollMobiles.DeleteOnSubmit(items);


                    }

                    // Submits the deletions queued in the dependence, TELL and mobile loops.
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {

                // Any failure, even one part-way through building rows, skips the SubmitChanges,
                // so no queued deletion is applied while the rows already added to the grids stay.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// These row counters belong to each instance of this control, so a new tab starts them
        /// again and a reload of the same tab goes on after its own rows.
        /// </summary>
        public int Rowindex = 1;
        /// <summary>
        /// Next SponsorGrid row, while Rowindex above is the next depgrid row; both skip row 0.
        /// </summary>
        public int rowindex2 = 1;
        /// <summary>
        /// Row of MOBGrid's text box; starting at 0 puts the first loaded number in row 0 and the
        /// box in row 1.
        /// </summary>
        public int rowindex3 = 0;
        /// <summary>
        /// Same role for TELLGrid and txtTELL.
        /// </summary>
        public int rowindex4 = 0;
        /// <summary>
        /// Next ReagentGrid row. BtnSAVE_Click declares a local k that hides this field inside that
        /// method.
        /// </summary>
        public int k = 1;
        /// <summary>
        /// Fills a detached record from the button's row and hands it, with the row number r, to a
        /// modal EditSponsor dialog; r is the same value ApplyEditSponsor indexes by.
        /// </summary>
        private void BtnEditSponsor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Button btnEdit = e.Source as Button;
            // Grid.GetRow reads the Row set when the button was added; a button in row 2 gives i =
            // 7, so the labels read are children 7, 8 and 9.
            int r = Grid.GetRow(btnEdit);
            PayRollReagentAndTheSponsor ReagentAndSponsor = new PayRollReagentAndTheSponsor();
            int i = r * 4 - 1;
            Label Name = (Label)SponsorGrid.Children[i];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME = Name.Content.ToString();
            Label Family = (Label)SponsorGrid.Children[i + 1];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY = Family.Content.ToString();
            Label Tell = (Label)SponsorGrid.Children[i + 2];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL = Tell.Content.ToString();

            EditSponsor mwc = new EditSponsor(this, ReagentAndSponsor, r);
            // ShowDialog blocks until the dialog closes.
            mwc.ShowDialog();
        }


        /// <summary>
        /// Same as the sponsor handler, reading ReagentGrid and opening EditReagent.
        /// </summary>
        private void BtnReagent_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Button btnEdit = e.Source as Button;
            int r = Grid.GetRow(btnEdit);
            PayRollReagentAndTheSponsor ReagentAndSponsor = new PayRollReagentAndTheSponsor();
            int i = r * 4 - 1;
            Label Name = (Label)ReagentGrid.Children[i];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_NAME = Name.Content.ToString();
            Label Family = (Label)ReagentGrid.Children[i + 1];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_FAMILY = Family.Content.ToString();
            Label Tell = (Label)ReagentGrid.Children[i + 2];
            ReagentAndSponsor.REAGENTANDTHESPONSOR_TELL = Tell.Content.ToString();

            EditReagent mwc = new EditReagent(this, ReagentAndSponsor, r);
            mwc.ShowDialog();
        }


        /// <summary>
        /// Rebuilds a dependence from the button's row with the 10 * r - 1 indexing of ApplyEdit,
        /// then opens an EditDependence dialog modally with the row number.
        /// </summary>
        private void BtnEDITDep_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Button btnEdit = e.Source as Button;
            int r = Grid.GetRow(btnEdit);
            PayRollDependence PersonalDepend = new PayRollDependence();
            int i = r * 10-1;
            Label ncode = (Label)depgrid.Children[i];
            PersonalDepend.DEPENDENCE_NCODE = ncode.Content.ToString();
            Label name = (Label)depgrid.Children[i + 1];
            PersonalDepend.DEPENDENCE_NAME = name.Content.ToString();
            Label family = (Label)depgrid.Children[i + 2];
            PersonalDepend.DEPENDENCE_FAMILY = family.Content.ToString();
            Label idnum = (Label)depgrid.Children[i + 3];
            PersonalDepend.DEPENDENCE_IDNUM = idnum.Content.ToString();
            Label depend = (Label)depgrid.Children[i + 4];
            PersonalDepend.DEPENDENCE_FNAME = depend.Content.ToString();
            Label depenbdate = (Label)depgrid.Children[i + 5];
            // DateTime.Parse follows the current culture and throws FormatException on text that
            // is not a date, such as the empty text a null birth date loads as.
            PersonalDepend.DEPENDENCE_BDATE = DateTime.Parse(depenbdate.Content.ToString());
            Label depengender = (Label)depgrid.Children[i + 6];
            // Maps the text ApplyEdit writes for false back to false; any other content gives
            // true.
            if (depengender.Content.ToString() == "زن")
                PersonalDepend.DEPENDENCE_GENDER = false;
            else
                PersonalDepend.DEPENDENCE_GENDER = true;
            Label depenbplace = (Label)depgrid.Children[i + 7];
            PersonalDepend.DEPENDENCE_BPLACE = depenbplace.Content.ToString();
            Label dependepend = (Label)depgrid.Children[i + 8];
            PersonalDepend.DEPENDENCE_DEPEND = dependepend.Content.ToString();



            Personals.FolderPersonalsEdit.EditDependence mwc = new FolderPersonalsEdit.EditDependence(this, PersonalDepend, r);
            mwc.ShowDialog();
        }


        /// <summary>
        /// Swaps a number label for a TextBox with the same text in the same row; double-clicking
        /// the box swaps back through txtMOB_MouseDoubleClick.
        /// </summary>
        private void lblMOB_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Label lbl = e.Source as Label;
            TextBox txt = new TextBox();
            txt.MouseDoubleClick += txtMOB_MouseDoubleClick;
            txt.Text = lbl.Content.ToString();
            int i = Grid.GetRow(lbl);
            // Removes the child whose index equals the label's row, so the swap depends on
            // MOBGrid's child order matching its rows.
            MOBGrid.Children.Remove(MOBGrid.Children[i]);
            Grid.SetRow(txt, i);
            MOBGrid.Children.Add(txt);
        }

        /// <summary>
        /// Reverse of lblMOB_MouseDoubleClick: removes the box itself and puts a new label with its
        /// text in the same row, wired back to the label handler.
        /// </summary>
        private void txtMOB_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TextBox txt = e.Source as TextBox;
            Label lbl = new Label();
            lbl.MouseDoubleClick += lblMOB_MouseDoubleClick;
            lbl.Content = txt.Text;
            int i = Grid.GetRow(txt);
            MOBGrid.Children.Remove(txt);
            Grid.SetRow(lbl, i);
            MOBGrid.Children.Add(lbl);
        }

        /// <summary>
        /// Same label-to-box swap as for mobiles, on TELLGrid, also removing the child whose index
        /// equals the row.
        /// </summary>
        private void lblTELL_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Label lbl = e.Source as Label;
            TextBox txt = new TextBox();
            txt.MouseDoubleClick += txtTELL_MouseDoubleClick;
            txt.Text = lbl.Content.ToString();
            int i = Grid.GetRow(lbl);
            TELLGrid.Children.Remove(TELLGrid.Children[i]);
            Grid.SetRow(txt, i);
            TELLGrid.Children.Add(txt);
        }

        /// <summary>
        /// Box-to-label swap for TELLGrid, mirroring txtMOB_MouseDoubleClick.
        /// </summary>
        private void txtTELL_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TextBox txt = e.Source as TextBox;
            Label lbl = new Label();
            lbl.MouseDoubleClick += lblTELL_MouseDoubleClick;
            lbl.Content = txt.Text;
            int i = Grid.GetRow(txt);
            TELLGrid.Children.Remove(txt);
            Grid.SetRow(lbl, i);
            TELLGrid.Children.Add(lbl);
        }
        /// <summary>
        /// Finds the hosting TabItem by walking up from the button through Grid, Grid, ScrollViewer
        /// and this control to the tab; each hard cast throws InvalidCastException if the XAML
        /// nesting differs.
        /// </summary>
        private void BTNCANCEL_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            Grid grid = (Grid)btn.Parent;
            Grid grid1 = (Grid)grid.Parent;
            ScrollViewer scrol = (ScrollViewer)grid1.Parent;
            InfoContent infocontent = (InfoContent)scrol.Parent;
            TabItem tabitem = (TabItem)infocontent.Parent;
            // In edit mode the tab is handed to the owning PersonalsEdit's DelTabItem.
            if (formtype == false)
                EP.DelTabItem(tabitem);
            else
            {
                
            }
        }
    }
}
