using System.Windows.Input;

namespace SharedDLL.fld_ControlClass.classes
{
    /// <summary>
    /// Members hold System.Windows.Input.Key values, so a Key can be cast to this enum directly.
    /// EditClose shares F6 with Save, so the two cannot be told apart after a cast.
    /// </summary>
    public enum KeyOperationM
    {
        New = Key.F1,
        SaveNext = Key.F2,
        SaveClose = Key.F3,
        SaveAndPrint = Key.F4,
        Close = Key.F5,
        Save = Key.F6,
        Delete = Key.F7,
        Edit = Key.F8,
        EditNext = Key.F9,
        EditClose = Key.F6,
        Driver =Key.F11,
        Print =Key.F12


    }
   
}
