using SharedDLL;
using System.Windows;
using DataBase;
using System.Windows.Controls;


namespace DataBase.fld_Report
{
    /// <summary>
    /// این کلاس برای ایجاد اقلام 2 سطری در گزارشها میباشد
    /// که در سمت راست و چپ اطلاعات اضافه به پایین
    /// سطر گزارش زده میشود
    /// </summary>
    public class csExteraInformation
    {
        /// <summary>
        /// Only the three titles are set by the constructor. The averages and Title6 and Title7 are
        /// left for the caller to assign.
        /// </summary>
        public decimal Avrage { set; get; }
        public decimal Avrage2 { set; get; }
        public string Title3 { set; get; }
        public string Title4 { set; get; }
        public string Title5 { set; get; }
        public string Title6 { set; get; }
        public string Title7 { set; get; }



        /// <summary>
        /// Arguments map to Title3, Title4 and Title5 in order.
        /// </summary>
        public csExteraInformation(string _Title, string _title2, string _title3)
        {
            Title3 = _Title;
            Title4 = _title2;
            Title5 = _title3;
        }
    }
}
