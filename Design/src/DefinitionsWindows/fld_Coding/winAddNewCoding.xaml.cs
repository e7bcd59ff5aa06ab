/*
 * Lets the user add a child account code under a parent code, or edit one, in a window. On load
 * the parent code is shown, the child field's width is set from the parent's size, and AutoCode
 * proposes a child number through SetFreeCode. Leaving the field left-pads what was typed to that
 * width. On save the parent and child texts are joined into one numeric code, access rights are
 * checked, a new code is checked for duplicates, and the record is written through
 * InsertEditDeleteCoding and logged. The ID given to the parent/ID constructor decides the mode:
 * zero inserts and any other value edits.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    // Coding is the table class; the name alone would be the Design.DefinitionsWindows.Coding namespace.
    using Coding = AccountingDataContext.Coding;
    public partial class winAddNewCoding : Window
    {
        #region DefulteVariable

        /// <summary>
        /// Parent code that the new code is built under; its digit count picks the child width and
        /// numbering rules throughout the window.
        /// </summary>
        private long? Parent = 0;
        private int? EditID = 0;
        /// <summary>
        /// Zero means insert. Any other value is the record SaveCoding edits, and it also picks the
        /// access check and log code: 332 for insert, 333 for edit.
        /// </summary>
        private int ID = 0;
        private GetCodingOperationLoad LoadCoding = new GetCodingOperationLoad();
        private csLanguageManage Lang = new csLanguageManage();

        #endregion DefulteVariable

        public winAddNewCoding()
        {
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        /// <summary>
        /// The parent's leading digit picks the group shown in txbGroup. Its Tag, 1, 2 or 3, is
        /// later parsed as the group number when saving; for example, parent 611 starts with 6 and
        /// gets Tag 2.
        /// </summary>
        public winAddNewCoding(long? _Parent, int _ID)
        {
            ID = _ID;
            Parent = _Parent;
            this.InitializeComponent();

            string firstDigit = Parent.ToString().Substring(0, 1);

            if (firstDigit == "1" || firstDigit == "2" || firstDigit == "3" || firstDigit == "4" || firstDigit == "5")
            {
                txbGroup.Text = "ترازنامه ای";
                txbGroup.Tag = "1";
            }
            else if (firstDigit == "6" || firstDigit == "7" || firstDigit == "8")
            {
                txbGroup.Text = "سود و زیانی";
                txbGroup.Tag = "2";
            }
            else if (firstDigit == "9")
            {
                txbGroup.Text = "حساب های انتظامی";
                txbGroup.Tag = "3";
            }

            new csLanguageManage().ConvertLanguage(this, 2);
        }

        public winAddNewCoding(int? _EditID)
        {
            EditID = _EditID;
            this.InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveCoding();
        }

        /// <summary>
        /// The access check runs before field validation, and a new code is checked for duplicates
        /// before insert. Parse or database exceptions are reported by the catch and leave the
        /// window open.
        /// </summary>
        private void SaveCoding()
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(ID == 0 ? 332 : 333, null))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (txtCode.Text.Trim() == "" || txtTitle.Text.Trim() == "")
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterCodeIsMandatory", "وارد کردن کد و عنوان اجباری است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    // When both fields are empty, focus ends on the code field, since its Focus
                    // call runs last.
                    if (txtTitle.Text.Trim() == "")
                        txtTitle.Focus();
                    if (txtCode.Text.Trim() == "")
                        txtCode.Focus();
                    return;
                }

                // The full code is the parent text followed by the child digits: parent 111 and
                // child 03 give 11103. The zero padding from txtCode_LostFocus keeps the child
                // part at a fixed width.
                long code = long.Parse(txtParent.Text + txtCode.Text.Trim());
                // The first list entry maps to 1, and no selection gives 0.
                int mahiat = cmbMahiat.SelectedIndex + 1;
                int group = int.Parse(txbGroup.Tag.ToString());
                // An empty row order is saved as 0.
                int rowOrder = int.Parse(txtRowOrder.Text != "" ? txtRowOrder.Text : "0");
                bool taziliPazir = chkTaziliPazir.IsChecked ?? false;

                if (ID == 0)
                {
                    Coding existing = LoadCoding.GetCoding(code);
                    // A Coding_ID above zero means a record with this code already exists.
                    if (existing.Coding_ID > 0)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.TheCodeHasBeenEntered", "این کد قبلا وارد شده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    int newID = new InsertEditDeleteCoding().SaveCoding(ClassDataBaseGartevel7.USID, 1, txtTitle.Text, code, Parent, DateTime.Now, mahiat, group, rowOrder, null, 0m, null, taziliPazir);

                    // The log is written only for a nonzero returned ID, but the window closes
                    // either way.
                    if (newID != 0)
                        new ClassSettings().SaveLog(332, newID, null, null, null, null, null);

                    this.Close();
                }
                else
                {
                    bool isEdited = new InsertEditDeleteCoding().EditCoding(ID, ClassDataBaseGartevel7.USID, 1, txtTitle.Text, code, Parent, DateTime.Now, mahiat, group, rowOrder, taziliPazir);

                    // If the edit fails, the window stays open and shows no message.
                    if (isEdited)
                    {
                        new ClassSettings().SaveLog(333, ID, null, null, null, null, null);
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Edited", "ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// For a new code this sets the child width: parents below 1000 take 2 digits, 10001 to
        /// 99999 take 5, and all others take 4, matching the padding in txtCode_LostFocus. AutoCode
        /// then fills a suggestion; editing skips this and focuses the title instead.
        /// </summary>
        private void winNewCoding_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtParent.Text = Parent.ToString();

            if (ID == 0)
            {
                txtCode.Focus();

                if (Parent < 1000L)
                    txtCode.MaxLength = 2;
                else if (Parent > 10000L && Parent < 100000L)
                    txtCode.MaxLength = 5;
                else
                    txtCode.MaxLength = 4;

                AutoCode();
            }
            else
            {
                txtTitle.Focus();
            }
        }

        /// <summary>
        /// The parent's size picks the first suffix and the slice taken from the joined number.
        /// With no children the first suffix is used as is; otherwise SetFreeCode scans them.
        /// startIndex equals the digit count of the parents each branch expects, so the slice drops
        /// the parent prefix: parent 11101 plus 00001 gives 1110100001, and the slice from 5 for 5
        /// digits is 00001.
        /// </summary>
        private void AutoCode()
        {
            try
            {
                List<Coding> lstChild = LoadCoding.GetCodingList(Parent.Value);

                if (lstChild.Count <= 0 && Parent < 1000L)
                    txtCode.Text = "01";
                else if (lstChild.Count > 0 && Parent < 10L)
                    SetFreeCode(lstChild, "01", 1, 2);
                else if (lstChild.Count > 0 && Parent < 1000L)
                    SetFreeCode(lstChild, "01", 3, 2);
                else if (lstChild.Count <= 0 && Parent > 10000L && Parent < 100000L)
                    txtCode.Text = "00001";
                else if (lstChild.Count > 0 && Parent > 10000L && Parent < 100000L)
                    SetFreeCode(lstChild, "00001", 5, 5);
                else if (lstChild.Count <= 0)
                    txtCode.Text = "0001";
                else if (Parent > 1000000000L && Parent < 10000000000L)
                    SetFreeCode(lstChild, "0001", 10, 4);
                else if (Parent > 10000000000000L && Parent < 100000000000000L)
                    SetFreeCode(lstChild, "0001", 14, 4);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The candidate starts at the parent plus the first suffix and steps up once for each
        /// child whose code equals it. With children in ascending order this stops at the first
        /// gap: for parent 111 with children 11101, 11102 and 11104, the candidate reaches 11103,
        /// the third child mismatches, and the result is 03.
        /// </summary>
        private void SetFreeCode(List<Coding> lstChild, string firstSuffix, int startIndex, int length)
        {
            long nextCode = long.Parse(Parent.ToString() + firstSuffix);

            foreach (Coding item in lstChild)
            {
                if (item.Coding_Coding != nextCode)
                    txtCode.Text = nextCode.ToString().Substring(startIndex, length);
                else
                    nextCode++;

                // Writing after the last child means a run with no gap still yields the next code:
                // children 11101 and 11102 give 03.
                if (ReferenceEquals(item, lstChild[lstChild.Count - 1]))
                    txtCode.Text = nextCode.ToString().Substring(startIndex, length);
            }
        }

        /// <summary>
        /// Any typed text that int.TryParse cannot read is rejected, so only digits are entered by
        /// typing.
        /// </summary>
        private void OnlyInputNumeric(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int number = 0;
                if (!int.TryParse(e.Text, out number))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Left-pads the child code with zeros to the width set on load. For example, 7 under
        /// parent 11101 becomes 00007, and 42 under parent 1110100001 becomes 0042. Non-numeric
        /// text makes Convert.ToInt32 throw, which the catch reports.
        /// </summary>
        private void txtCode_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtCode.Text.Trim() == "")
                    return;

                if (Parent < 1000L)
                {
                    if (Convert.ToInt32(txtCode.Text) < 10 && txtCode.Text.Trim().Length < 2)
                        txtCode.Text = "0" + txtCode.Text;
                }
                else if (Parent > 10000L && Parent < 100000L)
                {
                    int code = Convert.ToInt32(txtCode.Text.Trim());
                    int length = txtCode.Text.Trim().Length;

                    if (code < 10 && length < 5)
                        txtCode.Text = "0000" + txtCode.Text;
                    else if (code >= 10 && code < 100 && length < 5)
                        txtCode.Text = "000" + txtCode.Text;
                    else if (code >= 100 && code < 1000 && length < 5)
                        txtCode.Text = "00" + txtCode.Text;
                    else if (code >= 1000 && code < 10000 && length < 5)
                        txtCode.Text = "0" + txtCode.Text;
                }
                else
                {
                    int code = Convert.ToInt32(txtCode.Text.Trim());
                    int length = txtCode.Text.Trim().Length;

                    if (code < 10 && length < 4)
                        txtCode.Text = "000" + txtCode.Text;
                    else if (code >= 10 && code < 100 && length < 4)
                        txtCode.Text = "00" + txtCode.Text;
                    else if (code >= 100 && code < 1000 && length < 4)
                        txtCode.Text = "0" + txtCode.Text;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                txtTitle.Focus();
        }

        /// <summary>
        /// Enter in the title saves directly, by the same path as the Save button.
        /// </summary>
        private void txtTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnSave_Click(null, null);
        }

        private void winNewCoding_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        private void txtCode_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtCode.Focus();
        }
    }
}
