/*
 * Estimates the load of an invoice and checks which vehicles can carry it. The constructor joins
 * the invoice lines with the product table to sum weight and size, shows both totals, then lists
 * every row of the vehicle table with a status built from those totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winCalculateTransport
    {
        #region :: # class

        public class csTransport
        {
            public int Transport_Id { get; set; }
            public int Transport_Row { get; set; }
            public string Transport_HamelTitle { get; set; }
            public decimal? Transport_Size { get; set; }
            public decimal? Transport_Weight { get; set; }
            public string Transport_Status { get; set; }

        } 

        #endregion

        #region ::  # constructor

        public winCalculateTransport()
        {
            InitializeComponent();
        }

        public winCalculateTransport(List<ClassFactorDetail> factors)
        {
            InitializeComponent();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1 , "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Missing product weight or size counts as 0, so each line adds its per-unit
                    // value times its count; for example, weight 2.5 with count 4 adds 10.
                    var tmp = from f in factors
                              join p in db.Products
                                  on f.FactorDetail_ProductID equals p.Product_ID
                              select new  { totalWeight = (p.Product_MaxWeight ?? 0) * f.FactorDetail_Count, totalSize = (decimal)(p.Product_Size ?? 0) * f.FactorDetail_Count };

                    var totalWeight = tmp.Sum(k => k.totalWeight);
                    var totalSize = tmp.Sum(k => k.totalSize);

                    // The "#.##" format rounds to two decimals (12.345 shows as "12.35") and shows
                    // a zero total as an empty string.
                    txtWeight.Text = totalWeight.ToString("#.##");
                    txtSize.Text = totalSize.ToString("#.##");
                    lsvTransit.ItemsSource = null;
                    // A vehicle gets the blank status only if both its size and weight are at
                    // least the totals; a null size or weight fails the comparison and gets the
                    // other label.
                    lsvTransit.ItemsSource = (from p in db.Hamels
                                              select new csTransport
                                              {
                                                  Transport_Row = p.Hamel_Id,
                                                  Transport_HamelTitle = p.Hamel_Title,
                                                  Transport_Size = p.Hamel_Size,
                                                  Transport_Weight = p.Hamel_Wieght,
                                                  Transport_Status = (p.Hamel_Size >= totalSize) && (p.Hamel_Wieght >= totalWeight)
                                                          ? " "
                                                          : "غیر مجاز "
                                              }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as the database being unreachable, is passed to the shared
                // exception handler, and the window stays open without totals or list.
                ClassExceptions.exeption(ex,"");
            }
        }

        #endregion
    }
}
