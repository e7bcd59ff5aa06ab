/*
 * Holds one invoice row with its amounts, customer, visitor and selection flag; the remaining
 * balance is derived rather than stored.
 */
using System.ComponentModel;

namespace SharedDLL.fld_ControlClass.OperationRegister.FactorClass
{
    public class csFactorClear
    {
        public int Row { get; set; }

        public int FactorID { get; set; }
        public decimal FactorNumber { get; set; }
        public System.DateTime FactorDate { get; set; }
        public string VisitorName { get; set; }
        public string CustomerNameFamily { get; set; }
        public int? CustomerID { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal ReciveAmount { get; set; }
        /// <summary>
        /// Recomputed on each read: total 500 and received 200 give 300, and the result goes
        /// negative if more was received than the total.
        /// </summary>
        public decimal RemainAmount { get { return TotalAmount - ReciveAmount; } }

        public bool isSelect { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The local copy keeps the null check and the call on the same delegate even if
            // handlers change in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
