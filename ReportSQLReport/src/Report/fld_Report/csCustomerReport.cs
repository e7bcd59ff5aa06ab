/*
 * Loads one customer's details into flat properties for a report. The constructor that takes an ID
 * opens a data context and finds the Customer. It fills the properties from that row, from its
 * related rows and from separate lookups in the coding, city zone, group, account, customer and
 * check tables. It also walks up to five ancestors through parent customer codes. Any exception is
 * caught and handed to ClassExceptions.exeption, so a caller can receive a partly filled object.
 * The parameterless constructor touches no database and leaves every property at its default.
 */
using System;
using System.Linq;
using AccountingDataContext;

namespace Report.fld_Report
{
    public class csCustomerReport
    {
        public string NameMoshtari { get; set; }
        public string TellephoneMoshtari { get; set; }
        public string MobaileMoshtari { get; set; }
        public string AddreseMoshtari { get; set; }

        public long? CodeMoshtari { get; set; }

        public decimal? MandeHesab { get; set; }

        public string Mahiat { get; set; }

        public string CodeMeli { get; set; }
        public string ShenaseMeli { get; set; }
        public string CodePosti { get; set; }

        public string Fax { get; set; }

        public string NahiyePosti { get; set; }
        public string VaziatHesab { get; set; }

        public string Shahr { get; set; }
        public string Ostan { get; set; }

        public string MainShahr { get; set; }
        public string MainOstan { get; set; }

        public string Parent1 { get; set; }
        public string Parent2 { get; set; }
        public string Parent3 { get; set; }
        public string Parent4 { get; set; }
        public string Parent5 { get; set; }
        public string CodeEghtesadi { get; set; }
        public string CodeSabt { get; set; }
        public string VahedePool { get; set; }
        public string NameMostaar { get; set; }
        public string MahalTahvilKala { get; set; }
        public string GroheHesab { get; set; }
        public string NoeHesab { get; set; }
        public string VazeateHesab { get; set; }
        public string GroheMoshtari { get; set; }
        public decimal? Sum_ChequePasNashode { get; set; }
        /// <summary>
        /// Only the constructor sets this; it stays 0 when the customer is missing or when an
        /// exception stops the constructor before the count runs.
        /// </summary>
        public int Count_ChequePasNashode { get; private set; }
        /// <summary>
        /// Properties are assigned in source order, so if one step throws, the catch below keeps
        /// every later property at its default while earlier ones stay filled.
        /// </summary>
        public csCustomerReport(int CustomerId)
        {
            try
            {
                using (AccountingDataContextDataContext s =
                    new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // No match leaves the whole object at defaults, just like the parameterless
                    // constructor.
                    Customer CustomerDetail = s.Customers.Where(p => p.Customer_ID == CustomerId).FirstOrDefault();
                    if (CustomerDetail != null)
                    {
                        // The balance row is matched on the customer's coding value. A Recycle
                        // flag of false or null counts as live, and only live rows are used.
                        Coding c =
                            s.Codings.Where(
                                p =>
                                    p.Coding_Coding == CustomerDetail.Customer_Coding &&
                                    (p.Coding_Recycle == false || p.Coding_Recycle == null)).FirstOrDefault();
                        // Null parts join as empty strings, so a name "X" with a null family gives
                        // "X " with a trailing space.
                        NameMoshtari = CustomerDetail.Customer_Name + " " + CustomerDetail.Customer_family;
                        NameMostaar = CustomerDetail.Customer_Nickname;
                        TellephoneMoshtari = CustomerDetail.Customer_Tell;
                        MobaileMoshtari = CustomerDetail.Customer_Mobile;
                        AddreseMoshtari = CustomerDetail.Customer_Address;
                        CodeMoshtari = CustomerDetail.Customer_CustomerCode;
                        // Falls back to 0 both when no live coding row exists and when its
                        // remaining amount is null; otherwise the stored sign is kept, e.g. -500
                        // stays -500.
                        MandeHesab = c == null ? 0 : c.Coding_Remained ?? 0;
                        // Chooses one of three labels by sign: 1200 takes the first, 0 the second
                        // and -300 the third.
                        VaziatHesab = MandeHesab > 0 ? "بدهکار" : (MandeHesab == 0 ? "تسویه" : "بستانکار");
                        Mahiat = CustomerDetail.CustomerType != null ? CustomerDetail.CustomerType.CustomerType_Title : "";
                        CodeMeli = CustomerDetail.Customer_National_Code;
                        ShenaseMeli = CustomerDetail.Customer_NationalNumber;
                        CodePosti = CustomerDetail.Customer_Postal_Code;
                        Fax = CustomerDetail.Customer_Fax;
                        NahiyePosti = CustomerDetail.PostalRegion != null
                            ? CustomerDetail.PostalRegion.PostalRegion_Title
                            : "";

                        // Takes the first two characters of the zone ID's decimal text as the code
                        // to look up, e.g. 1203 gives "12" and code 12. A one-digit ID makes
                        // Substring throw, which ends the constructor through the catch.
                        MainOstan = CustomerDetail.Customer_CityZoneID.HasValue
                            ? s.CityZones.Where(w => w.CityCode == int.Parse(CustomerDetail.Customer_CityZoneID.ToString().Substring(0, 2)))
                                .Select(w => w.CityName)
                                .FirstOrDefault()
                            : "";
                        // Uses the whole zone ID as the code, e.g. 1203 looks up code 1203. When
                        // the ID has a value but no zone matches, the result is null, not the
                        // empty string used when the ID is absent.
                        MainShahr = CustomerDetail.Customer_CityZoneID.HasValue
                            ? s.CityZones.Where(w => w.CityCode == int.Parse(CustomerDetail.Customer_CityZoneID.ToString()))
                                .Select(w => w.CityName)
                                .FirstOrDefault()
                            : "";
                        // Uses whichever address the association yields first; with no addresses
                        // both city and province become empty strings.
                        Shahr = CustomerDetail.CustomerAddresses.Any()
                            ? CustomerDetail.CustomerAddresses.First().CustomerAddress_City
                            : "";
                        Ostan = CustomerDetail.CustomerAddresses.Any()
                            ? CustomerDetail.CustomerAddresses.First().CustomerAddress_province
                            : "";
                        CodeEghtesadi = CustomerDetail.Customer_EconomicCode;
                        CodeSabt = CustomerDetail.Customer_RegisterNumber;
                        VahedePool = CustomerDetail.CurrencyUnit != null
                            ? CustomerDetail.CurrencyUnit.CurrencyUnit_Title
                            : "";
                        MahalTahvilKala = CustomerDetail.Customer_Delivery_Place;
                        // These four lookups give null, not an empty string, when the foreign key
                        // is null or matches no row.
                        GroheMoshtari =
                            s.CustomerGroups.Where(w => w.CustomerGroup_ID == CustomerDetail.Customer_Group_ID)
                                .Select(w => w.CustomerGroup_Title)
                                .FirstOrDefault();
                        GroheHesab =
                            s.AccountGroups.Where(w => w.AccountGroup_ID == CustomerDetail.Customer_Group_AccountNum)
                                .Select(w => w.AccountGroup_Group)
                                .FirstOrDefault();
                        VazeateHesab =
                            s.AccountStatus.Where(w => w.AccountStatus_ID == CustomerDetail.Customer_AccountStatus_ID)
                                .Select(w => w.AccountStatus_Status)
                                .FirstOrDefault();
                        NoeHesab =
                            s.AccountTypes.Where(w => w.AccountType_ID == CustomerDetail.Customer_Acccount_Type)
                                .Select(w => w.AccountType_Type)
                                .FirstOrDefault();
                        // Walks up to five levels of parents by customer code, skipping recycled
                        // customers. Zero or null ends the walk, and deeper levels are never read.
                        // If a parent code matches no live customer, the walk ends there and that
                        // level and deeper ones stay null.
                        if (CustomerDetail.Customer_ParentNum != 0 && CustomerDetail.Customer_ParentNum != null)
                        {
                            // Same live-customer filter as the balance lookup; if several live
                            // customers share the parent code, the first one returned is used.
                            Customer pa1 =
                                s.Customers.Where(
                                    w =>
                                        w.Customer_CustomerCode == CustomerDetail.Customer_ParentNum &&
                                        (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                            Parent1 = pa1 != null ? pa1.Customer_Name + " " + pa1.Customer_family : null;
                            if (pa1 != null && pa1.Customer_ParentNum != 0 && pa1.Customer_ParentNum != null)
                            {
                                Customer pa2 =
                                    s.Customers.Where(
                                        w =>
                                            w.Customer_CustomerCode == pa1.Customer_ParentNum &&
                                            (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                Parent2 = pa2 != null ? pa2.Customer_Name + " " + pa2.Customer_family : null;
                                if (pa2 != null && pa2.Customer_ParentNum != 0 && pa2.Customer_ParentNum != null)
                                {
                                    Customer pa3 =
                                        s.Customers.Where(
                                            w =>
                                                w.Customer_CustomerCode == pa2.Customer_ParentNum &&
                                                (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                    Parent3 = pa3 != null ? pa3.Customer_Name + " " + pa3.Customer_family : null;
                                    if (pa3 != null && pa3.Customer_ParentNum != 0 && pa3.Customer_ParentNum != null)
                                    {
                                        Customer pa4 =
                                            s.Customers.Where(
                                                w =>
                                                    w.Customer_CustomerCode == pa3.Customer_ParentNum &&
                                                    (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                        Parent4 = pa4 != null ? pa4.Customer_Name + " " + pa4.Customer_family : null;
                                        if (pa4 != null && pa4.Customer_ParentNum != 0 && pa4.Customer_ParentNum != null)
                                        {
                                            Customer pa5 =
                                                s.Customers.Where(
                                                    w =>
                                                        w.Customer_CustomerCode == pa4.Customer_ParentNum &&
                                                        (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                                            // A chain that loops back, such as a customer whose
                                            // parent code is its own code, fills all five parent
                                            // names with the same names, because the walk is
                                            // bounded only by its depth.
                                            Parent5 = pa5 != null ? pa5.Customer_Name + " " + pa5.Customer_family : null;
                                        }
                                    }
                                }
                            }
                        }

                        // Adds up this customer's live checks dated after now whose refer ID is
                        // 20, 21 or 23; e.g. two such checks of 100 and 250 give 350. SQL SUM over
                        // no rows yields null, which ?? turns into 0.
                        Sum_ChequePasNashode =
                           s.Checks.Where(
                                a =>
                                    a.Check_CustomerID == CustomerDetail.Customer_ID && a.Check_CalendarDate > DateTime.Now &&
                                    (a.Check_ReferID == 20 || a.Check_ReferID == 23 || a.Check_ReferID == 21) &&
                                    (a.Check_Recycle == false || a.Check_Recycle == null))
                                .Sum(a => a.Check_Amount) ?? 0;

                        // Repeats the filter used for the sum, so the count and the sum describe
                        // the same checks only while both filters match. Each query reads
                        // DateTime.Now separately, so a check dated between the two moments can
                        // fall into one and not the other.
                        Count_ChequePasNashode =
                            s.Checks.Where(
                                a =>
                                    a.Check_CustomerID == CustomerDetail.Customer_ID && a.Check_CalendarDate > DateTime.Now &&
                                    (a.Check_ReferID == 20 || a.Check_ReferID == 23 || a.Check_ReferID == 21) &&
                                    (a.Check_Recycle == false || a.Check_Recycle == null)).Count();
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is reported and not rethrown, so the constructor returns normally
                // and callers cannot tell a failed load from a missing customer.
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Leaves all strings and nullable numbers null and the count at 0, without opening a data
        /// context.
        /// </summary>
        public csCustomerReport()
        {
        }
    }
}
