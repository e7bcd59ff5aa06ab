/*
 * Holds one product row for lists and reports: identity, stock counts in three units and in eleven
 * store slots, buy and sale fees, and group and parent details, almost all as plain
 * auto-properties. Only Result1 raises PropertyChanged, so a bound view refreshes after that
 * property changes and not after any other assignment. The parameterless constructor leaves every
 * value at its default for object-initializer filling. The long constructor copies a fixed subset
 * of arguments and parses the parent group code from text; every property it does not take keeps
 * its default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SharedDLL.fld_ControlClass.fld_ListClass
{
    public class ClassAmarProduct : INotifyPropertyChanged
    {



        /// <summary>
        /// Backing field for Result1, null until first set; written only through the setter so that
        /// each write notifies listeners.
        /// </summary>
        private string resut1;




        public bool selectrow1 { get; set; }
        public int ID { get; set; }
        public long? Row { get; set; }
        public int ProductID { get; set; }
        public long ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Serial { get; set; }
        public decimal Count { get; set; }
        public decimal Count_anbardari { get; set; }
        public decimal Vorod { get; set; }
        public decimal Khoroj { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no remaining count at all, which is distinct from zero;
        /// Count beside it is non-nullable and defaults to 0.
        /// </summary>
        public decimal? RemainCount { get; set; }
        public string CurrencyUnit { get; set; }
        public string Unit { get; set; }
        public decimal LastFeeBuy { get; set; }
        public decimal AverageFeeBuy { get; set; }
        public decimal AverageFeeBuyWithDate { get; set; }
        public decimal? AverageFeeBuyUntilDate { get; set; }
        public decimal? AllRemain_To_Date { get; set; }
        public decimal AverageMozunFeeBuy { get; set; }
        public decimal LastFeeSale { get; set; }
        public decimal AverageFeeSale { get; set; }
        /// <summary>
        /// The constructor stores the caller's list reference as is, so later changes to that list
        /// show here and the reverse; it is null after the parameterless constructor, so readers
        /// must allow for that.
        /// </summary>
        public List<CountProduct> lstCount { get; set; }
        public string ProductGroupName { get; set; }
        public int? ProductGroupID { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Typed long? although the long constructor receives it as a string and converts it with
        /// long.Parse.
        /// </summary>
        public long? ParentGroupCode { get; set; }
        /// <summary>
        /// Only ParentHeaderGroup1 is set by the long constructor; groups 2 to 4 stay null unless
        /// assigned directly.
        /// </summary>
        public string ParentHeaderGroup1 { get; set; }
        public string ParentHeaderGroup2 { get; set; }
        public string ParentHeaderGroup3 { get; set; }
        public string ParentHeaderGroup4 { get; set; }
        public string Product_MarkTitle { get; set; }
        public string Product_LatinName { get; set; }
        public string Product_ShortName { get; set; }
        public decimal? Product_PrimeryFiSale { get; set; }
        public decimal? Product_PrimeryFiSaleShow { get; set; }
        public string Product_UnitOneName { get; set; }
        public string Product_UnitTwoName { get; set; }
        public string Product_UnitThreeName { get; set; }
        public string Product_ParentName { get; set; }
        public decimal? Product_ParentCode { get; set; }
        public int? Product_GuaranteeDuration { get; set; }
        public double? Product_MaxOrderPoint { get; set; }
        public double? Product_MinOrderPoint { get; set; }
        public double? Product_MinDegree { get; set; }
        public double? Product_MaxDegree { get; set; }
        public decimal? Product_TotalAmount { get; set; }
        /// <summary>
        /// The class keeps the image reference but never disposes it, so its lifetime rests with
        /// whatever code created it.
        /// </summary>
        public System.Drawing.Image ProductImage { get; set; }
        public double? Kasri1 { get; set; }
        public double? Kasri2 { get; set; }
        public decimal? CountKol { get; set; }
        public decimal? SumRialiArzi { get; set; }
        public string Product_Attribute { get; set; }
        public string Visit { get; set; }
        public string Product_KeepDescription { get; set; }
        /// <summary>
        /// Store ID, count and name each come in eleven slots (unsuffixed, then 1 to 10); nothing
        /// in this class links a suffix in one group to the same suffix in another, so callers set
        /// each slot directly.
        /// </summary>
        public int? ProductStoreID { get; set; }
        public int? ProductStoreID1 { get; set; }
        public int? ProductStoreID2 { get; set; }
        public int? ProductStoreID3 { get; set; }
        public int? ProductStoreID4 { get; set; }
        public int? ProductStoreID5 { get; set; }
        public int? ProductStoreID6 { get; set; }
        public int? ProductStoreID7 { get; set; }
        public int? ProductStoreID8 { get; set; }
        public int? ProductStoreID9 { get; set; }
        public int? ProductStoreID10 { get; set; }
        public decimal? ProductStoreIDCount { get; set; }
        public decimal? ProductStoreIDCount1 { get; set; }
        public decimal? ProductStoreIDCount2 { get; set; }
        public decimal? ProductStoreIDCount3 { get; set; }
        public decimal? ProductStoreIDCount4 { get; set; }
        public decimal? ProductStoreIDCount5 { get; set; }
        public decimal? ProductStoreIDCount6 { get; set; }
        public decimal? ProductStoreIDCount7 { get; set; }
        public decimal? ProductStoreIDCount8 { get; set; }
        public decimal? ProductStoreIDCount9 { get; set; }
        public decimal? ProductStoreIDCount10 { get; set; }
        public string ProductStoreName { get; set; }
        public string ProductStoreName1 { get; set; }
        public string ProductStoreName2 { get; set; }
        public string ProductStoreName3 { get; set; }
        public string ProductStoreName4 { get; set; }
        public string ProductStoreName5 { get; set; }
        public string ProductStoreName6 { get; set; }
        public string ProductStoreName7 { get; set; }
        public string ProductStoreName8 { get; set; }
        public string ProductStoreName9 { get; set; }
        public string ProductStoreName10 { get; set; }
        public bool Select { get; set; }


        public int? ModelID { get; set; }
        public int? DesignID { get; set; }
        public int? ProviderID { get; set; }
        public int? GroupID { get; set; }


        /// <summary>
        /// The one property with change notification; the setter raises the event on every write,
        /// even when the new value equals the old one.
        /// </summary>
        public string Result1
        {
            get
            {
                return resut1;

            }
            set
            {
                resut1 = value;
                // The property name is a literal string, so renaming Result1 without updating it
                // makes listeners receive a name that no longer matches any property.
                onPropertyChanged(this, "Result1");
            }
        }
        public DateTime? LastBuyDate { get; set; }
        public DateTime? LastSaleDate { get; set; }

        /// <summary>
        /// These are double while Count and the fees are decimal, so arithmetic mixing them needs
        /// an explicit conversion.
        /// </summary>
        public double Count_Unit1 { get; set; }
        public double Count_Unit2 { get; set; }
        public double Count_Unit3 { get; set; }


        public decimal? SumProduct_Count2 { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed, which would
        /// otherwise throw NullReferenceException.
        /// </summary>
        private void onPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Assigns each argument to the property of the matching name; Vorod, Khoroj, every store
        /// slot, Product_PrimeryFiSaleShow, the dates and other properties not passed in keep their
        /// defaults.
        /// </summary>
        public ClassAmarProduct(int _ID, long? _Row, int _ProductID, long _ProductCode, string _ProductName,
           string _Serial, decimal _Count, string _Unit, decimal _LastFeeBuy, decimal _AverageFeeBuy, decimal _AverageMozunFeeBuy, decimal _LastFeeSale,
              decimal _AverageFeeSale, List<CountProduct> _lstCount, string _ProductGroupName, string _ShortName, string _ParentGroupCode, string _Product_MarkTitle
                 , string _Product_LatinName, decimal? _Product_PrimeryFiSale, string _Product_UnitOneName , string _Product_UnitTwoName ,
                 string _Product_UnitThreeName , int? _Product_GuaranteeDuration , double? _Product_MaxOrderPoint,double? _Product_MinOrderPoint,
                 double? _Product_MinDegree , double? _Product_MaxDegree, string  _ParentHeaderGroup)


        {
            ID = _ID;
            Row = _Row;
            // The single header-group argument fills only the first of the four header slots.
            ParentHeaderGroup1 = _ParentHeaderGroup;
            ProductID = _ProductID;
            ProductCode = _ProductCode;
            ProductName = _ProductName;
            Serial = _Serial;
            Count = _Count;
            Unit = _Unit;
            LastFeeBuy = _LastFeeBuy;
            AverageFeeBuy = _AverageFeeBuy;
            AverageMozunFeeBuy = _AverageMozunFeeBuy;
            LastFeeSale = _LastFeeSale;
            AverageFeeSale = _AverageFeeSale;
            lstCount = _lstCount;
            ProductGroupName = _ProductGroupName;
            ShortName = _ShortName;

            // long.Parse uses the current culture and throws on null, non-numeric text or values
            // beyond the long range, so the whole construction fails; for example "1203" gives
            // 1203, while "" or "12a" throws FormatException.
            ParentGroupCode = long.Parse(_ParentGroupCode);
            Product_MarkTitle = _Product_MarkTitle;
            Product_LatinName = _Product_LatinName;
            Product_PrimeryFiSale = _Product_PrimeryFiSale;
            Product_UnitOneName = _Product_UnitOneName;
            Product_UnitTwoName = _Product_UnitTwoName;
            Product_UnitThreeName = _Product_UnitThreeName;
            Product_GuaranteeDuration = _Product_GuaranteeDuration;
            Product_MaxOrderPoint = _Product_MaxOrderPoint;
            Product_MinOrderPoint = _Product_MinOrderPoint;
            Product_MinDegree = _Product_MinDegree;
            Product_MaxDegree = _Product_MaxDegree;
        }
       
        /// <summary>
        /// Leaves non-nullable numbers at 0, bools false, and nullables, strings, lstCount and
        /// ProductImage null, so callers fill the needed properties afterwards.
        /// </summary>
        public ClassAmarProduct()
        {


        }



    }
}
