/*
 * Code-behind for a private chat panel with one other user. The constructor records that user's
 * name and connection ID, shows the name, and exposes the message list as myListview. Pressing
 * Enter in the message box selects and scrolls to the last message so the newest entry stays
 * visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using DevExpress.Xpf.Editors;
using System.Windows.Controls.Primitives;
using AccountingDataContext;
using System.Runtime;
using System.Data.SqlClient;


namespace SharedDLL.fld_ControlClass.fld_Chat
{
    public partial class ucPrivateChat : UserControl
    {

       /// <summary>
       /// Set in the constructor to the lsvPrivateMessages list view.
       /// </summary>
       public ListView myListview;
       public string UserConnectionID = "";
       public string UserName = "";


        public ucPrivateChat(string _userName,string  _ConnectionID)
        {
            // Runs before the try block so the XAML elements exist before they are referenced
            // below.
            InitializeComponent();
            try
            {
                UserConnectionID = _ConnectionID;
                myListview = lsvPrivateMessages;
                UserName = _userName;
                txbUserName.Text=UserName;

                myListview.SizeChanged += MyListview_SizeChanged;
            }
            catch (Exception ex)
            {               
                ClassExceptions.exeption(ex);
            }
        }



     
        private void txtPrivateMessage_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // On an empty list this sets the index to -1, which leaves nothing selected.
                lsvPrivateMessages.SelectedIndex = lsvPrivateMessages.Items.Count - 1;
                lsvPrivateMessages.ScrollIntoView(lsvPrivateMessages.SelectedItem);
            }
        }

        private void MyListview_SizeChanged(object sender, SizeChangedEventArgs e)
        {
             lsvPrivateMessages.Height = myListview.Height;
        }
    }


}
