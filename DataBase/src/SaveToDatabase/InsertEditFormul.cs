/*
 * Creates, edits and recycles Formul rows. Each public method opens its own data context from
 * GetContaxt().GetContaxta(1, ""), does one lookup or insert, and calls SubmitChanges before the
 * context is disposed. The edit and recycle methods find the row by Formul_ID and return a bool.
 * It is false when no row matches or when an exception is caught and passed to
 * ClassExceptions.exeption. UpdateFormul and DeleteFormul also write a log entry through
 * ClassSettings.SaveLog on the same context after the save.
 */
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Linq;

namespace DataBase.SaveToDatabase
{
    public class InsertEditFormul
    {

        /// <summary>
        /// Replaces the stored formula text, and returns false without saving when idFormul matches
        /// no row.
        /// </summary>
        public bool UpdateFormul(int idFormul,string FormulStr)
        {
            bool flag = false;
            Formul formul;
            try
            {
                // If GetContaxta returns any other type, the as cast gives null, the query below
                // throws, and the catch turns that into false.
                using (AccountingDataContextDataContext dataClassesDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    formul =dataClassesDataContext.Formuls.Where(w => w.Formul_ID == idFormul).FirstOrDefault<Formul>();
                    if (formul != null)
                    {
                        formul.Formul_Formul = FormulStr;
                        dataClassesDataContext.SubmitChanges();
                        // SaveLog runs only after SubmitChanges returns, so a save that throws
                        // skips this log call with code 556.
                        new ClassSettings().SaveLog(556, idFormul, null, null, null, new DateTime?(), dataClassesDataContext);
                        flag = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
                flag = false;
            }
            return flag;

        }

        /// <summary>
        /// This is a soft delete: the row stays in Formuls and is only marked recycled, with the
        /// time and user.
        /// </summary>
        public bool DeleteFormul(int idFormul)
        {
            bool flag = false;
            Formul formul;
            try
            {
                using (AccountingDataContextDataContext dataClassesDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    formul = dataClassesDataContext.Formuls.Where(w => w.Formul_ID == idFormul).FirstOrDefault<Formul>();
                    if (formul != null)
                    {
                        formul.Formul_Recycle= new bool?(true);
                        formul.Formul_RecycleDateSet = new DateTime?(DateTime.Now);
                        // The recycling user comes from ClassDataBaseAsan7.USID, while SaveFormul
                        // takes the creator from SharedClassStatic.USID.
                        formul.Formul_RecycleUSID = new int?(ClassDataBaseAsan7.USID);
                        dataClassesDataContext.SubmitChanges();
                        new ClassSettings().SaveLog(559, idFormul, null, null, null, new DateTime?(), dataClassesDataContext);
                        flag = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
                flag = false;
            }
            return flag;

        }

        /// <summary>
        /// Works like UpdateFormul but changes only Formul_Title and writes no log entry.
        /// </summary>
        public bool UpdateFormulTitle(int idFormul, string titlenew)
        {
            bool flag = false;
            Formul formul;
            try
            {
                using (AccountingDataContextDataContext dataClassesDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    formul = dataClassesDataContext.Formuls.Where(w => w.Formul_ID == idFormul).FirstOrDefault<Formul>();
                    if (formul != null)
                    {
                        formul.Formul_Title = titlenew;            
                        dataClassesDataContext.SubmitChanges();
                        flag = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
                flag = false;
            }
            return flag;

        }

        /// <summary>
        /// Inserts a formula with only a title, marked not recycled and stamped with the current
        /// time and user. Returns 0 when an exception is caught.
        /// </summary>
        public int SaveFormul(string Title)
        {
            try
            {
                using (AccountingDataContextDataContext dataClassesDataContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Formul instance = new Formul();
                    instance.Formul_DateSet = new DateTime?(DateTime.Now); ;
                    instance.Formul_Recycle = new bool?(false);
                    instance.Formul_Title = Title;
                    instance.Formul_USID = new int?(SharedClassStatic.USID);
                 
                    dataClassesDataContext.Formuls.InsertOnSubmit(instance);
                    dataClassesDataContext.SubmitChanges();
                  
                    // Read after SubmitChanges, so it returns whatever Formul_ID the entity holds
                    // once the insert has been submitted.
                    return instance.Formul_ID;
                }

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return 0;
          
        }
    }
}
