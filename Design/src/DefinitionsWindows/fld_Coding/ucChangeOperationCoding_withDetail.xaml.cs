/*
 * Moves the operations of an existing coding to a new coding number, then removes the old coding
 * and closes the control. The save handler runs a chain of checks, each of which stops with a
 * message: a source coding must be selected, and the new number must be non-empty, have 3, 5, 10,
 * 14 or 18 characters, parse as a long and share the source's "9"-or-not first digit. It must also
 * be unused by any live coding and have an existing parent one level up. After the user confirms,
 * one data context serves creating the new coding, moving operations to it and deleting the
 * source.
 */
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase.GetFromDatabase;
using Design.Classes;
using SharedDLL.DocumentEngine.InsertOperation;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    /// <summary>
    /// Interaction logic for ucChangeOperationCoding_withDetail.xaml
    /// </summary>
    public partial class ucChangeOperationCoding_withDetail : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang=new csLanguageManage();

        public ucChangeOperationCoding_withDetail()
        {
            InitializeComponent();
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            long TargetCoding;
            // The null test comes first so that Coding is never read from a missing selection. A
            // Coding of 0 is treated the same as no selection.
            if (ucSearchCoding.SelectCoding == null || ucSearchCoding.SelectCoding?.Coding == 0)
            {
               csAsanMessageBox.Show("کدینگ قبلی انتخاب نشده است", "", MessageBoxButton.OK, MessageBoxImage.Information);
               return;
            }

            if (txtNewCoding.Text.Trim() == "")
            {
                csAsanMessageBox.Show("کدینگ جدید وارد نشده است", "", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // These lengths are the levels handled by the parent switch below: 3 is the top level,
            // and 5, 10, 14 and 18 each extend the parent's 3, 5, 10 and 14 leading digits.
            int[] counts = { 3, 5, 10,14, 18 };
            if (!counts.Contains(txtNewCoding.Text.Trim().Length))
            {
                csAsanMessageBox.Show("کدینگ جدید وارد شده معتبر نیست", "", MessageBoxButton.OK, MessageBoxImage.Information);
               
                return;
            }
            // This parse runs on the trimmed text, as the length check did.
            if (!long.TryParse(txtNewCoding.Text.Trim(), out TargetCoding))
            {
                csAsanMessageBox.Show("کدینگ جدید وارد شده معتبر نیست", "", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // This is an exclusive-or on the first digit: the change is refused only when exactly
            // one of the two codes starts with "9". For example, 90101 to 10101 shows the warning
            // and saves nothing, while 90101 to 90202 goes on.
            if ((ucSearchCoding.SelectCoding.Coding.ToString().StartsWith("9") &&
                !TargetCoding.ToString().StartsWith("9")) ||
                (!ucSearchCoding.SelectCoding.Coding.ToString().StartsWith("9") &&
                TargetCoding.ToString().StartsWith("9")))
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "امکان تغییر عملکرد گروههای انتظامی فقط با خودشان است . "),
                    Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK,
                    MessageBoxImage.Warning);

            }
            else
            {


                // This context is passed to SaveCoding, ChangeOperationCoding and DeleteCoding, so
                // every step works through it. The using block disposes it on every exit,
                // including the early returns.
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Rows with Coding_Recycle true are ignored and null counts as not recycled,
                    // so only a live coding with the same number blocks the new one.
                    if (db.Codings.Where(p => p.Coding_Coding == TargetCoding && (p.Coding_Recycle == false || p.Coding_Recycle == null)).Any())
                    {
                        csAsanMessageBox.Show("کدینگ وارد شده تکراری می باشد، از کدینگ دیگری استفاده نمایید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }

                    Boolean Ex = false;

                    // Parent is the target's leading digits one level up; for example, target
                    // 1010100001 (10 digits) gives 10101. A 3-digit target matches no case and
                    // keeps 0, so the check below then looks for a live coding numbered 0.
                    long Parent = 0;
                    switch (TargetCoding.ToString().Length)
                    {
                        case 5:
                            Parent = long.Parse(TargetCoding.ToString().Substring(0, 3));
                            break;
                        case 10:
                            Parent = long.Parse(TargetCoding.ToString().Substring(0, 5));
                            break;
                        case 14:
                            Parent = long.Parse(TargetCoding.ToString().Substring(0, 10));
                            break;
                        case 18:
                            Parent = long.Parse(TargetCoding.ToString().Substring(0, 14));
                            break;
                    }

                    // Uses the same recycle rule as the duplicate check above.
                    Ex = db.Codings.Where(p=>p.Coding_Coding== Parent && (p.Coding_Recycle==false||p.Coding_Recycle==null)).Any();
                    if (!Ex)
                    {
                        csAsanMessageBox.Show("کدینگ سرگروه این کدینگ وجود ندارد، ابتدا آن را بسازید ", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                  
                    // Answering No leaves the database untouched.
                    if (csAsanMessageBox.Show("در این عملیات کدینگ جدید،ساخته میشود و عملیات کدینگ قبلی به آن انتقال می یابدو کدینگ قبلی حذف می شود.آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                    {
                        var source = ucSearchCoding.SelectCoding;
                        InsertEditDeleteCoding ieCoding = new InsertEditDeleteCoding();
                        // The new coding takes the source's Title, MahiatID, GroupID and
                        // isTafziliPazir, plus the computed Parent and the current time. A
                        // positive return is treated as success.
                        int Save = ieCoding.SaveCoding(SharedDLL.SharedClassStatic.USID, 1,
                            source.Title, TargetCoding, Parent,
                            DateTime.Now, source.MahiatID, source.GroupID,
                            0, null, 0, db, source.isTafziliPazir);
                        if (Save > 0)
                        {
                            InsertEditDeleteCoding ieCodingCh=new InsertEditDeleteCoding();
                            // This runs only after Save is positive, so the target coding has
                            // already been written when operations are moved to it.
                            Boolean CopyDetails =
                                ieCodingCh.ChangeOperationCoding(source.Coding, TargetCoding, db, false);
                           

                            if (CopyDetails)
                            {
                                string log =
                                    $"تغییر عملکرد کدینگ با جزئیات از {source.Coding} به {TargetCoding}";
                                // The log entry records both numbers and is written before the
                                // source is deleted.
                                new SharedDLL.classes.ClassSettings().SaveLog(906, 0, null, null, null, null, null, log);
                               // A null source ID is passed as 0.
                               ieCodingCh.DeleteCoding(db, source.ID ?? 0);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کدینگ با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                ResetForm();
                            }

                        }
                        else
                        {
                            csAsanMessageBox.Show("معرفی کدینگ جدید با مشکل مواجه شد", "شکست عملیات", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Reset closes this control through the main window instead of clearing its fields.
        /// </summary>
        private void ResetForm()
        {
            Classes.StaticVariable.mainWindows.closeWin(this, false);
        }
    }
}
