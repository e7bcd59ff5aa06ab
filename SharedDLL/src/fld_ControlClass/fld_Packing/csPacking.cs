/*
 * Manages packing (per-unit length) entries for a product in the accounting database, and
 * validates a packing line for DevExpress editors by requiring a non-zero total length. Read
 * methods return lists of csPacking with Row numbered from 1 in result order:
 * GetPackingList_Mojodi reads stock from a stored procedure, and GetPackinList regroups the saved
 * PackingDetail rows of a factor detail. SavePackingList expands each line into one PackingDetail
 * per unit and only queues inserts, so the caller's context must submit them. Query methods pass
 * exceptions to ClassExceptions.exeption and return whatever list they held, usually empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using AccountingDataContext;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_Packing
{
    public class csPacking : IDXDataErrorInfo
    {
        public int Row { get; set; }
        public int Count { get; set; }
        public float Metrazh { get; set; }

        public float MetrazhKol
        {
            // Total length of the line, e.g. Count 4 and Metrazh 1.5 give 6.
            get { return Count * Metrazh; }
        }

        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public string ProductShortName { get; set; }
        public string StorageName { get; set; }
        public int StoreId { get; set; }

        /// <summary>
        /// Flags the whole row as critical only when the total is exactly zero, which happens when
        /// either Count or Metrazh is zero; negative totals pass.
        /// </summary>
        public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
        {
            if (MetrazhKol == 0)
            {

                SetErrorInfo(info, "متراژ کل باید بزرگتر از صفر باشد.", ErrorType.Critical);
            }
        }
        private void SetErrorInfo(ErrorInfo info, string errorText, ErrorType errorType) { info.ErrorText = errorText; info.ErrorType = errorType; }
        public List<csPackingCardex> GetProductCardexPacking(DateTime? start, DateTime? end, int productID)
        {
            List<csPackingCardex> result = new List<csPackingCardex>();
            try
            {
                // Null counts from the stored procedure become 0. A null Factor_FactorNum makes
                // .Value throw inside ToList, so the catch runs and the empty list is returned.
                // ReferType and StoreID are not filled here.
                var dbCon = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_ProductKardex_Packing(start, end, productID);
                result = (from l in dbCon
                          select new csPackingCardex
                          {
                              ActionDate = l.Factor_FactorDate,
                              Enter_count = l.Enter_cnt ?? 0,
                              Enter_FactorDetailCount = l.Enter_FactorDetailCount ?? 0,
                              Enter_PackingDetailCount = l.Enter_PackingDetailCount ?? 0,
                              Exit_count = l.Exit_cnt ?? 0,
                              Exit_FactorDetailCount = l.Exit_FactorDetailCount ?? 0,
                              Exit_PackingDetailCount = l.Exit_PackingDetailCount ?? 0,
                              PageNumber = (long)l.Factor_FactorNum.Value,
                              ProductCode = l.product_code.ToString(),
                              ProductID = l.product_ID,
                              ProductName = l.product_name,
                              Radif = l.radif ?? 0,
                              Refer = l.Factor_ReferID ?? 0,
                              Remain_count = l.remain_cnt ?? 0,
                              Remain_FactorDetailCount = l.remain_FactorDetailCount ?? 0,
                              Remain_PackingDetailCount = l.remain_PackingDetailCount ?? 0,
                              StoreName = l.storage_name
                          }).ToList();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return result;
        }
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            // Only the "StartDate" property name gets a check, and it applies the same zero-total
            // rule as GetError.
            switch (propertyName)
            {
                case "StartDate":

                    if (MetrazhKol == 0)
                        SetErrorInfo(info, "متراژ کل باید بزرگتر از صفر باشد.", ErrorType.Critical);

                    break;
            }
        }

        public List<csPacking> GetPackingList_Mojodi(int ProductID, int? storeid = null)
        {
            List<csPacking> result = new List<csPacking>();

            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    int cnt = 1;
                    // The list is materialised before projection, so cnt++ runs in LINQ to Objects
                    // and numbers rows 1, 2, 3 in the order the procedure returns them; a null
                    // tedad makes .Value throw and yields an empty result.
                    var pacList = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_GetPackingListMojodi_by_Product(ProductID, storeid).ToList();
                    result = (from p in pacList
                              select new csPacking
                              {
                                  Count = p.tedad.Value,
                                  Metrazh = Convert.ToSingle(p.metrazh),
                                  ProductID = ProductID,
                                  Row = cnt++
                              }).ToList();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return result;
        }

        public void SavePackingList(
            FactorDetail detail,
             List<csPacking> factorDetail_PackingList, int referID, AccountingDataContextDataContext dbCon)
        {
            // Both IDs must be set on the detail, because .Value throws on null.
            int prodid = detail.FactorDetail_ProductID.Value;
            int storeId = detail.FactorDetail_StoreID.Value;
            // Maps the caller's referID to the stored refer: 1 or 32 become 1, 2 or 31 become 2,
            // and any other value becomes 0.
            int refer = 0;
            if (referID == 1 || referID == 32)
                refer = 1;
            else if (referID == 2 || referID == 31)
                refer = 2;

            foreach (csPacking item in factorDetail_PackingList)
            {
                // Writes one row per unit with Remain starting at the full length. For example,
                // Count 3 and Metrazh 2.5 queue three rows of 2.5 each. Nothing is submitted here.
                for (int i = 0; i < item.Count; i++)
                {
                    PackingDetail pd = new PackingDetail();
                    pd.PackingDetail_FactorDetailID = detail.FactorDetail_ID;
                    pd.PackingDetail_Metrazh = item.Metrazh;
                    pd.PackingDetail_ProductID = prodid;
                    pd.PackingDetail_Remain = item.Metrazh;
                    pd.PackingDetail_StoreID = storeId;
                    pd.PackingDetail_Refer = refer;
                    dbCon.PackingDetails.InsertOnSubmit(pd);
                }
            }
        }
        public void SavePackingList_Relocation(
             FactorDetail detail,
             List<csPacking> factorDetail_PackingList, AccountingDataContextDataContext dbCon)
        {

            // The source store is written with refer 2 first, while FactorDetail_StoreID still
            // holds it, because SavePackingList reads the store from the detail.
            SavePackingList(detail, factorDetail_PackingList, 2, dbCon);

            int? strid = detail.FactorDetail_StoreID;

            // The detail is pointed at the destination store for the second pass, which writes
            // refer 1, and the original store is restored afterwards so the detail is left as it
            // was passed in.
            detail.FactorDetail_StoreID = detail.Factor_FinalStoreID;

            SavePackingList(detail, factorDetail_PackingList, 1, dbCon);

            detail.FactorDetail_StoreID = strid;


        }
        internal void RecyclePacking(AccountingDataContextDataContext dbCon, int factorDetail_ID)
        {
            var list = dbCon.PackingDetails.Where(p => p.PackingDetail_FactorDetailID == factorDetail_ID);
            // Marks each packing row of the factor detail as recycled with the current user and
            // time, and commits at once through SubmitChanges on the given context.
            if (list != null && list.Any())
            { foreach (var item in list) { item.PackingDetail_Recycle = true; item.PackingDetail_RecycleUSID = SharedClassStatic.USID; item.PackingDetail_RecycleDateSet = DateTime.Now; } dbCon.SubmitChanges(); }

        }
        public List<csPacking> GetPackinList(int factorDetail_ID,AccountingDataContextDataContext dbCon)
        {
            List<csPacking> result = new List<csPacking>();

            try
            {
                int cnt = 1; 

               // Rows with the same length but a different refer form separate groups, so one
               // length can appear twice; ProductID is taken from the first row of each group.
               result= (from p in dbCon.PackingDetails
                        where p.PackingDetail_FactorDetailID == factorDetail_ID
                        group p by new { p.PackingDetail_Metrazh,p.PackingDetail_Refer } into gj
                        select new csPacking
                        {
                            Count = gj.Count(),
                            Metrazh = (float)gj.Key.PackingDetail_Metrazh ,
                             ProductID = gj.FirstOrDefault().PackingDetail_ProductID

                        }).Distinct().ToList();
                
                // Rows are numbered after the query, since the grouped query cannot number them
                // itself.
                foreach (var item in result)
                {
                    item.Row = cnt++;
                }
                

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }


            return result;
        }
    }
}
