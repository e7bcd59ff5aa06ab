/*
 * Holds function-key names as public static strings that any code can read or reassign.
 * KeyOperation is a single static value shared by every caller.
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public class KeyboardShortcut
    {
        public static string PKNew = "F1";
        public static string PKSaveNext = "F2";
        public static string PKSaveClose = "F3";
        public static string PKSavePrint = "F4";
        public static string PKClose = "F5";
        public static string PKSave = "F6";
        public static string PKDelete = "F7";
        public static string PKEdit = "F8";
        public static string PKEditNext = "F9";
        public static string PKEditClose = "F6";
        public static string PKDriver = "F11";
        public static string PKPrint = "F12";

        public static KeyOperationM KeyOperation;
        /// <summary>
        /// The int is cast straight to KeyOperationM with no range check, so a code outside the
        /// enum's named values is still stored.
        /// </summary>
        public static void getKey(int _keyCode)
        {
            KeyOperation = (KeyOperationM)_keyCode;
        }
    }
}
