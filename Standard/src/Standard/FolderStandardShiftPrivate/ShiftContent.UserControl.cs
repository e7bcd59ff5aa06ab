/*
 * Fills a grid of time pickers with one person's private shift times. Each of seven day codes has
 * two in/out pairs, read from PayRollSetShiftPrivates rows whose PERSONALID equals PersonalId.
 * When there is not exactly one matching row, load hands off to LoadFromPublic. Typed text in a
 * time box is accepted only if it parses as an integer. A clear button empties the picker whose
 * name is the button's name without its first character. Each load call opens and disposes its own
 * database context.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using DataBase;
using System.Windows.Threading;

namespace Standard.FolderStandardShiftPrivate
{
    /// <summary>
    /// Interaction logic for ShiftContent.xaml
    /// </summary>
    public partial class ShiftContent : UserControl
    {

        /// <summary>
        /// Reads the single private shift row and copies its 28 nullable time columns into the
        /// matching Txt pickers, or defers to LoadFromPublic otherwise.
        /// </summary>
        private void load()
        {
            // The context lives only for this call and is disposed when the using block ends,
            // including on the LoadFromPublic path.
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {

                // This is a deferred query, so Count() and every First() call below each run it
                // against the database again.
                var items = (from SSH in db.PayRollSetShiftPrivates
                             where SSH.PERSONALID == PersonalId
                             select SSH);

                // Exactly one row is required. Zero rows and duplicate rows for the same
                // PersonalId both fall to the else branch, so a duplicated person never shows
                // private times.
                if (items.Count() == 1)
                {
                    // One try covers all 28 assignments. If one parse fails, pickers already set
                    // keep their new values, later ones keep their old values, and a message box
                    // is shown.
                    try
                    {
                        // A null column clears the picker. Otherwise the value is turned into text
                        // and parsed back, so its printed form must be something DateTime.Parse
                        // accepts under the current culture.
                        if (items.First().SETSHIFTPRIVATE_INSAT1 != null)
                            TxtINSAT1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INSAT1.Value.ToString());
                        else
                            TxtINSAT1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INSAT2 != null)
                            TxtINSAT2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INSAT2.Value.ToString());
                        else
                            TxtINSAT2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTSAT1 != null)
                            TxtOUTSAT1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTSAT1.Value.ToString());
                        else
                            TxtOUTSAT1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTSAT2 != null)
                            TxtOUTSAT2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTSAT2.Value.ToString());
                        else
                            TxtOUTSAT2.Value = null;



                        // Same in1, in2, out1, out2 order as the group above, here for the SUN
                        // columns.
                        if (items.First().SETSHIFTPRIVATE_INSUN1 != null)
                            TxtINSUN1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INSUN1.Value.ToString());
                        else
                            TxtINSUN1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INSUN2 != null)
                            TxtINSUN2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INSUN2.Value.ToString());
                        else
                            TxtINSUN2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTSUN1 != null)
                            TxtOUTSUN1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTSUN1.Value.ToString());
                        else
                            TxtOUTSUN1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTSUN2 != null)
                            TxtOUTSUN2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTSUN2.Value.ToString());
                        else
                            TxtOUTSUN2.Value = null;





                        // MON group: each column maps to the picker with the same suffix, so a
                        // renamed control must be renamed in this mapping too.
                        if (items.First().SETSHIFTPRIVATE_INMON1 != null)
                            TxtINMON1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INMON1.Value.ToString());
                        else
                            TxtINMON1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INMON2 != null)
                            TxtINMON2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INMON2.Value.ToString());
                        else
                            TxtINMON2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTMON1 != null)
                            TxtOUTMON1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTMON1.Value.ToString());
                        else
                            TxtOUTMON1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTMON2 != null)
                            TxtOUTMON2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTMON2.Value.ToString());
                        else
                            TxtOUTMON2.Value = null;



                        // TUE group, same null-to-empty rule.
                        if (items.First().SETSHIFTPRIVATE_INTUE1 != null)
                            TxtINTUE1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INTUE1.Value.ToString());
                        else
                            TxtINTUE1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INTUE2 != null)
                            TxtINTUE2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INTUE2.Value.ToString());
                        else
                            TxtINTUE2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTTUE1 != null)
                            TxtOUTTUE1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTTUE1.Value.ToString());
                        else
                            TxtOUTTUE1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTTUE2 != null)
                            TxtOUTTUE2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTTUE2.Value.ToString());
                        else
                            TxtOUTTUE2.Value = null;



                        // THUR group, same null-to-empty rule.
                        if (items.First().SETSHIFTPRIVATE_INTHUR1 != null)
                            TxtINTHUR1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INTHUR1.Value.ToString());
                        else
                            TxtINTHUR1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INTHUR2 != null)
                            TxtINTHUR2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INTHUR2.Value.ToString());
                        else
                            TxtINTHUR2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTTHUR1 != null)
                            TxtOUTTHUR1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTTHUR1.Value.ToString());
                        else
                            TxtOUTTHUR1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTTHUR2 != null)
                            TxtOUTTHUR2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTTHUR2.Value.ToString());
                        else
                            TxtOUTTHUR2.Value = null;





                        // WEN group, same null-to-empty rule.
                        if (items.First().SETSHIFTPRIVATE_INWEN1 != null)
                            TxtINWEN1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INWEN1.Value.ToString());
                        else
                            TxtINWEN1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INWEN2 != null)
                            TxtINWEN2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INWEN2.Value.ToString());
                        else
                            TxtINWEN2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTWEN1 != null)
                            TxtOUTWEN1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTWEN1.Value.ToString());
                        else
                            TxtOUTWEN1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTWEN2 != null)
                            TxtOUTWEN2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTWEN2.Value.ToString());
                        else
                            TxtOUTWEN2.Value = null;




                        // FRI group, the last of the seven. Any exception up to here is reported
                        // by the shared catch.
                        if (items.First().SETSHIFTPRIVATE_INFRI1 != null)
                            TxtINFRI1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INFRI1.Value.ToString());
                        else
                            TxtINFRI1.Value = null;

                        if (items.First().SETSHIFTPRIVATE_INFRI2 != null)
                            TxtINFRI2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_INFRI2.Value.ToString());
                        else
                            TxtINFRI2.Value = null;

                        if (items.First().SETSHIFTPRIVATE_OUTFRI1 != null)
                            TxtOUTFRI1.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTFRI1.Value.ToString());
                        else
                            TxtOUTFRI1.Value = null;

                        // Final field. After it the try ends, so a failure here still leaves every
                        // earlier picker filled.
                        if (items.First().SETSHIFTPRIVATE_OUTFRI2 != null)
                            TxtOUTFRI2.Value = DateTime.Parse(items.First().SETSHIFTPRIVATE_OUTFRI2.Value.ToString());
                        else
                            TxtOUTFRI2.Value = null;
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message + "خطا در بازیابی شیفت به خصوصی از عمومی"); }
                }
                else
                {
                    // Runs while db is still open, though db is not passed along.
                    LoadFromPublic();
                }
            }
        }


        /// <summary>
        /// Blocks any typed chunk that is not an integer. For example "7" passes, while ":" or "a"
        /// throw a FormatException and set Handled, so the character never reaches the control.
        /// </summary>
        private void TxtINSAT1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The result is discarded; the call is made only for the exception it throws on
                // non-numeric text.
                Convert.ToInt32(e.Text);
            }
            catch { e.Handled = true; }
        }

        /// <summary>
        /// Clears one time picker, chosen by the clicked button's name. For example, a button named
        /// XTxtINMON2 clears TxtINMON2.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
             // Substring(1) drops exactly one leading character. A sender that is not a Button, an
             // empty name, or a name that FindName cannot resolve to a TimePicker all throw, and
             // the catch reports the error instead of clearing anything.
             string xx=  (sender as Button).Name.ToString().Substring(1);//NAME GET CONTROL
             (this.FindName(xx) as Microsoft.Windows.Controls.TimePicker).Value = null;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + "TimePickerخطا در خذف محتوای "); }
        }
    }
}
