/*
 * Lists account codings whose remaining balance has the opposite sign to their MahiatId, and lets
 * one coding's MahiatId be reset to 1. GetCodingMahiat builds display rows: for MahiatId 2, the
 * Persian label for debtor; for MahiatId 3, the label for creditor. UpdateCodingMahiat writes a
 * single change and confirms it to the user. Each method opens and disposes its own data context.
 * Each method passes exceptions to ClassExceptions.exeption rather than rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Data.Linq;
using System.Linq.Expressions;
using SharedDLL.TranslateLanguage.Classes;
using System.Timers;
using SharedDLL.fld_ControlClass;
using Kiccc.Ing.PcPos;

using DevExpress.Xpf.Grid;
using System.Windows.Threading;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Docking;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class csClosingDocument
    {
        #region define

        /// <summary>
        /// Supplies localized message text through ChangLanguage(key, default text).
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        #endregion
        #region متدهای

        /// <summary>
        /// Returns rows for codings with MahiatId 2 and a negative Coding_Remained, or MahiatId 3
        /// and a positive Coding_Remained. For example, a MahiatId 3 coding with Remained 250 is
        /// listed, while the same coding with Remained -250 is not.
        /// </summary>
        public List<csCoding> GetCodingMahiat()
        {
            List<Coding> lstCoding = new List<Coding>();
            List<csCoding> lstCodingObj = new List<csCoding>();
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Numbering starts at 1 and increases in the order of the fetched list,
                    // because the Select runs in memory after ToList.
                    int row = 1;
                    lstCoding = db.Codings.Where(w=>(w.Coding_MahiatId == 2 && w.Coding_Remained < 0) || (w.Coding_MahiatId == 3 && w.Coding_Remained > 0)).ToList();
                    lstCodingObj = lstCoding.Select(d => new csCoding
                                                   {
                                                       ID = d.Coding_ID,
                                                       RowOrder = row++,
                                                       Coding = d.Coding_Coding,
                                                       Title = d.Coding_Title,
                                                       Remained = d.Coding_Remained,
                                                       MahiatName = d.Coding_MahiatId == 1 ? "بدهکار / بستانکار" : d.Coding_MahiatId == 2 ? "بدهکار" : "بستانکار"
                                                   }).ToList();
                }
            }
            catch (Exception ex)
            {
                // The list starts empty, so a failure anywhere in the try block returns an empty
                // list rather than null.
                ClassExceptions.exeption(ex, "");

            }
            return lstCodingObj;
        }

        /// <summary>
        /// Sets the matching coding's MahiatId to 1, submits the change, and then shows a success
        /// message.
        /// </summary>
        public void UpdateCodingMahiat(int? _codingID)
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // If no coding has this ID, FirstOrDefault gives null and the next line
                    // throws. The catch then reports it, so nothing is saved and no success
                    // message is shown.
                    var _coding = db.Codings.Where(w => w.Coding_ID == _codingID).FirstOrDefault();
                    _coding.Coding_MahiatId = 1;
                    db.SubmitChanges();
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ثبت تغییرات با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        #endregion

    }
}
