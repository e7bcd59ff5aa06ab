/*
 * Shows and edits the current user's keyboard shortcuts, each of which ties one control to a
 * modifier plus a main key. The user control first checks access and then fills its combo boxes
 * and the shortcut grid through GetCodeConfig. Before saving, it asks
 * csShortcut.IsPossibleToInsert whether the key pair is still free. csShortcut turns key names
 * into stored integer codes (modifier 1/2/3, a character code for letters and digits, 200 + n for
 * Fn) and turns the stored codes back into "Modifier + Key" text. It also reads, inserts and
 * deletes rows in ShortCutKeys through the shared data context.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    public partial class ucShortCutKeys
    {
        /// <summary>
        /// Loader shared by the constructor, LoadShortCuts and LoadAllUserControls, so all grid and
        /// list data comes from one GetCodeConfig instance.
        /// </summary>
        private readonly GetCodeConfig LoadOperation = new GetCodeConfig();
        /// <summary>
        /// Grid row position recorded by GrdShortcuts_SelectedCellsChanged; MenuItem_Click deletes
        /// the row at this position, and it starts at 0 before any selection.
        /// </summary>
        private int index = 0;

        public ucShortCutKeys()
        {
            try
            {

                    // Permission 586 is checked first; on denial the constructor returns before
                    // InitializeComponent, so no controls are built and nothing is loaded or
                    // logged.
                    if (!ClassSettings.CheckAccessUser(586))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), "", MessageBoxButton.OK ,MessageBoxImage.Hand);
                        return;
                    }
       

                InitializeComponent();
                // Runs before the combo boxes and grid are filled, so the loads below read data
                // after this call.
                LoadOperation.LoadShortCutUpdateBatch();

                LoadAllUserControls();
                CmbMainKey_LoadPossibleKeys();
                CmbModifierKey_LoadModifierKeys();
                LoadShortCuts();
                // Access is logged only after every load step has succeeded, because an exception
                // jumps straight to the handler.
                new ClassSettings().SaveLog(586);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void CmbModifierKey_LoadModifierKeys()
        {
            // Clearing first keeps repeated calls from adding duplicates; only "Control" is
            // offered, which IsPossibleToInsert maps to modifier code 2.
            CmbModifierKey.Items.Clear();
            CmbModifierKey.Items.Add("Control");
            CmbModifierKey.SelectedIndex = 0;

        }

        private void LoadShortCuts()
        {
            GrdShortcuts.ItemsSource = LoadOperation.LoadShortCut();
        }

        private void CmbMainKey_LoadPossibleKeys()
        {
            CmbMainKey.Items.Clear();
            // Codes 65 to 90 give the letters A to Z as chars, then digits 0 to 9 as ints, then
            // strings F1 to F12. After ToString these become, for example, "A" → 65, "7" → '7' →
            // 55 and "F3" → 203 in IsPossibleToInsert.
            for (int i = 65; i < 91; i++)
            {
                var ienteger = (char)i;
                CmbMainKey.Items.Add(ienteger);
            }

            for (int i = 0; i < 10; i++)
            {
                CmbMainKey.Items.Add(i);
            }

            for (int i = 1; i < 13; i++)
            {
                CmbMainKey.Items.Add("F" + i);
            }

        }

        public void LoadAllUserControls()
        {
            CmbTitle.ItemsSource = LoadOperation.LoadAllControl();
        }

        #region Checks

        private bool ShortCutIsUnique()
        {
            var s = new csShortcut();
            // True only when modifier, main key and control are all selected and no stored
            // shortcut already uses the same key and modifier pair.
            return CmbModifierKey.SelectedValue != null &&
                   CmbMainKey.SelectedValue != null &&
                   (CmbTitle.SelectedValue != null &&
                    s.IsPossibleToInsert(CmbMainKey.SelectedValue.ToString(), CmbModifierKey.SelectedValue.ToString()));


        }

        #endregion

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ShortCutIsUnique())
                    InsertShortcut();
                else
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.RepeatedNumber", "این شماره قبلا ثبت شده است")
                        , "", MessageBoxButton.OK, MessageBoxImage.Warning);
                // The grid is reloaded on both branches, whether the shortcut was inserted or the
                // warning was shown.
                LoadShortCuts();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A selection must exist, but the row that gets deleted is the one at the stored
                // index field, not SelectedItem.
                if (GrdShortcuts.SelectedItem != null)
                {
                     var item = GrdShortcuts.Items[index] as ShortcutListItem;
                     new DataBase.SaveToDatabase.InsertEditCodeConfig().DeleteShortcut(item.ID);
                    
                }
                LoadShortCuts();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void GrdShortcuts_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            try
            {
                // Keeps the selected position for the context-menu delete handler.
                index = GrdShortcuts.SelectedIndex;
            } 
            catch(Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }

    /// <summary>
    /// Mirrors a ShortCutKeys row and converts between key names, stored integer codes and display
    /// text.
    /// </summary>
    public class csShortcut
    {

        public int ShortCut_ID { get; set; }
        public int? ShortCut_ControlID { get; set; }
        public int? ShortCut_USID { get; set; }
        public int? ShortCut_ModifyKey { get; set; }
        public int? ShortCut_KeyCode { get; set; }

        public csShortcut()
        {

        }

        public bool IsPossibleToInsert(string MainKey, string ModifierKey)
        {
            try
            {
                var csShortcut = new csShortcut();
                // Overload that discards the found record and keeps only the yes/no answer; an
                // exception is logged and counts as not insertable.
                return IsPossibleToInsert(MainKey, ModifierKey, out csShortcut);


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " ");
                return false;
            }



        }

        public bool IsPossibleToInsert(string MainKey, string ModifierKey, out csShortcut foundrecord)
        {
            foundrecord = new csShortcut(); 
            var w = false;
            try
            {
                // Maps the modifier case-insensitively: shift → 1, control → 2, anything else → 3.
                ShortCut_ModifyKey = ModifierKey.ToLower() == "shift" ? 1 : (ModifierKey.ToLower() == "control" ? 2 : 3);

                // Both the flag and foundrecord set here are assigned again after the database
                // lookup below, which decides the return value.
                if (ShortCut_ModifyKey == 3)
                {
                    foundrecord = null;
                    w = true;
                }

                switch (MainKey.ToUpper())
                {
                    case "D0":
                    case "D1":
                    case "D2":
                    case "D3":
                    case "D4":
                    case "D5":
                    case "D6":
                    case "D7":
                    case "D8":
                    case "D9":
                        // Stores the digit's character code, for example "D5" → '5' → 53.
                        ShortCut_KeyCode = MainKey.ToUpper()[1];
                        break;
                    case "F1":
                    case "F2":
                    case "F3":
                    case "F4":
                    case "F5":
                    case "F6":
                    case "F7":
                    case "F8":
                    case "F9":
                    case "F10":
                    case "F11":
                    case "F12":
                        // Function keys are stored as 200 plus their number, so "F12" → 212.
                        ShortCut_KeyCode = 200 + Convert.ToInt32(MainKey.ToUpper().Substring(1, MainKey.Length - 1));
                        break;

                    default:
                        if (MainKey.Length>1)
                        {
                            foundrecord = null;
                            w = true;
                        }
                        // Any other text is stored as the code of its first upper-cased character,
                        // so "a" → 'A' → 65 and "7" → 55.
                        ShortCut_KeyCode = MainKey.ToUpper()[0];
                        break;
                }

                var s = new GetCodeConfig().LoadShortCutPossibleToInsert(ShortCut_KeyCode, ShortCut_ModifyKey);



                // If a row with the same key code and modifier exists, it is copied into
                // foundrecord and the result is false (taken). Otherwise foundrecord is an empty
                // record and the result is true.
                if (s.ToList().Count > 0)
                {
                    var z = s.FirstOrDefault();
                    foundrecord = new csShortcut()
                    {
                        ShortCut_ID = z.ShortCut_ID,
                        ShortCut_ControlID = z.ShortCut_ControlID,
                        ShortCut_KeyCode = z.ShortCut_KeyCode,
                        ShortCut_ModifyKey = z.ShortCut_ModifyKey,
                        ShortCut_USID = z.ShortCut_USID
                    };
                    w = false;
                }
                else
                {
                    foundrecord = new csShortcut();
                    w = true;
                }


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " ");
                // A failed lookup counts as not insertable.
                w = false;
            }
            return w;

        }

        private static string changeKeysToString(int? ShortCut_ModifyKey, int? ShortCut_KeyCode)

        {
            string s = "";
            try
            {
                switch (ShortCut_ModifyKey)
                {
                    case 1:
                        s = ModifierKeys.Shift.ToString();
                        break;
                    case 2:
                        s = ModifierKeys.Control.ToString();
                        break;
                    case 3:
                        s = ModifierKeys.Alt.ToString();
                        break;
                    default:
                        s = ModifierKeys.None.ToString();
                        break;
                }

                s += " + ";
                // Codes under 200 are shown as a character, for example 2 and 65 → "Control + A".
                // Larger codes are shown as Fn, for example 210 → "F10". A null code fails the
                // lifted comparison and gives "F0".
                if (ShortCut_KeyCode < 200) { s += ((char)ShortCut_KeyCode).ToString(); }
                else { s += "F" + (ShortCut_KeyCode ?? 0) % 200; }


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, " ");
            }

            return s;


        }

        public static List<ShortcutListItem> LoadAll()
        { 
            // Only shortcuts of the current user (ClassDataBaseGartevel7.USID) are listed, each
            // with its control's title and its formatted key text.
            var query = from shortcut in ClassDataBaseGartevel7.gartevel_dbGartevel7.ShortCutKeys
                       where shortcut.ShortCut_USID == ClassDataBaseGartevel7.USID
                       select new ShortcutListItem
                       {
                           ID = shortcut.ShortCut_ID,
                           Title = (from x in ClassDataBaseGartevel7.gartevel_dbGartevel7.AllControls
                                        where x.Control_ID == shortcut.ShortCut_ControlID
                                      select x).FirstOrDefault().Control_Title,
                           KeyCombination = changeKeysToString(shortcut.ShortCut_ModifyKey,shortcut.ShortCut_KeyCode)

                       };
            return query.ToList();
        }

        /// <summary>
        /// ذخیره شورتکات
        /// </summary>
        /// <param name="ControlID">کد کنترل</param>
        /// <param name="KeyCode">کد دکمه</param>
        /// <param name="ModifierKey">کد دکمه کمکی</param>
        /// <param name="UserID">کد پرسنل</param>
        public static void Save(int ControlID, int KeyCode, int ModifierKey, int UserID)
        {
            // The control ID is taken from the matching AllControls row, and the new row is
            // inserted and submitted at once.
            var shortCutKey = new ShortCutKey
            {
                ShortCut_KeyCode = KeyCode,
                ShortCut_ModifyKey = ModifierKey,
                ShortCut_USID = UserID,
                ShortCut_ControlID =
                    (from p in ClassDataBaseGartevel7.gartevel_dbGartevel7.AllControls where p.Control_ID == ControlID select p)
                        .FirstOrDefault().Control_ID

            };
            ClassDataBaseGartevel7.gartevel_dbGartevel7.ShortCutKeys.InsertOnSubmit(shortCutKey);
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
        }

        /// <summary>
        /// Loads the row whose ID equals this instance's ShortCut_ID, then deletes it and submits
        /// immediately.
        /// </summary>
        public void Delete()
        {
            var query = (from shortcut in ClassDataBaseGartevel7.gartevel_dbGartevel7.ShortCutKeys
                        where shortcut.ShortCut_ID == ShortCut_ID
                        select shortcut).FirstOrDefault();
            ClassDataBaseGartevel7.gartevel_dbGartevel7.ShortCutKeys.DeleteOnSubmit(query);
            ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
        }

        /// <summary>
        /// Gives the same "Modifier + Key" text as changeKeysToString, built from this instance's
        /// own codes.
        /// </summary>
        public string ShortCutKey
        {
            get
            {
                var s = "";

                switch (ShortCut_ModifyKey)
                {
                    case 1:
                        s = ModifierKeys.Shift.ToString();
                        break;
                    case 2:
                        s = ModifierKeys.Control.ToString();
                        break;
                    case 3:
                        s = ModifierKeys.Alt.ToString();
                        break;
                    default:
                        s = ModifierKeys.None.ToString();
                        break;
                }

                s += " + ";
                if (ShortCut_KeyCode < 200) { s += ((char)ShortCut_KeyCode).ToString(); }
                else { s += "F" + (ShortCut_KeyCode ?? 0) % 200; }
                return s;
            }
        }


        /// <summary>
        /// Copies every column value into the matching property.
        /// </summary>
        public csShortcut(int _ShortCut_ID, int? _ShortCut_ControlI, int? _ShortCut_USID, int? _ShortCut_ModifyKey,
            int? _ShortCut_KeyCode)
        {
            ShortCut_ID = _ShortCut_ID;
            ShortCut_ControlID = _ShortCut_ControlI;
            ShortCut_USID = _ShortCut_USID;
            ShortCut_ModifyKey = _ShortCut_ModifyKey;
            ShortCut_KeyCode = _ShortCut_KeyCode;
        }


    }
}
