/*
 * Shows a window of checkboxes that lets the user switch entries of a caller-supplied
 * ObjectListBox array on or off, and pushes every change into one of nine report objects so it
 * rebinds its grid. Each constructor takes one report, a Type string and the array. It adds each
 * non-null entry's checkbox to ListBoxChoosen and wires that checkbox to the Checked/Unchecked
 * handler pair for that report kind. A handler acts only when Type equals its own literal. It
 * copies every list checkbox's state into the flag of the matching array entry, hands the array to
 * the report's objectlistbox and calls BindGridView.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using Stimulsoft.Report;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for ObjectList.xaml
    /// </summary>
    public partial class ObjectList : Window
    {
        /// <summary>
        /// Compared against a fixed literal in every handler; if the caller passes a different
        /// string, the wired handlers do nothing at all.
        /// </summary>
        string Type;
        /// <summary>
        /// Every constructor replaces this with the caller's array, so the 55-slot array made here
        /// is never the one the handlers write to.
        /// </summary>
        Class.ObjectListBox[] choosen = new Class.ObjectListBox[55];
        /// <summary>
        /// Defaults for each report kind; each constructor replaces exactly one of these with the
        /// caller's report and wires only that kind's handler pair, so the other defaults are never
        /// bound from this window.
        /// </summary>
        ReportPersonal reportpersonal = new ReportPersonal(false, null, false, 0);
        ReportLeave reportLeave = new ReportLeave(false, null, null, false, 0, 0m);
        ReportMission reportMission = new ReportMission(false, null, null, false, 0, 0m);
        ReportEncourage reportEncurage = new ReportEncourage(false, null, null, false, 0, 0m);
        ReportRebuke reportRebuke = new ReportRebuke(false, null, null, false, 0, 0m);
        ReportExitDay reportExitday = new ReportExitDay();
        ReportPayStubs reportpaystub = new ReportPayStubs(false, null, false, 0);
        ReportPayAdvanced reportPayAdvanced = new ReportPayAdvanced();
        ReportLoan reportLoan = new ReportLoan(false);
        /// <summary>
        /// Loan setup: keeps the caller's report and array, fills the list, and wires the Loan
        /// handler pair, which acts only when _Type is "Loan".
        /// </summary>
        public ObjectList(ReportLoan _ReportLoan, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            // Called after InitializeComponent so the named controls it translates already exist.
            new csLanguageManage().ConvertLanguage(this, 2);
            reportLoan = _ReportLoan;
            choosen = _choosen;
            Type = _Type;
            // Null slots are skipped, so ListBoxChoosen holds the non-null entries in array order;
            // the handlers depend on that order when they map list items back to array slots.
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    // Both events go to handlers that re-read every box, so any single toggle
                    // refreshes the whole set of flags before the grid is rebound.
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedreportLoan);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedreportLoan);
                }
        }

        /// <summary>
        /// Same setup as the Loan constructor, wiring the PayAdvanced pair, which acts only when
        /// _Type is "PayAdvanced".
        /// </summary>
        public ObjectList(ReportPayAdvanced _ReportPayAdvanced, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportPayAdvanced = _ReportPayAdvanced;
            choosen = _choosen;
            Type = _Type;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedreportPayAdvanced);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedreportPayAdvanced);
                }
        }

        /// <summary>
        /// Same setup, wiring the Personal pair (checkbox_Checked/checkbox_Unchecked), guarded by
        /// "Personal".
        /// </summary>
        public ObjectList(ReportPersonal _reportpersonal, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportpersonal = _reportpersonal;
            choosen = _choosen;
            Type = _Type;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_Checked);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_Unchecked);
                }
        }
        /// <summary>
        /// Same setup for the Mission report, guarded by "Mission"; Type and choosen are assigned
        /// before the loop, so the order of those two lines has no effect.
        /// </summary>
        public ObjectList(ReportMission _reportMission, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportMission = _reportMission;
            Type = _Type;
            choosen = _choosen;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_Checkedmission);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_Uncheckedmission);
                }
        }
        /// <summary>
        /// Same setup for the ExitDay report, guarded by "ExitDay".
        /// </summary>
        public ObjectList(ReportExitDay reportexitday, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportExitday = reportexitday;
            Type = _Type;
            choosen = _choosen;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedExitday);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedExitday);
                }
        }
        /// <summary>
        /// Same setup for the Rebuke report, guarded by "Rebuke".
        /// </summary>
        public ObjectList(ReportRebuke _reportrebuke, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportRebuke = _reportrebuke;
            Type = _Type;
            choosen = _choosen;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedRebuke);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedRebuke);
                }
        }
        /// <summary>
        /// Same setup, wiring the Leave pair (checkbox_Checked1/checkbox_Unchecked1), guarded by
        /// "Leave".
        /// </summary>
        public ObjectList(ReportLeave _reportleave, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportLeave = _reportleave;
            choosen = _choosen;
            Type = _Type;
            foreach (var o in _choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_Checked1);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_Unchecked1);
                }
        }
        /// <summary>
        /// Same setup for the Encourage report, guarded by "Encourage"; it loops over the field
        /// just assigned, which is the same array as the parameter.
        /// </summary>
        public ObjectList(ReportEncourage reportencourage, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportEncurage = reportencourage;
            Type = _Type;
            choosen = _choosen;
            foreach (var o in choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedEncourage);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedEncourage);
                }
        }
        /// <summary>
        /// Same setup for the PayStubs report, guarded by "Paystubs".
        /// </summary>
        public ObjectList(ReportPayStubs _reportpaystub, string _Type, Class.ObjectListBox[] _choosen)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            reportpaystub = _reportpaystub;
            Type = _Type;
            choosen = _choosen;
            foreach (var o in choosen)
                if (o != null)
                {
                    this.ListBoxChoosen.Items.Add(o.checkbox);
                    o.checkbox.Checked += new RoutedEventHandler(this.checkbox_CheckedPaystubs);
                    o.checkbox.Unchecked += new RoutedEventHandler(this.checkbox_UncheckedPaystubs);
                }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The Checked and Unchecked handlers of each pair do identical work, because they rebuild
        /// the flags from the state of every box rather than from the one that changed.
        /// </summary>
        public void checkbox_UncheckedreportPayAdvanced(object sender, RoutedEventArgs e)
        {
            if (this.Type == "PayAdvanced")
            {
                // Starting at 1, list item k (counted from 0) is written to choosen[k+1]. For
                // example, with slot 0 null and entries in slots 1 to 3, the three boxes map to
                // slots 1, 2 and 3. This lines up only when the array's non-null entries begin at
                // slot 1 with no gaps. Otherwise a flag goes to a different entry, or to a null
                // slot, which throws.
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    // IsChecked.Value requires a two-state box; an indeterminate (null) state
                    // would throw here.
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                // The array is handed over before BindGridView so that the rebind reads the flags
                // just written.
                reportPayAdvanced.objectlistbox = choosen;
                reportPayAdvanced.BindGridView();
            }
        }

        /// <summary>
        /// Same work as the Unchecked handler above, for when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedreportPayAdvanced(object sender, RoutedEventArgs e)
        {
            if (this.Type == "PayAdvanced")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportPayAdvanced.objectlistbox = choosen;
                reportPayAdvanced.BindGridView();
            }
        }

        /// <summary>
        /// Personal pair: the same slot-from-1 flag copy, then reportpersonal receives the array
        /// and rebinds.
        /// </summary>
        public void checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Personal")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportpersonal.objectlistbox = choosen;
                reportpersonal.BindGridView();
            }
        }

        /// <summary>
        /// Same as checkbox_Unchecked, raised when a box becomes checked.
        /// </summary>
        public void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Personal")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportpersonal.objectlistbox = choosen;
                reportpersonal.BindGridView();
            }
        }

        /// <summary>
        /// Leave pair: the same flag copy, then reportLeave receives the array and rebinds.
        /// </summary>
        public void checkbox_Unchecked1(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Leave")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportLeave.objectlistbox = choosen;
                reportLeave.BindGridView();
            }
        }

        /// <summary>
        /// Same as checkbox_Unchecked1, raised when a box becomes checked.
        /// </summary>
        public void checkbox_Checked1(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Leave")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportLeave.objectlistbox = choosen;
                reportLeave.BindGridView();
            }
        }

        /// <summary>
        /// Mission pair: the same flag copy, then reportMission receives the array and rebinds.
        /// </summary>
        public void checkbox_Uncheckedmission(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Mission")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportMission.objectlistbox = choosen;
                reportMission.BindGridView();
            }
        }

        /// <summary>
        /// Same as the Mission Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_Checkedmission(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Mission")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportMission.objectlistbox = choosen;
                reportMission.BindGridView();
            }
        }

        /// <summary>
        /// Encourage pair: the same flag copy, then reportEncurage receives the array and rebinds.
        /// </summary>
        public void checkbox_UncheckedEncourage(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Encourage")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportEncurage.objectlistbox = choosen;
                reportEncurage.BindGridView();
            }
        }

        /// <summary>
        /// Same as the Encourage Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedEncourage(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Encourage")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportEncurage.objectlistbox = choosen;
                reportEncurage.BindGridView();
            }
        }

        /// <summary>
        /// Rebuke pair: the same flag copy, then reportRebuke receives the array and rebinds.
        /// </summary>
        public void checkbox_UncheckedRebuke(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Rebuke")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportRebuke.objectlistbox = choosen;
                reportRebuke.BindGridView();
            }
        }

        /// <summary>
        /// Same as the Rebuke Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedRebuke(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Rebuke")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportRebuke.objectlistbox = choosen;
                reportRebuke.BindGridView();
            }
        }

        /// <summary>
        /// ExitDay pair: the same flag copy, then reportExitday receives the array and rebinds.
        /// </summary>
        public void checkbox_UncheckedExitday(object sender, RoutedEventArgs e)
        {
            if (this.Type == "ExitDay")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportExitday.objectlistbox = choosen;
                reportExitday.BindGridView();
            }
        }

        /// <summary>
        /// Same as the ExitDay Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedExitday(object sender, RoutedEventArgs e)
        {
            if (this.Type == "ExitDay")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportExitday.objectlistbox = choosen;
                reportExitday.BindGridView();
            }
        }

        /// <summary>
        /// PayStubs pair: the same flag copy, then reportpaystub receives the array and rebinds.
        /// </summary>
        public void checkbox_UncheckedPaystubs(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Paystubs")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportpaystub.objectlistbox = choosen;
                reportpaystub.BindGridView();
            }
        }

        /// <summary>
        /// Same as the PayStubs Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedPaystubs(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Paystubs")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportpaystub.objectlistbox = choosen;
                reportpaystub.BindGridView();
            }
        }
        /// <summary>
        /// Loan pair: the same flag copy, then reportLoan receives the array and rebinds.
        /// </summary>
        public void checkbox_UncheckedreportLoan(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Loan")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }
                reportLoan.objectlistbox = choosen;
                reportLoan.BindGridView();
            }
        }

        /// <summary>
        /// Same as the Loan Unchecked handler, raised when a box becomes checked.
        /// </summary>
        public void checkbox_CheckedreportLoan(object sender, RoutedEventArgs e)
        {
            if (this.Type == "Loan")
            {
                int i = 1;
                foreach (var item in ListBoxChoosen.Items)
                {
                    choosen[i].flag = (item as CheckBox).IsChecked.Value;
                    i++;
                }

                reportLoan.objectlistbox = choosen;
                reportLoan.BindGridView();
            }
        }

        /// <summary>
        /// Each box this sets raises its own Checked event, so the wired handler rebinds the grid
        /// once per box changed. With 5 boxes of which 2 are unchecked, BindGridView runs twice.
        /// The first run still sees the second box as off.
        /// </summary>
        private void CheckBoxClickAll_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in ListBoxChoosen.Items)
            {
                // Comparing with false leaves both checked and indeterminate (null) boxes
                // untouched, so only plainly unchecked boxes are changed.
                if ((item as CheckBox).IsChecked == false)
                    (item as CheckBox).IsChecked = true;
            }
        }
    }
    /// <summary>
    /// Plain property bag for one person's record; nothing in this window creates or reads it.
    /// </summary>
    public class PersonalDefinition
    {
        public int PERSONALID { get; set; }
        public string PERSONAL_NPERSSONAL { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string AccountNumber1 { get; set; }
        public string AccountNumber2 { get; set; }
        public string DateString { get; set; }
        public string stringPerson1 { get; set; }
        public string stringPerson2 { get; set; }
        public string stringPerson3 { get; set; }
        /// <summary>
        /// Held as a System.Drawing (GDI+) image, not a WPF ImageSource, so WPF display needs a
        /// conversion first.
        /// </summary>
        public System.Drawing.Image PersonImage { get; set; }
        public string NationalCode { get; set; }
        public string ShomareShenasnameh { get; set; }
        public string ShomareBimeh { get; set; }
        public DateTime SetDate { get; set; }
    }
}
