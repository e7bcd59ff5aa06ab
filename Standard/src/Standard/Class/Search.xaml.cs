/*
 * Lists payroll personnel rows whose PERSONAL_STATE is false in dataGrid1 and narrows them as the
 * user types a personnel number, family name or name. On each text change the matching rows are
 * reloaded from the shared database context into a list. A predicate string is then built from the
 * non-empty boxes and applied in memory with a string-based Where overload. The window also keeps
 * the StandardPrivateTiming passed to it and can swap its resource dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.Class;
using DataBase;
using System.Windows;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Grid;
using Standard.Class;
using System.Windows.Media.Effects;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;

namespace Standard.Class
{
    /// <summary>
    /// Interaction logic for Search.xaml
    /// </summary>
    public partial class Search : Window
    {
        #region "Fields"
        /// <summary>
        /// The constructor replaces this with its argument only after the grid is bound. If that
        /// fails, this instance stays and flagtiming remains false.
        /// </summary>
        StandardPrivateTiming standardPrivateTiming = new StandardPrivateTiming();
        bool ChanageForm = true;
        bool flagtiming = false;
        #endregion
        #region "Constructor"
        /// <summary>
        /// The grid gets the query itself rather than a list, so rows are fetched when the grid
        /// enumerates it.
        /// </summary>
        public Search(StandardPrivateTiming _standardPrivateTiming )
        {

            try
            {
                InitializeComponent();
                var V = from Per in DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals
                        where Per.PERSONAL_STATE==false
                        select Per; 
                       
                dataGrid1.ItemsSource = V;
                standardPrivateTiming = _standardPrivateTiming;
                flagtiming = true;
            }
            catch (Exception ex)
            {


                MessageBox.Show(ex.Message + "رخ داده است Personals مشکل در جدول ");

            }
        }


        #endregion
        /// <summary>
        /// Clearing first means resources from any earlier dictionary no longer apply.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        #region "SelectMethod"

        /// <summary>
        /// All three boxes run the same full search, so each keystroke queries the database again.
        /// </summary>
        private void TxtNPERSSONAL_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }

        private void TxtFAMILY_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }

        private void TxtNAME_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }

        public void  searchForDataGrdid( )
        {

            try
            {
                List<PayRollPersonal> V = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals where w.PERSONAL_STATE==false  select w).ToList();


                // The placeholders are fixed to argument positions: @0 is the number, @1 the
                // family name and @2 the name, matching the order passed to Where.
                String srcNPERSSONAL = (TxtNPERSSONAL.Text == string.Empty) ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                String srcFAMILY = (TxtFAMILY.Text == string.Empty) ? "" : "PERSONAL_FAMILY.Contains(@1)";

                // && appears only between non-empty parts. With the number and name filled but no
                // family name, srcAND stays empty and srcAND1 becomes &&, giving
                // "PERSONAL_NPERSSONAL.Contains(@0) && PERSONAL_NAME.Contains(@2)". With all boxes
                // empty, the whole list is shown.
                String srcAND = ((srcNPERSSONAL == string.Empty || srcFAMILY == string.Empty)) ? "" : " && ";

                String srcNAME = (TxtNAME.Text == string.Empty) ? "" : "PERSONAL_NAME.Contains(@2)";

                String srcAND1 = ((srcNPERSSONAL + srcAND + srcFAMILY == string.Empty) || srcNAME == string.Empty) ? "" : " && ";



                String srcSTR = srcNPERSSONAL + srcAND + srcFAMILY + srcAND1 + srcNAME;

                if (srcSTR != string.Empty)
                {
                    V = V.AsQueryable().Where(srcSTR, TxtNPERSSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();
                   
                    dataGrid1.ItemsSource = V;
                }
                else
                {
                    dataGrid1.ItemsSource = V;
               
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "رخ داده است Personals مشکل در جدول ");
            }
        }

        public void searchForDataGrdid(String _personal,String _name,String _family)
        {
            try
            {
                String srcNPERSSONAL = (_personal == string.Empty) ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                String srcFAMILY = (_family == string.Empty) ? "" : "PERSONAL_FAMILY.Contains(@1)";

                String srcAND = ((srcNPERSSONAL == string.Empty || srcFAMILY == string.Empty)) ? "" : " && ";

                String srcNAME = (_name == string.Empty) ? "" : "PERSONAL_NAME.Contains(@2)";

                String srcAND1 = ((srcNPERSSONAL + srcAND + srcFAMILY == string.Empty) || srcNAME == string.Empty) ? "" : " && ";

                String srcSTR = srcNPERSSONAL + srcAND + srcFAMILY + srcAND1 + srcNAME;

                // As in the parameterless overload, Where is applied only when srcSTR is not
                // empty; arguments must be non-null for the
                // empty-string checks to behave.
                List<PayRollPersonal> V = (from w in DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals where w.PERSONAL_STATE == false select w).ToList();
                if (srcSTR != string.Empty)
                    V = V.AsQueryable().Where(srcSTR, _personal, _family, _name).ToList();
                dataGrid1.ItemsSource = V;

            }
            catch (Exception ex)
            {


                MessageBox.Show(ex.Message + "رخ داده است Personals مشکل در جدول ");

            }
        
        }


        #endregion

        /// <summary>
        /// Typed text gets through only if Convert.ToInt32 parses it; anything else, such as a
        /// letter, is marked handled and not inserted.
        /// </summary>
        private void TxtNPERSSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            
                try
                {
                    var x = Convert.ToInt32(e.Text);
                }
                catch (Exception)
                {
                    e.Handled = true;
                }
          
        }

        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
    

        }
    }



}
