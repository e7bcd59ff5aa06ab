/*
 * Builds a read-only detail grid for one journal entry and sets its layout from the numeric Refer
 * code passed in. All the work happens in the constructor. It stores the arguments in the three
 * fields, then takes one of two paths. For most codes it copies the given csJornalDetailsCardex
 * rows into ClassFactorDetail rows and shows only date, description and amount or debtor/creditor
 * columns. For 1, 2, 31 and 32 it uses only the first passed row to query every line of the
 * matching factor from the database and shows the product, discount, visitor and tax columns.
 */
using DataBase;
using DataBase.Class;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Journal
{
    /// <summary>
    /// Interaction logic for winShowDetailJournal.xaml
    /// </summary>
    public partial class winShowDetailJournal : Window
    {
        #region _Declare

        /// <summary>
        /// Code that selects the layout branch. It is also compared against several specific values
        /// to adjust which columns and totals are visible.
        /// </summary>
        int? Refer;
        /// <summary>
        /// Journal rows supplied by the caller. When not null, they take precedence over
        /// lstchildrenSelBuy for the lookup keys and totals in the factor branch.
        /// </summary>
        List<csJornalDetailsCardex> lstchildren;
        /// <summary>
        /// Alternative source for the factor lookup keys and totals, used only when lstchildren is
        /// null.
        /// </summary>
        List<ClassFactorDetail> lstchildrenSelBuy;

        #endregion

        #region _InitializeComponent
        /// <summary>
        /// Both lists are optional. Either one may be null, and ShowFactorCustomer only affects the
        /// customer name text in the factor branch.
        /// </summary>
        public winShowDetailJournal(int? _Refer, List<csJornalDetailsCardex> _lstchildren = null, List<ClassFactorDetail> _lstchildrenSelBuy = null, bool ShowFactorCustomer = true)
        {
            InitializeComponent();
            // Runs right after InitializeComponent, so the named columns and text blocks already
            // exist when it is called.
            new csLanguageManage().ConvertLanguage(this, 2);
            try
            {
                // Sets a custom culture on the current thread, so the "#,##" and "#.##" number
                // formats below use its separators.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                Refer = _Refer;
                lstchildren = _lstchildren;
                lstchildrenSelBuy = _lstchildrenSelBuy;
                // Clears the grid first, so a branch that never assigns ItemsSource leaves it
                // empty rather than bound to anything earlier.
                grdChild.ItemsSource = null;
                // A null Refer compares unequal to every constant, so null also takes this journal
                // branch rather than the factor branch.
                if (Refer != 1 && Refer != 2 && Refer != 31 && Refer != 32)
                {
                    #region Hide columns

                    // In this branch, every product, discount, visitor, tax and count column is
                    // hidden. Only row, date, description and total amount stay visible, and the
                    // checks below adjust them.
                    colDebtor.Visibility = System.Windows.Visibility.Hidden;
                    colCreditor.Visibility = System.Windows.Visibility.Hidden;

                    colRow.Visibility = System.Windows.Visibility.Visible;
                    colDate.Visibility = System.Windows.Visibility.Visible;
                    colDescription.Visibility = System.Windows.Visibility.Visible;
                    colAllAmount.Visibility = System.Windows.Visibility.Visible;

                    colName.Visibility = System.Windows.Visibility.Hidden;
                    colCode.Visibility = System.Windows.Visibility.Hidden;
                    colProductName.Visibility = System.Windows.Visibility.Hidden;
                    colCount.Visibility = System.Windows.Visibility.Hidden;
                    colUnit.Visibility = System.Windows.Visibility.Hidden;
                    colStorage.Visibility = System.Windows.Visibility.Hidden;
                    colFee.Visibility = System.Windows.Visibility.Hidden;
                    colDiscountPersent1.Visibility = System.Windows.Visibility.Hidden;
                    colDiscountAmount1.Visibility = System.Windows.Visibility.Hidden;
                    colDiscountPersent2.Visibility = System.Windows.Visibility.Hidden;
                    colDiscountAmount2.Visibility = System.Windows.Visibility.Hidden;
                    colVisitorAmount.Visibility = System.Windows.Visibility.Hidden;
                    colVisitorPersent.Visibility = System.Windows.Visibility.Hidden;
                    colVisitorName.Visibility = System.Windows.Visibility.Hidden;
                    colVatAmount.Visibility = System.Windows.Visibility.Hidden;
                    colVatPersent.Visibility = System.Windows.Visibility.Hidden;
                    colExpireDate.Visibility = System.Windows.Visibility.Hidden;
                    colCearingDuration.Visibility = System.Windows.Visibility.Hidden;
                    txbTitleCount.Visibility = System.Windows.Visibility.Hidden;
                    expShow.Visibility = System.Windows.Visibility.Hidden;
                    // For these three codes, the grand total text is hidden while the per-row
                    // amount column stays visible.
                    if (_Refer == 18 || _Refer == 30 || _Refer == 27)
                    {
                        txbTitleAmountAll.Visibility = txbAllAmount.Visibility = System.Windows.Visibility.Hidden;
                    }
                    #endregion
                    // For code 0 or no code, debtor and creditor columns are shown instead of the
                    // amount column and the total.
                    if (Refer == 0 || Refer == null)
                    {
                        colDebtor.Visibility = colCreditor.Visibility = System.Windows.Visibility.Visible;
                        colAllAmount.Visibility = System.Windows.Visibility.Hidden;
                        txbTitleAmountAll.Visibility = txbAllAmount.Visibility = System.Windows.Visibility.Hidden;
                    }
                    grdChild.ItemsSource = null;
                    // Row numbers start at 1. For three journal rows, the grid shows 1, 2 and 3 in
                    // the order the list was given.
                    int i = 1;
                    List<ClassFactorDetail> ls1 = new List<ClassFactorDetail>();
                    if (lstchildren != null)
                    {
                        foreach (csJornalDetailsCardex item in lstchildren)
                        {
                            ClassFactorDetail newrec = new ClassFactorDetail();
                            newrec.row = i++;
                            newrec.FactorDate = item.date;
                            newrec.FactorDetail_Description = item.description;
                            // A null Amount becomes 0 in the row, so the amount cell never stays
                            // empty because of a missing value.
                            newrec.FactorDetail_TotalAmount = item.Amount != null ? (decimal)item.Amount : 0;
                            newrec.Debtor = item.Debtor;
                            newrec.Creditor = item.Creditor;
                            ls1.Add(newrec);
                        }
                        grdChild.ItemsSource = ls1;
                        // Sum skips null amounts. A total of 0 formats as an empty string under
                        // "#,##", while 1234567 becomes "1,234,567" with the thread culture's
                        // group separator.
                        txbAllAmount.Text = Convert.ToDecimal(lstchildren.Sum(c => c.Amount)).ToString("#,##");
                    }
                    // These two lines swap the display positions of the columns at indexes 9 and
                    // 21. They depend on the column order in the XAML.
                    grdChild.Columns[21].DisplayIndex = 9;
                    grdChild.Columns[9].DisplayIndex = 21;
                    // Codes 80 and 45 get the same debtor/creditor layout as code 0, overriding
                    // the defaults set above.
                    if (Refer == 80 || Refer == 45)
                    {
                        colDebtor.Visibility = System.Windows.Visibility.Visible;
                        colCreditor.Visibility = System.Windows.Visibility.Visible;
                        colAllAmount.Visibility = System.Windows.Visibility.Hidden;
                        txbAllAmount.Visibility = System.Windows.Visibility.Hidden;
                        txbTitleAmountAll.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
                else
                {
                    #region Hide Columns

                    // The factor branch shows every detail column except debtor and creditor.
                    colDebtor.Visibility = System.Windows.Visibility.Hidden;
                    colCreditor.Visibility = System.Windows.Visibility.Hidden;

                    colRow.Visibility = System.Windows.Visibility.Visible;
                    colDate.Visibility = System.Windows.Visibility.Visible;
                    colDescription.Visibility = System.Windows.Visibility.Visible;
                    colAllAmount.Visibility = System.Windows.Visibility.Visible;

                    colName.Visibility = System.Windows.Visibility.Visible;
                    colCode.Visibility = System.Windows.Visibility.Visible;
                    colProductName.Visibility = System.Windows.Visibility.Visible;
                    colCount.Visibility = System.Windows.Visibility.Visible;
                    colUnit.Visibility = System.Windows.Visibility.Visible;
                    colStorage.Visibility = System.Windows.Visibility.Visible;
                    colFee.Visibility = System.Windows.Visibility.Visible;
                    colDiscountPersent1.Visibility = System.Windows.Visibility.Visible;
                    colDiscountAmount1.Visibility = System.Windows.Visibility.Visible;
                    colDiscountPersent2.Visibility = System.Windows.Visibility.Visible;
                    colDiscountAmount2.Visibility = System.Windows.Visibility.Visible;
                    colVisitorAmount.Visibility = System.Windows.Visibility.Visible;
                    colVisitorPersent.Visibility = System.Windows.Visibility.Visible;
                    colVisitorName.Visibility = System.Windows.Visibility.Visible;
                    colVatAmount.Visibility = System.Windows.Visibility.Visible;
                    colVatPersent.Visibility = System.Windows.Visibility.Visible;
                    colExpireDate.Visibility = System.Windows.Visibility.Visible;
                    colCearingDuration.Visibility = System.Windows.Visibility.Visible;
                    #endregion

                    List<ClassFactorDetail> ls = new List<ClassFactorDetail>();
                    // Lookup keys come only from the first element of whichever list is non-null,
                    // checking lstchildren first. An empty list makes the indexer throw, which
                    // ends in the catch block. If both lists are null, both keys are 0.
                    var Referr = lstchildren != null ? lstchildren[0].Refer : lstchildrenSelBuy != null ? lstchildrenSelBuy[0].FactorDetail_ReferFactoDetailID : 0;
                    var FactorNumber = lstchildren != null ? lstchildren[0].FactorNumber : (lstchildrenSelBuy != null ? lstchildrenSelBuy[0].FactorNumber : 0);
                    // The first ToList loads the matching factor lines into memory, and
                    // Visitors.ToList loads every visitor. The join below therefore runs in memory
                    // as a left outer join: lines without a visitor get a null vis. Only factors
                    // whose recycle flag is null or false are included.
                    ls = (from d in ClassDataBaseGartevel7.gartevel_dbGartevel7.FactorDetails.Where(w =>
                              (w.Factor.Factor_Recycle == null || w.Factor.Factor_Recycle == false) &&

                              w.Factor.Factor_ReferID == Referr &&
                              w.Factor.Factor_FactorNum == FactorNumber).ToList()
                          join vis in ClassDataBaseGartevel7.gartevel_dbGartevel7.Visitors.ToList() on d.FactorDetail_VisitorID equals vis.Visitor_Id into newvis
                          from vis in newvis.DefaultIfEmpty()
                          select new ClassFactorDetail
                          {
                              // When ShowFactorCustomer is false, a fixed text replaces the name.
                              // Otherwise the name and family are joined with a space, and the
                              // result is empty if the factor or customer is missing.
                              CustomerName = ShowFactorCustomer ? (d != null ? d.Factor != null ? d.Factor.Customer != null ? d.Factor.Customer.Customer_Name + " " + d.Factor.Customer.Customer_family : "" : "" : "") : "محدودیت دسترسی",
                              FactorDetail_FactorID = d.Factor.Factor_ID,
                              FactorDetail_ID = d.FactorDetail_ID,
                              FactorDetail_ProductCode = d.Product.Product_Code,
                              FactorDetail_ProductID = d.Product.Product_ID,
                              FactorDetail_ProductName = d.Product.Product_Name,
                              FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID,
                              FactorDetail_Fee = d.FactorDetail_FeeAmount != null ? Convert.ToDecimal(d.FactorDetail_FeeAmount) : 0,
                              RatioSecondTofirst = d.Product.Product_RatioSecondTofirst != null ? Convert.ToDouble(d.Product.Product_RatioSecondTofirst) : 1,
                              RatioThirdToSecond = d.Product.Product_RatioThirdToSecond != null ? Convert.ToDouble(d.Product.Product_RatioThirdToSecond) : 1,
                              FactorDetail_StoreID = d.Storage != null ? d.Storage.Storage_ID : 0,
                              FactorDetail_StoreName = d.Storage != null ? d.Storage.Storage_Name : "",
                              FactorDetail_VisitorAmount = d.Factor_VisitorAmount != null ? Convert.ToDecimal(d.Factor_VisitorAmount) : 0,
                              FactorDetail_VisitorPercent = d.Factor_VisitorPercent != null ? Convert.ToDouble(d.Factor_VisitorPercent) : 0,
                              FactorDetail_Count = d.FactorDetail_Count != null ? Convert.ToDecimal(d.FactorDetail_Count) : 0,
                              FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount != null ? Convert.ToDecimal(d.FactorDetail_TotalCurrencyAmount) : 0,
                              FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent1) : 0,
                              FactorDetail_DiscountAmount = d.FactorDetail_DiscountAmount1 != null ? Convert.ToDecimal(d.FactorDetail_DiscountAmount1) : 0,
                              FactorDetail_DiscountAmount2 = d.FactorDetail_DiscountAmount12 != null ? Convert.ToDecimal(d.FactorDetail_DiscountAmount12) : 0,
                              FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12 != null ? Convert.ToDouble(d.FactorDetail_DiscountPercent12) : 0,
                              FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration != null ? Convert.ToDouble(d.FactorDetail_ClearingDuration) : 0,
                              FactorDetail_TotalAmount = d.FactorDetail_TotalAmount != null ? Convert.ToDecimal(d.FactorDetail_TotalAmount) : 0,
                              FactorDetail_Description = d.FactorDetail_Description,
                              FactorDetail_TaxAmount = d.FactorDetail_TaxAmount != null ? Convert.ToDecimal(d.FactorDetail_TaxAmount) : 0,
                              FactorDetail_TaxPercent = d.FactorDetail_TaxPercent != null ? Convert.ToDouble(d.FactorDetail_TaxPercent) : 0,
                              FactorDetail_Unit = d.Product.Product_UnitThird != null ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.Where(w => w.Unit_ID == d.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault() : d.Product.Product_UnitSecond != null ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.Where(w => w.Unit_ID == d.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() : d.Product.Product_UnitFirst_ID != null ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Units.Where(w => w.Unit_ID == d.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() : "ندارد",
                              FactorDate = d?.Factor.Factor_FactorDate,
                              ExpireDate = d.FactorDetail_ExpireDate,
                              visible = System.Windows.Visibility.Hidden,
                              SelectVisitor = vis == null ? null : new ClassFactorDetail.csVisitor { VisitorName = vis.Visitor_Name + " " + vis.Visitor_Family, VisitorID = vis.Visitor_Id, VisitorCoding = vis.Visitor_CustomerID == null ? 0 : ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => w.Customer_ID == vis.Visitor_CustomerID).Select(s => s.Customer_Coding).FirstOrDefault() ?? 0 }
                          }).ToList();
                    // The count title and the expander are hidden in the journal branch, so they
                    // are shown again here.
                    txbTitleCount.Visibility = System.Windows.Visibility.Visible;
                    expShow.Visibility = System.Windows.Visibility.Visible;
                    grdChild.ItemsSource = null;
                    int j = 1;
                    // Rows are numbered from 1 after the query, in the order the database returned
                    // them.
                    foreach (var item in ls)
                    {
                        item.row = j++;
                    }
                    grdChild.ItemsSource = ls;
                    // The total is read from the first passed element's totalamount, or
                    // FactorDetail_TotalAmount, and not summed from the queried rows. It becomes
                    // "0" only when both lists are null.
                    txbAllAmount.Text = lstchildren != null ? Convert.ToDecimal(lstchildren[0].totalamount).ToString("#,##") : lstchildrenSelBuy != null ? Convert.ToDecimal(lstchildrenSelBuy[0].FactorDetail_TotalAmount).ToString("#,##") : "0";
                    // Under "#.##", 12.5 shows as "12.5", 3 as "3" and 0 as an empty string.
                    txbCount.Text = lstchildren != null ? Convert.ToDecimal(lstchildren[0].totalcount).ToString("#.##") : lstchildrenSelBuy != null ? Convert.ToDecimal(lstchildrenSelBuy[0].DeliverCount).ToString("#.##") : "0";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the layout or the queries is passed to the shared handler
                // with an empty message. The window stays open with whatever was set before the
                // failure.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
