/*
 * A window that lists factors sharing one number and returns the one the user picks. Either
 * constructor fills the list, shows the count and the first factor's number, and turns any
 * exception into a ClassExceptions report. Double-click or Enter calls SelectFactor, which stores
 * the chosen row's factorID in idFactor and closes the window, so callers read idFactor after the
 * window closes.
 */
using DataBase;
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winFactorList.xaml
    /// </summary>
    public partial class winFactorList : Window
    {
        /// <summary>
        /// Stays 0 unless a row was chosen before the window closed.
        /// </summary>
        public int idFactor { get; set; }
        DataBase.GetFromDatabase.GetFactorForLoad LoadOperation = new DataBase.GetFromDatabase.GetFactorForLoad();
        public winFactorList(List<Factor> lstFactor, List<csCustomer> _lstCustomer)
        {
            try
            {
                this.FontFamily = StaticVariable.mainWindows.FontFamily;
                this.FontSize = StaticVariable.mainWindows.FontSize;
                InitializeComponent();
                csLanguageManage Lang = new csLanguageManage();

                Lang.ConvertLanguage(this, 2);
                
                
                

                txbCount.Text = lstFactor.Count.ToString();
                // First() throws on an empty list and .Value throws when the number is null; the
                // catch below reports either. The "0.####" format keeps up to four decimals and
                // drops trailing zeros, so 125.5000 shows as "125.5".
                txbNumber.Text = lstFactor.First().Factor_FactorNum.Value.ToString("0.####");


                // The join is an inner join: a factor whose customer ID has no matching customer
                // gets no row. Each ReferID of 1, 2, 31, 32, 33, 46 or 40 gets its own label, and
                // any other value falls through to the last label.
                lsvFactorList.ItemsSource = lstFactor.Join(_lstCustomer, f => f.Factor_CustomerID, c => c.Customer_ID, (f, c) => new csFactor
                { 
                    factorID=f.Factor_ID, 
                    CustomerName=c.Name + " " + c.Family, 
                    CustomerCode=c.Code ?? 0, 
                    factorDate=f.Factor_FactorDate ?? new DateTime(), 
                    TotalAmount=f.Factor_TotalAmount, 
                    Desc=f.Factor_Description,
                    Vaziyat=(f.Factor_ReferID==1? "خرید" : 
                             (f.Factor_ReferID == 2 ? "فروش" :
                             (f.Factor_ReferID == 31 ? "برگشت از خرید" :
                             (f.Factor_ReferID == 32 ? "برگشت از فروش" : 
                             (f.Factor_ReferID == 33 ? "پیش فاکتور" :
                             (f.Factor_ReferID == 46 ? "سفارش" : (f.Factor_ReferID == 40? "فروش اقساطی":"سفارش ارزی"))))))) }).ToList();
                lsvFactorList.Focus();
                // Preselecting the first row lets Enter choose it at once.
                lsvFactorList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public winFactorList(List<Factor> lstFactor)
        {
            try
            {
                this.FontFamily = StaticVariable.mainWindows.FontFamily;
                this.FontSize = StaticVariable.mainWindows.FontSize;
                InitializeComponent();
                csLanguageManage Lang = new csLanguageManage();
                
                Lang.ConvertLanguage(this, 2);
                
                txbCount.Text = lstFactor.Count.ToString();
                txbNumber.Text = lstFactor.First().Factor_FactorNum.Value.ToString("0.####");

                // Unlike the other constructor, rows are built by GetAllFactor and no row is
                // preselected.
                List<csFactor> FactorList = LoadOperation.GetAllFactor(lstFactor);

                lsvFactorList.Focus();
                lsvFactorList.ItemsSource = null;
                lsvFactorList.ItemsSource = FactorList;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
           
        }

        private void lsvFactorList_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
             SelectFactor();
        }
        private void SelectFactor()
        {
            try
            {
                // A SelectedIndex of -1 means no row is chosen, so idFactor keeps its value and
                // the window stays open.
                if(lsvFactorList.SelectedIndex > -1)
                {
                    idFactor = (lsvFactorList.SelectedItem as csFactor).factorID;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void lsvFactorList_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectFactor();
            }
        }
    }
}
