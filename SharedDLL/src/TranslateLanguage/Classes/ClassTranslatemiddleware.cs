using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using Kiccc.Ing.PcPos;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;

namespace SharedDLL.TranslateLanguage.Classes
{
    public class ClassTranslatemiddleware
    {
        RepositoryService reposit;
        public List<AccountingDataContext.TranslateTable> trans;
        public ClassTranslatemiddleware()
        {
            ConstructIt();
        }

        private void ConstructIt()
        {

            // With an empty connection string the repository and translation list stay null, and
            // ChangLanguage builds them again when a lookup needs them.
            if (SharedClassStatic.BaseConnection.ConnectionString != "")
            {

                reposit = new RepositoryService();
                trans = reposit.GetTranslateTable();

            }
        }
        public string ChangLanguage(string TagKey, string Text)
        {
            string NwTxt;
            // A null or 1 language id returns the default text unchanged.
            if ((SharedClassStatic.LanguageId ?? 1) == 1)
            {
                return Text;
            }
            NwTxt = "";
            if (reposit == null)
            {
                ConstructIt();
            }
            // Ids above 2 look the key up by its trimmed lower-case form and take the first cached
            // translation for it in the current language; an unknown key uses id 0.
            if (SharedClassStatic.LanguageId > 2)
            {
                AccountingDataContext.TextValueTable vv = reposit.GetTextValueTables(TagKey.Trim().ToLower());
                int IdCont = vv != null ? vv.TextValue_id : 0;
                NwTxt = trans.Where(t => t.TranslateTable_TextValueId == IdCont && t.TranslateTable_LanguageId == SharedClassStatic.LanguageId).Select(z => z.TranslateTable_Translate).FirstOrDefault() ?? "";

            }
            else
            {
                // Id 2 reads the English text from the text table instead of the translation
                // table.
                AccountingDataContext.TextValueTable vt = reposit.GetTextValueTables(TagKey.Trim().ToLower());
                NwTxt = vt != null ? (vt.TextValue_EnglishTranslateText != null ? vt.TextValue_EnglishTranslateText : "") : "";
            }

            // A missing or empty translation falls back to the default text.
            NwTxt = NwTxt == null ? Text : NwTxt == "" ? Text : NwTxt.ToString();
            return NwTxt;
        }
    }
}
