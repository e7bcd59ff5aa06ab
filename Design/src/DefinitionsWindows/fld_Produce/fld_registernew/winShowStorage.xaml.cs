/*
 * Shows the active storages in a list with one-based row numbers and hands the one the user picks
 * to the caller through the public storeID field. A double click or Enter on a selected row copies
 * its id and closes the window; any other way of closing leaves storeID at 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Store;


namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// نمایش فهرست انبار
    /// </summary>
    public partial class winShowStorage : Window
    {
        RepositoryService reposit = new RepositoryService();// دریافت فهرست انبار
        public int storeID = 0;//شماره انبار انتخاب شده

        //------------------------------------------------
        public winShowStorage()
        {
            InitializeComponent();
            
            LoadStorage();//انجام فراخوانی توابع

            lsvStorage.Focus();//تنظیم فوکوس بر روی لیست ویو
            // Preselecting the first row lets Enter choose it without the mouse; with an empty
            // list nothing is selected.
            lsvStorage.SelectedIndex = 0;//انتخاب سطر صفرم

        }//End of constructor
      
     
        //-------------------------------------------------
        private void LoadStorage()
        {
            try
            {
                int row = 1;
                // row is captured by the Select lambda and increments as ToList enumerates,
                // numbering entries 1, 2, 3 in list order.
                List<csStore> list = reposit.GetStorage().Select(s => new csStore { StoreName = s.Storage_Name, StoreID = s.Storage_ID, Row = row++ }).ToList();
                lsvStorage.ItemsSource = null;
                lsvStorage.ItemsSource = list;
               

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }//End of Function
        //------------------------------------------------
        private void lsvStorage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvStorage.SelectedItem != null)
                {
                    // A null StoreID maps to 0, the same value the caller sees when the window
                    // closes without a choice.
                    storeID = (lsvStorage.SelectedItem as csStore).StoreID??0;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }//End of function

       
        //----------------------------------------------------
        private void lsvStorage_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // PreviewKeyDown sees Return before the list view handles it, so Enter picks the
                // highlighted row the same way a double click does.
                if (e.Key == Key.Return)
                {

                    if (lsvStorage.SelectedItem != null)
                    {
                        storeID = (lsvStorage.SelectedItem as csStore).StoreID??0;
                        this.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }//End of function

        //-------------------------
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Releasing Escape closes the window without a choice, leaving storeID 0.
                if (e.Key == Key.Escape)
                    this.Close();
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
