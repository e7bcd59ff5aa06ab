/*
 * A removable serial entry control that lives in a ListBox supplied by the caller and removes
 * itself from that list when its delete button is clicked. Its serial box takes focus once loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucAddSerial : UserControl
    {
        /// <summary>
        /// With the parameterless constructor this fresh ListBox stays the target, so delete acts
        /// on a list the control was never added to.
        /// </summary>
        ListBox lstSerial = new ListBox();
        public Boolean flag = true;
        public int serialID = 0;

        public ucAddSerial()
        {
            InitializeComponent();
        }

        public ucAddSerial(ListBox _lstSerial)
        {
            lstSerial = _lstSerial;
            InitializeComponent();   
        }

        public ucAddSerial(ListBox _lstSerial, Boolean _flag, int _serialID)
        {
            flag = _flag;
            serialID = _serialID;
            lstSerial = _lstSerial;
            InitializeComponent();
        }

       /// <summary>
       /// flag and serialID do not change the outcome: both branches remove the control the same
       /// way.
       /// </summary>
       private void btnDelete_Click(object sender, RoutedEventArgs e)
       {
           if (flag)
               lstSerial.Items.Remove(this);
           else
           {
               lstSerial.Items.Remove(this);
           }
        }
       
        private void txtSerial_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtSerial.Focus();
        }
    }
}
