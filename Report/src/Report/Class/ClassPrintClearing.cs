/*
 * Represents one accounting-document line for printing. It pairs a document number and activity
 * title with an account title, Bedehkar and bestankar amounts, and two description texts.
 */
namespace Report.Class
{
    /// <summary>
    /// حسابداری
    /// </summary>
    public class ClassPrintClearing
    {
        /// <summary>
        /// شماره حسابداری
        /// </summary>
        public int idClearing { set; get; }
        /// <summary>
        /// عنوان فعالیت
        /// </summary>
        public string NameOfAction { set; get; }
        /// <summary>
        /// عنوان حساب
        /// </summary>
        public string name2 { set; get; }
        public double Bedehkar { set; get; }
        public double bestankar { set; get; }
        public string Sharh { set; get; }
        public string Sharh2 { set; get; }
        public ClassPrintClearing()
        {
        }
        #region سازنده اسناد حسابداری
        /// <summary>
        /// Stores the seven arguments unchanged. Bedehkar and bestankar are independent doubles,
        /// and nothing ties one to the other.
        /// </summary>
        public ClassPrintClearing(int _idClearing, string _NameOfAction, string _name2, double _Bedehkar, double _bestankar, string _Sharh, string _Sharh2)
        {
            idClearing = _idClearing;
            NameOfAction = _NameOfAction;
            name2 = _name2;
            Bedehkar = _Bedehkar;
            bestankar = _bestankar;
            Sharh = _Sharh;
            Sharh2 = _Sharh2;
        }
        #endregion

    }
}
