/*
 * Reads accounting data through a data context built on GeneralProcedures.ConnectionString or
 * passed in by the caller. It returns attribute values of one kind, pre-invoice detail rows mapped
 * to ClassFactorDetail with their product and units attached, the attribute links of one detail
 * row, and calculated detail rows. Two GetLstFactorDetail overloads run the same projection and
 * lookups; one uses the caller's context and the other opens a new one. The calculated variant
 * calls GeneralProcedures.CalculateFactor when no calculated rows exist for the factor and flag.
 * It then reads those rows and fills in units, products and entries from tables loaded into memory
 * once.
 */
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Controls;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        #region Commons
        /// <summary>
        /// Returns all attribute values whose kind ID equals idattributekind, highest
        /// AttributeVlue_ID first, or an empty list when none match; it opens its own context for
        /// the query.
        /// </summary>
        public static List<AccountingDataContext.AttributeValue> GetAttributeValueByAttributeValueKindID(int idattributekind)
        {
            var dbCon = new AccountingDataContext.AccountingDataContextDataContext(GeneralProcedures.ConnectionString);
            var q = (from n in dbCon.AttributeValues
                     where n.AttributeVlue_AttributeKindID == idattributekind
                     orderby n.AttributeVlue_ID descending
                     select n).ToList();
            return q;
        }
        #endregion

        #region Factor-Detail
        /// <summary>
        /// Builds the detail rows of factor _idfactor on the caller's context, so the Product and
        /// Unit entities attached below come from that same context; rows are sorted by ascending
        /// detail ID after the projection.
        /// </summary>
        public static List<ClassFactorDetail> GetLstFactorDetail(AccountingDataContext.AccountingDataContextDataContext dbCon, int _idfactor)
        {
            
            var lstFactor = (from d in dbCon.PishFactorDeatails
                             where d.PF_ID == _idfactor
                             select new ClassFactorDetail
                             {
                                 // The where clause keeps only rows whose PF_ID equals _idfactor,
                                 // so this cast always receives that value; the amount columns are
                                 // cast to decimal while price and item columns stay nullable.
                                 factor_ID = (int)d.PF_ID,
                                 factorDetail_ID = d.PishFactorDetail_ID,
                                 productId = d.ProductID,

                                 detailNum = d.PF_Detail_Num,
                                 detailMablagh = (decimal)d.PF_Detail_Mablagh,
                                 detailTakhfif = (decimal)d.PF_Detail_Takhfif,
                                 detailKhales = (decimal)d.PF_Detail_Khales,
                                 detailPrice = (decimal?)d.PF_Detail_PRICE,

                                 unit1 = d.Unit1ID,
                                 unit2 = d.Unit2ID,
                                 unit3 = d.Unit3ID,

                                 unitValue1 = d.Unit1Value,
                                 unitValue2 = d.Unit2Value,

                                 detailNote = d.PishFactorDetail_Note,
                                 serial = d.Serial,
                                 ProductBonID = d.ProductBonID,
                                 MPC = d.MPC,
                                 ProductAccessory = d.ProductAccessory,
                                 ItemEnter = (decimal?)d.ItemEnter,
                                 Idishdar = d.Idishdar,
                                 AddedMablagh = (decimal)d.AddedMablagh,
                                 ItemOut = (decimal?)d.ItemOut,
                                 ItemPrice = (decimal?)d.ItemPrice,
                                 DetailProductEntryId = d.DetailProductEntryId,
                             }).OrderBy(john => john.factorDetail_ID).ToList();


            // Each row costs one GetProduct call plus up to three unit queries, so a factor with
            // 10 rows can issue up to 40 lookups; a null unit ID leaves that unit reference unset.
            for (int i = 0; i < lstFactor.Count; i++)
            {
                lstFactor[i].Product = GetProduct(dbCon, lstFactor[i].productId);

                // SingleOrDefault sets the unit to null when no Unit_ID matches and throws if more
                // than one row matches.
                if (lstFactor[i].unit1 != null) lstFactor[i].Unit1 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit1);
                if (lstFactor[i].unit2 != null) lstFactor[i].Unit2 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit2);
                if (lstFactor[i].unit3 != null) lstFactor[i].Unit3 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit3);
            }
            return lstFactor;
        }
        /// <summary>
        /// Same projection, ordering and lookups as the overload that takes a context, but on a new
        /// context from GeneralProcedures.ConnectionString; the returned entities belong to that
        /// context.
        /// </summary>
        public static List<ClassFactorDetail> GetLstFactorDetail(int _idfactor)
        {
            var dbCon = new AccountingDataContext.AccountingDataContextDataContext(GeneralProcedures.ConnectionString);

            var lstFactor = (from d in dbCon.PishFactorDeatails
                             where d.PF_ID == _idfactor
                             select new ClassFactorDetail
                             {
                                 factor_ID = (int)d.PF_ID,
                                 factorDetail_ID = d.PishFactorDetail_ID,
                                 productId = d.ProductID,

                                 detailNum = d.PF_Detail_Num,
                                 detailMablagh = (decimal)d.PF_Detail_Mablagh,
                                 detailTakhfif = (decimal)d.PF_Detail_Takhfif,
                                 detailKhales = (decimal)d.PF_Detail_Khales,
                                 detailPrice = (decimal?)d.PF_Detail_PRICE,

                                 unit1 = d.Unit1ID,
                                 unit2 = d.Unit2ID,
                                 unit3 = d.Unit3ID,

                                 unitValue1 = d.Unit1Value,
                                 unitValue2 = d.Unit2Value,

                                 detailNote = d.PishFactorDetail_Note,
                                 serial = d.Serial,
                                 ProductBonID = d.ProductBonID,
                                 MPC = d.MPC,
                                 ProductAccessory = d.ProductAccessory,
                                 ItemEnter = (decimal?)d.ItemEnter,
                                 Idishdar = d.Idishdar,
                                 AddedMablagh = (decimal)d.AddedMablagh,
                                 ItemOut = (decimal?)d.ItemOut,
                                 ItemPrice = (decimal?)d.ItemPrice,
                                 DetailProductEntryId = d.DetailProductEntryId,
                             }).OrderBy(john => john.factorDetail_ID).ToList();


            for (int i = 0; i < lstFactor.Count; i++)
            {
                lstFactor[i].Product = GetProduct(dbCon, lstFactor[i].productId);

                if (lstFactor[i].unit1 != null) lstFactor[i].Unit1 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit1);
                if (lstFactor[i].unit2 != null) lstFactor[i].Unit2 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit2);
                if (lstFactor[i].unit3 != null) lstFactor[i].Unit3 = dbCon.Units.SingleOrDefault(w => w.Unit_ID == lstFactor[i].unit3);
            }
            return lstFactor;
        }

        #region Attribute

        /// <summary>
        /// برای ویرایش فاکتور به کار می رود، برای نمایش خصوصیات بر مبنای ردیف های فاکتور
        /// </summary>
        public static List<csDynamicAttributeProduct> GetListAttributeForShowFactorDetailWhenEditFactor(AccountingDataContext.AccountingDataContextDataContext dbCon, AccountingDataContext.PishFactorDeatail d)
        {
            // Each attribute link of detail row d becomes one item carrying the linked attribute
            // value ID and d's detail ID; a row with no links yields an empty list.
            var listAttribute = (from s in dbCon.PishFactorDetailAttributes where s.PishFactoDetail_ID == d.PishFactorDetail_ID
                                 select new csDynamicAttributeProduct { AttributeVauleID = s.PishFactorDetailAttribute_AttributeValueID, FactorDetailID = d.PishFactorDetail_ID}).ToList();
            foreach (var attrib in listAttribute)
            {
                // When the value is found, ColumnName takes its parent attribute's name, or an
                // empty string if it has no parent attribute; when no value matches, ColumnName is
                // left unset.
                attrib.Attribute = dbCon.AttributeValues.SingleOrDefault(w => w.AttributeVlue_ID == attrib.AttributeVauleID);
                if (attrib.Attribute != null)
                    if (attrib.Attribute.Attribute != null) attrib.ColumnName = attrib.Attribute.Attribute.Attributs_Name;
                    else attrib.ColumnName = "";
            }

            return listAttribute;
        }

        #endregion
        #endregion

        #region GetFactor

        /// <summary>
        /// Returns the calculated rows of factor for the given returned flag, ordered by Idishdar,
        /// computing them first when none exist yet.
        /// </summary>
        public static List<ClassFactorDetail> GetLstFactorDetail(AccountingDataContext.AccountingDataContextDataContext dbCon, PishFactor factor, bool returnedFactor)
        {
            //تعیین جدول اطلاعاتی
            var table = dbCon.PF_DetailCalculateds.Where(w => w.PF_ID == factor.PF_ID && w.IsReturned == returnedFactor);

            //اگر عملیات های محاسباتی قبل از این صورت نگرفته باشد
            if (!table.Any()) GeneralProcedures.CalculateFactor(dbCon, factor);

            // table is a query and not a list, so it runs here, after any CalculateFactor call
            // above, and reads the rows as they stand at that point.
            var lstFactor = table.OrderBy(w => w.Idishdar).ToList();

            // Units, products and entries are each loaded in full once and matched in memory, so
            // the number of queries does not depend on the row count, but the cost grows with the
            // size of these tables.
            var unitList = dbCon.Units.ToList();
            var prodList = dbCon.Products.ToList();
            var entryList = dbCon.Entries.ToList();

            foreach (var i in lstFactor)
            {

                // A null ID leaves that reference unset; a missing match gives null, and duplicate
                // IDs in the loaded list make SingleOrDefault throw.
                if (i.Unit1ID != null) i.Unit1 = unitList.SingleOrDefault(w => w.Unit_ID == i.Unit1ID);
                if (i.Unit2ID != null) i.Unit2 = unitList.SingleOrDefault(w => w.Unit_ID == i.Unit2ID);
                if (i.Unit3ID != null) i.Unit3 = unitList.SingleOrDefault(w => w.Unit_ID == i.Unit3ID);

                if (i.ProductID != null) i.Product = prodList.SingleOrDefault(w => w.Product_ID == i.ProductID);
                if (i.DetailProductEntryId != null) i.Entry = entryList.SingleOrDefault(w => w.EntryID == i.DetailProductEntryId);
            }

            return lstFactor;
        }
        #endregion
    }
}
