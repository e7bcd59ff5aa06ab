/*
 * Nested helper classes of HavaleAndStoreLoad that hold query state and turn grouped factor and
 * havale details into csReportBedehiKala report rows. Details are grouped by a bx<Product,
 * Customer> key. acv.diy pairs one factor group with its matching havale groups in a bz. acv.diz
 * flattens that pairing with DefaultIfEmpty, so a factor group with no havale match still yields
 * one null havale group. afe.dll and afi.dlv take such a pair plus one havale group and compute a
 * quantity balance from both sides; afe.dlm builds a row from a havale group alone. Each builder
 * numbers its rows from its own mutable row field, so row numbers follow the order of the calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace DataBase.GetFromDatabase
{
   public partial class HavaleAndStoreLoad
    {
       private sealed partial class acv
       {
           /// <summary>
           /// Wraps one factor group and the havale groups joined to it into a bz pair, keeping
           /// both sides under the same Product/Customer key. It has the shape of a GroupJoin
           /// result selector.
           /// </summary>
           internal bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>> diy(System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail> f, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>> hnew) => new bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>>(f, hnew);
           /// <summary>
           /// DefaultIfEmpty returns hnew unchanged when it has elements, and otherwise one default
           /// element, which is null for this reference type. So a factor group with no havale
           /// groups still produces one (pair, null) item, and dll and dlv treat that null as zero
           /// havale quantities.
           /// </summary>
           internal System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>> diz(bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>> a) => System.Linq.Enumerable.DefaultIfEmpty<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>(a.hnew);
       }
       // Nested Types
       private sealed class acy
       {
           // Fields
           public decimal _FactorDetail_FactorID;
       }
       /// <summary>
       /// Field holder with no methods, probably a closure for a query: one decimal and two int
       /// values.
       /// </summary>
       private sealed class acz
       {
           // Fields
           public decimal _Number;
           public int _referFactor;
           public int _referfactor2;
       }
       /// <summary>
       /// Pairs a Factor with the owning HavaleAndStoreLoad instance so nested lambdas can reach
       /// both.
       /// </summary>
       private sealed class adb
       {
           // Fields
           public AccountingDataContext.Factor _Factor;
           public HavaleAndStoreLoad djt;
       }
       /// <summary>
       /// Adds a data context on top of adb and chains back to it through dju, so lambdas in an
       /// inner scope see the outer captured values.
       /// </summary>
       private sealed class adc
       {
           // Fields
           public AccountingDataContext.AccountingDataContextDataContext dbCon;
           public HavaleAndStoreLoad.adb dju;
       }
       /// <summary>
       /// Holds a decimal id and two nullable ids; a null in the nullable ones means no value.
       /// </summary>
       private sealed class ade
       {
           // Fields
           public decimal _idhavale;
           public Nullable<int> _ReferId;
           public Nullable<decimal> _FishId;
       }
       /// <summary>
       /// Holds a Havale_ID together with the owning HavaleAndStoreLoad instance.
       /// </summary>
       private sealed class adj
       {
           // Fields
           public int _Havale_ID;
           public HavaleAndStoreLoad djv;
       }
       /// <summary>
       /// Chains a data context to adj, the scope holding the havale id.
       /// </summary>
       private sealed class adk
       {
           // Fields
           public AccountingDataContext.AccountingDataContextDataContext dbCon;
           public HavaleAndStoreLoad.adj djw;
       }
       /// <summary>
       /// Innermost scope of the chain adl → adk → adj → HavaleAndStoreLoad. lstUnit is the unit
       /// list that lambdas in this scope read.
       /// </summary>
       private sealed class adl
       {
           // Fields
           public List<AccountingDataContext.Unit> lstUnit;
           public HavaleAndStoreLoad.adk djx;
 
   
       }
       /// <summary>
       /// Holds a havale id and the delivering and receiving customer ids used together in one
       /// scope.
       /// </summary>
       private sealed class aee
       {
           // Fields
           public int idHavale;
           public int Delivery_Customer_ID;
           public int Recieve_Customer_ID;
       }
       /// <summary>
       /// Pairs a Havale entity with the aee ids it was built from.
       /// </summary>
       private sealed class aef
       {
           // Fields
           public AccountingDataContext.Havale havale;
           public HavaleAndStoreLoad.aee dkk;
       }
       /// <summary>
       /// Holds one HavaleDetail; its three predicates test a Unit against that detail's product
       /// unit fields.
       /// </summary>
       private sealed class aeg
       {
           // Fields
           public AccountingDataContext.HavaleDetail item;
           public HavaleAndStoreLoad.aef dkl;
 
           // Methods
           internal bool dkm(AccountingDataContext.Unit w)
           {
               // Matches when the unit's ID equals the product's first unit ID. The ternary
               // returns false when that ID is null, even if Unit_ID is 0. Example:
               // Product_UnitFirst_ID null and Unit_ID 0 gives 0 == 0, which selects the HasValue
               // branch, which is false.
               int num2 = w.Unit_ID;
               Nullable<int> product_UnitFirst_ID= this.item.Product.Product_UnitFirst_ID;
               bool num = (product_UnitFirst_ID.GetValueOrDefault() == num2) ? (product_UnitFirst_ID != null) : false;
               return num;
           }
           internal bool dkn(AccountingDataContext.Unit w)
           {
               // Same test as dkm against Product_UnitSecond: a null second unit never matches,
               // including a unit with ID 0.
               int num2 = w.Unit_ID;
               Nullable<int> product_UnitSecond= this.item.Product.Product_UnitSecond;
               bool num = (product_UnitSecond.GetValueOrDefault() == num2) ? (product_UnitSecond != null) : false;
               return num;
           }
           internal bool dko(AccountingDataContext.Unit w)
           {
               // Same test against Product_UnitThird. dkm, dkn and dko differ only in which
               // product unit field they read.
               int num2 = w.Unit_ID;
               Nullable<int> product_UnitThird=this.item.Product.Product_UnitThird;
               bool num = (product_UnitThird.GetValueOrDefault() == num2) ? (product_UnitThird!= null) : false;
               return num;
       }
}
       /// <summary>
       /// Holds one decimal id for a single query scope.
       /// </summary>
       private sealed class aen
       {
           // Fields
           public decimal _Fish_Id;
       
       }
       /// <summary>
       /// Holds the report inputs: a customer id, a product id and the unit list. afe reads
       /// List_Unit through dlk to turn unit ids into unit names.
       /// </summary>
       private sealed class afd
       {
           /// <summary>
           /// Customer id kept beside the product id; the row builders below read neither field.
           /// </summary>
           public int CustomerFrm_Customer_ID;
           public int ProductFrm_Product_ID;
           /// <summary>
           /// Lookup table for unit names. Each row's unit name is the Unit_Unit of the first entry
           /// whose Unit_ID matches the chosen product unit id.
           /// </summary>
           public List<AccountingDataContext.Unit> List_Unit;
       }
       /// <summary>
       /// Builds report rows from paired factor and havale groups (dll) or from havale groups alone
       /// (dlm), numbering them through the shared row counter.
       /// </summary>
       private sealed class afe
       {
           // Fields
           public int row;
           /// <summary>
           /// List typed for the csReportBedehiKala rows this builder produces.
           /// </summary>
           public  List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> ReportResult1;
           /// <summary>
           /// Link to the afd scope holding the unit list that both builders search.
           /// </summary>
           public HavaleAndStoreLoad.afd dlk;

        internal SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala dll(bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>> a, System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail> hd)
        {
            // The pair goes into a ReportGroupUnitFilter so its IsThirdUnit, IsSecondUnit and
            // IsFirstUnit predicates can read the product from the factor group key.
            HavaleAndStoreLoad.ReportGroupUnitFilter unitFilter = new HavaleAndStoreLoad.ReportGroupUnitFilter();
            unitFilter.Group = a;
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala g = new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala();
            // Post-increment: the row gets the counter's current value and the counter moves on.
            // Example: row 5 gives g.Row 5 and leaves row at 6 for the next call to this builder.
            int num = this.row;
            this.row = num + 1;
            g.Row = num;
            // Name and family are joined with one space. A null part becomes empty under string
            // concatenation, so a missing family gives "Name ".
            g.CustomerName = ((unitFilter.Group.f.Key.Customer.Customer_Name + " ") + unitFilter.Group.f.Key.Customer.Customer_family);
            g.ProductName = unitFilter.Group.f.Key.Product.Product_Name;
            int? productUnitThird = unitFilter.Group.f.Key.Product.Product_UnitThird;
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala h = g;
            string unit;
            // The unit is chosen from the third unit down. A null or 0 id counts as unset.
            // Example: third null, second 4, so the row gets the name of unit 4. If all three are
            // unset the unit is "". If the chosen id has no entry in List_Unit, FirstOrDefault
            // gives null instead.
            if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
            {
                productUnitThird = unitFilter.Group.f.Key.Product.Product_UnitSecond;
                if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                {
                    productUnitThird = unitFilter.Group.f.Key.Product.Product_UnitFirst_ID;
                    if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                    {
                        unit = "";
                    }
                    else
                    {
                        unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.IsFirstUnit)), s => s.Unit_Unit));
                    }
                }
                else
                {
                    unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.IsSecondUnit)), s => s.Unit_Unit));
                }
            }
            else
            {
                unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.IsThirdUnit)), s => s.Unit_Unit));
            }
            h.Unit = unit;
            // Net factor quantity is the sum of FactorDetail_Count where Factor_ReferID is 1 or
            // 32, minus the sum where it is 2 or 31. Details with any other or null refer id are
            // left out. Example: counts 10 (refer 1), 3 (refer 32) and 4 (refer 2) give 13 − 4 =
            // 9.
            decimal factorBalance = Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.FactorDetail>(unitFilter.Group.f, delegate (AccountingDataContext.FactorDetail w)
            {
                int? factorReferID = w.Factor.Factor_ReferID;
                int referType = 1;
                if (!((factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue))
                {
                    factorReferID = w.Factor.Factor_ReferID;
                    referType = 32;
                    return (factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue;
                }
                return true;
            }), s => s.FactorDetail_Count)) - Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.FactorDetail>(unitFilter.Group.f, delegate (AccountingDataContext.FactorDetail w)
            {
                int? factorReferID = w.Factor.Factor_ReferID;
                int referType = 2;
                if (!((factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue))
                {
                    factorReferID = w.Factor.Factor_ReferID;
                    referType = 31;
                    return (factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue;
                }
                return true;
            }), s => s.FactorDetail_Count));
            // Havale quantity counted in: details whose Havale_ReferID is 35. A null hd, the
            // DefaultIfEmpty placeholder from diz, counts as zero.
            decimal havaleIn = (hd == null) ? decimal.Zero : Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(hd, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 35;
                return ((havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue);
            }), s => s.HavaleDetail_Count));
            // Havale quantity counted out: details with Havale_ReferID 34, again zero for a null
            // hd. Refer ids other than 34 and 35 add nothing.
            decimal havaleOut = (hd == null) ? decimal.Zero : Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(hd, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 34;
                return ((havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue);
            }), s => s.HavaleDetail_Count));
            // Balance = net factor quantity + havale in − havale out. Example: 9 + 5 − 2 = 12.
            g.Bedehkar = (factorBalance + havaleIn) - havaleOut;
            // A missing product or customer code is reported as 0; the ids are copied as they are.
            g.ProductCode = unitFilter.Group.f.Key.Product.Product_Code.HasValue ? unitFilter.Group.f.Key.Product.Product_Code.Value : 0L;
            g.ProductID = unitFilter.Group.f.Key.Product.Product_ID;
            g.CustomerCode = unitFilter.Group.f.Key.Customer.Customer_CustomerCode.HasValue ? unitFilter.Group.f.Key.Customer.Customer_CustomerCode.Value : 0L;
            g.CustomerID = unitFilter.Group.f.Key.Customer.Customer_ID;
            return g;
        }
        internal SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala dlm(System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail> h)
        {
            // dlm builds a row for a havale group that has no factor side. Row numbering, name,
            // codes and unit choice follow dll, and the balance uses only havale quantities.
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala f = new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala();
            int num = this.row;
            this.row = num + 1;
            f.Row = num;
            f.CustomerName = ((h.Key.Customer.Customer_Name + " ") + h.Key.Customer.Customer_family);
            f.ProductID = h.Key.Product.Product_ID;
            f.ProductCode = h.Key.Product.Product_Code.HasValue ? h.Key.Product.Product_Code.Value : 0L;
            f.CustomerCode = h.Key.Customer.Customer_CustomerCode.HasValue ? h.Key.Customer.Customer_CustomerCode.Value : 0L;
            f.ProductName = h.Key.Product.Product_Name;
            int? productUnitThird = h.Key.Product.Product_UnitThird;
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala m = f;
            string unit;
            // Same fallback as in dll, from the third unit down to the first, "" when all are
            // unset. Each lambda reassigns the captured local to the product field it tests before
            // comparing, so the predicate matches against that field and not against the value the
            // outer check left.
            if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
            {
                productUnitThird = h.Key.Product.Product_UnitSecond;
                if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                {
                    productUnitThird = h.Key.Product.Product_UnitFirst_ID;
                    if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                    {
                        unit = "";
                    }
                    else
                    {
                        unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, delegate (AccountingDataContext.Unit w)
                        {
                            int unitID = w.Unit_ID;
                            productUnitThird = h.Key.Product.Product_UnitFirst_ID;
                            return (unitID == productUnitThird.GetValueOrDefault()) && productUnitThird.HasValue;
                        }), s => s.Unit_Unit));
                    }
                }
                else
                {
                    unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, delegate (AccountingDataContext.Unit w)
                    {
                        int unitID = w.Unit_ID;
                        productUnitThird = h.Key.Product.Product_UnitSecond;
                        return (unitID == productUnitThird.GetValueOrDefault()) && productUnitThird.HasValue;
                    }), s => s.Unit_Unit));
                }
            }
            else
            {
                unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlk.List_Unit, delegate (AccountingDataContext.Unit w)
                {
                    int unitID = w.Unit_ID;
                    productUnitThird = h.Key.Product.Product_UnitThird;
                    return (unitID == productUnitThird.GetValueOrDefault()) && productUnitThird.HasValue;
                }), s => s.Unit_Unit));
            }
            m.Unit = unit;
            // Balance = sum of HavaleDetail_Count with Havale_ReferID 35 minus the sum with 34;
            // other refer ids are ignored. Example: 7 in and 2 out give 5. An empty group sums to
            // 0.
            f.Bedehkar = Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(h, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 35;
                return (havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue;
            }), s => s.HavaleDetail_Count)) - Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(h, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 34;
                return (havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue;
            }), s => s.HavaleDetail_Count));
            // CustomerID is set last; the other fields were already filled above.
            f.CustomerID = h.Key.Customer.Customer_ID;
            return f;
        }
       }
       /// <summary>
       /// Carries one factor/havale pair so the unit predicates, used as Where delegates, can
       /// compare each Unit with the product in the pair's factor group key.
       /// </summary>
       private sealed class ReportGroupUnitFilter
       {
           /// <summary>
           /// The havale side of the pair is not read here; only Group.f.Key.Product is used.
           /// </summary>
           public bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>> Group;


        internal bool IsThirdUnit(AccountingDataContext.Unit w)
        {
            // True only when the product's third unit id has a value equal to Unit_ID. A null
            // third unit matches no unit, even one with ID 0, because HasValue is false.
            int unitID = w.Unit_ID;
            Nullable<int> productUnit = this.Group.f.Key.Product.Product_UnitThird;
            return (unitID == productUnit.GetValueOrDefault()) && productUnit.HasValue;
        }
        internal bool IsSecondUnit(AccountingDataContext.Unit w)
        {
            // Same rule for Product_UnitSecond: equal ids and a non-null value.
            int unitID = w.Unit_ID;
            Nullable<int> productUnit = this.Group.f.Key.Product.Product_UnitSecond;
            return (unitID == productUnit.GetValueOrDefault()) && productUnit.HasValue;
        }
        internal bool IsFirstUnit(AccountingDataContext.Unit w)
        {
            // Same rule for Product_UnitFirst_ID. The caller uses this only after the third and
            // second units were found null or 0.
            int unitID = w.Unit_ID;
            Nullable<int> productUnit = this.Group.f.Key.Product.Product_UnitFirst_ID;
            return (unitID == productUnit.GetValueOrDefault()) && productUnit.HasValue;
        }
    }
       /// <summary>
       /// Inputs like afd but without a product id: a customer id and the unit list that afi reads
       /// through dlu.
       /// </summary>
       private sealed class afh
       {
           public int CustomerFrm_Customer_ID;
           public List<AccountingDataContext.Unit> List_Unit;
       }
       private sealed partial class afi
       {
           /// <summary>
           /// Counter shared by every dlv call on this instance; each row takes the current value
           /// and increments it.
           /// </summary>
           public int row;
           /// <summary>
           /// List typed for the csReportBedehiKala rows this builder produces.
           /// </summary>
           public List<SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala> ReportResult1;
           /// <summary>
           /// Link to the afh scope whose List_Unit resolves unit names.
           /// </summary>
           public HavaleAndStoreLoad.afh dlu;

        /// <summary>
        /// Builds the same row as afe.dll with the same balance formula. Here the pair goes into an
        /// afj, whose dly, dlz and dma delegates serve the third, second and first unit lookups
        /// against dlu.List_Unit.
        /// </summary>
        internal SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala dlv(bz<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.FactorDetail>, System.Collections.Generic.IEnumerable<System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail>>> a, System.Linq.IGrouping<bx<AccountingDataContext.Product, AccountingDataContext.Customer>, AccountingDataContext.HavaleDetail> hd)
        {
            // The pair is stored in dlx, and every key read below goes through unitFilter.dlx.f.
            HavaleAndStoreLoad.afj unitFilter = new HavaleAndStoreLoad.afj();
            unitFilter.dlx = a;
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala g = new SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala();
            // Post-increment as in dll: Row takes the current counter value and the next call gets
            // one more.
            int num = this.row;
            this.row = num + 1;
            g.Row = num;
            g.CustomerName = ((unitFilter.dlx.f.Key.Customer.Customer_Name + " ") + unitFilter.dlx.f.Key.Customer.Customer_family);
            g.ProductName = unitFilter.dlx.f.Key.Product.Product_Name;
            int? productUnitThird = unitFilter.dlx.f.Key.Product.Product_UnitThird;
            SharedDLL.fld_ControlClass.fld_Havale.csReportBedehiKala h = g;
            string unit;
            // Unit choice: third unit if set and nonzero, else second, else first, else "". An id
            // with no entry in List_Unit gives null.
            if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
            {
                productUnitThird = unitFilter.dlx.f.Key.Product.Product_UnitSecond;
                if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                {
                    productUnitThird = unitFilter.dlx.f.Key.Product.Product_UnitFirst_ID;
                    if (!productUnitThird.HasValue || productUnitThird.GetValueOrDefault().Equals(0))
                    {
                        unit = "";
                    }
                    else
                    {
                        unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlu.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.dma)), s => s.Unit_Unit));
                    }
                }
                else
                {
                    unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlu.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.dlz)), s => s.Unit_Unit));
                }
            }
            else
            {
                unit = System.Linq.Enumerable.FirstOrDefault<string>(System.Linq.Enumerable.Select<AccountingDataContext.Unit, string>(System.Linq.Enumerable.Where<AccountingDataContext.Unit>(this.dlu.List_Unit, new Func<AccountingDataContext.Unit, bool>(unitFilter.dly)), s => s.Unit_Unit));
            }
            h.Unit = unit;
            // Net factor quantity: counts with refer id 1 or 32 minus counts with 2 or 31.
            // Example: 6 (refer 32) minus 1 (refer 31) gives 5.
            decimal factorBalance = Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.FactorDetail>(unitFilter.dlx.f, delegate (AccountingDataContext.FactorDetail w)
            {
                int? factorReferID = w.Factor.Factor_ReferID;
                int referType = 1;
                if (!((factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue))
                {
                    factorReferID = w.Factor.Factor_ReferID;
                    referType = 32;
                    return (factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue;
                }
                return true;
            }), s => s.FactorDetail_Count)) - Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.FactorDetail>(unitFilter.dlx.f, delegate (AccountingDataContext.FactorDetail w)
            {
                int? factorReferID = w.Factor.Factor_ReferID;
                int referType = 2;
                if (!((factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue))
                {
                    factorReferID = w.Factor.Factor_ReferID;
                    referType = 31;
                    return (factorReferID.GetValueOrDefault() == referType) && factorReferID.HasValue;
                }
                return true;
            }), s => s.FactorDetail_Count));
            // Zero when hd is the null placeholder; otherwise the sum of counts with
            // Havale_ReferID 35.
            decimal havaleIn = (hd == null) ? decimal.Zero : Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(hd, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 35;
                return ((havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue);
            }), s => s.HavaleDetail_Count));
            // Outgoing havale quantity, refer id 34; zero for a null hd.
            decimal havaleOut = (hd == null) ? decimal.Zero : Convert.ToDecimal(System.Linq.Enumerable.Sum(System.Linq.Enumerable.Where<AccountingDataContext.HavaleDetail>(hd, delegate (AccountingDataContext.HavaleDetail w)
            {
                int? havaleReferID = w.Havale.Havale_ReferID;
                int referType = 34;
                return ((havaleReferID.GetValueOrDefault() == referType) && havaleReferID.HasValue);
            }), s => s.HavaleDetail_Count));
            // Example: factor 5, havale in 0 and havale out 3 give a balance of 2; the result can
            // be negative.
            g.Bedehkar = (factorBalance + havaleIn) - havaleOut;
            // Missing product and customer codes become 0L, and the entity ids are copied
            // directly.
            g.ProductCode = unitFilter.dlx.f.Key.Product.Product_Code.HasValue ? unitFilter.dlx.f.Key.Product.Product_Code.Value : 0L;
            g.ProductID = unitFilter.dlx.f.Key.Product.Product_ID;
            g.CustomerCode = unitFilter.dlx.f.Key.Customer.Customer_CustomerCode.HasValue ? unitFilter.dlx.f.Key.Customer.Customer_CustomerCode.Value : 0L;
            g.CustomerID = unitFilter.dlx.f.Key.Customer.Customer_ID;
            return g;
        }
       }
    }
}
