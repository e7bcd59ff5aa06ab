using System;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Definitions
{
    /// <summary>
    /// Steps the definition screens' saves share: closing the screen's tab after an edit, and
    /// writing the account coding row of a new bank (also used when old banks are converted).
    /// </summary>
    public static class csDefinitionSave
    {
        /// <summary>
        /// Removes the tab named <paramref name="tabName"/> from <paramref name="tbcMain"/>; when
        /// several tabs share the name, the last one.
        /// </summary>
        public static void CloseTab(TabControl tbcMain, string tabName)
        {
            int k = -1;
            for (int i = 0; i < tbcMain.Items.Count; i++)
            {
                if ((tbcMain.Items[i] as TabItem).Name == tabName)
                    k = i;
            }
            if (k != -1)
            {
                tbcMain.Items.RemoveAt(k);
                tbcMain.Items.Refresh();
            }
        }

        /// <summary>
        /// Makes the coding row (type 1, remainder 0) of <paramref name="code"/> under
        /// <paramref name="parent"/> with the parent's nature and group, and saves it through
        /// SaveCodingBase; false when that refuses it.
        /// </summary>
        public static bool SaveNewCoding(AccountingDataContextDataContext db, int usid, string title, long code, long parent)
        {
            AccountingDataContext.Coding coding = new AccountingDataContext.Coding()
            {
                Coding_USID = usid,
                Coding_Company_ID = 1,
                Coding_Title = title,
                Coding_Coding = code,
                Coding_Parent = parent,
                Coding_DateSet = DateTime.Now,
                Coding_Recycle = false,
                Coding_Type = 1,
                Coding_Remained = 0
            };
            new InsertEditDeleteCoding().SetParentMahiAtAndGroup(db, coding, parent);
            return new InsertEditDeleteCoding().SaveCodingBase(db, coding);
        }
    }
}
