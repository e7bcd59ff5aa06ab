/*
 * A WPF user control with time pickers for a weekly private shift. Each day has two "in" and two
 * "out" times, in controls named like TxtINSAT1 or TxtOUTFRI2. The constructor only stores the
 * shift object, person ID and group ID it is given. When the control loads it calls load. The
 * default button calls LoadFromPublic, which copies the first public-shift row from the database
 * into all 28 pickers. Any picker wired to Timp_ValueChanged keeps only its time of day, and
 * Dictionary swaps the control's merged resources at runtime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using DevExpress.Xpf.Grid;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;

namespace Standard.FolderStandardShiftPrivate
{
    /// <summary>
    /// Interaction logic for ShiftContent.xaml
    /// </summary>
    public partial class ShiftContent : System.Windows.Controls.UserControl
    {
        #region Diclaration

        int PersonalId;
        StandardShiftPrivate shiftprivate;
        /// <summary>
        /// Starts at 0 and is replaced by the constructor argument before InitializeComponent runs.
        /// </summary>
        int groupId = 0;
        /// <summary>
        /// Built once when the field is initialised, so each control instance has its own language
        /// manager.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #endregion

        #region MultiDictionary Changing

        /// <summary>
        /// Replaces all merged resource dictionaries with the one loaded from Name. Name may be a
        /// relative or absolute URI string. Resources defined directly on the control are not in
        /// MergedDictionaries, so they are kept.
        /// </summary>
        public void Dictionary(string Name)
        {
            // Clearing first keeps only one merged dictionary; otherwise keys from an earlier
            // dictionary could still resolve.
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }

        #endregion
        
        /// <summary>
        /// Stores the three arguments without validating them. Only groupId is assigned before
        /// InitializeComponent builds the XAML tree; the other two are assigned after it.
        /// </summary>
        public ShiftContent(StandardShiftPrivate _shiftprivate,int PersonalID,int _groupID)
        {
            groupId = _groupID;
            InitializeComponent();
            PersonalId = PersonalID;
            shiftprivate = _shiftprivate;

        }

        /// <summary>
        /// Moves the picked value onto today's date while keeping its time. For example, 3 May
        /// 08:30 gives TimeOfDay 08:30:00; its text "08:30:00" is then parsed by DateTime.Parse
        /// into today's date at 08:30. Setting Value from inside the handler raises the change
        /// again, and that pass yields the same time on today's date. Any exception is shown in a
        /// message box rather than propagated.
        /// </summary>
        private void Timp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // A cleared picker reports null, and the null is left as it is.
                if (e.NewValue != null)
                {
                    (sender as TimePicker).Value = DateTime.Parse(((DateTime)e.NewValue).TimeOfDay.ToString());
                }
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
        }

        /// <summary>
        /// Overwrites whatever the user has entered with the public-shift times. Nothing is written
        /// to the database here.
        /// </summary>
        private void BtnDefualt_Click(object sender, RoutedEventArgs e)
        {
            LoadFromPublic();
        }

        /// <summary>
        /// All initial population is delegated to load when the control is loaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            load();
        }

        /// <summary>
        /// Fills every picker from the public-shift table inside one try block. A null column
        /// clears its picker; otherwise the value is turned into text and parsed back into a
        /// DateTime. An empty table makes the first First() throw InvalidOperationException, so
        /// nothing changes and a message box appears. If a parse fails partway through, the pickers
        /// set before it keep their new values and the rest keep their old ones.
        /// </summary>
        private void LoadFromPublic()
        {
            // The data context is disposed when the using block ends, so the query must be run
            // inside it.
            using (Gartevel_dbGartevel7 pm = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // The query is only defined here. Each First() call below runs it against the open
                // context and takes the first row returned.
                IQueryable<PayRollSetShiftPublic> qer = from ssh in pm.PayRollSetShiftPublics select ssh;
                try
                {
                    // Saturday group: the two in times, then the two out times.
                    if (qer.First().SETSHIFTPUBLIC_INSAT1 != null)
                        TxtINSAT1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INSAT1.Value.ToString());
                    else
                        TxtINSAT1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INSAT2 != null)
                        TxtINSAT2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INSAT2.Value.ToString());
                    else
                        TxtINSAT2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTSAT1 != null)
                        TxtOUTSAT1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTSAT1.Value.ToString());
                    else
                        TxtOUTSAT1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTSAT2 != null)
                        TxtOUTSAT2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTSAT2.Value.ToString());
                    else
                        TxtOUTSAT2.Value = null;


                    // The Sunday, Monday and Tuesday groups follow the same null-check-then-parse
                    // pattern as Saturday.
                    if (qer.First().SETSHIFTPUBLIC_INSUN1 != null)
                        TxtINSUN1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INSUN1.Value.ToString());
                    else
                        TxtINSUN1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INSUN2 != null)
                        TxtINSUN2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INSUN2.Value.ToString());
                    else
                        TxtINSUN2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTSUN1 != null)
                        TxtOUTSUN1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTSUN1.Value.ToString());
                    else
                        TxtOUTSUN1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTSUN2 != null)
                        TxtOUTSUN2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTSUN2.Value.ToString());
                    else
                        TxtOUTSUN2.Value = null;


                    if (qer.First().SETSHIFTPUBLIC_INMON1 != null)
                        TxtINMON1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INMON1.Value.ToString());
                    else
                        TxtINMON1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INMON2 != null)
                        TxtINMON2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INMON2.Value.ToString());
                    else
                        TxtINMON2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTMON1 != null)
                        TxtOUTMON1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTMON1.Value.ToString());
                    else
                        TxtOUTMON1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTMON2 != null)
                        TxtOUTMON2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTMON2.Value.ToString());
                    else
                        TxtOUTMON2.Value = null;


                    if (qer.First().SETSHIFTPUBLIC_INTUE1 != null)
                        TxtINTUE1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INTUE1.Value.ToString());
                    else
                        TxtINTUE1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INTUE2 != null)
                        TxtINTUE2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INTUE2.Value.ToString());
                    else
                        TxtINTUE2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTTUE1 != null)
                        TxtOUTTUE1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTTUE1.Value.ToString());
                    else
                        TxtOUTTUE1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTTUE2 != null)
                        TxtOUTTUE2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTTUE2.Value.ToString());
                    else
                        TxtOUTTUE2.Value = null;


                    // The THUR group comes before the WEN group in this method; the order does not
                    // matter, since each picker is set on its own.
                    if (qer.First().SETSHIFTPUBLIC_INTHUR1 != null)
                        TxtINTHUR1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INTHUR1.Value.ToString());
                    else
                        TxtINTHUR1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INTHUR2 != null)
                        TxtINTHUR2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INTHUR2.Value.ToString());
                    else
                        TxtINTHUR2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTTHUR1 != null)
                        TxtOUTTHUR1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTTHUR1.Value.ToString());
                    else
                        TxtOUTTHUR1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTTHUR2 != null)
                        TxtOUTTHUR2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTTHUR2.Value.ToString());
                    else
                        TxtOUTTHUR2.Value = null;

                    if (qer.First().SETSHIFTPUBLIC_INWEN1 != null)
                        TxtINWEN1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INWEN1.Value.ToString());
                    else
                        TxtINWEN1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INWEN2 != null)
                        TxtINWEN2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INWEN2.Value.ToString());
                    else
                        TxtINWEN2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTWEN1 != null)
                        TxtOUTWEN1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTWEN1.Value.ToString());
                    else
                        TxtOUTWEN1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTWEN2 != null)
                        TxtOUTWEN2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTWEN2.Value.ToString());
                    else
                        TxtOUTWEN2.Value = null;



                    // FRI is the last group, so a failure before this point leaves these four
                    // pickers unchanged.
                    if (qer.First().SETSHIFTPUBLIC_INFRI1 != null)
                        TxtINFRI1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INFRI1.Value.ToString());
                    else
                        TxtINFRI1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_INFRI2 != null)
                        TxtINFRI2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_INFRI2.Value.ToString());
                    else
                        TxtINFRI2.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTFRI1 != null)
                        TxtOUTFRI1.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTFRI1.Value.ToString());
                    else
                        TxtOUTFRI1.Value = null;
                    if (qer.First().SETSHIFTPUBLIC_OUTFRI2 != null)
                        TxtOUTFRI2.Value = DateTime.Parse(qer.First().SETSHIFTPUBLIC_OUTFRI2.Value.ToString());
                    else
                        TxtOUTFRI2.Value = null;
                }
                catch (Exception s)
                {
                    // Shows the exception text followed by a fixed Persian message, without a
                    // separator between them.
                    MessageBox.Show(s.Message + "خطا در بازیابی شیفت به خصوصی از عمومی");
                }


            }

        }
    }
}
