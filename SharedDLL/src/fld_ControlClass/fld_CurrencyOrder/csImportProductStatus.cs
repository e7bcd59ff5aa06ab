/*
 * Tracks one import product's current status ID and level, with one nullable date per milestone;
 * null means that milestone has no recorded date. It holds no logic, and its date names largely
 * reappear on csImportProductGeneral.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportProductStatus
    {
        public Nullable<int> ImportProductId { get; set; }
        /// <summary>
        /// The only non-nullable member, so it reads 0 when never assigned, while ImportProductId
        /// and statuslevel read null.
        /// </summary>
        public int statusID { get; set; }
        public Nullable<int> statuslevel { get; set; }
        public Nullable<DateTime> ExpirPourouformdate { get; set; }
        public Nullable<DateTime> GetPourouformDate { get; set; }
        /// <summary>
        /// csImportProductGeneral has no property with this name.
        /// </summary>
        public Nullable<DateTime> CreateFaileDate { get; set; }
        public Nullable<DateTime> GetLisenseDate { get; set; }
        public Nullable<DateTime> SeveOrderDate { get; set; }
        public Nullable<DateTime> ValidDateOrder { get; set; }
        public Nullable<DateTime> DarkhastTakhsis { get; set; }
        public Nullable<DateTime> TakhsisArz { get; set; }
        public Nullable<DateTime> EnghezaTakhsis { get; set; }
        public Nullable<DateTime> DaryaftBimeh { get; set; }
        public Nullable<DateTime> BankSendForm { get; set; }
        public Nullable<DateTime> ConfirmSystemNima { get; set; }
        public Nullable<DateTime> CreateCurrncySystem { get; set; }
        public Nullable<DateTime> PazirshSarafi { get; set; }
        public Nullable<DateTime> Pardakht { get; set; }
        public Nullable<DateTime> Sovift { get; set; }
        public Nullable<DateTime> HamlBar { get; set; }
        public Nullable<DateTime> DaryaftMadarek { get; set; }
        public Nullable<DateTime> Earsalmadarkbank { get; set; }
        /// <summary>
        /// Spelled EalamVoroud here but ElamVoroud on csImportProductGeneral, so copying by name
        /// misses it.
        /// </summary>
        public Nullable<DateTime> EalamVoroud { get; set; }
        public Nullable<DateTime> DaryaftBazrasi { get; set; }
        public Nullable<DateTime> TahvilBazrasiBank { get; set; }
        public Nullable<DateTime> SodorTarkhis { get; set; }
        public Nullable<DateTime> TahvilTarkhisKar { get; set; }
        public Nullable<DateTime> BargSabz { get; set; }
        public Nullable<DateTime> VajhTarkhisKar { get; set; }
        public Nullable<DateTime> VarizVajh { get; set; }
        public Nullable<DateTime> Bargiry { get; set; }
        public Nullable<DateTime> ThlihBar { get; set; }
        /// <summary>
        /// Spelled CombakContainer here but ComebakContainer on csImportProductGeneral.
        /// </summary>
        public Nullable<DateTime> CombakContainer { get; set; }
        public Nullable<DateTime> TasvihKeshtiRani { get; set; }
        public Nullable<DateTime> DaryftResidContiner { get; set; }
        public Nullable<DateTime> DaryaftBargSabz { get; set; }
        public Nullable<DateTime> ErsalBargSabzBank { get; set; }
        public Nullable<DateTime> AzadSazi { get; set; }
        public Nullable<DateTime> ConfirmDate { get; set; }
    }
}
