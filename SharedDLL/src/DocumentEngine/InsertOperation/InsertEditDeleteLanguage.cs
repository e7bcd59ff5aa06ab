/*
 * Adds and deletes Language rows, and reads and writes the per-language translations of the texts
 * in TextValueTables for the grid and combo box that edit them. Every method opens and disposes
 * its own data context. Failures go to ClassExceptions.exeption and come back as -1, false or
 * null. Each of the three read methods projects its rows into csManageLan; the combo-box query
 * fills only the language fields, and the two grid queries fill only the text fields. LanguageEdit
 * writes one cell at a time, keyed by text ID and language ID.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;


namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteLanguage
    {

        /// <summary>
        /// درج زبان جدید
        /// </summary>
        public int SaveLanguage(Language _Language)
        {
            // -1 is the failure value, since a successful call returns the stored ID.
            int result = -1;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    context.Languages.InsertOnSubmit(_Language);
                    context.SubmitChanges();
                    // The ID is read after SubmitChanges, which is when LINQ to SQL copies
                    // database-generated values back onto the inserted entity.
                    return _Language.Language_ID;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// حذف زبان
        /// </summary>
        public bool DeleteLanguage(int _LanguageID)
        {
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // An unknown ID is not an error: it returns false without touching the
                    // database.
                    var target = context.Languages.FirstOrDefault(w => w.Language_ID == _LanguageID);
                    if (target != null)
                    {
                        context.Languages.DeleteOnSubmit(target);

                        context.SubmitChanges();


                        flag = true;
                    }

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// بارگذاری زبان در دیتا گرید
        /// </summary>
        public List<csManageLan> LoadLanguage()
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Yields one row per text. TranslateNew is filled from the English text, so
                    // each row's editable value starts as the English string.
                    var query = (from a in context.TextValueTables
                                 select new csManageLan()
                                 {
                                     TextValueId = a.TextValue_id,
                                     TranslatePersian = a.TextValue_PersianTranslateText,
                                     TranslateEnglish = a.TextValue_EnglishTranslateText,
                                     TranslateNew = a.TextValue_EnglishTranslateText

                                 }).ToList();
                    return query;


                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// بارگذاری زبان
        /// </summary>
        public List<csManageLan> LoadLanguageEdit(int languageId)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A left join against only the given language's translations keeps every text.
                    // For example, text 5 with no translation row for language 3 still appears,
                    // with TranslateNew set to "".
                    var query = (from a in context.TextValueTables
                                 join b in context.TranslateTables.Where(p => p.TranslateTable_LanguageId == languageId)
                                 on a.TextValue_id equals b.TranslateTable_TextValueId into joinedT
                                 from b in joinedT.DefaultIfEmpty()
                                 select new csManageLan()
                                 {
                                     TextValueId = a.TextValue_id,
                                     TranslatePersian = a.TextValue_PersianTranslateText,
                                     TranslateEnglish = a.TextValue_EnglishTranslateText,
                                     TranslateNew = b != null ? b.TranslateTable_Translate ?? "" : ""
                                 }).ToList();
                    return query;


                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        public List<csManageLan> LanguageEdit(int idlanguage, int _TextValueId, string _TranslateNew)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The pair of text ID and language ID is the key. A match is updated;
                    // otherwise a new translation row is added.
                    var query = context.TranslateTables.Where(p => p.TranslateTable_TextValueId == _TextValueId
                        && p.TranslateTable_LanguageId == idlanguage).FirstOrDefault();

                    if (query != null)
                    {
                        // These two fields already equal the lookup keys, so only the translation
                        // text actually changes.
                        query.TranslateTable_LanguageId = idlanguage;
                        query.TranslateTable_TextValueId = _TextValueId;
                        query.TranslateTable_Translate = _TranslateNew;
                    }
                    else
                    {
                        TranslateTable translateTable = new TranslateTable();
                        translateTable.TranslateTable_LanguageId = idlanguage;
                        translateTable.TranslateTable_TextValueId = _TextValueId;
                        translateTable.TranslateTable_Translate = _TranslateNew;

                        context.TranslateTables.InsertOnSubmit(translateTable);
                    }


                    // One SubmitChanges writes either the update or the insert.
                    context.SubmitChanges();


                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return null;
            }
            return null;
        }

        /// <summary>
        /// بارگزاری زبان در کومبو بکس
        /// </summary>
        public List<csManageLan> LoadData()
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Only LanguageId and LanguageName are set; the text and translation fields of
                    // each item keep their defaults.
                    var query = (from a in context.Languages
                                 select new csManageLan()
                                 {
                                     LanguageId = a.Language_ID,
                                     LanguageName = a.Language_Title
                                 }).ToList();
                    return query;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                // null signals an exception, whereas an empty list means no languages are stored.
                return null;
            }
        }

    }
}
