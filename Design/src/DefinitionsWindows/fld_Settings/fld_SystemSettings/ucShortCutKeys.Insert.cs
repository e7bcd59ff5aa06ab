using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    public partial class ucShortCutKeys
    {
        /// <summary>
        /// Stores the chosen screen with the chosen keys for the current user. The keys are turned
        /// into the stored codes by csShortcut.IsPossibleToInsert, which btnSave_Click has already
        /// used to check that the pair is free.
        /// </summary>
        private void InsertShortcut()
        {
            var s = new csShortcut();
            s.IsPossibleToInsert(CmbMainKey.SelectedValue.ToString(), CmbModifierKey.SelectedValue.ToString());
            csShortcut.Save((int)CmbTitle.SelectedValue, s.ShortCut_KeyCode ?? 0, s.ShortCut_ModifyKey ?? 0, SharedClassStatic.USID);
        }
    }
}
