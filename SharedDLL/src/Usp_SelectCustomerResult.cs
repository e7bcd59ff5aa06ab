/*
 * Holds one row returned by a stored procedure through LINQ to SQL. Each public property carries a
 * ColumnAttribute: its Storage names the private field behind the property, and its DbType records
 * the SQL Server type of the column. When the data context materializes the procedure's result
 * set, it creates an instance with the parameterless constructor. Because Storage is given, it
 * then writes each column straight into the named field rather than through the setter. Callers
 * read the values back through the getters. The setters assign only when the incoming value
 * differs and raise no notification, so instances track no changes and share no state.
 */
using System;

namespace SharedDLL
{
    /// <summary>
    /// Every column except Customer_ID is declared nullable, so a NULL in the result set becomes
    /// null in the property rather than a type default. A caller that needs a plain value must test
    /// HasValue or call GetValueOrDefault; for example, a null Customer_Remained then reads as 0.
    /// </summary>
    public class Usp_SelectCustomerResult
    {
        /// <summary>
        /// Backs Customer_ID, the only non-nullable column; a freshly constructed instance holds 0
        /// here until a row value is written.
        /// </summary>
        private int _Customer_ID;

        /// <summary>
        /// Nullable fields start as null, which stands for the column's NULL, not for zero, so a
        /// null here and a stored 0 mean different things to callers.
        /// </summary>
        private System.Nullable<int> _Customer_USID;

        private System.Nullable<int> _Customer_CustomerType_ID;

        private System.Nullable<int> _Customer_Group_ID;

        private System.Nullable<int> _Customer_Group_AccountNum;

        /// <summary>
        /// The spelling of this field is repeated in the Storage string of its attribute; the two
        /// must stay identical, because the materializer finds the field by that string at run
        /// time.
        /// </summary>
        private System.Nullable<int> _Customer_Acccount_Type;

        private System.Nullable<int> _Customer_AccountStatus_ID;

        private System.Nullable<int> _Customer_Visitor_Id;

        private System.Nullable<int> _Customer_Company_ID;

        private System.Nullable<int> _Customer_PostalRegion_ID;

        private System.Nullable<int> _Customer_CurrencyUnit_ID;

        /// <summary>
        /// long fields pair with BigInt columns, which cover the full signed 64-bit range, so a
        /// value such as 3,000,000,000 arrives intact where an int field would overflow.
        /// </summary>
        private System.Nullable<long> _Customer_ParentNum;

        private System.Nullable<long> _Customer_CustomerCode;

        /// <summary>
        /// String fields start as null; null and the empty string are distinct values here, and the
        /// setters treat a switch between them as a change.
        /// </summary>
        private string _Customer_Address;

        /// <summary>
        /// decimal pairs with the SQL money type, which keeps four decimal places, so an amount
        /// such as 1250.7500 arrives exactly, without the binary rounding a double would add.
        /// </summary>
        private System.Nullable<decimal> _Customer_Credit_ByDocument;

        private System.Nullable<decimal> _Customer_Credit_NoDocument;

        /// <summary>
        /// double pairs with a SQL float column; with the default precision both are 64-bit IEEE
        /// values, so no precision is lost on the way in.
        /// </summary>
        private System.Nullable<double> _Customer_Clearing_Duration;

        /// <summary>
        /// Nullable&lt;bool&gt; has three states: true, false, and null when the Bit column was
        /// NULL. A test such as x == true is false for both false and null, so callers must choose
        /// how null counts.
        /// </summary>
        private System.Nullable<bool> _Customer_ShowRemAcc_FacPrint;

        private string _Customer_Description;

        private string _Customer_Delivery_Place;

        private string _Customer_Access_Password;

        private string _Customer_National_Code;

        private string _Customer_Name;

        /// <summary>
        /// The lowercase f is part of the name and is repeated in the Storage string of the
        /// matching attribute, so both must change together.
        /// </summary>
        private string _Customer_family;

        private string _Customer_Tell;

        private string _Customer_Mobile;

        private string _Customer_Fax;

        private string _Customer_Email;

        private System.Nullable<bool> _Customer_Marital;

        private string _Customer_WebSite;

        private string _Customer_Postal_Code;

        /// <summary>
        /// Date columns carry no time of day, so a DateTime read into this field has its time at
        /// midnight.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_Duration;

        private string _Customer_Duration_Title;

        private System.Nullable<System.DateTime> _Customer_BirthDate;

        /// <summary>
        /// Backs a column limited to 31 characters, unlike the unbounded NVarChar(MAX) text fields
        /// around it.
        /// </summary>
        private string _Customer_Clearing_Mounth;

        private string _Customer_Clearing_Week;

        private System.Nullable<decimal> _Customer_Remained;

        private string _Customer_Gurantee_Document;

        private System.Nullable<long> _Customer_Coding;

        /// <summary>
        /// Backs a DateTime column, so unlike the Date-typed fields this one keeps a time of day.
        /// </summary>
        private System.Nullable<System.DateTime> _Customer_DateSet;

        private System.Nullable<bool> _Customer_Recycle;

        private System.Nullable<int> _Customer_RecycleUSID;

        private string _Customer_EconomicCode;

        private string _Customer_RegisterNumber;

        private string _Customer_NationalNumber;

        private System.Nullable<int> _Customer_EnabledType;

        private string _Customer_Nickname;

        private System.Nullable<bool> _Customer_BongahMojodiMinus;

        private System.Nullable<int> _Customer_CityZoneID;

        private System.Nullable<bool> _Customer_IsActive;

        private string _Customer_SubscriptionCode;

        private System.Nullable<double> _Customer_PercentVisitor;

        private System.Nullable<double> _Customer_PercentDiscount;

        private string _Customer_MobileTwo;

        private System.Nullable<int> _Customer_PriceListID;

        private System.Nullable<bool> _Customer_OtherCustomer;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor so that it can create the row
        /// object before filling its fields. The body is empty, so every field keeps its default
        /// until the materializer or a caller sets it.
        /// </summary>
        public Usp_SelectCustomerResult()
        {
        }

        /// <summary>
        /// NOT NULL in the DbType matches the non-nullable int. Storage makes the materializer
        /// write _Customer_ID directly, so the setter below runs only when other code assigns the
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
        public int Customer_ID
        {
            // The getters return the field as it stands, with no conversion or default
            // substitution, so a NULL from the row reaches the caller as null.
            get
            {
                return this._Customer_ID;
            }
            set
            {
                // The comparison only skips rewriting an equal value. Neither branch has an event
                // or any other side effect, so the field ends up exactly as an unconditional
                // assignment would leave it.
                if ((this._Customer_ID != value))
                {
                    this._Customer_ID = value;
                }
            }
        }

        /// <summary>
        /// The remaining attributes follow one pattern: Storage names the backing field, and DbType
        /// gives the column type without NOT NULL, which is why each of these properties is
        /// nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_USID", DbType="Int")]
        public System.Nullable<int> Customer_USID
        {
            get
            {
                return this._Customer_USID;
            }
            set
            {
                // != on Nullable<int> is lifted. If the field is null and value is null, it yields
                // false and nothing is written. If the field is 5 and value is null, it yields
                // true and the field becomes null.
                if ((this._Customer_USID != value))
                {
                    this._Customer_USID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerType_ID", DbType="Int")]
        public System.Nullable<int> Customer_CustomerType_ID
        {
            get
            {
                return this._Customer_CustomerType_ID;
            }
            set
            {
                if ((this._Customer_CustomerType_ID != value))
                {
                    this._Customer_CustomerType_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_ID", DbType="Int")]
        public System.Nullable<int> Customer_Group_ID
        {
            get
            {
                return this._Customer_Group_ID;
            }
            set
            {
                if ((this._Customer_Group_ID != value))
                {
                    this._Customer_Group_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Group_AccountNum", DbType="Int")]
        public System.Nullable<int> Customer_Group_AccountNum
        {
            get
            {
                return this._Customer_Group_AccountNum;
            }
            set
            {
                if ((this._Customer_Group_AccountNum != value))
                {
                    this._Customer_Group_AccountNum = value;
                }
            }
        }

        /// <summary>
        /// The attribute has no Name, so LINQ to SQL takes the column name from the property name.
        /// Renaming Customer_Acccount_Type, even to change its spelling, would change which result
        /// column it binds to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Acccount_Type", DbType="Int")]
        public System.Nullable<int> Customer_Acccount_Type
        {
            get
            {
                return this._Customer_Acccount_Type;
            }
            set
            {
                // Same lifted comparison as the other nullable setters; two nulls compare equal,
                // so assigning null over null writes nothing.
                if ((this._Customer_Acccount_Type != value))
                {
                    this._Customer_Acccount_Type = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_AccountStatus_ID", DbType="Int")]
        public System.Nullable<int> Customer_AccountStatus_ID
        {
            get
            {
                return this._Customer_AccountStatus_ID;
            }
            set
            {
                if ((this._Customer_AccountStatus_ID != value))
                {
                    this._Customer_AccountStatus_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Visitor_Id", DbType="Int")]
        public System.Nullable<int> Customer_Visitor_Id
        {
            get
            {
                return this._Customer_Visitor_Id;
            }
            set
            {
                if ((this._Customer_Visitor_Id != value))
                {
                    this._Customer_Visitor_Id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Company_ID", DbType="Int")]
        public System.Nullable<int> Customer_Company_ID
        {
            get
            {
                return this._Customer_Company_ID;
            }
            set
            {
                if ((this._Customer_Company_ID != value))
                {
                    this._Customer_Company_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PostalRegion_ID", DbType="Int")]
        public System.Nullable<int> Customer_PostalRegion_ID
        {
            get
            {
                return this._Customer_PostalRegion_ID;
            }
            set
            {
                if ((this._Customer_PostalRegion_ID != value))
                {
                    this._Customer_PostalRegion_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CurrencyUnit_ID", DbType="Int")]
        public System.Nullable<int> Customer_CurrencyUnit_ID
        {
            get
            {
                return this._Customer_CurrencyUnit_ID;
            }
            set
            {
                if ((this._Customer_CurrencyUnit_ID != value))
                {
                    this._Customer_CurrencyUnit_ID = value;
                }
            }
        }

        /// <summary>
        /// BigInt column with no NOT NULL, hence Nullable&lt;long&gt;; a parent value of NULL in
        /// the row is kept as null, not as 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ParentNum", DbType="BigInt")]
        public System.Nullable<long> Customer_ParentNum
        {
            get
            {
                return this._Customer_ParentNum;
            }
            set
            {
                if ((this._Customer_ParentNum != value))
                {
                    this._Customer_ParentNum = value;
                }
            }
        }

        /// <summary>
        /// Another BigInt column; the class applies no formatting, so any leading zeros a caller
        /// expects in a code are not stored here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
        public System.Nullable<long> Customer_CustomerCode
        {
            get
            {
                return this._Customer_CustomerCode;
            }
            set
            {
                if ((this._Customer_CustomerCode != value))
                {
                    this._Customer_CustomerCode = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) sets no length limit on the column, so this string may be as long as the
        /// server returns it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Address", DbType="NVarChar(MAX)")]
        public string Customer_Address
        {
            get
            {
                return this._Customer_Address;
            }
            set
            {
                // String != compares contents, not references. A different instance with the same
                // text, such as a freshly built "abc", leaves the field untouched, while null
                // versus "" counts as a change.
                if ((this._Customer_Address != value))
                {
                    this._Customer_Address = value;
                }
            }
        }

        /// <summary>
        /// Money column mapped to decimal; the whole amount and its four decimal places fit within
        /// decimal's range, so no overflow can occur on read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_ByDocument", DbType="Money")]
        public System.Nullable<decimal> Customer_Credit_ByDocument
        {
            get
            {
                return this._Customer_Credit_ByDocument;
            }
            set
            {
                // decimal equality ignores trailing zeros, so 10.5 and 10.5000 compare equal; the
                // assignment is then skipped and the field keeps its old scale.
                if ((this._Customer_Credit_ByDocument != value))
                {
                    this._Customer_Credit_ByDocument = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Credit_NoDocument", DbType="Money")]
        public System.Nullable<decimal> Customer_Credit_NoDocument
        {
            get
            {
                return this._Customer_Credit_NoDocument;
            }
            set
            {
                if ((this._Customer_Credit_NoDocument != value))
                {
                    this._Customer_Credit_NoDocument = value;
                }
            }
        }

        /// <summary>
        /// Float column: the value is read as a double with no rounding or unit conversion applied
        /// in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Duration", DbType="Float")]
        public System.Nullable<double> Customer_Clearing_Duration
        {
            get
            {
                return this._Customer_Clearing_Duration;
            }
            set
            {
                // If the old and new values are both NaN, != returns true and the assignment runs;
                // the field still ends as NaN.
                if ((this._Customer_Clearing_Duration != value))
                {
                    this._Customer_Clearing_Duration = value;
                }
            }
        }

        /// <summary>
        /// Bit column: null, false and true are the three values callers can see here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ShowRemAcc_FacPrint", DbType="Bit")]
        public System.Nullable<bool> Customer_ShowRemAcc_FacPrint
        {
            get
            {
                return this._Customer_ShowRemAcc_FacPrint;
            }
            set
            {
                // Lifted bool comparison: false over null is a change and is written, while false
                // over false is skipped.
                if ((this._Customer_ShowRemAcc_FacPrint != value))
                {
                    this._Customer_ShowRemAcc_FacPrint = value;
                }
            }
        }

        /// <summary>
        /// Free-text column; the class stores the string as returned, with no trimming or
        /// normalization in either accessor.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Description", DbType="NVarChar(MAX)")]
        public string Customer_Description
        {
            get
            {
                return this._Customer_Description;
            }
            set
            {
                if ((this._Customer_Description != value))
                {
                    this._Customer_Description = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Delivery_Place", DbType="NVarChar(MAX)")]
        public string Customer_Delivery_Place
        {
            get
            {
                return this._Customer_Delivery_Place;
            }
            set
            {
                if ((this._Customer_Delivery_Place != value))
                {
                    this._Customer_Delivery_Place = value;
                }
            }
        }

        /// <summary>
        /// An NVarChar(MAX) column like the others. The class holds the string exactly as the
        /// procedure returned it and transforms it in neither accessor.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Access_Password", DbType="NVarChar(MAX)")]
        public string Customer_Access_Password
        {
            get
            {
                return this._Customer_Access_Password;
            }
            set
            {
                if ((this._Customer_Access_Password != value))
                {
                    this._Customer_Access_Password = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_National_Code", DbType="NVarChar(MAX)")]
        public string Customer_National_Code
        {
            get
            {
                return this._Customer_National_Code;
            }
            set
            {
                if ((this._Customer_National_Code != value))
                {
                    this._Customer_National_Code = value;
                }
            }
        }

        /// <summary>
        /// The getter returns the text as it came from the row, so a caller building a display name
        /// must handle a null Customer_Name itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
        public string Customer_Name
        {
            get
            {
                return this._Customer_Name;
            }
            set
            {
                if ((this._Customer_Name != value))
                {
                    this._Customer_Name = value;
                }
            }
        }

        /// <summary>
        /// The Storage string must match the field name exactly, including the lowercase f. LINQ to
        /// SQL looks the field up by this string at run time, so a mismatch shows up only when the
        /// mapping is used.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
        public string Customer_family
        {
            get
            {
                return this._Customer_family;
            }
            set
            {
                if ((this._Customer_family != value))
                {
                    this._Customer_family = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Tell", DbType="NVarChar(MAX)")]
        public string Customer_Tell
        {
            get
            {
                return this._Customer_Tell;
            }
            set
            {
                if ((this._Customer_Tell != value))
                {
                    this._Customer_Tell = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Mobile", DbType="NVarChar(MAX)")]
        public string Customer_Mobile
        {
            get
            {
                return this._Customer_Mobile;
            }
            set
            {
                if ((this._Customer_Mobile != value))
                {
                    this._Customer_Mobile = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Fax", DbType="NVarChar(MAX)")]
        public string Customer_Fax
        {
            get
            {
                return this._Customer_Fax;
            }
            set
            {
                if ((this._Customer_Fax != value))
                {
                    this._Customer_Fax = value;
                }
            }
        }

        /// <summary>
        /// Unbounded text column; no format check happens here, so any string the procedure returns
        /// is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Email", DbType="NVarChar(MAX)")]
        public string Customer_Email
        {
            get
            {
                return this._Customer_Email;
            }
            set
            {
                if ((this._Customer_Email != value))
                {
                    this._Customer_Email = value;
                }
            }
        }

        /// <summary>
        /// Bit column read as Nullable&lt;bool&gt;; a NULL in the row leaves this property null
        /// rather than false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Marital", DbType="Bit")]
        public System.Nullable<bool> Customer_Marital
        {
            get
            {
                return this._Customer_Marital;
            }
            set
            {
                if ((this._Customer_Marital != value))
                {
                    this._Customer_Marital = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_WebSite", DbType="NVarChar(MAX)")]
        public string Customer_WebSite
        {
            get
            {
                return this._Customer_WebSite;
            }
            set
            {
                if ((this._Customer_WebSite != value))
                {
                    this._Customer_WebSite = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Postal_Code", DbType="NVarChar(MAX)")]
        public string Customer_Postal_Code
        {
            get
            {
                return this._Customer_Postal_Code;
            }
            set
            {
                if ((this._Customer_Postal_Code != value))
                {
                    this._Customer_Postal_Code = value;
                }
            }
        }

        /// <summary>
        /// Date column: the value's time part is midnight, and comparing it with DateTime.Now would
        /// include the current time of day unless the caller uses .Date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration", DbType="Date")]
        public System.Nullable<System.DateTime> Customer_Duration
        {
            get
            {
                return this._Customer_Duration;
            }
            set
            {
                // DateTime equality compares ticks only, not Kind, so two values with the same
                // ticks but different Kind count as equal and the old one is kept.
                if ((this._Customer_Duration != value))
                {
                    this._Customer_Duration = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Duration_Title", DbType="NVarChar(MAX)")]
        public string Customer_Duration_Title
        {
            get
            {
                return this._Customer_Duration_Title;
            }
            set
            {
                if ((this._Customer_Duration_Title != value))
                {
                    this._Customer_Duration_Title = value;
                }
            }
        }

        /// <summary>
        /// Another Date column; like Customer_Duration it carries only the calendar day.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BirthDate", DbType="Date")]
        public System.Nullable<System.DateTime> Customer_BirthDate
        {
            get
            {
                return this._Customer_BirthDate;
            }
            set
            {
                if ((this._Customer_BirthDate != value))
                {
                    this._Customer_BirthDate = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(31): the column holds at most 31 characters, so a longer string set here would
        /// not fit the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Mounth", DbType="NVarChar(31)")]
        public string Customer_Clearing_Mounth
        {
            get
            {
                return this._Customer_Clearing_Mounth;
            }
            set
            {
                if ((this._Customer_Clearing_Mounth != value))
                {
                    this._Customer_Clearing_Mounth = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(7): the column holds at most seven characters, the narrowest text column in
        /// this result.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Clearing_Week", DbType="NVarChar(7)")]
        public string Customer_Clearing_Week
        {
            get
            {
                return this._Customer_Clearing_Week;
            }
            set
            {
                if ((this._Customer_Clearing_Week != value))
                {
                    this._Customer_Clearing_Week = value;
                }
            }
        }

        /// <summary>
        /// Money column mapped to decimal; null here means the row had NULL, which differs from a
        /// remaining amount of 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
        public System.Nullable<decimal> Customer_Remained
        {
            get
            {
                return this._Customer_Remained;
            }
            set
            {
                if ((this._Customer_Remained != value))
                {
                    this._Customer_Remained = value;
                }
            }
        }

        /// <summary>
        /// Unbounded text column; its value passes through both accessors unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Gurantee_Document", DbType="NVarChar(MAX)")]
        public string Customer_Gurantee_Document
        {
            get
            {
                return this._Customer_Gurantee_Document;
            }
            set
            {
                if ((this._Customer_Gurantee_Document != value))
                {
                    this._Customer_Gurantee_Document = value;
                }
            }
        }

        /// <summary>
        /// BigInt column held as Nullable&lt;long&gt;, separate from Customer_CustomerCode even
        /// though both are 64-bit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
        public System.Nullable<long> Customer_Coding
        {
            get
            {
                return this._Customer_Coding;
            }
            set
            {
                if ((this._Customer_Coding != value))
                {
                    this._Customer_Coding = value;
                }
            }
        }

        /// <summary>
        /// Unlike the Date columns, the DateTime type keeps a time of day, which SQL Server rounds
        /// to increments of .000, .003 or .007 seconds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_DateSet", DbType="DateTime")]
        public System.Nullable<System.DateTime> Customer_DateSet
        {
            get
            {
                return this._Customer_DateSet;
            }
            set
            {
                if ((this._Customer_DateSet != value))
                {
                    this._Customer_DateSet = value;
                }
            }
        }

        /// <summary>
        /// Bit column; null, false and true all reach callers as distinct values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Recycle", DbType="Bit")]
        public System.Nullable<bool> Customer_Recycle
        {
            get
            {
                return this._Customer_Recycle;
            }
            set
            {
                if ((this._Customer_Recycle != value))
                {
                    this._Customer_Recycle = value;
                }
            }
        }

        /// <summary>
        /// Int column kept nullable, so a row that has no value for it yields null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RecycleUSID", DbType="Int")]
        public System.Nullable<int> Customer_RecycleUSID
        {
            get
            {
                return this._Customer_RecycleUSID;
            }
            set
            {
                if ((this._Customer_RecycleUSID != value))
                {
                    this._Customer_RecycleUSID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EconomicCode", DbType="NVarChar(MAX)")]
        public string Customer_EconomicCode
        {
            get
            {
                return this._Customer_EconomicCode;
            }
            set
            {
                if ((this._Customer_EconomicCode != value))
                {
                    this._Customer_EconomicCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_RegisterNumber", DbType="NVarChar(MAX)")]
        public string Customer_RegisterNumber
        {
            get
            {
                return this._Customer_RegisterNumber;
            }
            set
            {
                if ((this._Customer_RegisterNumber != value))
                {
                    this._Customer_RegisterNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_NationalNumber", DbType="NVarChar(MAX)")]
        public string Customer_NationalNumber
        {
            get
            {
                return this._Customer_NationalNumber;
            }
            set
            {
                if ((this._Customer_NationalNumber != value))
                {
                    this._Customer_NationalNumber = value;
                }
            }
        }

        /// <summary>
        /// Int column; the class gives the integer no meaning of its own and passes it through as
        /// read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_EnabledType", DbType="Int")]
        public System.Nullable<int> Customer_EnabledType
        {
            get
            {
                return this._Customer_EnabledType;
            }
            set
            {
                if ((this._Customer_EnabledType != value))
                {
                    this._Customer_EnabledType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Nickname", DbType="NVarChar(MAX)")]
        public string Customer_Nickname
        {
            get
            {
                return this._Customer_Nickname;
            }
            set
            {
                if ((this._Customer_Nickname != value))
                {
                    this._Customer_Nickname = value;
                }
            }
        }

        /// <summary>
        /// Bit column mapped like the others; the property name is also used as the column name,
        /// since the attribute has no Name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_BongahMojodiMinus", DbType="Bit")]
        public System.Nullable<bool> Customer_BongahMojodiMinus
        {
            get
            {
                return this._Customer_BongahMojodiMinus;
            }
            set
            {
                if ((this._Customer_BongahMojodiMinus != value))
                {
                    this._Customer_BongahMojodiMinus = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CityZoneID", DbType="Int")]
        public System.Nullable<int> Customer_CityZoneID
        {
            get
            {
                return this._Customer_CityZoneID;
            }
            set
            {
                if ((this._Customer_CityZoneID != value))
                {
                    this._Customer_CityZoneID = value;
                }
            }
        }

        /// <summary>
        /// Bit column; a NULL here is neither true nor false, so a test such as Customer_IsActive
        /// == true treats it like false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_IsActive", DbType="Bit")]
        public System.Nullable<bool> Customer_IsActive
        {
            get
            {
                return this._Customer_IsActive;
            }
            set
            {
                if ((this._Customer_IsActive != value))
                {
                    this._Customer_IsActive = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_SubscriptionCode", DbType="NVarChar(MAX)")]
        public string Customer_SubscriptionCode
        {
            get
            {
                return this._Customer_SubscriptionCode;
            }
            set
            {
                if ((this._Customer_SubscriptionCode != value))
                {
                    this._Customer_SubscriptionCode = value;
                }
            }
        }

        /// <summary>
        /// Float column; the class applies no scaling, so whatever scale the procedure returns,
        /// such as 5 or 0.05, is what callers read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentVisitor", DbType="Float")]
        public System.Nullable<double> Customer_PercentVisitor
        {
            get
            {
                return this._Customer_PercentVisitor;
            }
            set
            {
                if ((this._Customer_PercentVisitor != value))
                {
                    this._Customer_PercentVisitor = value;
                }
            }
        }

        /// <summary>
        /// Float column read as Nullable&lt;double&gt;, handled the same way as
        /// Customer_PercentVisitor.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PercentDiscount", DbType="Float")]
        public System.Nullable<double> Customer_PercentDiscount
        {
            get
            {
                return this._Customer_PercentDiscount;
            }
            set
            {
                // -0.0 and 0.0 compare equal, so setting -0.0 over a stored 0.0 skips the
                // assignment and keeps the positive zero.
                if ((this._Customer_PercentDiscount != value))
                {
                    this._Customer_PercentDiscount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_MobileTwo", DbType="NVarChar(MAX)")]
        public string Customer_MobileTwo
        {
            get
            {
                return this._Customer_MobileTwo;
            }
            set
            {
                if ((this._Customer_MobileTwo != value))
                {
                    this._Customer_MobileTwo = value;
                }
            }
        }

        /// <summary>
        /// Int column; a null here means the row had no value for this column, which differs from
        /// 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_PriceListID", DbType="Int")]
        public System.Nullable<int> Customer_PriceListID
        {
            get
            {
                return this._Customer_PriceListID;
            }
            set
            {
                if ((this._Customer_PriceListID != value))
                {
                    this._Customer_PriceListID = value;
                }
            }
        }

        /// <summary>
        /// Last mapped column. A column added to the procedure's result needs both a field and a
        /// property with a matching Storage attribute here; otherwise LINQ to SQL ignores it and
        /// its value is not carried on this object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_OtherCustomer", DbType="Bit")]
        public System.Nullable<bool> Customer_OtherCustomer
        {
            get
            {
                return this._Customer_OtherCustomer;
            }
            set
            {
                // Lifted bool comparison as in the other Bit setters; null over null writes
                // nothing, and true over null writes true.
                if ((this._Customer_OtherCustomer != value))
                {
                    this._Customer_OtherCustomer = value;
                }
            }
        }
    }
}
