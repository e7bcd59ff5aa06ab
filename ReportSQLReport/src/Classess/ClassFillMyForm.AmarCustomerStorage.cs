/*
 * Builds two product quantity report lists for this partial class. AmarProductCustomer runs a
 * stored procedure for one customer's purchases and pairs each returned row, in memory, with a
 * picture of its product. AmarProductStorage checks a bracketed storage ID list and rewrites it
 * into a column list and a filter. It then runs a SQL Server PIVOT that turns per-storage stock
 * into one column per storage, and reads the result into one summary per product plus, through an
 * out list, one record per product and storage. Its positional column reads rely on the selected
 * ID list being in the same order as the bracketed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows;

using System.Data.Linq.SqlClient;

using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        #region FillAmarReport

        /// <summary>
        /// Returns one ClassAmarProduct per row of the customer purchase procedure and sets
        /// RowCountAll to that row count. The group join never drops or repeats a procedure row, so
        /// the list length always equals RowCountAll.
        /// </summary>
        public List<ClassAmarProduct> AmarProductCustomer(int? _USID, int? _ProductId, int? _storeID, DateTime? _ToDate, int? _GroupID, int? _CustomerId, long? _ParentCode, out int? RowCountAll)
        {
            List<ClassAmarProduct> listAmarProduct = new List<ClassAmarProduct>();
            // blist holds every product picture so that the join below can run in memory against
            // the procedure result.
            List<ProductPicture> blist = new List<ProductPicture>();
            var _abDataBase2 = new DatabaseContext.GetContaxt().GetContaxta(6, "") as SharedAttachmentDataBaseDataContext;
            using (_abDataBase2)
            {
                // ToList loads all pictures before the using block disposes the context; a
                // deferred query would instead be run against a disposed context when the join
                // enumerates it.
                blist = _abDataBase2.ProductPictures.ToList();
            }
            // RowCountAll is an out parameter; it gets 0 first and is then overwritten with the
            // procedure's row count.
            RowCountAll = 0;

            // The procedure receives SharedDLL.SharedClassStatic.USID as its first argument, then
            // product, store, date, group, parent code and customer; parent code comes before
            // customer here, unlike in the method signature. ToList runs the procedure once, so
            // the count and the join work on the same rows.
            List<sp_AmarProduct_buy_from_one_CustomerResult> lstQyery = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProduct_buy_from_one_Customer(SharedDLL.SharedClassStatic.USID, _ProductId, _storeID, _ToDate, _GroupID, _ParentCode, _CustomerId).ToList();
            RowCountAll = lstQyery.Count;
            // Group join: each procedure row gets the collection of pictures with the same product
            // ID, which may be empty. Every row therefore yields exactly one result, whether the
            // product has no picture or several.
            var query2 = (from p in lstQyery
                          join im in
                              from image in blist
                              select image
                            on p.Product_ID equals im.ProductPicture_Product_ID into listimageproduct
                          select new ClassAmarProduct
                          {
                              // Unit takes the third unit name, else the second, else the first.
                              // Null code, count, fees and parent code become 0.
                              // Product_TotalAmount is the average buy fee times the summed count,
                              // each null taken as 0: a fee of 2500 and a count of 4 give 10000,
                              // and a missing fee gives 0. ProductImage stays null when the
                              // product has no pictures or its first picture has no data;
                              // otherwise the picture with the highest ProductPicture_ID is passed
                              // to LoadImage.
                              ProductGroupName = p.ProductGroup_Group,
                              ProductGroupID = p.Product_GroupID,
                              ParentGroupCode = p.Product_ParentCode,
                              ParentHeaderGroup1 = p.GroupHeaderName,
                              ShortName = p.Product_ShortName,
                              Product_PrimeryFiSale = p.Product_PrimeryFiSale,
                              Product_UnitOneName = p.Product_UnitFirstNme,
                              Unit = p.Product_UnitThirdName ?? p.Product_UnitSecondName ?? p.Product_UnitFirstNme,
                              Product_UnitTwoName = p.Product_UnitSecondName,
                              Product_UnitThreeName = p.Product_UnitThirdName,
                              Visit = p.Product_Visit == 0 ? "" : p.Product_Visit == 1 ? "" : p.Product_Visit == 2 ? "" : "",
                              ProductCode = (p.Product_Code ?? 0),
                              ProductID = p.Product_ID,
                              ProductName = p.Product_Name,
                              Serial = p.Product_PrimerySerial,
                              Count = p.SumProduct_Count ?? 0,
                              Product_ParentCode = p.Product_ParentCode ?? 0,
                              Product_ParentName = p.GroupHeaderName,
                              Product_MinOrderPoint = p.Product_MinOrderPoint,
                              Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                              Product_LatinName = p.Product_LatinName,
                              LastFeeBuy = (p.Product_LastFeeBuy ?? 0),
                              AverageFeeBuy = (p.Product_AvgFeeBuy ?? 0),
                              LastBuyDate = p.LastBuyDate,
                              LastSaleDate = p.LastSeleDate,
                              Product_TotalAmount = (p.Product_AvgFeeBuy == null ? 0 : p.Product_AvgFeeBuy) * (p.SumProduct_Count == null ? 0 : p.SumProduct_Count),
                              Product_PrimeryFiSaleShow = p.Product_PrimeryFiSale,
                              ProductImage = (listimageproduct.FirstOrDefault()?.Product_Picture != null ? LoadImage(listimageproduct.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture) : null),
                          }).ToList();
            listAmarProduct = query2.ToList();
            return listAmarProduct;
        }

        /// <summary>
        /// Returns one summary per product with its stock across the selected storages, and fills
        /// lstamarproduct with one record per product for each of the first ten selected storages.
        /// _storeIDList must be comma-separated bracketed integers such as "[3],[7]".
        /// _lstSelectStorageID must hold the same IDs in the same order and must not be empty, and
        /// every selected ID must exist in lstStorage.
        /// </summary>
        public List<ClassAmarProduct> AmarProductStorage(int? _USID, long? _productCode, string _storeIDList, List<int> _lstSelectStorageID, List<AccountingDataContext.Storage> lstStorage, out List<ClassAmarProduct> lstamarproduct)
        {
            List<ClassAmarProduct> _lstdt = new List<ClassAmarProduct>();
            // ff is the product code prefix filter; a null code becomes 0, which the SQL treats as
            // no filter.
            long ff = _productCode == null ? 0 : (long)_productCode;
            string storeIDList, storeIDList2, strCommand;
            storeIDList = "";
            storeIDList2 = "";

            // The list is placed into the SQL text as it is, so it is checked before any string
            // rewriting; anything other than bracketed integers, including an empty string, raises
            // ArgumentException.
            CheckStoreIDList(_storeIDList);
            // Wraps each bracketed ID in coalesce so that empty pivot cells read as 0: "[3],[7]"
            // becomes "coalesce([3],0) ,coalesce([7],0) ".
            storeIDList = _storeIDList.Replace("[", "coalesce([").Replace("]", "],0) ");
            // Gives each column the alias s plus its ID, so the example becomes "coalesce([3],0)
            // s3 ,coalesce([7],0) s7 ". This text is the select list inserted at {0}.
            for (int i = 0; i < _lstSelectStorageID.Count; i++)
            {
                storeIDList = storeIDList.Replace("[" + _lstSelectStorageID[i].ToString() + "],0)", "[" + _lstSelectStorageID[i].ToString() + "],0) s" + _lstSelectStorageID[i].ToString());
            }

            // storeIDList2 reshapes the same text into the outer WHERE condition, which keeps only
            // products with a non-zero count in at least one selected storage.
            storeIDList2 = storeIDList;
            // Each alias followed by " ," (every column but the last) becomes a test joined with
            // or, so the example turns into "coalesce(s3, 0) != 0 or coalesce([7],0) s7 ". The
            // match depends on the space and comma left by the earlier replacements.
            for (int j = 0; j < _lstSelectStorageID.Count; j++)
            {
                storeIDList2 = storeIDList2.Replace("[" + _lstSelectStorageID[j].ToString() + "],0) s" + _lstSelectStorageID[j].ToString() + " ,", "s" + _lstSelectStorageID[j].ToString() + ", 0) != 0 or ");
            }
            // The last ID is reached by reversing the list, reading index 0 and reversing back.
            // The second Reverse restores the order that the positional reads below depend on. An
            // empty list makes index 0 throw ArgumentOutOfRangeException.
            _lstSelectStorageID.Reverse();
            // The last column has no trailing comma, so it gets its own replacement: the example
            // ends as "coalesce(s3, 0) != 0 or coalesce(s7, 0) != 0 ".
            storeIDList2 = storeIDList2.Replace("[" + _lstSelectStorageID[0].ToString() + "],0) s" + _lstSelectStorageID[0].ToString(), "s" + _lstSelectStorageID[0].ToString() + ", 0) != 0 ");
            _lstSelectStorageID.Reverse();

            // The inner query lists every StoreProduct row with its product name and code, a null
            // code becoming 0. It keeps codes whose leading digits equal ff (ff 12 keeps 12, 120
            // and 1234), or every row when ff is 0. PIVOT sums counts into one column per
            // bracketed ID, grouped by product ID, name and code. The outer select returns those
            // three columns and then the aliased storage columns in list order, so reader column 3
            // is the first selected storage, column 4 the second, and so on. The WHERE text is
            // concatenated rather than formatted.
            strCommand = string.Format(@" select * from (
                        select StoreProduct_ProductID, Product_Name, Product_Code,{0}
                    FROM(SELECT coalesce(s.StoreProduct_Count,0) StoreProduct_Count, s.StoreProduct_ProductID, s.StoreProduct_StorageID
                      , p.Product_Name, coalesce(p.Product_Code,0) Product_Code
                       FROM dbo.StoreProduct s
                       LEFT JOIN  dbo.Product p ON  s.StoreProduct_ProductID = p.Product_ID
                             LEFT JOIN  dbo.Storage st
                                 ON  s.StoreProduct_StorageID = st.Storage_ID
                                
                               WHERE   left(p.Product_Code,len({1})) = {1} or {1} = 0
                                        
                    ) AS SourceTable
                    
                        PIVOT
                    (sum(StoreProduct_count)
                    FOR StoreProduct_storageID IN({2})
                    ) AS PivotTable
                     )dd where " + storeIDList2, storeIDList, ff, _storeIDList);


            // The out list starts empty, so it is assigned even when the query returns no rows.
            lstamarproduct = new List<ClassAmarProduct>();
            using (SqlConnection myConnection = new SqlConnection(SharedClassStatic.asan_dbAsan7_Shared.Connection.ConnectionString))
            {
                var myCommand = new SqlCommand(strCommand, myConnection);
                myConnection.Open();
                SqlDataReader dr = myCommand.ExecuteReader();

                // Summaries are numbered from 1 in the order SQL Server returns rows; the query
                // has no ORDER BY.
                int jj = 1;

                while (dr.Read())
                {
                    // Each block below handles one selected storage position, up to ten. Block k
                    // takes ID k, looks up its name in lstStorage, reads column k+3 and recomputes
                    // ProductStoreIDCount as the sum of columns 3 through k+3. The last block
                    // reached therefore leaves the total over all handled storages. Example: three
                    // storages with counts 5, 0 and 2 give a ProductStoreIDCount of 7 and three
                    // out records.
                    ClassAmarProduct _classDt = new ClassAmarProduct();
                    _classDt.Row = jj++;
                    // ProductID comes from StoreProduct, so it is present even when the left join
                    // finds no Product. The name then reads as an empty string from DBNull, and
                    // the code as 0 because of the coalesce in the query.
                    _classDt.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                    _classDt.ProductName = dr["Product_Name"].ToString();
                    _classDt.ProductCode = long.Parse(dr["Product_Code"].ToString());

                    // For the first storage, the summary gets ID, name and count slot 1, and a
                    // separate per-storage record with the same product fields goes into
                    // lstamarproduct. FirstOrDefault().Storage_Name throws NullReferenceException
                    // when the ID is missing from lstStorage. decimal.Parse never sees a null
                    // here, because the select list coalesces each storage column to 0.
                    if (_lstSelectStorageID.Count > 0)
                    {
                        ClassAmarProduct _classDt0 = new ClassAmarProduct();
                        _classDt.ProductStoreID1 = _lstSelectStorageID[0];
                        _classDt.ProductStoreName1 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID1).FirstOrDefault().Storage_Name;
                        // ProductStoreIDCount and ProductStoreIDCount1 both hold column 3 at this
                        // point; later blocks overwrite the first with a running sum.
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString());
                        _classDt.ProductStoreIDCount1 = decimal.Parse(dr[3].ToString());
                        _classDt0.Count = decimal.Parse(dr[3].ToString());
                        _classDt0.ProductStoreID = _lstSelectStorageID[0];
                        _classDt0.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt0.ProductName = dr["Product_Name"].ToString();
                        _classDt0.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt0.ProductStoreName = _classDt.ProductStoreName1;
                        lstamarproduct.Add(_classDt0);
                    }

                    // The second storage reads column 4, and the total becomes columns 3 and 4
                    // added together.
                    if (_lstSelectStorageID.Count > 1)
                    {
                        ClassAmarProduct _classDt1 = new ClassAmarProduct();
                        _classDt.ProductStoreID2 = _lstSelectStorageID[1];
                        _classDt.ProductStoreName2 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID2).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount2 = decimal.Parse(dr[4].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString());
                        _classDt1.Count = decimal.Parse(dr[4].ToString());
                        _classDt1.ProductStoreID = _lstSelectStorageID[1];
                        _classDt1.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt1.ProductName = dr["Product_Name"].ToString();
                        _classDt1.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt1.ProductStoreName = _classDt.ProductStoreName2;
                        lstamarproduct.Add(_classDt1);
                    }

                    // The third storage reads column 5, and the total covers columns 3 through 5.
                    if (_lstSelectStorageID.Count > 2)
                    {
                        ClassAmarProduct _classDt2 = new ClassAmarProduct();
                        _classDt.ProductStoreID3 = _lstSelectStorageID[2];
                        _classDt.ProductStoreName3 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID3).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount3 = decimal.Parse(dr[5].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString());
                        _classDt2.Count = decimal.Parse(dr[5].ToString());
                        _classDt2.ProductStoreID = _lstSelectStorageID[2];
                        _classDt2.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt2.ProductName = dr["Product_Name"].ToString();
                        _classDt2.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt2.ProductStoreName = _classDt.ProductStoreName3;
                        lstamarproduct.Add(_classDt2);
                    }

                    // From here on each block repeats the same pattern, one column further to the
                    // right.
                    if (_lstSelectStorageID.Count > 3)
                    {
                        ClassAmarProduct _classDt3 = new ClassAmarProduct();
                        _classDt.ProductStoreID4 = _lstSelectStorageID[3];
                        _classDt.ProductStoreName4 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID4).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount4 = decimal.Parse(dr[6].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString());
                        _classDt3.Count = decimal.Parse(dr[6].ToString());
                        _classDt3.ProductStoreID = _lstSelectStorageID[3];
                        _classDt3.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt3.ProductName = dr["Product_Name"].ToString();
                        _classDt3.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt3.ProductStoreName = _classDt.ProductStoreName4;
                        lstamarproduct.Add(_classDt3);
                    }

                    if (_lstSelectStorageID.Count > 4)
                    {
                        ClassAmarProduct _classDt4 = new ClassAmarProduct();
                        _classDt.ProductStoreID5 = _lstSelectStorageID[4];
                        _classDt.ProductStoreName5 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID5).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount5 = decimal.Parse(dr[7].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString());
                        _classDt4.Count = decimal.Parse(dr[7].ToString());
                        _classDt4.ProductStoreID = _lstSelectStorageID[4];
                        _classDt4.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt4.ProductName = dr["Product_Name"].ToString();
                        _classDt4.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt4.ProductStoreName = _classDt.ProductStoreName5;
                        lstamarproduct.Add(_classDt4);
                    }

                    // The sixth storage reads column 8, and the total covers columns 3 through 8.
                    if (_lstSelectStorageID.Count > 5)
                    {
                        ClassAmarProduct _classDt5 = new ClassAmarProduct();
                        _classDt.ProductStoreID6 = _lstSelectStorageID[5];
                        _classDt.ProductStoreName6 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID6).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount6 = decimal.Parse(dr[8].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString()) + decimal.Parse(dr[8].ToString());
                        _classDt5.Count = decimal.Parse(dr[8].ToString());
                        _classDt5.ProductStoreID = _lstSelectStorageID[5];
                        _classDt5.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt5.ProductName = dr["Product_Name"].ToString();
                        _classDt5.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt5.ProductStoreName = _classDt.ProductStoreName6;
                        lstamarproduct.Add(_classDt5);
                    }

                    if (_lstSelectStorageID.Count > 6)
                    {
                        ClassAmarProduct _classDt6 = new ClassAmarProduct();
                        _classDt.ProductStoreID7 = _lstSelectStorageID[6];
                        _classDt.ProductStoreName7 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID7).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount7 = decimal.Parse(dr[9].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString()) + decimal.Parse(dr[8].ToString())
                            + decimal.Parse(dr[9].ToString());
                        _classDt6.Count = decimal.Parse(dr[9].ToString());
                        _classDt6.ProductStoreID = _lstSelectStorageID[6];
                        _classDt6.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt6.ProductName = dr["Product_Name"].ToString();
                        _classDt6.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt6.ProductStoreName = _classDt.ProductStoreName7;
                        lstamarproduct.Add(_classDt6);
                    }

                    // The eighth storage reads column 10, and the total covers columns 3 through
                    // 10.
                    if (_lstSelectStorageID.Count > 7)
                    {
                        ClassAmarProduct _classDt7 = new ClassAmarProduct();
                        _classDt.ProductStoreID8 = _lstSelectStorageID[7];
                        _classDt.ProductStoreName8 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID8).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount8 = decimal.Parse(dr[10].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString()) + decimal.Parse(dr[8].ToString())
                            + decimal.Parse(dr[9].ToString()) + decimal.Parse(dr[10].ToString());
                        _classDt7.Count = decimal.Parse(dr[10].ToString());
                        _classDt7.ProductStoreID = _lstSelectStorageID[7];
                        _classDt7.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt7.ProductName = dr["Product_Name"].ToString();
                        _classDt7.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt7.ProductStoreName = _classDt.ProductStoreName8;
                        lstamarproduct.Add(_classDt7);
                    }

                    if (_lstSelectStorageID.Count > 8)
                    {
                        ClassAmarProduct _classDt8 = new ClassAmarProduct();
                        _classDt.ProductStoreID9 = _lstSelectStorageID[8];
                        _classDt.ProductStoreName9 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID9).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount9 = decimal.Parse(dr[11].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString()) + decimal.Parse(dr[8].ToString())
                            + decimal.Parse(dr[9].ToString()) + decimal.Parse(dr[10].ToString())
                            + decimal.Parse(dr[11].ToString());
                        _classDt8.Count = decimal.Parse(dr[11].ToString());
                        _classDt8.ProductStoreID = _lstSelectStorageID[8];
                        _classDt8.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt8.ProductName = dr["Product_Name"].ToString();
                        _classDt8.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt8.ProductStoreName = _classDt.ProductStoreName9;
                        lstamarproduct.Add(_classDt8);
                    }

                    // The tenth and last handled storage reads column 12. With more than ten
                    // selected IDs, the extra columns still filter rows in SQL but are neither
                    // read nor added to the total.
                    if (_lstSelectStorageID.Count > 9)
                    {
                        ClassAmarProduct _classDt9 = new ClassAmarProduct();
                        _classDt.ProductStoreID10 = _lstSelectStorageID[9];
                        _classDt.ProductStoreName10 = lstStorage.Where(p => p.Storage_ID == _classDt.ProductStoreID10).FirstOrDefault().Storage_Name;
                        _classDt.ProductStoreIDCount10 = decimal.Parse(dr[12].ToString());
                        _classDt.ProductStoreIDCount = decimal.Parse(dr[3].ToString()) + decimal.Parse(dr[4].ToString())
                            + decimal.Parse(dr[5].ToString()) + decimal.Parse(dr[6].ToString())
                            + decimal.Parse(dr[7].ToString()) + decimal.Parse(dr[8].ToString())
                            + decimal.Parse(dr[9].ToString()) + decimal.Parse(dr[10].ToString())
                            + decimal.Parse(dr[11].ToString()) + decimal.Parse(dr[12].ToString());
                        _classDt9.Count = decimal.Parse(dr[12].ToString());
                        _classDt9.ProductStoreID = _lstSelectStorageID[9];
                        _classDt9.ProductID = int.Parse(dr["StoreProduct_ProductID"].ToString());
                        _classDt9.ProductName = dr["Product_Name"].ToString();
                        _classDt9.ProductCode = long.Parse(dr["Product_Code"].ToString());
                        _classDt9.ProductStoreName = _classDt.ProductStoreName10;
                        lstamarproduct.Add(_classDt9);
                    }

                    // The summary is added after all storage blocks so that it carries the
                    // complete total; each product row yields one summary but up to ten out
                    // records.
                    _lstdt.Add(_classDt);
                }

            }

            // Only the summaries are returned; the per-storage records reach the caller through
            // lstamarproduct.
            return _lstdt;
        }

        /// <summary>
        /// Throws ArgumentException unless every comma-separated item, after trimming, is an
        /// integer in square brackets such as "[3]"; it returns nothing and changes nothing.
        /// </summary>
        private static void CheckStoreIDList(string storeIDList)
        {
            foreach (string item in storeIDList.Split(','))
            {
                string s = item.Trim();
                int id;
                // At least three characters are required, so "[]" fails before Substring is
                // reached. The inner text is parsed with NumberStyles.Integer and the invariant
                // culture, which also admits a leading sign, so "[-3]" passes while "[3a]" and "3"
                // fail.
                if (s.Length < 3 || s[0] != '[' || s[s.Length - 1] != ']'
                    || !int.TryParse(s.Substring(1, s.Length - 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    throw new ArgumentException("Storage list must contain bracketed storage IDs.", "_storeIDList");
            }
        }
        #endregion
    }
}
