/*
 * Reads and updates accounting data: document details, code configuration, options, product
 * discounts, per-user general settings, shortcut keys and controls. Each public method opens its
 * own data context through GetContaxt().GetContaxta(1, ""), runs one LINQ query or update, and
 * disposes the context before returning. Nothing is shared between calls except the static USID
 * values that scope the per-user queries. Every method catches any exception, passes it to
 * ClassExceptions.exeption, and then returns a default instead: false, null or 0, or nothing for
 * the void method. Callers therefore get no exception and must check for these defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using BTR.Core.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;


namespace DataBase.GetFromDatabase
{
    public partial class GetCodeConfig
    {

        /// <summary>
        /// Returns true when at least one accounting document detail row carries the given coding.
        /// A database error also yields false, so false does not prove the coding is unused.
        /// </summary>
        public bool GetAccountingDocument(long _coding)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return (dbCon.AccountingDocDetails.Any(w => w.AccountingDocDetail_Coding == _coding));
                }
            }
            catch (Exception exc)
            {
                // Falls through to the return false below, so an error is reported the same way as
                // "not found".
                ClassExceptions.exeption(exc, "");
            }
            return false;

          
        }
        /// <summary>
        /// Copies Coding, CustomerID and ProductID from the passed object onto the stored row with
        /// the same CodeConfigID, saves, then writes log entry 335.
        /// </summary>
        public bool UpdateCodeConfig(csCodeConfig _CodeConfig)
        {
            bool result = false;

            CodeConfig row;

            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // If no row has this ID, FirstOrDefault gives null and the next assignment
                    // throws; the catch then makes the method return false without saving
                    // anything.
                    row = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == _CodeConfig.CodeConfigID).FirstOrDefault();
                    row.CodeConfig_Coding = _CodeConfig.Coding;
                    row.CodeConfig_CustomerID = _CodeConfig.CustomerID;
                    row.CodeConfig_ProductID = _CodeConfig.ProductID;
                    // Changes are written here, before the log call, so a failure inside SaveLog
                    // still returns false even though the row is already updated.
                    dbCon.SubmitChanges();

                    ClassSettings set = new ClassSettings();
                    set.SaveLog(335);

                    result = true;
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return result;

        }
        /// <summary>
        /// Returns options whose codes lie strictly between 400 and 500, that is 401 to 499, in
        /// ascending code order; returns null on error.
        /// </summary>
        public List<Option> GetOption()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Option> V = dbCon.Options.Where(w => w.Option_Code > 400 && w.Option_Code < 500).OrderBy(o => o.Option_Code).ToList();

                    return V;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
        }
        /// <summary>
        /// Builds csHaraji items from every product discount of type 3.
        /// </summary>
        public List<csHaraji> LoadHaraji()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Null amount, percent and bounds become 0, and the percent is converted to
                    // double, so consumers never see nulls in these fields.
                    List<csHaraji> Harej = dbCon.ProductDiscounts.Where(w => w.ProductDiscount_Type == 3).Select(d => new csHaraji()
                    {
                        id = d.ProductDiscount_ID,
                        DiscountAmount = d.ProductDiscount_Amount ?? 0,
                        DiscountPercent = (double)(d.ProductDiscount_Percent ?? 0),
                        fromAmount = d.ProductDiscount_FromAmount ?? 0,
                        ToAmount = d.ProductDiscount_ToAmount ?? 0
                    }).ToList();

                    return Harej;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }

            

        }



        /// <summary>
        /// Returns the current user's setting named "WinOpenMode", or null when it is absent or the
        /// query fails.
        /// </summary>
        public SettingsGeneral LoadOpenMode()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == SharedClassStatic.USID && w.SettingsGeneral_Name == "WinOpenMode").FirstOrDefault();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
        }

        /// <summary>
        /// Returns all general settings belonging to SharedClassStatic.USID.
        /// </summary>
        public List<SettingsGeneral> LoadGeneralSetting()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == SharedClassStatic.USID).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }

           
        }


        /// <summary>
        /// Matches on code alone, with no user filter, so when several users hold the same code the
        /// first row returned by the database wins.
        /// </summary>
        public SettingsGeneral LoadGeneralSettingCode(int? codesetting)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == codesetting).FirstOrDefault();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
         
        }

        /// <summary>
        /// Same lookup as LoadGeneralSettingCode but limited to the current user's rows.
        /// </summary>
        public SettingsGeneral LoadGeneralSettingCodeTheme(int? codesetting)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == codesetting && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
           
        }


        /// <summary>
        /// Returns the rows whose name equals either argument; this filter uses
        /// ClassDataBaseAsan7.USID rather than SharedClassStatic.USID.
        /// </summary>
        public List<SettingsGeneral> LoadFontAndSize(string name1, string name2)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == ClassDataBaseAsan7.USID && (w.SettingsGeneral_Name == name1 || w.SettingsGeneral_Name == name2)).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
            
        }


        /// <summary>
        /// Both bounds are exclusive: codes 10 and 20 return rows with codes 11 to 19, for all
        /// users.
        /// </summary>
        public List<SettingsGeneral> LoadSettingPanelMain(int? codefirst, int? codesecond)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code > codefirst && w.SettingsGeneral_Code < codesecond).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }

          
        }


        /// <summary>
        /// Lists the current user's shortcuts. Each item carries the title of the control it points
        /// to and a readable key combination.
        /// </summary>
        public List<ShortcutListItem> LoadShortCut()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The title comes from the first control with a matching ID, and
                    // changeKeysToString turns the stored modifier and key code into text.
                    List<ShortcutListItem> ShortCutList = dbCon.ShortCutKeys.Where(x => x.ShortCut_USID == SharedClassStatic.USID).Select(a => new ShortcutListItem()
                    {
                        ID = a.ShortCut_ID,

                        Title = dbCon.AllControls.Where(x => x.Control_ID == a.ShortCut_ControlID).FirstOrDefault().Control_Title,

                        KeyCombination = changeKeysToString(a.ShortCut_ModifyKey, a.ShortCut_KeyCode),

                    }).ToList();

                    return ShortCutList;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }

            
        }



        /// <summary>
        /// Sets Control_boolValue to null on every control row, but only when no row already has a
        /// null value there. If any row is already null, nothing changes.
        /// </summary>
        public void LoadShortCutUpdateBatch()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The update runs only when this lookup finds no control with a null value.
                    if (dbCon.AllControls.Where(w => w.Control_boolValue == null).FirstOrDefault() == null)
                    {
                        dbCon.AllControls.UpdateBatch(dbCon.AllControls, x => new AllControl { Control_boolValue = null });
                    }
                }

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

               
            }

        }


        /// <summary>
        /// Returns the current user's shortcuts that already use this exact key and modifier pair.
        /// An empty list means the combination is still free.
        /// </summary>
        public List<ShortCutKey> LoadShortCutPossibleToInsert(int? _ShortCut_KeyCode, int? _ShortCut_ModifyKey)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.ShortCutKeys.Where(x => x.ShortCut_USID == ClassDataBaseAsan7.USID && x.ShortCut_KeyCode == _ShortCut_KeyCode && x.ShortCut_ModifyKey == _ShortCut_ModifyKey).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }
            
        }


        /// <summary>
        /// Formats a stored shortcut as "Modifier + Key" text for display.
        /// </summary>
        private static string changeKeysToString(int? ShortCut_ModifyKey, int? ShortCut_KeyCode)
        {
            string KeyCombination = "";

            // Modifier codes 1, 2 and 3 map to Shift, Control and Alt. Any other value, including
            // null, gives "None".
            switch (ShortCut_ModifyKey)
            {
                case 1:
                    KeyCombination = ModifierKeys.Shift.ToString();
                    break;

                case 2:
                    KeyCombination = ModifierKeys.Control.ToString();
                    break;

                case 3:
                    KeyCombination = ModifierKeys.Alt.ToString();
                    break;

                default:
                    KeyCombination = ModifierKeys.None.ToString();
                    break;
            }

            KeyCombination += " + ";

            // A null key code fails this comparison and goes to the F-key branch, where it becomes
            // "F0". For example, modifier 2 with key code 65 gives "Control + A".
            if (ShortCut_KeyCode < 200)
            {
                KeyCombination += (char)ShortCut_KeyCode.Value;
            }
            else
            {
                // Codes of 200 and above are read as function keys by their remainder: 203 gives
                // "F3" and 412 gives "F12".
                KeyCombination += "F" + (ShortCut_KeyCode ?? 0) % 200;
            }

            return KeyCombination;

        }



        #region ShortCut


        /// <summary>
        /// Returns the ID of the one control whose title equals the given control's title. Single
        /// throws when there are zero or several matches, and the method then returns 0.
        /// </summary>
        public int LoadShortCut1(AllControl title)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.AllControls.Where(x => x.Control_Title == title.Control_Title).Single().Control_ID;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return 0;
            }
          
        }


        /// <summary>
        /// Loads every control row; returns null on error.
        /// </summary>
        public List<AllControl> LoadAllControl()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<AllControl> list = dbCon.AllControls.ToList();
                    return list;
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
            return null;
        }


        /// <summary>
        /// Returns the control with the given ID, or null when there is none or the query fails.
        /// </summary>
        public AllControl LoadControlMain(int? ControlID)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.AllControls.Where(x => x.Control_ID == ControlID).FirstOrDefault();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

               
                return null;
            }
            
        }


        #endregion

        
        #region Open by Setting

        /// <summary>
        /// Returns the current user's settings with codes 301 to 319. The bounds 300 and 320 are
        /// both exclusive.
        /// </summary>
        public List<SettingsGeneral> LoadGeneralSettingMainWindow()
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code > 300 && w.SettingsGeneral_Code<320&& w.SettingsGeneral_USID == SharedClassStatic.USID).ToList();
                }
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

                return null;
            }

          
        }

       

        #endregion

    }
}
