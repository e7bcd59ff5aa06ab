/*
 * Carries one customer's details as a flat property bag with only a parameterless constructor, so
 * callers fill it through setters or an object initializer.
 */
using System;
using System.Data.Linq;

namespace DataBase.Class
{
    public class csCustomer
    {
        /// <summary>
        /// Customer_ID and ID are separate int properties, both 0 until set, and the class does not
        /// link them.
        /// </summary>
        public int Customer_ID { get; set; }
        public long? Customer_Coding { get; set; }
        public int ID { get; set; }

        public long? Code { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public long? Parent { get; set; }
        public string NationalCode { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string Group { get; set; }
        public DateTime? BirthDate { get; set; }
        public string CustomerType { get; set; }
        public string WebSite { get; set; }
        public string Fax { get; set; }
        public string RagionCode { get; set; }
        public string PostalCode { get; set; }
        public string Description { get; set; }
        public string AccountGroup { get; set; }
        public string AccountType { get; set; }
        public string AccountStatus { get; set; }
        public string GuruntyDocument { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// These three decimal amounts are non-nullable and start at 0, unlike the nullable long
        /// and DateTime properties above.
        /// </summary>
        public decimal CreditDocument { get; set; }
        public decimal CreditNoDocument { get; set; }
        public decimal Remain { get; set; }
        public string Cuurrency { get; set; }
        /// <summary>
        /// Image uses the System.Data.Linq Binary type and stays null until assigned.
        /// </summary>
        public Binary Image { get; set; }


        public csCustomer()
        { 
        
        }
    }
}
