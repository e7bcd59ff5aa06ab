/*
 * A row control that removes itself from the ListBox it was given when its delete button is
 * clicked, and carries a flag and a discount id that callers can set through the three-argument
 * constructor.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucDiscount.xaml
    /// </summary>
    public partial class ucDiscount : UserControl
    {
        /// <summary>
        /// Starts as a new, unattached ListBox, so a row built with the parameterless constructor
        /// removes itself from this empty list instead.
        /// </summary>
        ListBox lstDiscount = new ListBox();

        public bool flag = true; 



		public int discountID = 0;

         public ucDiscount()
		{
			this.InitializeComponent();
		}

        public ucDiscount(ListBox _lstDiscount)
        {
            this.lstDiscount = _lstDiscount;
           this.InitializeComponent();
        }
        public ucDiscount(ListBox _lstDiscount,bool _flag,int _discountID)
        {
            this.InitializeComponent();
            this.lstDiscount = _lstDiscount;
            this.flag = _flag;
            this.discountID =_discountID;
        }
        /// <summary>
        /// Only the on-screen row goes away; nothing here touches the database.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (flag == true)
                this.lstDiscount.Items.Remove(this);
            else
                this.lstDiscount.Items.Remove(this);

        }

	
    }
}
