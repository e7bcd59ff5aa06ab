/*
 * Imports opening stock from the older data source at GartevelAddress into the database reached
 * through DataBase.ClassDataBaseGartevel7. On construction the control lists the source products
 * in grdAllProduct. On save it reads the source products, stores and units. On the first save it
 * also inserts stores and units into the target and builds the old-to-new ID maps lstAnbar7 and
 * lstvahed7, bulk-inserts product rows and ensures a company exists. It then turns each product's
 * nonzero Ted counts into opening-document lines. The maps must be filled before products are
 * projected, because unit and store IDs are looked up in them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Design.ConvertAsan6ToAsan7;
using Gartevel = Asan;
using CsConvertProductGartevel = Design.ConvertAsan6ToAsan7.CsConvertProductAsan;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Begining;
using SharedDLL.TranslateLanguage.Classes;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for ucProductListShow.xaml
    /// </summary>
    public partial class UcProductListShow : UserControl
    {
        /// <summary>
        /// Reloaded from the source on every save; drives both the product bulk insert and the
        /// opening-document lines.
        /// </summary>
        List<Gartevel.Product>          lstGartevel6Product          = new List<Gartevel.Product>();
        List<Gartevel.Product>          lstGartevel6ProductBegining  = new List<Gartevel.Product>();
        
        
        /// <summary>
        /// Kept as a field so FillAnbarlistasn7 can match target storages back to source store
        /// codes by name.
        /// </summary>
        List<Gartevel.Anbar> lstGartevel6an = new List<Gartevel.Anbar>();
        List<Gartevel.VahedKala>     lstGartevel6Vahed = new List<Gartevel.VahedKala>();

        /// <summary>
        /// Maps a source unit ID to a target Unit_ID, filled by VahdKala; any source unit without
        /// an entry is projected as unit 1.
        /// </summary>
        List<vahedMoadel> lstvahed7 = new List<vahedMoadel>();
        /// <summary>
        /// Maps a source store code to a target Storage_ID, filled by FillAnbarlistasn7 and read
        /// when each opening line's store is resolved.
        /// </summary>
        List<AnbarMoadel> lstAnbar7 = new List<AnbarMoadel>();

        csLanguageManage Lang = new csLanguageManage();
        int counttt = 0;
        /// <summary>
        /// Set only after the product bulk copy returns, so a later save in the same control skips
        /// StorageSave, VahdKala and the insert but still rebuilds and saves the opening lines
        /// using the maps built the first time.
        /// </summary>
        bool dataImported = false;

        /// <summary>
        /// Snapshot of the target Product table taken after the insert.
        /// </summary>
        List<AccountingDataContext.Product> lstProductGartevel7 = new List<AccountingDataContext.Product>();
        string GartevelAddress = "";
        public UcProductListShow(string _GartevelAddress)
        {
            InitializeComponent();
            GartevelAddress = _GartevelAddress;
            // Load swallows its own exceptions, so construction completes even when the source
            // cannot be read.
            Load();
        }

        private void Load()
        {
            try
            {
                List<csAsanGroupReadLoad.Product_Level_0> lstproduct=new Classes.csAsanGroupReadLoad().GetAllProductMobList(GartevelAddress);
                // On an empty list FirstOrDefault yields null and this dereference throws; the
                // catch reports it and the grid keeps no source.
                String code = lstproduct.FirstOrDefault().Code.ToString();

                grdAllProduct.ItemsSource = null;
                grdAllProduct.ItemsSource = lstproduct;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // save button
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // saveBeginingProduct already catches its own exceptions; this catch only covers
                // failures outside it.
                saveBeginingProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        // save product beging
        private void saveBeginingProduct()
        {
            try
            {
                lstGartevel6Product = Gartevel.Product.GetProduct(GartevelAddress);
                lstGartevel6an = Gartevel.Anbar.GetAnbar(GartevelAddress);
                lstGartevel6Vahed = Gartevel.VahedKala.GetVahedKala(GartevelAddress);

                // vahed2 is not assigned anywhere, so Vhd2 becomes 1 when the source Tgz is
                // nonzero and null otherwise.
                int? vahed2 = null;

                // Stores and units are created first because the product projection and the
                // opening lines resolve their target IDs through lstvahed7 and lstAnbar7.
                if (!dataImported)
                {
                    StorageSave();
                    VahdKala();
                }

                int companyid = 0;
                companyid = companySave();

                counttt = lstGartevel6Product.Count;


                // The Select is deferred and runs at ss.ToList(). For Vhd1, a source Vhd of 3
                // mapped to Unit_ID 7 gives 7, and an unmapped Vhd gives 1. Mab0 is parsed from
                // the first Mabfo element, and Tgz is written as 0 whatever the source holds.
                var ss = lstGartevel6Product.Select(a => new CsConvertProductGartevel()
                
                {
                    karton = a.Karton,
                    Parent = a.Parent,
                    Code = a.Code,
                    FullName = a.Name,
                    Mabfo4 = (decimal)a.Mabfo4,
                    Mab0 = decimal.Parse(a.Mabfo[0].ToString()),
                    serial = a.serial,
                    SumTed = a.SumTed,
                    Tdk = a.Tdk,
                    Tgz = 0,
                    Vhd1 = lstvahed7.Where(w => w.vahedAs6 == a.Vhd).FirstOrDefault() != null ? lstvahed7.Where(w => w.vahedAs6 == a.Vhd).FirstOrDefault().vahedAs7 : 1,
                    Vhd2 = a.Tgz != 0 ? 1 : vahed2,
                    visitor_percent = a.visitor_percent,
                    SizeKala = a.SizeKala,
                    Mab = (decimal)a.Mab,
                    Mab2 = (decimal)a.Mab2,
                    Mab3 = (decimal)a.Mab3,
                    Nsf = a.Nsf,
                    USID=DataBase.ClassDataBaseGartevel7.USID,
                    dateset=DateTime.Now,
                    Typep=setProducttype(a.Code),
                    companyId=companyid,
                    Recycle=false
                    
                });


                SqlConnection connectionGartevel7 = new SqlConnection();
                connectionGartevel7.ConnectionString =DataBase.ClassDataBaseGartevel7.ConnectionString;

                if (!dataImported)
                {
                    InsertDataUsingSqlBulkCopyProduct(ss.ToList(), connectionGartevel7);
                    dataImported = true;
                }

                // Re-queried so the target Product table includes the rows just bulk-copied.
                lstProductGartevel7 = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Products.ToList();

                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactorDetail=new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                
                foreach (Gartevel.Product item in lstGartevel6Product)
                {
                    // Each nonzero entry of Ted is one store's opening count, and the index i maps
                    // to old store code i+1, translated to the new store ID when a mapping exists.
                    // Positive counts are priced at Mab and negative counts at
                    // Mab2. Example: Ted [5, 0, -2] with Mab 100 and Mab2 80 gives store 1 count 5
                    // total 500, and store 3 count -2 total -160.
                    var a = item.Ted.Select((s, i) => new { s, i }).Where(t => t.s > 0 || t.s < 0).Select(p => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
                    {
                        FactorDetail_ProductCode = item.Code,
                        FactorDetail_Fee = Convert.ToInt32(p.s) > 0 ? (decimal)item.Mab : (decimal)item.Mab2,
                        FactorDetail_TotalAmount = Convert.ToInt32(p.s) > 0 ? Convert.ToInt32(p.s) * (decimal)item.Mab : Convert.ToInt32(p.s) * (decimal)item.Mab2,
                        FactorDetail_Count = Convert.ToInt32(p.s),
                        FactorDetail_StoreID = lstAnbar7.FirstOrDefault(w => w.AnbarAs6 == p.i + 1)?.AnbarAs7 ?? p.i + 1,
                        unit1 = item.Vhd,
                        FactorDetail_ProductName = item.Name
                    }).ToList();
                    lstFactorDetail.AddRange(a);
                }
                // Products with all-zero Ted counts leave the list empty, so the window closes
                // with the zero-stock message and no document is saved. With no source products
                // the else branch runs and passes an empty list.
                if (lstFactorDetail.Count == 0 && lstGartevel6Product.Count > 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد. موجودی انبار صفر می باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
                else
                {
                    // When this returns false no message is shown and the window stays open.
                    bool flag = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteBeginingDocument().SaveBeginingDocumentProductAsan6(lstFactorDetail);
                    if (flag)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                }

               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TableView_ColumnHeaderClick(object sender, DevExpress.Xpf.Grid.ColumnHeaderClickEventArgs e)
        {
        }

        //save storage
        private void StorageSave()
        {
            foreach (Gartevel.Anbar item in lstGartevel6an)
            {
                // A store with code 1 or an empty name is not inserted. A code-1 store can still
                // be mapped later if a target storage already has its name.
                if (item.Code != 1 && item.Name != "")
                {
                    AccountingDataContext.Storage sg = new AccountingDataContext.Storage();
                    sg.Storage_Name = item.Name;
                    
                    sg.Storage_DateSet = DateTime.Now;
                    
                    sg.Storage_USID = DataBase.ClassDataBaseGartevel7.USID;
                    sg.Storage_Receyle = false;
                    DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Storages.InsertOnSubmit(sg);
                }
            }
            // One SubmitChanges commits every new storage so their generated Storage_IDs exist
            // before FillAnbarlistasn7 reads them back.
            DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            FillAnbarlistasn7();

        }

        //save company
        private int companySave()
        {
           // Reuses the first existing company; otherwise it saves a default one with a translated
           // name and blank fields.
           AccountingDataContext.Company cmp= DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Companies.FirstOrDefault();
           if (cmp == null)
           {
               new DataBase.ClassEditionTables().SaveCompany(Lang.ChangLanguage("Header.GartevelSoftwareCompany"), "", "", "", "", "", "", "", "", "", "", "", DateTime.Now,
                   null, "", "", "", 0, "", "");

               // Re-queried because the generated Company_ID is only known after SaveCompany has
               // stored the row.
               return DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Companies.FirstOrDefault().Company_ID;
           }
           else
           {
               return cmp.Company_ID;
           }
        }


        //fill anbar list
        private void FillAnbarlistasn7()
        {
            
            // Every target storage is checked, including ones that already existed, and matched to
            // the first source store with the same exact name. Example: source code 2 named like
            // target Storage_ID 5 gives AnbarAs6 2 and AnbarAs7 5, so Ted index 1 goes to store 5.
            List<AccountingDataContext.Storage> lstanbar = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Storages.ToList();
            foreach (AccountingDataContext.Storage item in lstanbar)
            {
                Gartevel.Anbar at7 = lstGartevel6an.Where(w => w.Name == item.Storage_Name).FirstOrDefault();
                if (at7 != null)
                {
                    lstAnbar7.Add(new AnbarMoadel() { AnbarAs6 = int.Parse(at7.Code.ToString()), AnbarAs7 = item.Storage_ID,AnbarName=item.Storage_Name});
                }
            }
        }

        private void VahdKala()
        {
            try
            {
                // Snapshot of existing target units; a source unit is inserted only when its text
                // is non-empty and no existing unit has the same text.
                List<AccountingDataContext.Unit> lstunit = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.ToList();
                foreach (Gartevel.VahedKala item in lstGartevel6Vahed)
                {
                    bool exitstvahed = lstunit.Any(w => w.Unit_Unit == item.Vahed.ToString());
                    if (item.Vahed != "" && !exitstvahed)
                    {
                        AccountingDataContext.Unit d = new AccountingDataContext.Unit();
                        d.Unit_Unit = item.Vahed;
                        DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.InsertOnSubmit(d);
                    }
                }
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();

                // Re-read after submit so newly inserted units have their Unit_IDs; the mapping
                // pairs each target unit with the first source unit of equal text.
                List<AccountingDataContext.Unit> lstunit7 = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.ToList();

                foreach (var item in lstunit7)
                {
                    Gartevel.VahedKala vt = lstGartevel6Vahed.Where(w => w.Vahed == item.Unit_Unit).FirstOrDefault();
                    if (vt != null)
                    {
                        lstvahed7.Add(new vahedMoadel() { vahedAs6 = vt.ID, vahedAs7 = item.Unit_ID, vahedName = item.Unit_Unit });
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Picks a product type from the decimal prefix of the code, testing in order: 998, then
        /// the six-digit 999123, 999140 and 999141, then 999, else 41. The order matters because
        /// every six-digit prefix also starts with 999. Examples: 99814 gives 56, 999140123 gives
        /// 44, 999555 gives 55 and 12345 gives 41.
        /// </summary>
        private int setProducttype(long _codep)
        {
            int ress = 41;
            if (_codep.ToString().Length > 2 && _codep.ToString().Substring(0, 3) == "998")
            {
                ress = 56;
            }
            else if (_codep.ToString().Length > 1 && _codep.ToString().Length > 5 && _codep.ToString().Substring(0, 6) == "999123")
            {
                ress = 42;
            }
            else if (_codep.ToString().Length > 1 && _codep.ToString().Length > 5 && _codep.ToString().Substring(0, 6) == "999140")
            {
                ress = 44;
            }
            else if (_codep.ToString().Length > 1 && _codep.ToString().Length > 5 && _codep.ToString().Substring(0, 6) == "999141")
            {
                ress = 43;
            }
            else if (_codep.ToString().Length > 2 && _codep.ToString().Substring(0, 3) == "999")
            {
                ress = 55;
            }
            else
            {
                ress = 41;
            }
            return ress;
        }



        /// <summary>
        /// Only the mapped properties reach the Product table. Source names must match
        /// CsConvertProductGartevel property names as exposed by ObjectDataReader.
        /// </summary>
        static void InsertDataUsingSqlBulkCopyProduct(IEnumerable<CsConvertProductGartevel> _Product, SqlConnection connection)
        {
            // Built from the connection string, so the bulk copy opens its own connection.
            // Mappings are by source property name to target column name.
            SqlBulkCopy bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseGartevel7.ConnectionString);

            bulkCopy.DestinationTableName = "Product";
            bulkCopy.ColumnMappings.Add("companyId", "Product_Company_ID");
            bulkCopy.ColumnMappings.Add("USID", "Product_USID");
            bulkCopy.ColumnMappings.Add("Vhd1", "Product_UnitFirst_ID");
            bulkCopy.ColumnMappings.Add("Vhd2", "Product_UnitSecond");
            bulkCopy.ColumnMappings.Add("FullName", "Product_Name");
            bulkCopy.ColumnMappings.Add("Tgz", "Product_RatioSecondTofirst");
            bulkCopy.ColumnMappings.Add("Code", "Product_Code");
            bulkCopy.ColumnMappings.Add("Parent", "Product_ParentCode");
            bulkCopy.ColumnMappings.Add("serial", "Product_PrimerySerial");
            bulkCopy.ColumnMappings.Add("Mab0", "Product_PrimeryFiSale");
            bulkCopy.ColumnMappings.Add("visitor_percent", "Product_VisitorPercent");
            bulkCopy.ColumnMappings.Add("Typep", "Product_Type");
            bulkCopy.ColumnMappings.Add("dateset", "Product_DateSet");
            bulkCopy.ColumnMappings.Add("Recycle", "Product_Recycle");

            // WriteToServer sends every projected row in one call, and the reader is disposed once
            // the copy returns or throws.
            using (DataBase.Class.ObjectDataReader<CsConvertProductGartevel> reader2 = new DataBase.Class.ObjectDataReader<CsConvertProductGartevel>(_Product))
            {
                bulkCopy.WriteToServer(reader2);
            }

        }
    }
}
