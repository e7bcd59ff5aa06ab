/*
 * A removable entry control that lives in a ListBox supplied by the caller and removes itself from
 * that list when its delete button is clicked. Its title box takes focus once loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucAddFiSale : UserControl
    {
        /// <summary>
        /// Without a caller-supplied list, this fresh ListBox is the target, so delete removes the
        /// control from a list that holds nothing.
        /// </summary>
        ListBox lstFiSale = new ListBox();
        public Boolean flag = true;
        public int fiID = 0;
        public ucAddFiSale()
        {
            InitializeComponent();   
        }
        
        public ucAddFiSale(ListBox _lstFi)
        {
            lstFiSale = _lstFi;
            InitializeComponent();   
        }

        /// <summary>
        /// flag and fiID are only stored for callers to read. Within this control, they do not
        /// change what delete does.
        /// </summary>
        public ucAddFiSale(ListBox _lstFi, Boolean _flag, int _fiID)
        {
            lstFiSale = _lstFi;
            flag = _flag;
            fiID = _fiID;
            InitializeComponent();
        }


        /// <summary>
        /// Removal happens whichever value flag holds.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag)
                lstFiSale.Items.Remove(this);
            else
            {
                lstFiSale.Items.Remove(this);
            }

        }

        private void txtTitle_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtTitle.Focus();
        }

        public void checkfeeCount()
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
