/*
 * Defines a WPF UserControl that holds one record as an integer PERSONALID plus a long run of
 * string properties. Each is a plain auto-property with no checks or conversion, so any text,
 * including null, can be stored. Alongside them the control keeps a private list of
 * PayRollLegalStatusPrivate items.
 */
using System.Windows;
using DataBase;
using System.Collections.Generic;
using System.Windows.Controls;
using System.IO.Packaging;
using System.Data.SqlClient;
using System.Windows.Threading;

namespace Report.Class
{
    public class LegalStatus : UserControl
    {
        /// <summary>
        /// Not initialized here, so it starts as null until something assigns it.
        /// </summary>
        private List<PayRollLegalStatusPrivate> legalStatusesList;
        /// <summary>
        /// Integer key for the record; it is 0 until set.
        /// </summary>
        public int PERSONALID { get; set; }
        /// <summary>
        /// From here down every value is kept as text, so amounts, hours and counts must be parsed
        /// by whatever code reads them back.
        /// </summary>
        public string REGNumber { get; set; }
        public string BROWORK { get; set; }
        public string NAOVERTIME { get; set; }
        public string FAOVERTIME { get; set; }
        public string ANWORK { get; set; }
        public string AMISSION { get; set; }
        public string ATDEDUCTED { get; set; }
        public string APLEAVE { get; set; }
        public string MEXTRA { get; set; }
        public string MEABSENTSEEM { get; set; }
        public string MREWARD { get; set; }
        public string MFEE { get; set; }
        public string NSWHOURS { get; set; }
        public string NEWHOURS { get; set; }
        public string AHOUSING { get; set; }
        public string AFOOD { get; set; }
        public string TBTHURSDAY { get; set; }
        public string TETHURSDAY { get; set; }
        public string ALUNCH { get; set; }
        public string CRAMOUNT { get; set; }
        public string ADRINSOURANCE { get; set; }
        public string MLOAN { get; set; }
        public string AHPMOUNTH { get; set; }
        public string YEARS { get; set; }
        public string AGIFT { get; set; }
        public string STNSHIFT { get; set; }
        public string ETNSHIFT { get; set; }
        public string ASHIFT { get; set; }
        public string EFFICIENCY { get; set; }
        public string PERSUASIVE { get; set; }
        public string MADVANCE { get; set; }
        public string BON { get; set; }
        public string TRANSPORTATION { get; set; }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
