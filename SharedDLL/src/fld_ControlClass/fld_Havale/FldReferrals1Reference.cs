using System;

namespace SharedDLL.fld_ControlClass.fld_Havale
{
    /// <summary>
    /// Referral reference line attached to a transfer slip (from Referrals1) for the warehouse transfer listing.
    /// </summary>
    public class FldReferrals1Reference
    {
        /// <summary>
        /// Every member is nullable, so a missing column stays null instead of turning into false
        /// or zero.
        /// </summary>
        public bool? fld_Referrals1_Add { get; set; }
        /// <summary>
        /// AddChild is a number, unlike the other Add members, which are nullable booleans.
        /// </summary>
        public int? fld_Referrals1_AddChild { get; set; }
        public bool? fld_Referrals1_AddEdit { get; set; }
        public bool? fld_Referrals1_AddEditDelete { get; set; }
        public bool? fld_Referrals1_AddEditVisible { get; set; }
        public bool? fld_Referrals1_AddIsActive { get; set; }
        public bool? fld_Referrals1_AddVisible { get; set; }
        public DateTime? fld_ReferralReferencedate { get; set; }
        public int? fld_ReferralReferenceID { get; set; }
        public string fld_ReferralReferenceNo { get; set; }
        public decimal? fld_Referrals1_Value { get; set; }
        public int? fld_ReferralReferencetypeID { get; set; }
        public string fld_ReferralReferencetypeName { get; set; }
        public bool? fld_Referrals1_Visible { get; set; }
    }
}
