/*
 * Stores and reads one PrintAdditionalInfo row per refer and page number, holding up to seven
 * strings, five decimals, two dates and two flags. SaveAdditionalInformation looks the row up
 * through LoadAdditionalInformation on its own context, then updates that row or inserts a new
 * one.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System.Data.SqlClient;

namespace PrintClasses.DB
{
    public class AdditionalInfo
    {
        /// <summary>
        /// The row is found by _Ref and _PageNum only, so a call with a different _ObjectID for the
        /// same pair overwrites the existing row, Object_Id included; a null _ObjectID is stored as
        /// 0.
        /// </summary>
        public void SaveAdditionalInformation(int? _ObjectID, int? _Ref, int? _PageNum,
            String str1, String str2, String str3, String str4, String str5, String str6,
            String str7, decimal dec1, decimal dec2, decimal dec3, decimal dec4, decimal dec5,
            DateTime? DT1, DateTime? DT2, bool Exp1, bool Exp2)
        {
            using (AccountingDataContextDataContext db = new
                GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // Passing db keeps the found row tracked by this context, so the field changes
                // below are written by its SubmitChanges.
                PrintAdditionalInfo p = LoadAdditionalInformation(_Ref, _PageNum, db);
                if (p != null)
                {
                    p.Object_Id = _ObjectID ?? 0; p.Refer = _Ref; p.PageNumber = _PageNum;
                    p.String1 = str1; p.String2 = str2; p.String3 = str3; p.String4 = str4;
                    p.String5 = str5; p.String6 = str6; p.String7 = str7; 
                    p.Decimal1 = dec1; p.Decimal2 = dec2; p.Decimal3 = dec3; p.Decimal4 = dec4;
                    p.Decimal5 = dec5; p.Date1 = DT1; p.SetDate = DT2; 
                    p.Expresion1 = Exp1; p.Expresion2 = Exp2;
                    db.SubmitChanges();
                }
                else
                {
                    db.PrintAdditionalInfos.InsertOnSubmit(new PrintAdditionalInfo
                    {Object_Id = _ObjectID ?? 0, Refer = _Ref, PageNumber = _PageNum,
                    String1 = str1, String2 = str2, String3 = str3, String4 = str4, 
                    String5 = str5, String6 = str6, String7 = str7, Decimal1 = dec1, 
                    Decimal2 = dec2, Decimal3 = dec3, Decimal4 = dec4, Decimal5 = dec5, 
                    Date1 = DT1, SetDate = DT2, Expresion1 = Exp1, Expresion2 = Exp2
                    });
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// With a context, the query runs on it; without one, a context is opened and disposed
        /// here, so a row returned that way is not tracked by any context that will later save it.
        /// Returns null when no row matches.
        /// </summary>
        public PrintAdditionalInfo LoadAdditionalInformation(int? _Refer, int? _PageNumber,
            AccountingDataContextDataContext context = null)
        {
            PrintAdditionalInfo p;
            if (context != null)
                p = context.PrintAdditionalInfos.
                    FirstOrDefault(q => q.Refer == _Refer && q.PageNumber == _PageNumber);
            else
                using (AccountingDataContextDataContext db = new
                    GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    p = db.PrintAdditionalInfos.
                        FirstOrDefault(q => q.Refer == _Refer && q.PageNumber == _PageNumber);

            return p;
        }
    }
}
