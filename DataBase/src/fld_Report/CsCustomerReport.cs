/*
 * Builds the customer block of a report from the Gartevel7 database. Given a customer id, the
 * constructor loads the customer row, then the coding row that shares its Customer_Coding, and
 * copies contact, identity, address and currency fields into flat properties. The balance is
 * stored unsigned in MandeHesab, and its sign becomes a status label in VaziatHesab. The parent
 * chain is followed by customer code for up to five levels, each level filling one ParentN
 * property. If no customer matches, or the parameterless constructor is used, every property stays
 * null.
 */
using System;
using System.Linq;

namespace DataBase.fld_Report
{
    public class csCustomerReport
    {

        #region Properties
        public string NameMoshtari { set; get; }
        public string TellephoneMoshtari { set; get; }
        public string MobaileMoshtari { set; get; }
        public string AddreseMoshtari { set; get; }
        /// <summary>
        /// Customer code of this customer; parent lookups match other customers' Customer_ParentNum
        /// against this kind of code, not against Customer_ID.
        /// </summary>
        public long? CodeMoshtari { set; get; }
        /// <summary>
        /// Never negative once set by the loading constructor: it holds the absolute balance, and
        /// the sign lives only in VaziatHesab.
        /// </summary>
        public decimal? MandeHesab { set; get; }
        public string Mahiat { set; get; }
        public string CodeMeli { set; get; }
        public string ShenaseMeli { set; get; }
        public string CodePosti { set; get; }
        public string Fax { set; get; }
        public string NahiyePosti { set; get; }
        public string VaziatHesab { set; get; }
        public string Shahr { set; get; }
        public string Ostan { set; get; }
        /// <summary>
        /// Nearest parent's name. Parent2 to Parent5 go one level further up each, and a level
        /// stays null once the chain stops.
        /// </summary>
        public string Parent1 { set; get; }
        public string Parent2 { set; get; }
        public string Parent3 { set; get; }
        public string Parent4 { set; get; }
        public string Parent5 { set; get; }
        public string CodeEghtesadi { get; set; }
        public string VahedePool { set; get; }
        #endregion
        public csCustomerReport(int CustomerId)
        {
            // FirstOrDefault gives null for an unknown id. The customer itself is not filtered on
            // a recycle flag, unlike the coding and parent lookups below.
            var CustomerDetail = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(p => p.Customer_ID == CustomerId).FirstOrDefault();
            // Queried only when the customer exists. A null Coding_Recycle counts as not recycled.
            var CodingDatail = CustomerDetail == null ? null : ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(p => p.Coding_Coding == CustomerDetail.Customer_Coding && (p.Coding_Recycle == false || p.Coding_Recycle == null)).FirstOrDefault();
            if(CustomerDetail != null)
            {
                NameMoshtari = CustomerDetail.Customer_Name + CustomerDetail.Customer_family;
                TellephoneMoshtari = CustomerDetail.Customer_Tell;
                MobaileMoshtari = CustomerDetail.Customer_Mobile;
                AddreseMoshtari = CustomerDetail.Customer_Address;
                CodeMoshtari = CustomerDetail.Customer_CustomerCode;
                // A missing coding row and a null Coding_Remained both give 0, so VaziatHesab
                // takes the zero label. Example: remained -1500 gives MandeHesab 1500 and the
                // third label.
                decimal remained = CodingDatail == null ? 0 : CodingDatail.Coding_Remained ?? 0;
                MandeHesab = Math.Abs(remained);
                // The signed balance gives the label: positive the first, zero the second,
                // negative the third.
                VaziatHesab = remained > 0 ? "بدهکار" : (remained == 0 ? "تسویه" : "بستانکار");
                // A missing customer type gives an empty string rather than null. Region and
                // currency below follow the same rule.
                Mahiat = CustomerDetail.CustomerType != null ? CustomerDetail.CustomerType.CustomerType_Title : "";
                CodeMeli = CustomerDetail.Customer_National_Code;
                ShenaseMeli = CustomerDetail.Customer_NationalNumber;
                CodePosti = CustomerDetail.Customer_Postal_Code;
                Fax = CustomerDetail.Customer_Fax;
                NahiyePosti=CustomerDetail.PostalRegion != null ? CustomerDetail.PostalRegion.PostalRegion_Title:"";
                // Only the first address row is read. With no address rows, both city and province
                // become "".
                Shahr = CustomerDetail.CustomerAddresses.Any() ? CustomerDetail.CustomerAddresses.First().CustomerAddress_City : "";
                Ostan = CustomerDetail.CustomerAddresses.Any() ? CustomerDetail.CustomerAddresses.First().CustomerAddress_province : "";
                CodeEghtesadi = CustomerDetail.Customer_EconomicCode;
                VahedePool = CustomerDetail.CurrencyUnit != null ? CustomerDetail.CurrencyUnit.CurrencyUnit_Title : "";

                // A parent number of 0 or null means the customer has no parent, so every ParentN
                // stays null.
                if(CustomerDetail.Customer_ParentNum != 0 && CustomerDetail.Customer_ParentNum != null)
                {
                    // A recycled parent is skipped like a missing one. Parent1 is then null and
                    // the chain ends there.
                    var p1 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w=>w.Customer_CustomerCode == CustomerDetail.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                    Parent1 = p1 == null ? null : p1.Customer_Name + " " + p1.Customer_family;
                    // Each level goes on only when the parent just found has its own non-zero
                    // parent number. Ancestors past the fifth are ignored. Example: a chain of
                    // three ancestors fills Parent1 to Parent3 and leaves Parent4 and Parent5
                    // null.
                    if(p1 != null && p1.Customer_ParentNum != 0 && p1.Customer_ParentNum != null)
                    {
                        var p2 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w=>w.Customer_CustomerCode == p1.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                        Parent2 = p2 == null ? null : p2.Customer_Name + " " + p2.Customer_family;
                        if(p2 != null && p2.Customer_ParentNum != 0 && p2.Customer_ParentNum != null)
                        {
                            var p3 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w=>w.Customer_CustomerCode == p2.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                            Parent3 = p3 == null ? null : p3.Customer_Name + " " + p3.Customer_family;
                            if(p3 != null && p3.Customer_ParentNum != 0 && p3.Customer_ParentNum != null)
                            {
                                var p4 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w=>w.Customer_CustomerCode == p3.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                Parent4 = p4 == null ? null : p4.Customer_Name + " " + p4.Customer_family;
                                if(p4 != null && p4.Customer_ParentNum != 0 && p4.Customer_ParentNum != null)
                                {
                                    var p5 = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w=>w.Customer_CustomerCode == p4.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                    Parent5 = p5 == null ? null : p5.Customer_Name + " " + p5.Customer_family;
                                }
                            }
                        }
                    }
                }
            }
        }

        public csCustomerReport()
        {
            
        }
    }
}
