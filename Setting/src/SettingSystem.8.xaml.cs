/*
 * Payroll settings are edited on this screen and stored as rows that each carry a numeric code, an
 * English name, a flag, an integer value and a numeric value. On load, datagridLoad fills the
 * device IP grid and the combo boxes, then copies each stored setting into its control, reading
 * most by code through ds and overlaying some by name through u. Each save button follows one
 * pattern: look its row up by code, insert it under an English name when absent, otherwise update
 * it by code, then show a message. The IP grid buttons share the btnSaveIpClick field, and save
 * and delete reload the grid afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using OutSourceServic;
using SharedDLL;


namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public  partial class SettingSystem : UserControl
    {
        /// <summary>
        /// These three helpers are created with the control and used by every handler below: ds
        /// returns DataSets by setting code and performs insert and update, u supplies the typed
        /// setting list that is filtered by English name and the single-code lookups, and os
        /// handles device rows, absence-calculation types, the conversion check and
        /// Update_FlagRemain.
        /// </summary>
        SimpleAccording u = new SimpleAccording();
        OutSourceServices os = new OutSourceServices();
        DataServices ds = new DataServices();


        public delegate void UpdateStatusBarEventHandler(string dic);


        /// <summary>
        /// No data is read here; loading waits for UserControl_Loaded_1, so the constructor only
        /// builds the XAML tree.
        /// </summary>
        public SettingSystem()
        {
            InitializeComponent();
        }

        #region UserControl_Loaded
        /// <summary>
        /// The order matters: datagridLoad sets rdoMidThursday and the code 29 controls first,
        /// Manual_thPanel then shows or hides the manual Thursday panel from that radio, and
        /// ShowRdoEfficency_Checked reads code 29 once more. WPF can raise Loaded again when the
        /// control is re-added to a visual tree, which reruns all three steps and overwrites
        /// unsaved edits on the screen.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            datagridLoad();
            Manual_thPanel();
            ShowRdoEfficency_Checked();
        }
        #endregion userControl Loaded
        #region Manual_thPanel
        /// <summary>
        /// Called on load and from rdoMidThursday_Checked. IsChecked is a nullable bool, so only an
        /// explicit true shows the panel, while false or null hides it. Hidden keeps the panel's
        /// layout space, unlike Collapsed, so the surrounding controls don't move when it toggles.
        /// </summary>
        void Manual_thPanel()
        {
            try
            {
                stpManualTh.Visibility = (rdoMidThursday.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #region datagridLoad
        /// <summary>
        /// Every setting block reads its own row, but one try covers them all: any exception, for
        /// example Field&lt;int&gt; or Field&lt;bool&gt; on a DBNull column, stops at the first
        /// failing block, shows its message, and leaves all later controls with their previous
        /// values. The method is also rerun after an IP save or delete, so those clicks reset every
        /// setting control to what the database holds.
        /// </summary>
        private void datagridLoad()
        {
            try
            {
                /////////***  load message behin Dg ***///
                dtgIpList.ItemsSource = ds.PayRoll_SettingSystem_select(2).Tables[0].DefaultView;
                /////////*** device list load ***///
                cmbDeviselistname.ItemsSource = u.TBLDevice_select(3).Tables[0].DefaultView;
                /////////*** remove device **///  FillRemoveDevice
                cmbRemoveDeviceT.ItemsSource = u.TBLDevice_select(3).Tables[0].DefaultView;
                //*** CmbRemovThursday ***//
                cmbRemoveDeviceT.SelectedValuePath = "Device_code";
                // SelectedValue is matched against Device_code, so the code 14 integer assigned
                // further down selects the device with that code; a value with no matching code
                // leaves the combo with no selection.
                cmbRemoveDeviceT.DisplayMemberPath = "Device_name";
                /////////***  load message behin Dg ***////

                cmbTypeAbsentCalc.ItemsSource =
                    os.TypeAbsentCalc_SelectTypeAbsentCalc().Tables[0].DefaultView;

                // The load below sets SelectedValue from the code 31 integer, so that integer must
                // equal some TypeAbsentCalc_Code for a selection to show; with no code 31 row,
                // code 1 is selected.
                cmbTypeAbsentCalc.SelectedValuePath = "TypeAbsentCalc_Code";
                cmbTypeAbsentCalc.DisplayMemberPath = "TypeAbsentCalc_Name";

                ///////***  thursday ***///
                DataTable tblSaveThur = ds.PayRoll_SettingSystem_select(17).Tables[0];
                // Code 17 holds the Thursday pair. With no row, neither control is assigned, so
                // both keep their XAML or previous state.
                if (tblSaveThur.Rows.Count > 0)
                {
                    // When the flag is true the fill-day box is checked, and the radio is checked
                    // only if the first row's integer is 1; a flag of false clears both, which
                    // also hides the manual panel when Manual_thPanel runs next. Example: flag
                    // true with value 0 checks the box and leaves the radio as it was.
                    if (tblSaveThur.Rows[0].Field<bool>("SettingSystem_Flag") == true)
                    {
                        chkThursdayFillDay.IsChecked = true;

                        for (int i = 0; i < tblSaveThur.Rows.Count; i++)
                        {
                            if (tblSaveThur.Rows[0].Field<int>("SettingSystem_CodeValues") == 1)
                            {
                                rdoMidThursday.IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        chkThursdayFillDay.IsChecked = false;
                        rdoMidThursday.IsChecked = false;
                    }
                }
                ///////***  thursday  ***///

                ///////***  Remove from device ***///
                DataSet dsRemoveDevice = ds.PayRoll_SettingSystem_select(14);

                // Code 14 keeps the device choice in its integer and the remove option in its
                // flag; with no row the combo gets 0, which selects nothing unless some device has
                // code 0.
                if (dsRemoveDevice.Tables[0].Rows.Count > 0)
                {
                    cmbRemoveDeviceT.SelectedValue = dsRemoveDevice.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues");
                    chkRemoveFromDevic.IsChecked = dsRemoveDevice.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                else
                {
                    cmbRemoveDeviceT.SelectedValue = 0;
                    chkRemoveFromDevic.IsChecked = false;
                }

                // The by-name overlay can only turn the box on: it assigns just when the named row
                // exists and its flag is true. Example: a code 14 flag of false with a true named
                // row leaves the box checked, and a code 14 flag of true with a false named row
                // also leaves it checked. The same one-way rule holds for the overlays that follow
                // for codes 15, 16, 25 and 29.
                var resultRemoveDeVic = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "deviceenterexitsameremove").ToList();
                if (resultRemoveDeVic.Count > 0 && resultRemoveDeVic[0].SETTINGSYSTEM_FLAG == true)
                {
                    chkRemoveFromDevic.IsChecked = resultRemoveDeVic[0].SETTINGSYSTEM_FLAG;
                }
                ///////***  Remove from device ***///

                ///////***  ThursdayOvertimeeffecency ***///
                DataSet dsThursdayOverTime = ds.PayRoll_SettingSystem_select(15);
                // There's no else here, so without a code 15 row the checkbox keeps its XAML or
                // earlier state.
                if (dsThursdayOverTime.Tables[0].Rows.Count > 0)
                {
                    chkThursdayOverTimeEff.IsChecked = dsThursdayOverTime.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }

                var resultTimeEffOverTime = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag").ToList();
                if (resultTimeEffOverTime.Count > 0 && resultTimeEffOverTime[0].SETTINGSYSTEM_FLAG == true)
                {
                    chkThursdayOverTimeEff.IsChecked = resultTimeEffOverTime[0].SETTINGSYSTEM_FLAG;
                }
                ///////***  ThursdayOvertimeeffecency ***///

                ///////***  billManuallyChange ***///
                DataSet dsBillManuallyChange = ds.PayRoll_SettingSystem_select(16);
                // Code 16 works like code 15: no else, so the box keeps its state when the row is
                // missing, and the name overlay that follows can only check it.
                if (dsBillManuallyChange.Tables[0].Rows.Count > 0)
                {
                    chkBillManualChange.IsChecked = dsBillManuallyChange.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }

                var resultBillManually = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "billChangeManually").ToList();
                if (resultBillManually.Count > 0 && resultBillManually[0].SETTINGSYSTEM_FLAG == true)
                {
                    chkBillManualChange.IsChecked = resultBillManually[0].SETTINGSYSTEM_FLAG;
                }

                ///////***  billManuallyChange ***///
                ///////***  Rebuk And Persuade in bill***///
                DataSet dsrebukAndReword = ds.PayRoll_SettingSystem_select(25);
                // Unlike codes 15 and 16, a missing code 25 row explicitly clears the box.
                if (dsrebukAndReword.Tables[0].Rows.Count > 0)
                {
                    chkrebukAndReword.IsChecked = dsrebukAndReword.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                else
                {
                    chkrebukAndReword.IsChecked = false;
                }

                var resultrebukAndReword = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill").ToList();
                if (resultrebukAndReword.Count > 0 && resultrebukAndReword[0].SETTINGSYSTEM_FLAG == true)
                {
                    chkrebukAndReword.IsChecked = resultrebukAndReword[0].SETTINGSYSTEM_FLAG;
                }
                ///////***  Rebuk And Persuade in bill***///
                ///////***  AbsentTimeEfficency ***///
                DataSet AbsentEfficensy = ds.PayRoll_SettingSystem_select(29);
                // Code 29 keeps minutes in its integer. Zero or less shows 00:00 and any positive
                // count goes through ConvertMinuteToHour; example: a stored 0 or -5 both show
                // 00:00.
                if (AbsentEfficensy.Tables[0].Rows.Count > 0)
                {
                    string AbsentEfficencyMaskTime = AbsentEfficensy.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues").ToString();
                    txtAbsentEfficencyMinute.Text = Convert.ToInt32(AbsentEfficencyMaskTime) <= 0 ? "00:00" : ConvertMinuteToHour(Convert.ToInt32(AbsentEfficencyMaskTime));
                    rdoAbsentEfficency.IsChecked = AbsentEfficensy.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                else
                {
                    txtAbsentEfficencyMinute.Text = "00:00";
                    rdoAbsentEfficency.IsChecked = false;
                }

                // The name overlay for AbsentEfficency can only check the radio, never clear it,
                // and it leaves the minutes text as the code 29 read set it.
                var resultAbsentEfficency = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").ToList();
                if (resultAbsentEfficency.Count > 0 && resultAbsentEfficency[0].SETTINGSYSTEM_FLAG == true)
                {
                    rdoAbsentEfficency.IsChecked = resultAbsentEfficency[0].SETTINGSYSTEM_FLAG;
                }
                ///////***  AbsentTimeEfficency ***///
                ///////***  AbsentTimeEfficentMonth ***///
                DataSet AbsentEfficensyMonth = ds.PayRoll_SettingSystem_select(30);
                // Code 30 shows its integer as plain text. With no row the box shows 00, which
                // btnSaveAbsentinmonth_Click later parses with Convert.ToInt32 to 0.
                if (AbsentEfficensyMonth.Tables[0].Rows.Count > 0)
                {
                    txtAbsentinmonth.Text = (AbsentEfficensyMonth.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues").ToString());
                    rdoAbsentinmonth.IsChecked = AbsentEfficensyMonth.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                else
                {
                    txtAbsentinmonth.Text = "00";
                    rdoAbsentinmonth.IsChecked = false;
                }
                ///////***  AbsentTimeEfficentMonth ***///
                ///////***  PayTypeAbsentCalc ***///
                DataSet PayTypeAbsentCalc = ds.PayRoll_SettingSystem_select(31);
                // Without a code 31 row, code 1 is selected, which is what
                // btnSaveAbsentinmonth_Click stores for code 31 if the user saves without touching
                // the combo.
                if (PayTypeAbsentCalc.Tables[0].Rows.Count > 0)
                {
                    cmbTypeAbsentCalc.SelectedValue = PayTypeAbsentCalc.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues");
                }
                else
                {
                    cmbTypeAbsentCalc.SelectedValue = 1;
                }

                var rdAbsentCalcResult = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayTypeAbsentCalc").ToList();
                // When a row named PayTypeAbsentCalc exists, the code 31 integer is applied to the
                // combo again; the loop after it assigns column 4 text of grid items and runs once
                // per selected item in dtgIpList, so it does nothing when no row is selected.
                if (rdAbsentCalcResult.Count > 0)
                {
                    cmbTypeAbsentCalc.SelectedValue = PayTypeAbsentCalc.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues");

                    for (int i = 0; i < dtgIpList.SelectedItems.Count; i++)
                    {
                        cmbTypeAbsentCalc.SelectedValue =
                            (dtgIpList.Columns[4].GetCellContent(dtgIpList.Items[i]) as TextBlock).Text;
                    }
                }
                ///////*** PayTypeAbsentCalc ***///

                ///////***  DintTerkKardanOverAbsent ***///
                DataSet AbsentOvertimeMinuteDiffrence = ds.PayRoll_SettingSystem_select(32);
                // Code 32 holds a flag only; a missing row clears the box.
                if (AbsentOvertimeMinuteDiffrence.Tables[0].Rows.Count > 0)
                {
                    chkOverAbsentDiffrence.IsChecked = AbsentOvertimeMinuteDiffrence.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                else
                {
                    chkOverAbsentDiffrence.IsChecked = false;
                }

                var AbsentOvertimeMinuteDiffrenceResult = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentOverTimeDiffrence").ToList();
                if (AbsentOvertimeMinuteDiffrenceResult.Count > 0)
                {
                    chkOverAbsentDiffrence.IsChecked = AbsentOvertimeMinuteDiffrence.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
                }
                ///////***  DintTerkKardanOverAbsent ***///
                ///////***  ThursdayWorkingMode ***///
                var ThursdayWorkingMode = u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode").ToList();
                // This setting is looked up only by name. Its integer holds minutes shown as time
                // in txtmaskBefor, and its numeric value goes as text into txtbeformin; with no
                // named row the defaults are 00:00 and 0, and btnSaveTimeTh_Click refuses that 0
                // until a positive count is typed.
                if (ThursdayWorkingMode.Count > 0)
                {
                    string MaskTime = ThursdayWorkingMode[0].SETTINGSYSTEM_CODEVALUES.ToString();
                    txtmaskBefor.Text = Convert.ToInt32(MaskTime) <= 0 ? "00:00" : ConvertMinuteToHour(Convert.ToInt32(MaskTime));
                    txtbeformin.Text = ThursdayWorkingMode[0].SETTINGSYSTEM_VALUESNMRIC.ToString();
                }
                else
                {
                    txtmaskBefor.Text = "00:00";
                    txtbeformin.Text = "0";
                }

                ///////***  ThursdayWorkingMode ***///
            }
            catch (Exception ext)
            {
                SharedDLL.MyMessageBox.ShowError(ext.Message);
            }
        }

        #endregion datagridLoad

        #region btnIpsave_Click
        /// <summary>
        /// Set after a delete or convert. A double-click on the grid or a save with both fields
        /// filled sets it back to false, so the entered IP is inserted.
        /// </summary>
        bool btnSaveIpClick = false;
        /// <summary>
        /// Both empty checks return before the flag or the database is touched. The device check
        /// reads the combo's displayed Text, but the insert sends SelectedValue through
        /// Convert.ToString, which gives an empty string when SelectedValue is null.
        /// </summary>
        private void btnIpsave_Click(object sender, RoutedEventArgs e)
        {
            if (txtIpDevice.Text == "")
            {
                SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgNotExistIP"));
                return;
            }

            if (cmbDeviselistname.Text == "")
            {
                SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgNotExistDevice"));
                return;
            }

            btnSaveIpClick = false;
            if (btnSaveIpClick == false)
            {

                try
                {

                    // The typed IP and the device code go to SettingSystemDevice_Insert as
                    // strings; what happens to an IP already in the grid is up to that method, and
                    // any exception it throws is caught just below.
                    os.SettingSystemDevice_Insert(Convert.ToString(txtIpDevice.Text), Convert.ToString(cmbDeviselistname.SelectedValue));

                    SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));

                }
                catch (Exception ex)
                {

                    // A failed insert is reported through ShowInformation with the exception text
                    // after a line break; the method then continues to the reload below instead of
                    // returning.
                    SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgNotExistSave") + " \r\n" + ex.Message);

                }
            }

            // Runs whether or not the insert succeeded, so the grid always reflects the
            // database after a click.
            datagridLoad();

            // Inputs are cleared after the reload on success and failure alike, so a rejected
            // entry has to be typed again.
            txtIpDevice.Text = "";
            cmbDeviselistname.SelectedValue = 0;

        }
        #endregion btnIpsave_Click
        #region dtgIpList_MouseDoubleClick
        /// <summary>
        /// Copies a selected row into the entry fields so it can be saved again. With several rows
        /// selected the loop overwrites the fields on each pass, so the last selected item is what
        /// ends up shown. Column 0 supplies the IP text and column 2 the device code, which is
        /// handed to the combo as its SelectedValue.
        /// </summary>
        private void dtgIpList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            btnSaveIpClick = false;
            if (dtgIpList.SelectedItems.Count > 0)
            {
                for (int i = 0; i < dtgIpList.SelectedItems.Count; i++)
                {
                    string ipAdress = (dtgIpList.Columns[0].GetCellContent(dtgIpList.SelectedItems[i]) as TextBlock).Text;
                    string deviceCode = (dtgIpList.Columns[2].GetCellContent(dtgIpList.SelectedItems[i]) as TextBlock).Text;
                    txtIpDevice.Text = ipAdress;
                    cmbDeviselistname.SelectedValue = deviceCode;
                }

            }
        }
        #endregion dtgIpList_MouseDoubleClick
        #region btnDelete_Click
        private void btndelete_Click(object sender, RoutedEventArgs e)
        {
            // This is set before any check. btnIpsave_Click clears it again before inserting.
            btnSaveIpClick = true;
            // With no selected row nothing happens at all, not even a message.
            if (dtgIpList.SelectedItems.Count > 0)
            {
                // After Yes, column 0 of each selected row is sent to SettingSystemDevice_Delete,
                // then the success message shows, the grid reloads and the entry fields clear.
                // Declining shows the str_MsgNotExistDelete text and deletes nothing.
                if (SharedDLL.MyMessageBox.ShowYesNo(MyResource.GetResourceValue("str_MsgWarningDelete")) == Wind.PublicForms.DialogResult.Yes)
                {
                    for (int i = 0; i < dtgIpList.SelectedItems.Count; i++)
                    {
                        // Column 0 is read as the IP here, the same column
                        // dtgIpList_MouseDoubleClick copies into the IP box.
                        string IP = (dtgIpList.Columns[0].GetCellContent(dtgIpList.SelectedItems[i]) as TextBlock).Text;
                        os.SettingSystemDevice_Delete(IP);
                    }
                    SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgSuccessDelete"));

                    datagridLoad();
                    txtIpDevice.Text = "";
                    cmbDeviselistname.SelectedValue = 0;

                    for (int i = 0; i < dtgIpList.SelectedItems.Count; i++)
                    {

                        string IP = (dtgIpList.Columns[0].GetCellContent(dtgIpList.SelectedItems[i]) as TextBlock).Text;
                        os.SettingSystemDevice_Delete(IP);
                    }
                }
                else
                {
                    SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgNotExistDelete"));
                }
            }
        }
        #endregion btnDelete_Click
        #region btnConvert_Click

        /// <summary>
        /// A selection is required to start, but the scan below walks every grid item, not only the
        /// selected ones. Here column 0 is read as a numeric code and column 1 as an IP, and rows
        /// are matched pairwise through O_TBLS_DataGet.
        /// </summary>
        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            btnSaveIpClick = true;
            if (dtgIpList.SelectedItems.Count > 0)
            {
                try
                {
                for (int i = 0; i < dtgIpList.SelectedItems.Count; i++)
                {
                    // The local address is the first entry Dns.GetHostAddresses returns for this
                    // host's name; that list can hold IPv4 and IPv6 entries in an order set by the
                    // system's resolver, so the comparison below depends on which one comes first.
                    string ipOld = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName())[0].ToString();

                    // The count is taken once before the scan; the grid isn't reloaded while it
                    // runs, so the count stays in step with the items being read.
                    int count = dtgIpList.Items.Count;
                    for ( i = 0; i < count; i++)
                    {
                       // Column 0 must hold an integer. Text that doesn't parse throws
                       // FormatException, which stops the conversion with an error message.
                       long code = Convert.ToInt64((dtgIpList.Columns[0].GetCellContent(dtgIpList.Items[i]) as TextBlock).Text);
                       string ip = (dtgIpList.Columns[1].GetCellContent(dtgIpList.Items[i]) as TextBlock).Text;

                        // A row whose column 1 equals the local address is skipped as the first
                        // member of a pair but still appears as the second. Each other row is
                        // paired with every row, itself included; example: three rows with one
                        // local give 2 × 3 = 6 calls when all succeed.
                        if (ipOld == ip)
                        {
                            continue;
                        }

                        for (int j = 0; j < dtgIpList.Items.Count; j++)
                        {
                            // The inner loop parses column 0 of every row as well, so a
                            // non-numeric code in any row, not only the outer one, ends the scan
                            // through the FormatException handler.
                            long code2 = Convert.ToInt64((dtgIpList.Columns[0].GetCellContent(dtgIpList.Items[j]) as TextBlock).Text);
                            string ip2 = (dtgIpList.Columns[1].GetCellContent(dtgIpList.Items[j]) as TextBlock).Text;

                            bool result = os.O_TBLS_DataGet(code, code2, ip, ip2);

                            // The first false result ends the scan with an error, so earlier pairs
                            // have already been sent and later ones are not tried; no success
                            // message follows.
                            if (result == false)
                            {
                                SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgErorConvertData"));
                                return;
                            }
                        }
                    }
                }
                }
                catch (FormatException)
                {
                    SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgErorConvertData"));
                    return;
                }
                // Reached only when every pair returned true; with no selection the method shows
                // nothing.
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessConvertData"));
            }
        }
        #endregion btnConvert_Click
        #region chkThursdayFillDay_Click

        /// <summary>
        /// Checked fires both on clicks and when datagridLoad sets the radio in code, so the manual
        /// panel follows the stored value as well as the user.
        /// </summary>
        private void rdoMidThursday_Checked(object sender, RoutedEventArgs e)
        {
            Manual_thPanel();
        }
        /// <summary>
        /// One row holds both Thursday controls: the fill-day box as the flag and the mid-Thursday
        /// radio as the integer, 1 when checked and 0 otherwise. Example: box and radio both
        /// checked save flag true and 1, which the load turns back into both checked; box unchecked
        /// with radio checked saves false and 1, and the load then clears both because the flag is
        /// false.
        /// </summary>
        private async void btnMidThursday_Click(object sender, RoutedEventArgs e)
        {
            // Existence is decided by the code 17 select; the first save inserts under the name
            // ThursDayCheck and every later save updates code 17.
            DataSet dsThurDay = ds.PayRoll_SettingSystem_select(17);
            if (dsThurDay.Tables[0].Rows.Count == 0)
            {
                ds.PayRoll_SettingSystem_insert("ThursDayCheck", chkThursdayFillDay.IsChecked == true,rdoMidThursday.IsChecked==true ? 1 : 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkThursdayFillDay.IsChecked == true, 17,rdoMidThursday.IsChecked==true ? 1 : 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }

        #endregion chkThursdayFillDay_Click
        #region btnSaveTimeTh_Click
        /// <summary>
        /// A minute count of zero or below is refused on both the insert and update paths. Empty or
        /// non-numeric text is refused the same way, so nothing is saved.
        /// </summary>
        private void btnSaveTimeTh_Click(object sender, RoutedEventArgs e)
        {
            DataSet dsSaveTimeTh = ds.PayRoll_SettingSystem_select(18);
            int beforeMin;
            if (dsSaveTimeTh.Tables[0].Rows.Count == 0)
            {
                if (!int.TryParse(txtbeformin.Text, out beforeMin) || beforeMin <= 0)
                {
                    SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgNotZeroTimeTh"));
                }
                else
                {
                    // The time box goes through ConvertHourToMin into the integer, while the
                    // validated minute count goes into the numeric value; example: txtbeformin 15
                    // is stored as 15.0. The flag is false on both paths.
                    ds.PayRoll_SettingSystem_insert("TimeTh", false, ConvertHourToMin(txtmaskBefor.Text),Convert.ToDouble(txtbeformin.Text));
                    SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
                }
            }
            else
            {
                if (!int.TryParse(txtbeformin.Text, out beforeMin) || beforeMin <= 0)
                {
                    SharedDLL.MyMessageBox.ShowError(MyResource.GetResourceValue("str_MsgNotZeroTimeTh"));
                }
                else
                {
                    ds.PayRoll_SettingSystem_update(false, 18, ConvertHourToMin(txtmaskBefor.Text), Convert.ToDouble(txtbeformin.Text));
                    SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
                }
            }
        }
        #endregion btnSaveTimeTH_Click

        #region chkRemoveFromDevic_Checked
        /// <summary>
        /// Existence is checked with code 14, the code the load step reads along with the name
        /// deviceenterexitsameremove.
        /// </summary>
        private void btnSaveDeviceremov_Click(object sender, RoutedEventArgs e)
        {
            DataSet dsRemoveDevice = ds.PayRoll_SettingSystem_select(14);

            if (dsRemoveDevice.Tables[0].Rows.Count == 0)
            {
                // Convert.ToInt32 of a null SelectedValue gives 0, so saving with no device chosen
                // stores 0, which the load then hands back to the combo as its SelectedValue.
                ds.PayRoll_SettingSystem_insert("deviceenterexitsameremove", chkRemoveFromDevic.IsChecked == true, Convert.ToInt32(cmbRemoveDeviceT.SelectedValue), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkRemoveFromDevic.IsChecked == true, 14, Convert.ToInt32(cmbRemoveDeviceT.SelectedValue), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }

        #endregion

        #region btnThursdayOverTimeEff_Click
        /// <summary>
        /// This checks and updates code 15. The load step reads the overtime flag from code 15 and
        /// the name ThursdayEffecencyOvertimeFlag.
        /// </summary>
        private void btnThursdayOverTimeEff_Click(object sender, RoutedEventArgs e)
        {
            DataSet dsThursdayOverTime = ds.PayRoll_SettingSystem_select(15);

            if (dsThursdayOverTime.Tables[0].Rows.Count == 0)
            {
                // Only the checkbox is saved here; both numeric slots are 0, and a null IsChecked
                // saves false like an unchecked box.
                ds.PayRoll_SettingSystem_insert("ThursdayOvertimeeffecence", chkThursdayOverTimeEff.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkThursdayOverTimeEff.IsChecked == true, 15, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnThursdayOverTimeEff_Click
        #region btnBillManualChange_Click
        /// <summary>
        /// This checks and updates code 16. The load step reads code 16 and the name
        /// billChangeManually.
        /// </summary>
        private void btnBillManualChange_Click(object sender, RoutedEventArgs e)
        {
            DataSet dsBillManuallyChange = ds.PayRoll_SettingSystem_select(16);

            if (dsBillManuallyChange.Tables[0].Rows.Count == 0)
            {
                // Flag-only save; the first click inserts under billmanuallyChange and later
                // clicks update code 16.
                ds.PayRoll_SettingSystem_insert("billmanuallyChange", chkBillManualChange.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkBillManualChange.IsChecked == true, 16, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnBillManualChange_Click
        #region btnrebukAndReword_Click
        /// <summary>
        /// Rereads code 29 each time this radio becomes checked, so any unsaved text in
        /// txtAbsentEfficencyMinute is replaced by the stored minutes.
        /// </summary>
        private void rdoAbsentEfficency_Checked(object sender, RoutedEventArgs e)
        {
            ShowRdoEfficency_Checked();
        }

        /// <summary>
        /// The stored flag is ORed with the radio's current state, so this method can check the
        /// radio but never clears it; with no code 29 row only the text is reset to 00:00. When a
        /// call here makes the radio become checked, its Checked event calls this method once more,
        /// and that second pass assigns true again, which raises no further event.
        /// </summary>
        void ShowRdoEfficency_Checked()
        {
            DataSet Absent = ds.PayRoll_SettingSystem_select(29);

            if (Absent.Tables[0].Rows.Count>0)
            {
                int AbsentEfficencyMaskTime = Absent.Tables[0].Rows[0].Field<int>("SettingSystem_CodeValues");
                txtAbsentEfficencyMinute.Text = Convert.ToInt32(AbsentEfficencyMaskTime) <= 0 ? "00:00" : ConvertMinuteToHour(AbsentEfficencyMaskTime);
                rdoAbsentEfficency.IsChecked = rdoAbsentEfficency.IsChecked == true || Absent.Tables[0].Rows[0].Field<bool>("SettingSystem_Flag");
            }
            else
            {
                txtAbsentEfficencyMinute.Text = "00:00";
            }
        }
        /// <summary>
        /// Saved under code 25. The load step reads code 25 and the name
        /// RebukAndPersuadeDetailInbill.
        /// </summary>
        private void btnrebukAndReword_Click(object sender, RoutedEventArgs e)
        {
            DataSet dsrebukAndReword = ds.PayRoll_SettingSystem_select(25);

            if (dsrebukAndReword.Tables[0].Rows.Count == 0)
            {
                // Flag-only save of the rebuke checkbox; the insert uses the name rebukAndReword
                // and later saves update code 25.
                ds.PayRoll_SettingSystem_insert("rebukAndReword", chkrebukAndReword.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkrebukAndReword.IsChecked == true, 25, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnrebukAndReword_Click

        #region btnSaveAbsentefficency_Click
        
        /// <summary>
        /// Each keystroke's text is tested alone and rejected unless every character is a digit or
        /// a colon; setting Handled stops the character from reaching the box. Example: typing 1,
        /// 2, :, 3, 0 builds 12:30, while a typed letter is dropped.
        /// </summary>
        void txtAbsentEfficencyMinute_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !new Regex(@"^[0-9:]+$").IsMatch(e.Text);
        }
        
        void txtAbsentEfficencyMinute_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        /// <summary>
        /// Only a negative minute count is refused, so 00:00 passes and is stored as 0, which the
        /// load shows as 00:00 again. ConvertHourToMin runs on the same text for the check and
        /// again for each saved value.
        /// </summary>
        private void btnSaveAbsentefficency_Click(object sender, RoutedEventArgs e)
        {
            if (ConvertHourToMin(txtAbsentEfficencyMinute.Text) < 0)
            {
                MyMessageBox.ShowError(MyResource.GetResourceValue("messCannotZero"));
                return;
            }

            DataSet AbsentEfficency = ds.PayRoll_SettingSystem_select(29);

            if (AbsentEfficency.Tables[0].Rows.Count == 0)
            {
                var result = ds.PayRoll_SettingSystem_insert("AbsentEfficency", rdoAbsentEfficency.IsChecked == true, ConvertHourToMin(txtAbsentEfficencyMinute.Text), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(rdoAbsentEfficency.IsChecked == true, 29, ConvertHourToMin(txtAbsentEfficencyMinute.Text), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveAbsentefficency_Click
        #region btnDirkardEfficence_Click
        /// <summary>
        /// Checking this radio clears rdoAbsentinmonth, so after a click here the two can't both
        /// look selected.
        /// </summary>
        private void rdoDirkardEfficence_Checked(object sender, RoutedEventArgs e)
        {
            if (rdoDirkardEfficence.IsChecked == true)
            {
                rdoAbsentinmonth.IsChecked = false;
            }
        }

        private void btnDirkardEfficence_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion btnDirkardEfficence_Click
        #region btnSaveAbsentinmonth_Click
        /// <summary>
        /// Two settings are saved from one click: code 30 with the radio as flag and the text as
        /// count, and code 31 with the combo's type code and a flag that is always true. Both
        /// selects run before any write, so each insert-or-update choice reflects the rows present
        /// when the button was clicked.
        /// </summary>
        private void btnSaveAbsentinmonth_Click(object sender, RoutedEventArgs e)
        {
            DataSet AbsentinmonthSetting = ds.PayRoll_SettingSystem_select(30);
            DataSet PayTypeAbsentCalc = ds.PayRoll_SettingSystem_select(31);
            if (AbsentinmonthSetting.Tables[0].Rows.Count == 0)
            {
                // Convert.ToInt32 throws FormatException on empty or non-numeric text before
                // anything is written; the load default 00 parses to 0.
                ds.PayRoll_SettingSystem_insert("AbsentInMonth", rdoAbsentinmonth.IsChecked == true, Convert.ToInt32(txtAbsentinmonth.Text), 0);
                if (PayTypeAbsentCalc.Tables[0].Rows.Count == 0)
                {
                    ds.PayRoll_SettingSystem_insert("PayTypeAbsentCalc", true, Convert.ToInt32(cmbTypeAbsentCalc.SelectedValue), 0);
                }
                else
                {
                    // Update_FlagRemain(true) runs only when code 31 was updated, not when it was
                    // inserted.
                    ds.PayRoll_SettingSystem_update(true, 31, Convert.ToInt32(cmbTypeAbsentCalc.SelectedValue), 0);

                    os.Update_FlagRemain(true);
                }
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                // When code 30 already exists, code 31 is updated without the row check used on
                // the insert path, and Update_FlagRemain(true) follows both updates.
                ds.PayRoll_SettingSystem_update(rdoAbsentinmonth.IsChecked == true, 30, Convert.ToInt32(txtAbsentinmonth.Text), 0);
                ds.PayRoll_SettingSystem_update(true, 31, Convert.ToInt32(cmbTypeAbsentCalc.SelectedValue), 0);


                os.Update_FlagRemain(true);

                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveAbsentinmonth_Click
        #region btnOverAbsentDiffrence_Click
        private void btnOverAbsentDiffrence_Click(object sender, RoutedEventArgs e)
        {
            // From here on, existence is checked with the typed single-row lookup by code rather
            // than a DataSet. SingleOrDefault returns null for no row and throws
            // InvalidOperationException when more than one row comes back.
            PayRollSettingSystem_Select_SettingSystem_code_Result AbsentMinuteDiffrence = u.PayRoll_SettingSystem_select_SettingSystem_code(32).SingleOrDefault();
            if (AbsentMinuteDiffrence == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("AbsentOverTimeDiffrence", chkOverAbsentDiffrence.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkOverAbsentDiffrence.IsChecked == true, 32, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnOverAbsentDiffrence_Click
        #region btnSaveStartMonth_Click
        /// <summary>
        /// Keyboard text is limited to digits; the save's Convert.ToInt32 still throws
        /// FormatException on an empty box.
        /// </summary>
        private void txtStartMonth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !new Regex(@"^[0-9]+$").IsMatch(e.Text);
        }
        private void btnSaveStartMonth_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultStartMonth = u.PayRoll_SettingSystem_select_SettingSystem_code(33).SingleOrDefault();
            if (resultStartMonth == null)
            {
                // The day number goes into the integer slot; example: box checked with text 5
                // saves flag true and 5 under the name StartDayMonth, and later saves update code
                // 33.
                int ins = ds.PayRoll_SettingSystem_insert("StartDayMonth", chkStartMonth.IsChecked == true, Convert.ToInt32(txtStartMonth.Text), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkStartMonth.IsChecked == true, 33, Convert.ToInt32(txtStartMonth.Text), 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveStartMonth_Click
        #region btnNahariAbsent_Click
        private void btnNahariAbsent_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultNahariAbsent = u.PayRoll_SettingSystem_select_SettingSystem_code(34).SingleOrDefault();
            if (resultNahariAbsent == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("AbsentNahari", chkNahariAbsent.IsChecked == true, 0, Convert.ToDouble(txtNahariAbsent.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkNahariAbsent.IsChecked == true, 34, 0, Convert.ToDouble(txtNahariAbsent.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnNahariAbsent_Click
        #region btnCalcBillMonthName_Click
        /// <summary>
        /// Flag-only setting under code 35, first inserted as calcBillMonthName.
        /// </summary>
        private void btnCalcBillMonthName_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCalcBillMonthName = u.PayRoll_SettingSystem_select_SettingSystem_code(35).SingleOrDefault();
            if (resultCalcBillMonthName == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("calcBillMonthName", chkCalcBillMonthName.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkCalcBillMonthName.IsChecked == true, 35, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCalcBillMonthName_Click
        #region btnSaveleavtime_Click
        /// <summary>
        /// This handler and rdosaveleavedays_Checked clear each other's radio, so after a click on
        /// either only one of the two is checked.
        /// </summary>
        private void rdoSaveleavtime_Checked(object sender, RoutedEventArgs e)
        {
            if (rdoSaveleavtime.IsChecked == true)
            {
                rdosaveleavedays.IsChecked = false;
            }
        }

        /// <summary>
        /// Existence is decided by finding the name LeaveFormatInBill in the full list from u; a
        /// missing row is inserted under that name with the time radio as flag, and an existing one
        /// is updated through code 116.
        /// </summary>
        private void btnSaveleavtime_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultisleavtime = u.PayRoll_SettingSystem_select_SettingSystem_code(36).SingleOrDefault();
            var resultLeaveFormatInBill= u.PayRoll_SettingSystem_select()
                .Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill").ToList();
            if (resultLeaveFormatInBill.Count==0)
            {
                int ins = ds.PayRoll_SettingSystem_insert("LeaveFormatInBill", rdoSaveleavtime.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(rdoSaveleavtime.IsChecked == true, 116, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveleavtime_Click
        #region btnsaveleavedays_Click
        private void rdosaveleavedays_Checked(object sender, RoutedEventArgs e)
        {
            if (rdosaveleavedays.IsChecked == true)
            {
                rdoSaveleavtime.IsChecked = false;
            }
        }

        private void btnsaveleavedays_Click(object sender, RoutedEventArgs e)
        {
            // Existence here is checked by code 37; a missing row is inserted under the name
            // LeaveFormatInBill with the days radio as flag, and an existing one is updated
            // through code 117.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultisleavday = u.PayRoll_SettingSystem_select_SettingSystem_code(37).SingleOrDefault();

            if (resultisleavday == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("LeaveFormatInBill", rdosaveleavedays.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(rdosaveleavedays.IsChecked == true, 117, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnsaveleavedays_Click
        #region btnoverInBon_Click
        private void btnoverInBon_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting; the lookup and update both use code 38, and the insert uses the
            // name overInBon.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultoverInBon = u.PayRoll_SettingSystem_select_SettingSystem_code(38).SingleOrDefault();
            if (resultoverInBon == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("overInBon", chkoverInBon.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkoverInBon.IsChecked == true, 38, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnoverInBon_Click
        #region btnflowYearLeavAndYears_Click
        private void btnflowYearLeavAndYears_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 39; an indeterminate checkbox saves false because only
            // an explicit true counts.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultflowYearLeav = u.PayRoll_SettingSystem_select_SettingSystem_code(39).SingleOrDefault();
            if (resultflowYearLeav == null)
            {
                ds.PayRoll_SettingSystem_insert("flowYearLeav", chkflowYearLeavAndYears.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkflowYearLeavAndYears.IsChecked == true, 39, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnflowYearLeavAndYears_Click
        #region btnPayFromBill_Click
        /// <summary>
        /// Only the update path calls Update_FlagRemain, and it passes the opposite of the
        /// checkbox: unchecked sends true, checked sends false. The first save, which inserts,
        /// makes no such call.
        /// </summary>
        private void btnPayFromBill_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultPayFromBill = u.PayRoll_SettingSystem_select_SettingSystem_code(40).SingleOrDefault();
            if (resultPayFromBill == null)
            {
                ds.PayRoll_SettingSystem_insert("CreditFromBill", chkPayFromBill.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkPayFromBill.IsChecked == true, 40, 0, 0);
                os.Update_FlagRemain(chkPayFromBill.IsChecked == false);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnPayFromBill_Click
        #region btnSaveTwoInOutBetweenHour_Click
        /// <summary>
        /// Shared digit-only filter for integer boxes; it can't catch an empty box, so the save
        /// handlers test for empty text themselves.
        /// </summary>
        private void txtInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !new Regex(@"^[0-9]+$").IsMatch(e.Text);
        }
        private void btnSaveTwoInOutBetweenHour_Click(object sender, RoutedEventArgs e)
        {
            // Both boxes must be filled and not both 0; one 0 with the other non-zero passes.
            // Minutes are hours × 60 plus minutes, so 1 and 30 give 90, and 0 and 45 give 45.
            if (txtTwoInOutBetweenHour.Text == "" || txtTwoInOutBetweenmin.Text == "" || (txtTwoInOutBetweenHour.Text == "0" && txtTwoInOutBetweenmin.Text == "0"))
            {
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgMustFillMinuteLunch"));
                return;
            }
            int Min = ((Convert.ToInt32(txtTwoInOutBetweenHour.Text) * 60) + Convert.ToInt32(txtTwoInOutBetweenmin.Text));
            PayRollSettingSystem_Select_SettingSystem_code_Result resultTwoInOutBetweenHour = u.PayRoll_SettingSystem_select_SettingSystem_code(41).SingleOrDefault();
            if (resultTwoInOutBetweenHour == null)
            {
                ds.PayRoll_SettingSystem_insert("TwoInOutBetwinMin", chkTwoInOutBetween.IsChecked == true, Min, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkTwoInOutBetween.IsChecked == true, 41, Min, 0);
                // As in btnPayFromBill_Click, Update_FlagRemain gets the opposite of the checkbox
                // and runs only on the update path.
                os.Update_FlagRemain(chkTwoInOutBetween.IsChecked == false);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveTwoInOutBetweenHour_Click

        #region btnSanavatRounding_Click
        /// <summary>
        /// There's no checkbox here: the flag is always false and the integer is 1 when
        /// rdoSanavatRoundingup is checked and 0 otherwise, so any other choice in that group saves
        /// 0.
        /// </summary>
        private void btnSanavatRounding_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultSanavatRounding = u.PayRoll_SettingSystem_select_SettingSystem_code(42).SingleOrDefault();
            if (resultSanavatRounding == null)
            {
                ds.PayRoll_SettingSystem_insert("SanavatRounding", false, rdoSanavatRoundingup.IsChecked == true ? 1 : 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(false, 42, rdoSanavatRoundingup.IsChecked == true ? 1 : 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSanavatRounding_Click
        #region btnSaveTwoInOutBetweenHourAll_Click
        private void btnSaveTwoInOutBetweenHourAll_Click(object sender, RoutedEventArgs e)
        {
            // Same validation and minute calculation as btnSaveTwoInOutBetweenHour_Click, reading
            // the same two boxes, but saved under code 43 with its own checkbox; example: 2 and 0
            // store 120.
            if ((txtTwoInOutBetweenHour.Text == "" || txtTwoInOutBetweenmin.Text == "") || (txtTwoInOutBetweenHour.Text == "0" && txtTwoInOutBetweenmin.Text == "0"))
            {
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgMustFillMinuteLunch"));
                return;
            }
            int Min = (Convert.ToInt32(txtTwoInOutBetweenHour.Text) * 60) + Convert.ToInt32(txtTwoInOutBetweenmin.Text);
            PayRollSettingSystem_Select_SettingSystem_code_Result resultTwoInOutBetweenHourAll = u.PayRoll_SettingSystem_select_SettingSystem_code(43).SingleOrDefault();
            if (resultTwoInOutBetweenHourAll == null)
            {
                ds.PayRoll_SettingSystem_insert("TwoInOutBetwinMinAll", chkTwoInOutBetweenAll.IsChecked == true, Min, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkTwoInOutBetweenAll.IsChecked == true, 43, Min, 0);
                os.Update_FlagRemain(chkTwoInOutBetweenAll.IsChecked == false);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveTwoInOutBetweenHourAll_Click
        #region btnSaveDirkardJarimeh_Click
        private void btnSaveDirkardJarimeh_Click(object sender, RoutedEventArgs e)
        {
            if ((txtDirkardJarimehfeePerMin.Text == "" || txtDirkardJarimehMaxValue.Text == "") || (txtDirkardJarimehfeePerMin.Text == "0" && txtDirkardJarimehMaxValue.Text == "0"))
            {
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgMufFillOffensrAndMaxValue"));
                return;
            }
            PayRollSettingSystem_Select_SettingSystem_code_Result resultDirkardJarimeh = u.PayRoll_SettingSystem_select_SettingSystem_code(44).SingleOrDefault();
            if (resultDirkardJarimeh == null)
            {
                ds.PayRoll_SettingSystem_insert("GarfJarimeh", chkDirkardJarimeh.IsChecked == true, Convert.ToInt32(txtDirkardJarimehfeePerMin.Text), Convert.ToDouble(txtDirkardJarimehMaxValue.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkDirkardJarimeh.IsChecked == true, 44, Convert.ToInt32(txtDirkardJarimehfeePerMin.Text), Convert.ToDouble(txtDirkardJarimehMaxValue.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnSaveDirkardJarimeh_Click
        #region btnPayDeductInsurancePerDayWorking_Click
        private void btnPayDeductInsurancePerDayWorking_Click(object sender, RoutedEventArgs e)
        {
            PayRollSettingSystem_Select_SettingSystem_code_Result resultPayDeductInsurancePerDayWorking = u.PayRoll_SettingSystem_select_SettingSystem_code(45).SingleOrDefault();
            if (resultPayDeductInsurancePerDayWorking == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("payInsperdayworking", chkPayDeductInsurancePerDayWorking.IsChecked == true, 0, 0);
                // The checkbox is cleared right after either save, so the screen no longer shows
                // the value just stored.
                chkPayDeductInsurancePerDayWorking.IsChecked = false;
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkPayDeductInsurancePerDayWorking.IsChecked == true, 45, 0, 0);
                chkPayDeductInsurancePerDayWorking.IsChecked = false;
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnPayDeductInsurancePerDayWorking_Click
        #region btnCyclicInOutDeviceSet_Click
        private void btnCyclicInOutDeviceSet_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting; lookup and update use code 46 and the insert uses the name
            // CyclicInOutDeviceSet.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCyclicInOutDeviceSet = u.PayRoll_SettingSystem_select_SettingSystem_code(46).SingleOrDefault();
            if (resultCyclicInOutDeviceSet == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("CyclicInOutDeviceSet", chkCyclicInOutDeviceSet.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkCyclicInOutDeviceSet.IsChecked == true, 46, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCyclicInOutDeviceSet_Click
        #region btnJazbRozkarkard_Click
        private void btnJazbRozkarkard_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 49; only an explicit true from IsChecked saves true.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultJazbRozkarkard = u.PayRoll_SettingSystem_select_SettingSystem_code(49).SingleOrDefault();
            if (resultJazbRozkarkard == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("JazbRozkarkard", chkJazbRozkarkard.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkJazbRozkarkard.IsChecked == true, 49, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnJazbRozkarkard_Click
        #region btnREmainLeavAllBill_Click
        private void btnREmainLeavAllBill_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 51, first inserted as REmainLeavAllBill.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultREmainLeavAllBill = u.PayRoll_SettingSystem_select_SettingSystem_code(51).SingleOrDefault();
            if (resultREmainLeavAllBill == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("REmainLeavAllBill", chkREmainLeavAllBill.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkREmainLeavAllBill.IsChecked == true, 51, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnREmainLeavAllBill_Click
        #region btnCalcYearsMore1year_Click
        private void btnCalcYearsMore1year_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 53; later clicks update the same code that the lookup
            // checks.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCalcYearsMore1year = u.PayRoll_SettingSystem_select_SettingSystem_code(53).SingleOrDefault();
            if (resultCalcYearsMore1year == null)
            {    int ins = ds.PayRoll_SettingSystem_insert("CalcYearsMore1year", chkCalcYearsMore1year.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkCalcYearsMore1year.IsChecked == true, 53, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCalcYearsMore1year_Click
        #region btnShowRemainInSaderShodeh_Click
         
        private void btnShowRemainInSaderShodeh_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 54, first inserted as ShowRemainFlag.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCalcYearsMore1year = u.PayRoll_SettingSystem_select_SettingSystem_code(54).SingleOrDefault();
            if (resultCalcYearsMore1year == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("ShowRemainFlag", chkShowRemainInSaderShode.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkShowRemainInSaderShode.IsChecked == true, 54, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnShowRemainInSaderShodeh_Click
        #region btnCalculateEstelagi_Click
        private void btnCalculateEstelagi_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 55; as with the other lookups, more than one code 55
            // row makes SingleOrDefault throw before anything is saved.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultavd = u.PayRoll_SettingSystem_select_SettingSystem_code(55).SingleOrDefault();
            if (resultavd == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("CalculatEstelagi", chkCalculateEstelagi.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkCalculateEstelagi.IsChecked == true, 55, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCalculateEstelagi_Click
        #region btnCalculateinsurance_Click
        private void btnCalculateinsurance_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 56, first inserted as CalculatInsurance.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCalculateinsurance = u.PayRoll_SettingSystem_select_SettingSystem_code(56).SingleOrDefault();
            if (resultCalculateinsurance == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("CalculatInsurance", chkCalculateInsurance.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                 int upd = ds.PayRoll_SettingSystem_update(chkCalculateInsurance.IsChecked == true, 56, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCalculateinsurance_Click
        #region btnOnlyChildernRight_Click
        private void btnOnlyChildernRight_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 57, first inserted as OnlyChildernRight.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultOnlyChildernRight = u.PayRoll_SettingSystem_select_SettingSystem_code(57).SingleOrDefault();
            if (resultOnlyChildernRight == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("OnlyChildernRight", chkOnlyChildernRight.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                 int upd = ds.PayRoll_SettingSystem_update(chkOnlyChildernRight.IsChecked == true, 57, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnOnlyChildernRight_Click
        #region btnCalculateTax_Click
        private void btnCalculateTax_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 58, first inserted as CalculateTax.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultCalculateTax = u.PayRoll_SettingSystem_select_SettingSystem_code(58).SingleOrDefault();
            if (resultCalculateTax == null)
            {
                int ins = ds.PayRoll_SettingSystem_insert("CalculateTax", chkCalculateTax.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                int upd = ds.PayRoll_SettingSystem_update(chkCalculateTax.IsChecked == true, 58, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnCalculateTax_Click
        #region btnFirstIncome_Click
        private void btnFirstIncome_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 59, first inserted as ComeFirstFlag.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultFirstIncome = u.PayRoll_SettingSystem_select_SettingSystem_code(59).SingleOrDefault();
            if (resultFirstIncome == null)
            {
                ds.PayRoll_SettingSystem_insert("ComeFirstFlag", chkFirstIncome.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkFirstIncome.IsChecked == true, 59, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnFirstIncome_Click
        #region btnEzafekariMoreThan_Click
        private void btnEzafekariMoreThan_Click(object sender, RoutedEventArgs e)
        {
            // The insert path writes two rows: EzafekariMoreThan with the threshold as its
            // integer, then Ezafekarikasr with the second box as both integer and double, so that
            // box must hold a whole number. Arguments are converted just before each call, so a
            // bad threshold writes nothing, while a bad second box fails after the first row is
            // in. The update path writes code 60 only and puts the second box in the numeric slot.
            PayRollSettingSystem_Select_SettingSystem_code_Result resultEzafekariMoreThan = u.PayRoll_SettingSystem_select_SettingSystem_code(60).SingleOrDefault();
            if (resultEzafekariMoreThan == null)
            {
                ds.PayRoll_SettingSystem_insert("EzafekariMoreThan", chkEzafekariMoreThan.IsChecked == true, Convert.ToInt32(txtEzafekariMoreThan.Text), 0);
                ds.PayRoll_SettingSystem_insert("Ezafekarikasr", chkEzafekariMoreThan.IsChecked == true, Convert.ToInt32(txtEzafekari_KasrShavad.Text), Convert.ToDouble(txtEzafekari_KasrShavad.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chkEzafekariMoreThan.IsChecked == true, 60, Convert.ToInt32(txtEzafekariMoreThan.Text),Convert.ToDouble(txtEzafekari_KasrShavad.Text));
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btnEzafekariMoreThan_Click
        #region btn31DaysForBime_Click
        private void btn31DaysForBime_Click(object sender, RoutedEventArgs e)
        {
            // Flag-only setting under code 61, first inserted as 31DayForBimeh.
            PayRollSettingSystem_Select_SettingSystem_code_Result result31DaysForBime = u.PayRoll_SettingSystem_select_SettingSystem_code(61).SingleOrDefault();
            if (result31DaysForBime == null)
            {
                ds.PayRoll_SettingSystem_insert("31DayForBimeh", chk31DaysForBime.IsChecked == true, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
            else
            {
                ds.PayRoll_SettingSystem_update(chk31DaysForBime.IsChecked == true, 61, 0, 0);
                SharedDLL.MyMessageBox.ShowInformation(MyResource.GetResourceValue("str_MsgSuccessSave"));
            }
        }
        #endregion btn31DaysForBime_Click
    }
}
