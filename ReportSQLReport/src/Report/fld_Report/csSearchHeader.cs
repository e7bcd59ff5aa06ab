/*
 * Holds search and filter criteria as plain auto-properties with no logic, validation or defaults
 * of its own, so whatever code fills it decides which fields apply. Nullable numbers and dates can
 * stay unset, which is distinct from zero or any date; non-nullable members start at 0 or false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Dictionary;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.fld_Report
{
    public class csSearchHeader
    {
        #region Properties

        public string CustomerName { set; get; }
        public string VisitorName { set; get; }
        public string ProductName { set; get; }
        public string ProductGroup { set; get; }
        public string ProductParenet { set; get; }
        public string UserName { set; get; }
        /// <summary>
        /// Start and end numbers form ranges whose order is not checked here, and either end can be
        /// null on its own.
        /// </summary>
        public long? StartFactorNumber { set; get; }
        public long? EndFactorNumber { set; get; }
        public long? StartRequestNumber { set; get; }
        public long? EndRequestNumber { set; get; }
        public string Title { set; get; }
        public bool Recycle { set; get; }
        public string FeeSale_Buy { set; get; }
        /// <summary>
        /// Ten independent title slots; nothing links them or requires them to be filled in order.
        /// </summary>
        public string Title1 { get; set; }
        public string Title2 { get; set; }
        public string Title3 { get; set; }
        public string Title4 { get; set; }
        public string Title5 { get; set; }
        public string Title6 { get; set; }
        public string Title7 { get; set; }
        public string Title8 { get; set; }
        public string Title9 { get; set; }
        public string Title10 { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A date range of the same kind, with no check that StartDate comes before EndDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string HeadOfGroupKala { get; set; }
        public string GroupKala { get; set; }
        public string ListAnbar { get; set; }
        /// <summary>
        /// Value type, so an unset value reads as 0 and cannot be told apart from an explicit 0;
        /// the same holds for Coding.
        /// </summary>
        public int ZamanTasvie { get; set; }
        public long Coding { get; set; }
        public string MarkazHazineh { get; set; }
        public string TajmiHesabTaSath { get; set; }
        public string NoeAmaliat { get; set; }
        public string SandoghName { get; set; }
        public string SahebCheck { get; set; }
        public string GirandeCheck { get; set; }
        public string NoeSanad { get; set; }
        public string Vaziat { get; set; }
        public string BankName { get; set; }
        public string NoeFaaliat { get; set; }
        /// <summary>
        /// Unlike the factor and request numbers, this pair is kept as strings.
        /// </summary>
        public string ShomareHavaleAZ { get; set; }
        public string ShomareHavaleTA { get; set; }
        public string NoeHavaleh { get; set; }
        public string AnbarName { set; get; }
        public string DasteCheque { set; get; }
        public string Shenavar { set; get; }
        public string VazeiatPersonel { set; get; }
        public string Stelaji { set; get; }
        public string SelectedTitleSale { set; get; }
        /// <summary>
        /// Nullable, so an unset total is distinct from a total of zero.
        /// </summary>
        public decimal? TotalAmount { set; get; }
        public string TahviDahande { set; get; }
        public string TahvilGirande { set; get; }

        public string floatCodingTitle { set; get; }
        #endregion Properties

    }
}
