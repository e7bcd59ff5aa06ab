/*
 * Moves a person between this screen and its Customer row, in both directions. SaveCustomer and
 * EditCustomer first validate through CanSave. They copy the controls into a Customer with
 * FillCustomer, build the tell, address, staff, sponsor, referrer, bank and access lists from the
 * child controls, and hand everything to InsertEditDeleteCustomer in a single call. LoadCustomer
 * goes the other way: telephone numbers and addresses are replayed through the same add buttons
 * the user presses, and the other list rows are built directly. Combo boxes carry row ids in
 * ComboBoxItem.Tag, which TagOf reads and SelectTag restores, and the day check boxes become
 * strings of '1' and '0'. A new person's account code comes from CustomerCoding, which also leaves
 * the parent heading in ashkhasCoding, so it must run before SaveCustomerProfile reads that field;
 * _Edit, set by LoadCustomer, decides which buttons and keys act.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GartevelMessageBox;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// The members the other pieces of ucPeople call and no piece holds: saving, editing and
    /// loading a person (as ucFastDefinePeople saves one, with all the lists of this screen),
    /// the automatic code, the "new item" entries of the combo boxes and the handlers HookEvents
    /// attaches. Access/log ids: 290 define, 291 edit, 292 delete a person (define and delete are
    /// the ids ucFastDefinePeople and ucChangeOperationCustomerCode use; edit is the one between).
    /// </summary>
    public partial class ucPeople
    {
        #region Code

        /// <summary>
        /// Next free code under the prefix in lblCustomerCode1 (a top-level group code without one).
        /// </summary>
        private void GetAutoCode()
        {
            try
            {
                // The prefix is passed as text; with no label content it falls back to "0", the
                // same parent SaveCustomer stores as Customer_ParentNum for a person without a
                // prefix.
                string parentnum = "0";
                if (lblCustomerCode1.Content != null)
                    parentnum = lblCustomerCode1.Content.ToString();
                csCustomerAutocode CustomerAutocode = new csCustomerAutocode();
                // Only the suffix goes into txtCustomerCode; SaveCustomer puts the label prefix in
                // front of it again to form the full code.
                txtCustomerCode.Text = CustomerAutocode.Get_Auto_Code(parentnum);
            }
            catch (Exception ex)
            {
                // When Get_Auto_Code throws, txtCustomerCode keeps its old text and the error goes
                // to ClassExceptions.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// After a parent person is chosen, the new person's account goes under the same accounting
        /// parent as the parent person's account, in both parent pickers.
        /// </summary>
        private void FillCodingParent()
        {
            try
            {
                // Nothing happens without a chosen parent person; each missing link along the
                // chain (person row, its account, that account's parent) ends the method quietly
                // without touching the pickers.
                if (ucParentCustomer.CustomerCode == null || ucParentCustomer.CustomerCode.Customer_ID <= 0)
                    return;
                // The picker holds only the id, so the full row is read to reach the parent
                // person's Customer_Coding.
                Customer parent = reposit.GetCustomer(ucParentCustomer.CustomerCode.Customer_ID);
                if (parent == null || parent.Customer_Coding == null)
                    return;
                AccountingDataContext.Coding parentCoding = reposit.GetCoding(parent.Customer_Coding.Value);
                if (parentCoding == null || parentCoding.Coding_Parent == null)
                    return;
                // cmbAccountingParent moves to index 1 only when the tree picker found the heading
                // and did not return null; the simple list below is pointed at the heading either
                // way, so whichever picker typecoding shows ends on it.
                if (ucParentAccount.SelectTreeGridWithCoding(parentCoding.Coding_Parent.Value) != null)
                    cmbAccountingParent.SelectedIndex = 1;
                ucSimpleParentAccount.SelectListWithCoding(parentCoding.Coding_Parent.Value);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The new person's account code under the accounting parent picked in the parent picker
        /// that is shown, as ucFastDefinePeople numbers it; the parent is kept in ashkhasCoding for
        /// the save. 0 when no parent is picked, -1 when the parent has no free code left.
        /// </summary>
        private long CustomerCoding()
        {
            // SaveCustomer reads the nature from the same picker under the same visibility test,
            // and EditCustomer uses the inverse test with the same outcome, so all of them agree
            // on the source of the heading.
            var parent = cmbAccountingParent.Visibility != Visibility.Visible ? ucSimpleParentAccount.SelectCodingSimple : ucParentAccount.SelectCoding;
            // A heading with a non-positive ID counts as not picked; the return comes before
            // ashkhasCoding is written, so the previous heading stays in the field.
            if (parent == null || parent.ID <= 0)
                return 0;
            // Stored before numbering, so the save passes on exactly the heading the code was
            // numbered under.
            ashkhasCoding = parent.Coding;
            // The returned value is the account code itself: SaveCustomer stores it as
            // Customer_Coding and also passes it as backnum.
            return new csCustomerAutocode().Customer_Coding(parent.Coding);
        }

        #endregion

        #region Save, edit, load

        /// <summary>
        /// Missing name, code or a picked parent account stop the save, with the message in
        /// strMessageValidation.
        /// </summary>
        private bool CheckErrortypes()
        {
            // Reset on every call, so messages from an earlier failed attempt do not pile up.
            strMessageValidation = "";
            // The last-name check and the code check share one message; with both fields empty,
            // the same line appears twice.
            if (txtLastName.Text.Trim() == "")
                strMessageValidation += Lang.ChangLanguage("Message.AlarmEnterNameAndCode", "وارد کردن نام خانوادگی و کد شخص اجباری است") + "\n";
            // In edit mode LoadCustomer locks the code box and FillCustomer never rewrites the
            // code, so only a new person needs one.
            if (!_Edit && txtCustomerCode.Text.Trim() == "")
                strMessageValidation += Lang.ChangLanguage("Message.AlarmEnterNameAndCode", "وارد کردن نام خانوادگی و کد شخص اجباری است") + "\n";
            // Either flag alone blocks the save: the picked heading must allow coding and must not
            // itself be a parent heading.
            if (!IsPossibleCoding || IsCodingParent)
                strMessageValidation += Lang.ChangLanguage("Message.AlarmAccountZirGroup", "گروههای حسابداری قابل انتخاب نمی باشند لطفاً از بین زیرگروه آنها انتخاب نمایید") + "\n";
            // True means errors were found, the opposite sense of CanSave's result.
            return strMessageValidation != "";
        }

        /// <summary>
        /// Missing fields (CheckErrortypes) or no access to accessId (290 save, 291 edit) stop the
        /// save, each with its message.
        /// </summary>
        private bool CanSave(int accessId)
        {
            // Validation runs before the access check, so missing-field messages appear even for a
            // user without the right.
            if (CheckErrortypes())
            {
                // The collected text is passed as the fallback of the Message.Validation key.
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Validation", strMessageValidation), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            // accessId is the caller's own action id: 290 from SaveCustomer, 291 from
            // EditCustomer.
            if (!DataBase.ClassSettings.CheckAccessUser(accessId, null))
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the int id kept in the selected ComboBoxItem's Tag. It returns null when nothing
        /// is selected, when the item is not a ComboBoxItem, or when the tag is missing, not
        /// numeric, or 0 or less. With lastIsNew, the last item (the "new ..." entry) also gives
        /// null. Example: Tag "7" gives 7; Tag "0" gives null.
        /// </summary>
        static int? TagOf(ComboBox cmb, bool lastIsNew)
        {
            if (cmb.SelectedIndex < 0 || !(cmb.SelectedItem is ComboBoxItem) || (cmb.SelectedItem as ComboBoxItem).Tag == null)
                return null;
            // Checked before parsing, so the "new" entry is never stored as a value, whatever its
            // Tag holds.
            if (lastIsNew && cmb.SelectedIndex == cmb.Items.Count - 1)
                return null;
            int tag;
            if (int.TryParse((cmb.SelectedItem as ComboBoxItem).Tag.ToString(), out tag) && tag > 0)
                return tag;
            return null;
        }

        /// <summary>
        /// Selects the item whose Tag text equals the id. A null id, or an ItemsSource that is not
        /// a ComboBoxItem sequence, leaves the selection as it is; when no item matches,
        /// FirstOrDefault sets the selection to null.
        /// </summary>
        static void SelectTag(ComboBox cmb, int? tag)
        {
            if (tag == null || !(cmb.ItemsSource is IEnumerable<ComboBoxItem>))
                return;
            // The match compares text, so Tag "12" matches id 12 whether the Tag holds a string or
            // a number.
            cmb.SelectedItem = (cmb.ItemsSource as IEnumerable<ComboBoxItem>).Where(w => w.Tag != null && w.Tag.ToString() == tag.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Thousands separators are removed before parsing, so "1,250,000" gives 1250000. Empty,
        /// null or non-numeric text gives null: SaveCustomer turns that into 0 for opening
        /// balances, while FillCustomer stores it as null for credits and percents.
        /// </summary>
        static decimal? DecimalOf(string text)
        {
            decimal d;
            if (decimal.TryParse((text ?? "").Replace(",", ""), out d))
                return d;
            return null;
        }

        /// <summary>
        /// "1"/"0" per day box: seven for the week (Saturday first), 31 for the days of the month.
        /// </summary>
        CheckBox[] WeekDays()
        {
            // This array order is the order of the stored string: index 0 is Saturday and index 6
            // is Friday, so reordering it would shift every stored week.
            return new[] { chkSaturday, chkSunday, chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday };
        }

        static string DaysOf(CheckBox[] days)
        {
            // One character per box in array order; for example, Saturday and Monday checked gives
            // "1010000".
            return string.Concat(days.Select(c => c.IsChecked == true ? "1" : "0"));
        }

        /// <summary>
        /// Reads a stored string back. Days beyond the end of a null or short string come out
        /// unchecked, and any character other than '1' unchecks its day. Example: "11" checks
        /// Saturday and Sunday and clears the other five.
        /// </summary>
        static void SetDays(CheckBox[] days, string stored)
        {
            stored = stored ?? "";
            for (int i = 0; i < days.Length; i++)
                days[i].IsChecked = i < stored.Length && stored[i] == '1';
        }

        string ClearingWeek()
        {
            return DaysOf(WeekDays());
        }

        CheckBox[] MonthDays()
        {
            // chk1 to chk31 in day order, so character i of the stored month string is day i+1.
            return new[] { chk1, chk2, chk3, chk4, chk5, chk6, chk7, chk8, chk9, chk10, chk11, chk12, chk13, chk14, chk15, chk16,
                chk17, chk18, chk19, chk20, chk21, chk22, chk23, chk24, chk25, chk26, chk27, chk28, chk29, chk30, chk31 };
        }

        string ClearingMonth()
        {
            return DaysOf(MonthDays());
        }

        /// <summary>
        /// Copies the screen into the customer's columns (all but code, coding and ids).
        /// </summary>
        void FillCustomer(Customer customer)
        {
            // lastIsNew is true for the lists that end with a "new ..." entry; the price list and
            // city zone have none, so their last item is read as a real value.
            customer.Customer_Group_ID = TagOf(cmbCustomerGroup, true);
            customer.Customer_CustomerType_ID = TagOf(cmbCustomerType, true);
            customer.Customer_Group_AccountNum = TagOf(cmbAccountGroup, true);
            customer.Customer_Acccount_Type = TagOf(cmbAccountType, true);
            customer.Customer_AccountStatus_ID = TagOf(cmbAccountStatus, true);
            // A person always gets a currency: no pick, or the "new" entry, falls back to id 1.
            customer.Customer_CurrencyUnit_ID = TagOf(cmbCurrencyUnit_CurrencyName, true) ?? 1;
            customer.Customer_PostalRegion_ID = TagOf(cmbPostRegion, true);
            customer.Customer_Visitor_Id = TagOf(cmbVisitors, true);
            customer.Customer_PriceListID = TagOf(cmbPriceList, false);
            // cmbCityCus holds the cities of the province picked in cmbProvinceCus, refilled by
            // LoadCities.
            customer.Customer_CityZoneID = TagOf(cmbCityCus, false);
            customer.Customer_Name = txtFirstName.Text;
            customer.Customer_family = txtLastName.Text;
            customer.Customer_Nickname = txtNickName.Text;
            customer.Customer_Mobile = txtMobile.Text;
            customer.Customer_MobileTwo = txtMobile2.Text;
            customer.Customer_National_Code = txtNationalCode.Text;
            customer.Customer_SubscriptionCode = txtSubscriptionCode.Text;
            customer.Customer_Email = txtEmail.Text;
            customer.Customer_Tell = txtTell.Text;
            customer.Customer_Fax = txtFax.Text;
            customer.Customer_Address = txtAddress.Text;
            customer.Customer_Postal_Code = txtPosalCode.Text;
            customer.Customer_EconomicCode = txtEconomicCode.Text;
            customer.Customer_RegisterNumber = txtRegisterNumber.Text;
            customer.Customer_NationalNumber = txtNationalNumber.Text;
            customer.Customer_Gurantee_Document = txtGuaranteeDocument.Text;
            // An empty credit is kept as null; LoadCustomer shows a stored null as 0.
            customer.Customer_Credit_ByDocument = DecimalOf(txtCustomer_Credit_ByDocument.Text);
            customer.Customer_Credit_NoDocument = DecimalOf(txtCustomer_Credit_NoDocument.Text);
            double duration;
            // Parsed as a plain double with no separator removal, unlike DecimalOf; text that does
            // not parse stores null.
            customer.Customer_Clearing_Duration = double.TryParse(txtCustomer_Clearing_Duration.Text, out duration) ? duration : (double?)null;
            customer.Customer_Clearing_Week = ClearingWeek();
            customer.Customer_Clearing_Mounth = ClearingMonth();
            customer.Customer_ShowRemAcc_FacPrint = chkViewRemained.IsChecked == true;
            // Index 0 means unknown (null), 1 true and 2 false; LoadCustomer maps the value back
            // the same way.
            customer.Customer_Marital = cmbMarital.SelectedIndex > 0 ? (bool?)(cmbMarital.SelectedIndex == 1) : null;
            customer.Customer_BirthDate = dtpBirthDate.SelectedDateTime;
            customer.Customer_Duration = dtpDurationDate.SelectedDateTime;
            customer.Customer_Duration_Title = txtDurationTitle.Text;
            customer.Customer_WebSite = txtWebSite.Text;
            customer.Customer_PercentVisitor = DecimalOf(txtPercentVisitor.Text);
            customer.Customer_PercentDiscount = DecimalOf(txtPercentDiscount.Text);
            customer.Customer_Access_Password = txtAccessPassword.Text;
            customer.Customer_Delivery_Place = txtPlaceOfDelivery.Text;
            customer.Customer_Description = txtDescription.Text;
            customer.Customer_BongahMojodiMinus = chkBongah.IsChecked == true;
            customer.Customer_IsActive = chkIsActive.IsChecked == true;
            // Stored as the text "1" or "0", which LoadCustomer compares with "1".
            customer.Customer_OtherCustomer = chkOtherCustomer.IsChecked == true ? "1" : "0";
        }

        /// <summary>
        /// One new Staff per ucAddPersonel in stpStaff, in panel order, linked to the person
        /// through its Customer reference instead of an id.
        /// </summary>
        List<Staff> SaveStaff(Customer customer)
        {
            List<Staff> lst = new List<Staff>();
            foreach (ucAddPersonel p in stpStaff.Children.OfType<ucAddPersonel>())
            {
                lst.Add(new Staff()
                {
                    Customer = customer,
                    Staff_Name = p.txtName.Text,
                    Staff_Family = p.txtFamily.Text,
                    Staff_mobile = p.txtMobile.Text,
                    Staff_Tell = p.txtTell.Text,
                    Staff_InternalNumber = p.txtInterTell.Text,
                    Staff_Email = p.txtEmail.Text,
                    Staff_Description = p.txtDesc.Text
                });
            }
            return lst;
        }

        /// <summary>
        /// The referrer rows: kind 0 of cmbReagentSponsor is a sponsor, kind 1 a referrer (the
        /// order of cmbItemSponsor and cmbItemReagent).
        /// </summary>
        List<Sponsor> SaveSponsor(Customer customer)
        {
            List<Sponsor> lst = new List<Sponsor>();
            // Any kind other than 1 counts as a sponsor, including a row with no kind chosen
            // (index -1).
            foreach (ucAddReagent r in stpReagentSponsor.Children.OfType<ucAddReagent>().Where(w => w.cmbReagentSponsor.SelectedIndex != 1))
            {
                lst.Add(new Sponsor()
                {
                    Customer = customer,
                    Sponsor_Name = r.txtName.Text,
                    Sponsor_Family = r.txtFamily.Text,
                    Sponsor_Tell = r.txtTell.Text,
                    Sponsor_mobile = r.txtMobile.Text,
                    Sponsor_Address = r.txtAddress.Text,
                    Sponsor_Postal_Code = r.txtPostalCode.Text,
                    Sponsor_Description = r.txtDesc.Text
                });
            }
            return lst;
        }

        List<Reagent> SaveReagent(Customer customer)
        {
            List<Reagent> lst = new List<Reagent>();
            // Takes exactly the rows SaveSponsor skips, so every ucAddReagent row lands in one
            // list and only one.
            foreach (ucAddReagent r in stpReagentSponsor.Children.OfType<ucAddReagent>().Where(w => w.cmbReagentSponsor.SelectedIndex == 1))
            {
                lst.Add(new Reagent()
                {
                    Customer = customer,
                    Reagent_Name = r.txtName.Text,
                    Reagent_Family = r.txtFamily.Text,
                    Reagent_Tell = r.txtTell.Text,
                    Reagent_mobile = r.txtMobile.Text,
                    Reagent_Address = r.txtAddress.Text,
                    Reagent_Postal_Code = r.txtPostalCode.Text,
                    Reagent_Description = r.txtDesc.Text
                });
            }
            return lst;
        }

        /// <summary>
        /// One CustomerBank per ucAddBank in stpBankItem, linked through the Customer reference
        /// like the other lists.
        /// </summary>
        List<CustomerBank> SaveBank(Customer customer)
        {
            List<CustomerBank> lst = new List<CustomerBank>();
            foreach (ucAddBank b in stpBankItem.Children.OfType<ucAddBank>())
            {
                lst.Add(new CustomerBank()
                {
                    Customer = customer,
                    CustomerBank_Name = b.txtBankName.Text,
                    CustomerBank_Branch = b.txtBankBranch.Text,
                    CustomerBank_AccountOwner_Name = b.txtAccountOwnerName.Text,
                    CustomerBank_AccountNumber = b.txtAccountNumber.Text,
                    CustomerBank_CardNumber = b.txtCardNumber.Text
                });
            }
            return lst;
        }

        /// <summary>
        /// The picture shown in imgCustomer, when one was picked or loaded.
        /// </summary>
        BitmapImage CustomerImage()
        {
            // Gives null when the source is not a BitmapImage, for example when no picture was
            // picked; both save paths pass that result on.
            return imgCustomer.Source as BitmapImage;
        }

        /// <summary>
        /// Saves a new person with every list of the screen. aftersave 0 closes the screen,
        /// 1 opens an empty one in its place (save and new).
        /// </summary>
        private void SaveCustomer(int aftersave)
        {
            try
            {
                // 290 is the define id; on failure CanSave has already shown its message.
                if (!CanSave(290))
                    return;
                // The parent person is recorded only when one is picked and cmbParentNum is on
                // index 1 (has a parent); otherwise the shared header is reset to 0 so a value
                // from an earlier save is not carried over.
                if (ucParentCustomer.CustomerCode != null && ucParentCustomer.CustomerCode.Customer_ID > 0 && cmbParentNum.SelectedIndex == 1)
                    DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp = ucParentCustomer.CustomerCode.Customer_ID;
                else
                    DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp = 0;

                string customercodeString;
                string parentnum;
                // The full code is the prefix text followed by the suffix text, joined and not
                // added: prefix "12" and suffix "5" give "125", stored as 125.
                if (lblCustomerCode1.Content != null)
                {
                    customercodeString = lblCustomerCode1.Content.ToString() + txtCustomerCode.Text;
                    parentnum = lblCustomerCode1.Content.ToString();
                }
                else
                {
                    customercodeString = txtCustomerCode.Text;
                    parentnum = "0";
                }
                // A duplicate full code stops the save before any other check or any write.
                if (LoadOperation.Check_Repeat_CustomerCode(customercodeString) > 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "کد وارد شده برای مشتری تکراری می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Persons returned for these four values do not stop the save by themselves:
                // winCheckPeople lists them, and its IssavePermit decides whether to go on.
                var repeated = LoadOperation.Check_Repeat_Name_LastName_Tell_Mobile(txtFirstName.Text.Trim(), txtLastName.Text.Trim(), txtTell.Text.Trim(), txtMobile.Text.Trim());
                if (repeated != null && repeated.Count > 0)
                {
                    winCheckPeople w = new winCheckPeople(txtFirstName.Text.Trim(), txtLastName.Text.Trim(), txtTell.Text.Trim(), txtMobile.Text.Trim(), repeated);
                    w.ShowDialog();
                    if (!w.IssavePermit) return;
                }
                // Both 0 (no heading picked) and -1 (heading has no free code) stop here with the
                // same warning; a positive value is the new account code.
                long backnum = CustomerCoding();
                if (backnum <= 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "زیرگروههای خالی برای این کدینگ یافت نشد لطفا کدینگ دیگری را انتخاب کنید"), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // Sets the code fields and fixed starting values; FillCustomer fills the rest from
                // the screen. Convert.ToInt64 throws on a non-numeric code, and that exception
                // lands in the catch below.
                Customer customer = new Customer()
                {
                    Customer_CustomerCode = Convert.ToInt64(customercodeString),
                    Customer_ParentNum = Convert.ToInt64(parentnum),
                    Customer_Company_ID = null,
                    Customer_Remained = 0,
                    Customer_USID = SharedClassStatic.USID,
                    Customer_DateSet = DateTime.Now,
                    Customer_Coding = backnum,
                    Customer_Recycle = false
                };
                FillCustomer(customer);

                // The account nature defaults to 3; only with rdbParent checked is it taken from
                // the picked heading's MahiatID, which still falls back to 3 when null.
                int mahiat = 3;
                if (rdbParent.IsChecked == true)
                {
                    if (cmbAccountingParent.Visibility != Visibility.Visible)
                        mahiat = ucSimpleParentAccount.SelectCodingSimple?.MahiatID ?? 3;
                    else
                        mahiat = ucParentAccount.SelectCoding?.MahiatID ?? 3;
                }
                // Stays null unless opening debit or credit is positive, and then no opening
                // balance is posted.
                Tuple<decimal, decimal, long> firstRemain = null;
                decimal bed = DecimalOf(txtCustomer_BedFirst.Text) ?? 0;
                decimal bes = DecimalOf(txtCustomer_BesFirst.Text) ?? 0;
                // One positive side is enough; negative or unparseable text counts as 0.
                if (bed > 0 || bes > 0)
                {
                    // The opening balance is posted against the opening-balance person set in the
                    // main codes (GetCodeConfigCustomerID), as the period transfer finds it.
                    int openingCustomerId = new SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument().GetCodeConfigCustomerID() ?? 0;
                    Customer opening = openingCustomerId > 0 ? reposit.GetCustomer(openingCustomerId) : null;
                    // Without an opening person that has an account, the whole save stops with the
                    // message before anything is written.
                    if (opening == null || opening.Customer_Coding == null)
                    {
                        csGartevelMessageBox.Show("برای ذخیره ابتدا باید افتتاحیه را در قسمت کدهای اصلی مشخص کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // SaveBedFirst takes both amounts and the opening person's account and returns
                    // the tuple that SaveCustomerProfile receives.
                    firstRemain = SaveBedFirst(bed, bes, opening.Customer_Coding.Value);
                }

                // One call stores the person with every list, each built from the screen at this
                // moment; float codes are sent only when rdbPrimeryFloatCoding is checked. backnum
                // and ashkhasCoding both come from CustomerCoding above.
                int insertresult = new InsertEditDeleteCustomer().SaveCustomerProfile(
                    customer,
                    rdbPrimeryFloatCoding.IsChecked == true ? lstfload : null,
                    saveTell(customer),
                    SaveAddress(customer),
                    SaveStaff(customer),
                    SaveSponsor(customer),
                    SaveReagent(customer),
                    SaveBank(customer),
                    SaveAccessUser(customer),
                    CustomerImage(),
                    backnum,
                    ashkhasCoding,
                    DateTime.Now,
                    1,
                    0, rdbParent.IsChecked, SharedClassStatic.USID, mahiat, firstRemain);
                // Stored whatever the result is, including zero or negative values.
                idSaveCustomer = insertresult;
                // A positive result is the new person's id, used for the log and the attachments.
                // A result of -10 shows the repeated-code message; any other result shows nothing.
                if (insertresult > 0)
                {
                    new DataBase.ClassSettings().SaveLog(290, insertresult, null, null);
                    // Attachments are written under the new id with kind 10, the kind LoadCustomer
                    // reads back.
                    if (lstFile.Count > 0)
                        new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileAttach(lstFile, insertresult, 10, false);
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Save-and-new works only when the screen sits directly in a DockPanel;
                    // otherwise the screen closes as with aftersave 0. The new screen keeps
                    // indexcmbtype.
                    if (aftersave == 1 && Parent is DockPanel)
                    {
                        DockPanel dock = Parent as DockPanel;
                        dock.Children.Clear();
                        dock.Children.Add(new ucPeople(indexcmbtype));
                    }
                    else
                        MethodClose();
                }
                else if (insertresult == -10)
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AlarmEnterRepeatCode", "کد وارد شده برای مشتری تکراری می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the changes of the person loaded by LoadCustomer. next false closes the screen,
        /// true opens the following person (by id) in its place.
        /// </summary>
        private void EditCustomer(bool next)
        {
            try
            {
                // 291 is the edit id.
                if (!CanSave(291))
                    return;
                // The stored row is read again and overwritten by FillCustomer, so its code,
                // coding and ids stay as stored.
                Customer customer = reposit.GetCustomer(customerid);
                if (customer == null)
                    return;
                FillCustomer(customer);
                // Set before the write result is known.
                idSaveCustomer = customerid;

                // The parent heading comes from the picker that is shown, otherwise from the
                // parent of the person's current account, so an untouched picker leaves the
                // account under the same heading.
                long? parent = null;
                if (cmbAccountingParent.Visibility == Visibility.Visible)
                    parent = ucParentAccount.SelectCoding?.Coding;
                else
                    parent = ucSimpleParentAccount.SelectCodingSimple?.Coding;
                // A null Customer_Coding is looked up as 0; when no account row comes back,
                // Coding_ID 0 is sent below.
                AccountingDataContext.Coding coding = reposit.GetCoding(customer.Customer_Coding ?? 0);
                if (parent == null && coding != null)
                    parent = coding.Coding_Parent;

                // Sends the same lists as the save, but the picture goes through ImageSetToObject
                // and the current account's Coding_ID is passed as well.
                int result = new InsertEditDeleteCustomer().EditCustomerProfile(
                    customer,
                    rdbPrimeryFloatCoding.IsChecked == true ? lstfload : null,
                    saveTell(customer),
                    SaveAddress(customer),
                    SaveStaff(customer),
                    SaveSponsor(customer),
                    SaveReagent(customer),
                    SaveBank(customer),
                    SaveAccessUser(customer),
                    ImageSetToObject(CustomerImage()),
                    parent,
                    DateTime.Now,
                    1,
                    coding != null ? coding.Coding_ID : 0);
                if (result > 0)
                {
                    new DataBase.ClassSettings().SaveLog(291, result, null, null);
                    // Unlike the save, the attachments are written even when lstFile is empty.
                    new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileAttach(lstFile, result, 10, false);
                    // Flag marks that the person was changed; the delete handler sets it too.
                    Flag = true;
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    if (next && Parent is DockPanel)
                    {
                        int nextId;
                        // The next person is the lowest id above the current one that is not in
                        // the recycle bin; FirstOrDefault gives 0 when there is none, and the
                        // screen then closes.
                        using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            nextId = db.Customers.Where(w => w.Customer_ID > customerid && (w.Customer_Recycle == null || w.Customer_Recycle == false)).OrderBy(o => o.Customer_ID).Select(s => s.Customer_ID).FirstOrDefault();
                        if (nextId > 0)
                        {
                            DockPanel dock = Parent as DockPanel;
                            dock.Children.Clear();
                            // The next person opens in a fresh screen that receives the same
                            // peopleSearch.
                            dock.Children.Add(new ucPeople(nextId, peopleSearch, null, true));
                            return;
                        }
                    }
                    // Reached after a plain edit, when the screen is not in a DockPanel, or when
                    // no next person exists.
                    MethodClose();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the screen with the stored person and its lists, for editing.
        /// </summary>
        private void LoadCustomer(int idCustomer)
        {
            try
            {
                // Edit mode is set first, even if the person turns out to be missing; it switches
                // the buttons and the keys to their edit behaviour.
                _Edit = true;
                // allCustomer is reused when it holds the same person, sparing a database read.
                Customer customer = allCustomer != null && allCustomer.Customer_ID == idCustomer ? allCustomer : reposit.GetCustomer(idCustomer);
                if (customer == null)
                    return;
                // CustomerName is shown in the delete confirmation and passed to DeleteCustomer.
                CustomerName = customer.Customer_Name + " " + customer.Customer_family;
                Remained = customer.Customer_Remained;

                // The code is shown whole, with no prefix split off, and is locked along with
                // automatic coding, since an edit never rewrites it.
                txtCustomerCode.Text = customer.Customer_CustomerCode.ToString();
                txtCustomerCode.IsEnabled = false;
                chkAuto.IsChecked = false;
                chkAuto.IsEnabled = false;
                // Customer_ParentNum is matched against Customer_CustomerCode, so the parent
                // person is searched by code among persons not in the recycle bin.
                if (customer.Customer_ParentNum != null && customer.Customer_ParentNum > 0)
                {
                    Customer parent;
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        parent = db.Customers.Where(w => w.Customer_CustomerCode == customer.Customer_ParentNum && (w.Customer_Recycle == null || w.Customer_Recycle == false)).FirstOrDefault();
                    // cmbParentNum goes to index 1 (has a parent) only when the tree picker finds
                    // that person.
                    if (parent != null && ucParentCustomer.TreeDevSelectCustomer(parent.Customer_ID) != null)
                        cmbParentNum.SelectedIndex = 1;
                }
                // Both account pickers are pointed at the parent of the person's account, the same
                // way FillCodingParent does for a chosen parent person.
                AccountingDataContext.Coding coding = reposit.GetCoding(customer.Customer_Coding ?? 0);
                if (coding != null && coding.Coding_Parent != null)
                {
                    if (ucParentAccount.SelectTreeGridWithCoding(coding.Coding_Parent.Value) != null)
                        cmbAccountingParent.SelectedIndex = 1;
                    ucSimpleParentAccount.SelectListWithCoding(coding.Coding_Parent.Value);
                }

                // Ids are restored by matching Tag text; an id whose item is no longer in its list
                // clears that selection.
                SelectTag(cmbCustomerGroup, customer.Customer_Group_ID);
                SelectTag(cmbCustomerType, customer.Customer_CustomerType_ID);
                SelectTag(cmbAccountGroup, customer.Customer_Group_AccountNum);
                SelectTag(cmbAccountType, customer.Customer_Acccount_Type);
                SelectTag(cmbAccountStatus, customer.Customer_AccountStatus_ID);
                SelectTag(cmbCurrencyUnit_CurrencyName, customer.Customer_CurrencyUnit_ID);
                SelectTag(cmbPostRegion, customer.Customer_PostalRegion_ID);
                SelectTag(cmbVisitors, customer.Customer_Visitor_Id);
                SelectTag(cmbPriceList, customer.Customer_PriceListID);

                txtFirstName.Text = customer.Customer_Name;
                txtLastName.Text = customer.Customer_family;
                txtNickName.Text = customer.Customer_Nickname;
                txtMobile.Text = customer.Customer_Mobile;
                txtMobile2.Text = customer.Customer_MobileTwo;
                txtNationalCode.Text = customer.Customer_National_Code;
                txtSubscriptionCode.Text = customer.Customer_SubscriptionCode;
                txtEmail.Text = customer.Customer_Email;
                txtTell.Text = customer.Customer_Tell;
                txtFax.Text = customer.Customer_Fax;
                txtAddress.Text = customer.Customer_Address;
                txtPosalCode.Text = customer.Customer_Postal_Code;
                txtEconomicCode.Text = customer.Customer_EconomicCode;
                txtRegisterNumber.Text = customer.Customer_RegisterNumber;
                txtNationalNumber.Text = customer.Customer_NationalNumber;
                txtGuaranteeDocument.Text = customer.Customer_Gurantee_Document;
                // Null credits are shown as 0, while the other nullable numbers below are shown as
                // empty text.
                txtCustomer_Credit_ByDocument.Text = (customer.Customer_Credit_ByDocument ?? 0).ToString();
                txtCustomer_Credit_NoDocument.Text = (customer.Customer_Credit_NoDocument ?? 0).ToString();
                txtCustomer_Clearing_Duration.Text = customer.Customer_Clearing_Duration?.ToString();
                // Short or missing day strings are accepted; the days they lack come out
                // unchecked.
                SetDays(WeekDays(), customer.Customer_Clearing_Week);
                SetDays(MonthDays(), customer.Customer_Clearing_Mounth);
                chkViewRemained.IsChecked = customer.Customer_ShowRemAcc_FacPrint == true;
                // Mirrors FillCustomer: null gives index 0, true gives 1, false gives 2.
                cmbMarital.SelectedIndex = customer.Customer_Marital == null ? 0 : (customer.Customer_Marital == true ? 1 : 2);
                BirthDate = customer.Customer_BirthDate;
                DurationDate = customer.Customer_Duration;
                dtpBirthDate.SelectedDateTime = BirthDate;
                dtpDurationDate.SelectedDateTime = DurationDate;
                txtDurationTitle.Text = customer.Customer_Duration_Title;
                txtWebSite.Text = customer.Customer_WebSite;
                txtPercentVisitor.Text = customer.Customer_PercentVisitor?.ToString();
                txtPercentDiscount.Text = customer.Customer_PercentDiscount?.ToString();
                txtAccessPassword.Text = customer.Customer_Access_Password;
                txtPlaceOfDelivery.Text = customer.Customer_Delivery_Place;
                txtDescription.Text = customer.Customer_Description;
                chkBongah.IsChecked = customer.Customer_BongahMojodiMinus == true;
                chkIsActive.IsChecked = customer.Customer_IsActive == true;
                chkOtherCustomer.IsChecked = customer.Customer_OtherCustomer == "1";

                // All list rows come from one data context, and each query is materialised with
                // ToList before its controls are built.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Each number goes through LoadTell, so it lands in the list of its kind.
                    foreach (CustomerTell tell in db.CustomerTells.Where(w => w.CustomerTell_CustomerID == idCustomer).ToList())
                        LoadTell(tell);
                    foreach (CustomerAddress address in db.CustomerAddresses.Where(w => w.CustomerAddress_CustomerID == idCustomer).ToList())
                    {
                        // Addresses reuse the add button: the input boxes are filled, the button
                        // handler appends a row, and that last row then receives the stored id.
                        txtTitleAddressInformation.Text = address.CustomerAddress_Title;
                        txtAddressInformation.Text = address.CustomerAddress_Content;
                        btnAddAddressInfo_Click(btnAddAddressInfo, null);
                        ucAddAddress added = lstAddressInformation.Items.OfType<ucAddAddress>().LastOrDefault();
                        if (added != null)
                        {
                            added.ID = address.CustomerAddress_ID;
                            // flag false marks the row as already stored, the same way LoadTell
                            // marks numbers.
                            added.flag = false;
                        }
                    }
                    foreach (Staff staff in db.Staffs.Where(w => w.Staff_CustomerID == idCustomer).ToList())
                    {
                        // Staff rows are built directly and keep their stored id in staffid.
                        ucAddPersonel p = new ucAddPersonel(this);
                        p.staffid = staff.Staff_ID;
                        p.txtName.Text = staff.Staff_Name;
                        p.txtFamily.Text = staff.Staff_Family;
                        p.txtMobile.Text = staff.Staff_mobile;
                        p.txtTell.Text = staff.Staff_Tell;
                        p.txtInterTell.Text = staff.Staff_InternalNumber;
                        p.txtEmail.Text = staff.Staff_Email;
                        p.txtDesc.Text = staff.Staff_Description;
                        stpStaff.Children.Add(p);
                    }
                    foreach (Sponsor sponsor in db.Sponsors.Where(w => w.Sponsor_CustomerID == idCustomer).ToList())
                    {
                        // Sponsors and referrers share ucAddReagent; the kind index set on each
                        // row (0 sponsor, 1 referrer) is what SaveSponsor and SaveReagent later
                        // split on.
                        ucAddReagent r = new ucAddReagent(this, sponsor.Sponsor_ID, false);
                        r.txtName.Text = sponsor.Sponsor_Name;
                        r.txtFamily.Text = sponsor.Sponsor_Family;
                        r.txtTell.Text = sponsor.Sponsor_Tell;
                        r.txtMobile.Text = sponsor.Sponsor_mobile;
                        r.txtAddress.Text = sponsor.Sponsor_Address;
                        r.txtPostalCode.Text = sponsor.Sponsor_Postal_Code;
                        r.txtDesc.Text = sponsor.Sponsor_Description;
                        r.cmbReagentSponsor.SelectedIndex = 0;
                        stpReagentSponsor.Children.Add(r);
                    }
                    foreach (Reagent reagent in db.Reagents.Where(w => w.Reagent_CustomerID == idCustomer).ToList())
                    {
                        ucAddReagent r = new ucAddReagent(this, reagent.Reagent_ID, false);
                        r.txtName.Text = reagent.Reagent_Name;
                        r.txtFamily.Text = reagent.Reagent_Family;
                        r.txtTell.Text = reagent.Reagent_Tell;
                        r.txtMobile.Text = reagent.Reagent_mobile;
                        r.txtAddress.Text = reagent.Reagent_Address;
                        r.txtPostalCode.Text = reagent.Reagent_Postal_Code;
                        r.txtDesc.Text = reagent.Reagent_Description;
                        r.cmbReagentSponsor.SelectedIndex = 1;
                        stpReagentSponsor.Children.Add(r);
                    }
                    // Bank rows are built directly and keep their stored id in bankid.
                    foreach (CustomerBank bank in db.CustomerBanks.Where(w => w.CustomerBank_Customer_ID == idCustomer).ToList())
                    {
                        ucAddBank b = new ucAddBank(this);
                        b.bankid = bank.CustomerBank_ID;
                        b.txtBankName.Text = bank.CustomerBank_Name;
                        b.txtBankBranch.Text = bank.CustomerBank_Branch;
                        b.txtAccountOwnerName.Text = bank.CustomerBank_AccountOwner_Name;
                        b.txtAccountNumber.Text = bank.CustomerBank_AccountNumber;
                        b.txtCardNumber.Text = bank.CustomerBank_CardNumber;
                        stpBankItem.Children.Add(b);
                    }
                }
                // The picture is read through context 6, a separate attachment data context, not
                // the accounting one.
                using (SharedAttachmentDataBaseDataContext db = new GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext)
                {
                    CustomerPicture picture = db.CustomerPictures.Where(w => w.CustomerPicture_CustomerID == idCustomer).FirstOrDefault();
                    if (picture != null && picture.CustomerPicture_Picture != null)
                    {
                        BitmapImage image = new BitmapImage();
                        image.BeginInit();
                        // OnLoad reads the whole stream at EndInit, so the image no longer depends
                        // on the memory stream afterwards.
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.StreamSource = new System.IO.MemoryStream(picture.CustomerPicture_Picture.ToArray());
                        image.EndInit();
                        imgCustomer.Source = image;
                    }
                }
                // Attachments are read with kind 10, the kind both save paths write, and their
                // count is shown in the button tooltip.
                lstFile = new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().LoadFileAttach(idCustomer, 10);
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Puts a stored number into its list through the add button of its kind (1 mobile,
        /// 2 office, 3 factory, 4 home, 5 fax, as saveTell writes them) and marks it stored.
        /// </summary>
        void LoadTell(CustomerTell tell)
        {
            ListBox list;
            // Kind 5 and any other value not listed go to the fax list.
            switch (tell.CustomerTell_Type)
            {
                case 1:
                    txtMobileInformation.Text = tell.CustomerTell_Tell;
                    btnAddMobile_Click(btnAddMobile, null);
                    list = lstMobile;
                    break;
                case 2:
                    txtTellOffice.Text = tell.CustomerTell_Tell;
                    btnAddTellOffice_Click(btnAddTellOffice, null);
                    list = lstTelloffice;
                    break;
                case 3:
                    txtTellManufacture.Text = tell.CustomerTell_Tell;
                    btnAddTellManufacture_Click(btnAddTellManufacture, null);
                    list = lstTelManufac;
                    break;
                case 4:
                    txtTellHome.Text = tell.CustomerTell_Tell;
                    btnAddTellHome_Click(btnAddTellHome, null);
                    list = lstTellHome;
                    break;
                default:
                    txtFaxInformation.Text = tell.CustomerTell_Tell;
                    btnAddFax_Click(btnAddFax, null);
                    list = lstFax;
                    break;
            }
            // The add handlers append at the end, so the last ucAddTel is the one just added; when
            // there is none, no id is set.
            ucAddTel added = list.Items.OfType<ucAddTel>().LastOrDefault();
            if (added != null)
            {
                added.TelID = tell.CustomerTell_ID;
                added.flag = false;
            }
        }

        private void MethodClose()
        {
            // Closes through the main window that opened the screen, without any save.
            StaticVariable.mainWindows.closeWin(this);
        }

        #endregion

        #region New items of the combo boxes

        /// <summary>
        /// The last item of each of these combo boxes is the "new ..." entry: choosing it opens the
        /// add window of that list (after the access check accessId, when the list has one), reloads
        /// the list and selects what was added (savedId null: the window reports no id).
        /// </summary>
        private void NewItem<TWin>(ComboBox cmb, int? accessId, Func<TWin> open, Action reload, Func<TWin, int> savedId) where TWin : Window
        {
            try
            {
                // Runs on every drop-down close; any item but the last one returns at once, and so
                // does an empty list.
                if (cmb.Items.Count == 0 || cmb.SelectedIndex != cmb.Items.Count - 1)
                    return;
                // Lists given no access id (null) skip the check.
                if (accessId != null && !DataBase.ClassSettings.CheckAccessUser(accessId.Value))
                {
                    // On refusal the selection moves to the first item, so the "new" entry is not
                    // left selected.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    cmb.SelectedIndex = 0;
                    return;
                }
                // Reset before the window opens, so the "new" entry is not left selected when the
                // window adds nothing.
                cmb.SelectedIndex = 0;
                TWin win = open();
                win.ShowDialog();
                // The list is reloaded even when nothing was added, and the reload runs before the
                // id is looked up.
                reload();
                if (savedId != null)
                {
                    int saved = savedId(win);
                    // An id of 0 or less turns into null, and SelectTag then keeps the first item
                    // selected after the reset.
                    SelectTag(cmb, saved > 0 ? saved : (int?)null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void NewCustomerGroup()
        {
            // Customer groups (317) and customer types (392) are the only lists here that check
            // access before their add window opens.
            NewItem(cmbCustomerGroup, 317, () => new winAddCustomerGroup(lstCustomerGroup), LoadcmbCustomerGroup, w => w.idGroupSave);
        }

        private void NewCustomerType()
        {
            NewItem(cmbCustomerType, 392, () => new winAddCustomerType(lstCustomerType), LoadcmbCustomerType, w => w.idCusTypeSave);
        }

        private void NewPostalRegion()
        {
            NewItem(cmbPostRegion, null, () => new winAddPostalRegion(lstPostalRegion), LoadcmbPostal, w => w.idRegionSave);
        }

        private void NewVisitor()
        {
            // The visitor window reports no id, so the first item stays selected after the reload.
            NewItem(cmbVisitors, null, () => new winAddVisitor(), LoadcmbVisitor, null);
        }

        private void NewAccountGroup()
        {
            NewItem(cmbAccountGroup, null, () => new winAddAccountGroup(lstAccountGroup), LoadcmbAccountGroup, w => w.idAccGroupSave);
        }

        private void NewAccountType()
        {
            NewItem(cmbAccountType, null, () => new winAddAccountType(lstAccountType), LoadcmbAccountType, w => w.idAccTypeSave);
        }

        private void NewAccountStatus()
        {
            NewItem(cmbAccountStatus, null, () => new winAddAccountStatus(lstAccountStatus), LoadcmbAccountStatus, w => w.idStatusSave);
        }

        private void NewCurrencyUnit()
        {
            NewItem(cmbCurrencyUnit_CurrencyName, null, () => new winAddCurrencyUnit(lstCurrencyUnit), LoadcmbCurrency, w => w.idCurrencySave);
        }

        /// <summary>
        /// Each of these drop-down handlers only forwards to its New method, which ignores every
        /// item but the last.
        /// </summary>
        private void cmbCustomerType_DropDownClosed(object sender, EventArgs e)
        {
            NewCustomerType();
        }

        private void cmbPostRegion_DropDownClosed(object sender, EventArgs e)
        {
            NewPostalRegion();
        }

        private void cmbVisitors_DropDownClosed(object sender, EventArgs e)
        {
            NewVisitor();
        }

        private void cmbAccountGroup_DropDownClosed(object sender, EventArgs e)
        {
            NewAccountGroup();
        }

        private void cmbAccountType_DropDownClosed(object sender, EventArgs e)
        {
            NewAccountType();
        }

        private void cmbAccountStatus_DropDownClosed(object sender, EventArgs e)
        {
            NewAccountStatus();
        }

        private void cmbCurrencyUnit_CurrencyName_DropDownClosed(object sender, EventArgs e)
        {
            NewCurrencyUnit();
        }

        #endregion

        #region Handlers

        /// <summary>
        /// New-record mode shows the save buttons, edit mode (a loaded person) the edit and delete
        /// buttons; the parent pickers are opened and closed once so their lists are built.
        /// </summary>
        private void ucNewCustomer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only new-record mode hides btnEditPeopleNext; in edit mode its visibility is
                // left as it was.
                if (_Edit)
                {
                    btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    btnSaveCustomer.Visibility = Visibility.Collapsed;
                    btnEditCustomer.Visibility = Visibility.Visible;
                    btnDeleteCustomer.Visibility = Visibility.Visible;
                }
                else
                {
                    btnSaveNewCustomer.Visibility = Visibility.Visible;
                    btnSaveCustomer.Visibility = Visibility.Visible;
                    btnEditCustomer.Visibility = Visibility.Collapsed;
                    btnDeleteCustomer.Visibility = Visibility.Collapsed;
                    btnEditPeopleNext.Visibility = Visibility.Collapsed;
                }
                // The hint texts show the keys that KeyboardShortcut maps to save-and-next and
                // close.
                txbSaveAndNext.Text = KeyboardShortcut.PKSaveNext;
                txbCancel.Text = KeyboardShortcut.PKClose;
                cmbSimpleAccountingParent.IsDropDownOpen = true;
                cmbSimpleAccountingParent.IsDropDownOpen = false;
                cmbAccountingParent.IsDropDownOpen = true;
                cmbAccountingParent.IsDropDownOpen = false;
                // Focus starts on the last name, the one name field CheckErrortypes requires.
                txtLastName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucNewCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key to KeyboardShortcut.KeyOperation; each case acts only in its
                // own mode, so a save key does nothing while editing and the edit key does nothing
                // on a new person.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    // SaveCloseE and SaveNext both save and then open an empty screen (aftersave
                    // 1); SaveCloseF saves and closes.
                    case KeyOperationM.SaveCloseE:
                    case KeyOperationM.SaveNext:
                        if (!_Edit)
                        {
                            SaveCustomer(1);
                            e.Handled = true;
                        }
                        break;
                    case KeyOperationM.SaveCloseF:
                        if (!_Edit)
                        {
                            SaveCustomer(0);
                            e.Handled = true;
                        }
                        break;
                    // Editing by key never moves on to the next person.
                    case KeyOperationM.EditClose:
                        if (_Edit)
                        {
                            EditCustomer(false);
                            e.Handled = true;
                        }
                        break;
                    case KeyOperationM.Delete:
                        // Deleting by key also needs the delete button to be shown, and then runs
                        // the same handler as the button.
                        if (_Edit && btnDeleteCustomer.Visibility == Visibility.Visible)
                        {
                            btnDeleteCustomer_Click_1(btnDeleteCustomer, null);
                            e.Handled = true;
                        }
                        break;
                    // Escape closes the screen without saving or asking, in either mode.
                    case KeyOperationM.EscapeF:
                        MethodClose();
                        e.Handled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdbParent_Checked(object sender, RoutedEventArgs e)
        {
            ChooseCodingKind(1, e);
        }

        private void rdbCoding_Checked(object sender, RoutedEventArgs e)
        {
            ChooseCodingKind(2, e);
        }

        /// <summary>
        /// kind 1 (rdbParent) shows the simple parent picker, kind 2 (rdbCoding) the tree one,
        /// when the settings leave the choice to the screen.
        /// </summary>
        private void ChooseCodingKind(int kind, RoutedEventArgs e)
        {
            try
            {
                // Only with typecoding 1 or 2 and ShowTypeAccounting off do the radio buttons
                // switch pickers; under any other setting the pickers stay as they are, but the
                // float button is still hidden and the close handler still runs.
                if ((typecoding == 1 || typecoding == 2) && !ShowTypeAccounting)
                {
                    typecoding = kind;
                    cmbAccountingParent.Visibility = kind == 2 ? Visibility.Visible : Visibility.Collapsed;
                    cmbSimpleAccountingParent.Visibility = kind == 2 ? Visibility.Collapsed : Visibility.Visible;
                }
                btnPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                // Runs the tree picker's close handler again with the current pick, after the
                // switch.
                cmbAccountingParent_DropDownClosed(cmbAccountingParent, e);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Float coding: the person gets float codes (chosen with btnPrimeryFloatCoding) besides
        /// its account under the accounting parent.
        /// </summary>
        private void PrimeryFloatCoding_Checked(object sender, RoutedEventArgs e)
        {
            // The button stays hidden until float coding is checked; ChooseCodingKind hides it
            // again.
            btnPrimeryFloatCoding.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Picks the float codes of the person from the float codings GetPrimeryFloatCoding lists;
        /// the checked ones are kept in lstfload for the save.
        /// </summary>
        private void btnPrimeryFloatCoding_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The float codings offered for customerid.
                List<csPrimeryFloatCodingDetail> all = new GetContentToFillCommon().GetPrimeryFloatCoding(customerid);
                Window win = new Window()
                {
                    Title = Lang.ChangLanguage("General.FloatCoding", "کدینگ شناور"),
                    Width = 400,
                    Height = 450,
                    FlowDirection = FlowDirection.RightToLeft,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontFamily = FontFamily,
                    FontSize = FontSize
                };
                ListBox list = new ListBox();
                foreach (csPrimeryFloatCodingDetail item in all)
                {
                    // Entries already in lstfload start checked, matched by ParentCoding_Coding,
                    // and each box keeps its item in Tag for the read-back.
                    CheckBox chk = new CheckBox()
                    {
                        Content = item.ParentCoding_Title + " " + item.ParentCoding_Coding,
                        IsChecked = lstfload.Any(a => a.ParentCoding_Coding == item.ParentCoding_Coding),
                        Tag = item
                    };
                    list.Items.Add(chk);
                }
                win.Content = list;
                win.ShowDialog();
                // lstfload is rebuilt from the boxes however the window is closed, so unchecking a
                // box removes that code.
                lstfload = list.Items.OfType<CheckBox>().Where(w => w.IsChecked == true).Select(s => s.Tag as csPrimeryFloatCodingDetail).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the parent-person picker with "has a parent" chosen.
        /// </summary>
        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Index 1 is the "has a parent" choice that SaveCustomer tests.
                cmbParentNum.SelectedIndex = 1;
                cmbParentNum.IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            // Opening the tree picker resets its selection to index 0.
            cmbAccountingParent.SelectedIndex = 0;
        }

        private void cmbSimpleAccountingParent_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 1 of the simple picker opens winAddSimpleAccount; afterwards the list is
                // searched again and the combo goes back to index 0.
                if (cmbSimpleAccountingParent.SelectedIndex == 1)
                {
                    winAddSimpleAccount w = new winAddSimpleAccount();
                    w.FontFamily = FontFamily;
                    w.FontSize = FontSize;
                    w.ShowDialog();
                    ucSimpleParentAccount.SearchCoding();
                    cmbSimpleAccountingParent.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSimpleAccountingParent_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the closed drop-down; an open one is closed only while the search
                // box is empty, so a space can still be typed into a search.
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucSimpleParentAccount.txtSearchCoding.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = false;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = true;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    // Return moves on to the next tab without opening anything.
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSimpleAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // ControlLastLevel checks the picked heading; a null Coding is sent as 0, and with
                // no pick nothing is checked.
                if (ucSimpleParentAccount.SelectCodingSimple != null)
                    ControlLastLevel(ucSimpleParentAccount.SelectCodingSimple.Coding ?? 0, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSimpleAccountingParent_DropDownOpened(object sender, EventArgs e)
        {
            // Focus goes to the search box so typing filters the list at once.
            ucSimpleParentAccount.txtSearchCoding.Focus();
        }

        /// <summary>
        /// The last name is required: Return/Down leave it only when it is filled.
        /// </summary>
        private void txtLastName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Down is blocked as well as Return while the field is empty; any other key hides the
            // hint and goes on to the shared navigation.
            if ((e.Key == Key.Return || e.Key == Key.Down) && txtLastName.Text.Trim() == "")
            {
                txbValidLastName.Visibility = Visibility.Visible;
                e.Handled = true;
                return;
            }
            txbValidLastName.Visibility = Visibility.Collapsed;
            NextPrv_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Mobile numbers take digits only.
        /// </summary>
        private void txtMobile_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Input that contains any non-digit character is rejected whole.
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void cmbProvinceCus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadCities(cmbProvinceCus, LoadcmbCityCus);
        }

        private void cmbProvinceInformation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadCities(cmbProvinceInformation, LoadcmbCityInformation);
        }

        /// <summary>
        /// Fills a city list with the cities of the province chosen in its province combo.
        /// </summary>
        private void LoadCities(ComboBox province, Action<int> loadCities)
        {
            try
            {
                // Province lists have no "new" entry, so their last item is read as a real
                // province; with no valid id the city list is left as it is.
                int? provinceId = TagOf(province, false);
                if (provinceId != null)
                    loadCities(provinceId.Value);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Picks the person's photo from a file and shows it in imgCustomer.
        /// </summary>
        private void btnImage_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                dialog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                if (dialog.ShowDialog() == true)
                {
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad reads the file at EndInit, so the image is fully loaded when it is
                    // shown.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = new Uri(dialog.FileName);
                    image.EndInit();
                    imgCustomer.Source = image;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpBirthDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The picker's date is copied on each key press in it, before the key goes on to
            // navigation.
            BirthDate = dtpBirthDate.SelectedDateTime;
            NextPrv_PreviewKeyDown(sender, e);
        }

        private void dtpDurationDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DurationDate = dtpDurationDate.SelectedDateTime;
            NextPrv_PreviewKeyDown(sender, e);
        }

        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window starts from lstFile and its list replaces lstFile; nothing is written
                // until a save or an edit passes lstFile on.
                winFileAttachment NewFile = new winFileAttachment(lstFile, 0, 0, false);
                NewFile.ShowInTaskbar = true;
                NewFile.Topmost = true;
                NewFile.ShowDialog();
                lstFile = NewFile.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the single-message screen addressed to the person's mobile number.
        /// </summary>
        private void mnuSendSMS_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                fld_MessageProject.ucSingleSendMessage uc = new fld_MessageProject.ucSingleSendMessage();
                // The mobile number is put in the title box of the message screen.
                uc.txtTitle.Text = txtMobile.Text;
                StaticVariable.mainWindows.openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEditPeopleNext_Click(object sender, RoutedEventArgs e)
        {
            // Saves the edit and moves on to the next person by id.
            EditCustomer(true);
        }

        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            // The button saves and closes (aftersave 0).
            SaveCustomer(0);
        }

        /// <summary>
        /// Deletes the loaded person after the access check and a confirmation; the search list it
        /// came from is refreshed.
        /// </summary>
        private void btnDeleteCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // 292 is the delete id, checked before the confirmation is shown.
                if (!DataBase.ClassSettings.CheckAccessUser(292, null))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AreYouSure", "آیا مطمئن هستید ؟") + " " + CustomerName, Lang.ChangLanguage("General.OK", "تایید"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                // DeleteCustomer also receives the name; only on success is the deletion logged,
                // Flag set and the screen closed.
                if (new InsertEditDeleteCustomer().DeleteCustomer(customerid, CustomerName))
                {
                    new DataBase.ClassSettings().SaveLog(292, customerid, null, null);
                    Flag = true;
                    MethodClose();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving, the same as Escape.
            MethodClose();
        }

        #endregion
    }
}
