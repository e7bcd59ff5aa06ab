/*
 * Holds one cheque row and its display and selection state. Its constructors fill different
 * subsets of the properties, and anything a constructor does not assign stays at its type default.
 * The partial constructors set the text fields to empty strings and the dates to null. The bank
 * and cash combo lists and selections are set by no constructor, so callers assign them after
 * construction.
 */
using System;
using System.Collections.Generic;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace SharedDLL.fld_ControlClass.OperationRegister
{
    public class CheckShareintoAccount
    {
        /// <summary>
        /// Leaves every property at its default: strings and nullables null, numbers 0, Select
        /// false; suited to object initializers.
        /// </summary>
        public CheckShareintoAccount()
        {
        }

        /// <summary>
        /// Used where receiver and owner codes and IDCode are known but display names are not.
        /// RowIDCheck, CurrencyID and CurrencyPrice are not assigned, so they stay null, 0 and 0.
        /// </summary>
        public CheckShareintoAccount(int _RowID, int _CheckID, int _ReferID, Int64? _ReceiverCode, Int64? _OwnerCode, decimal? _IDCode, string _SerialID, string _checking,
            DateTime? _DeliveryDate, string _Branch, decimal _Amount, int _BankID, DateTime? _TransferDate, bool _Select, int? _TransferDay, int? _DocumentNumber)
        {
            RowID = _RowID;
            CheckID = _CheckID;
            ReferID = _ReferID;
            IDCode = _IDCode;
            SerialID = _SerialID;
            checking = _checking;
            ReceiverCode = _ReceiverCode;
            OwnerCode = _OwnerCode;
            DeliveryDate = _DeliveryDate;
            Branch = _Branch;
            Amount = _Amount;
            BankID = _BankID;
            TransferDate = _TransferDate;
            Select = _Select;
            TransferDay = _TransferDay;
            DocumentNumber = _DocumentNumber;

            // Display text starts as empty strings rather than null, so readers of these fields
            // get blank text until names are filled in.
            CalendarDate = null;
            OwnerName = "";
            BankName = "";
            ReceiverName = "";
            StatusCheck = "";
            Description = "";
            RecoveryDate = null;
            ReturnsDate = null;
            OperationName = "";
        }

        /// <summary>
        /// Same as the constructor above but without receiver and owner codes, which stay null.
        /// </summary>
        public CheckShareintoAccount(int _RowID, int _CheckID, int _ReferID, decimal? _IDCode, string _SerialID, string _checking,
            DateTime? _DeliveryDate, string _Branch, decimal _Amount, int _BankID, DateTime? _TransferDate, bool _Select, int? _TransferDay, int? _DocumentNumber)
        {
            RowID = _RowID;
            CheckID = _CheckID;
            ReferID = _ReferID;
            IDCode = _IDCode;
            SerialID = _SerialID;
            checking = _checking;
            DeliveryDate = _DeliveryDate;
            Branch = _Branch;
            Amount = _Amount;
            BankID = _BankID;
            TransferDate = _TransferDate;
            Select = _Select;
            TransferDay = _TransferDay;
            DocumentNumber = _DocumentNumber;

            CalendarDate = null;
            OwnerName = "";
            BankName = "";
            ReceiverName = "";
            StatusCheck = "";
            Description = "";
            RecoveryDate = null;
            ReturnsDate = null;
            OperationName = "";
        }

        /// <summary>
        /// The fullest constructor, taking names, status, dates and currency. It is the only one
        /// that sets RowIDCheck, CurrencyID and CurrencyPrice, and it forces IDCode, TransferDay
        /// and DocumentNumber to null whatever the row held.
        /// </summary>
        public CheckShareintoAccount(int _RowID,int _CheckID, int _ReferID, Int64? _ReceiverCode, Int64? _OwnerCode, string _RowIDCheck, string _SerialID, string _checking,
            DateTime? _DeliveryDate, string _Branch, decimal _Amount, int _BankID, DateTime? _TransferDate, DateTime? _CalendarDate, bool _Select,
            string _OwnerName, string _ReceiverName, string _BankName, string _Description, string _StatusCheck,
            DateTime? _RecoveryDate, DateTime? _ReturnsDate, string _OperationName, int _CurrencyID, decimal _CurrencyPrice)
        {
            RowID = _RowID;
            CheckID = _CheckID;
            ReferID = _ReferID;
            IDCode = null;
            ReceiverCode = _ReceiverCode;
            OwnerCode = _OwnerCode;
            RowIDCheck = _RowIDCheck;
            SerialID = _SerialID;
            checking = _checking;
            DeliveryDate = _DeliveryDate;
            Branch = _Branch;
            Amount = _Amount;
            BankID = _BankID;
            TransferDate = _TransferDate;
            Select = _Select;
            TransferDay = null;
            DocumentNumber = null;

            CalendarDate = _CalendarDate;
            OwnerName = _OwnerName;
            BankName = _BankName;
            ReceiverName = _ReceiverName;
            StatusCheck = _StatusCheck;
            RecoveryDate = _RecoveryDate;
            ReturnsDate = _ReturnsDate;
            Description = _Description;
            OperationName = _OperationName;
            CurrencyID = _CurrencyID;
            CurrencyPrice = _CurrencyPrice;
        }

        /// <summary>
        /// Same as the constructor above minus receiver and owner codes, RowIDCheck and currency,
        /// so CurrencyID and CurrencyPrice stay 0 and RowIDCheck stays null.
        /// </summary>
        public CheckShareintoAccount(int _RowID, int _CheckID, int _ReferID, string _SerialID, string _checking,
            DateTime? _DeliveryDate, string _Branch, decimal _Amount, int _BankID, DateTime? _TransferDate, DateTime? _CalendarDate, bool _Select,
            string _OwnerName, string _ReceiverName, string _BankName, string _Description, string _StatusCheck,
            DateTime? _RecoveryDate, DateTime? _ReturnsDate, string _OperationName)
        {
            RowID = _RowID;
            CheckID = _CheckID;
            ReferID = _ReferID;
            IDCode = null;
            SerialID = _SerialID;
            checking = _checking;
            DeliveryDate = _DeliveryDate;
            Branch = _Branch;
            Amount = _Amount;
            BankID = _BankID;
            TransferDate = _TransferDate;
            Select = _Select;
            TransferDay = null;
            DocumentNumber = null;

            CalendarDate = _CalendarDate;
            OwnerName = _OwnerName;
            BankName = _BankName;
            ReceiverName = _ReceiverName;
            StatusCheck = _StatusCheck;
            RecoveryDate = _RecoveryDate;
            ReturnsDate = _ReturnsDate;
            Description = _Description;
            OperationName = _OperationName;            
        }
        /// <summary>
        /// Builds a total-only row: just RowID and Amount carry data, while CheckID, ReferID and
        /// BankID stay 0 and SerialID stays null.
        /// </summary>
        public CheckShareintoAccount(int _RowID, decimal _SumAmount)
        {
            RowID = _RowID;
            Amount = _SumAmount;
            TransferDay = null;
            OwnerName = "";
            CalendarDate = null;
            BankName = "";
            OwnerName = "";
            ReceiverName = "";
            StatusCheck = "";
            RecoveryDate = null;
            ReturnsDate = null;
            Description = "";
            OperationName = "";

        }
        /// <summary>
        /// Row is separate from RowID, and no constructor sets it.
        /// </summary>
        public Int64? Row { get; set; }
        /// <summary>
        /// The constructors pass int, which widens implicitly into this nullable long.
        /// </summary>
        public Int64? RowID { get; set; }
        public int CheckID { get; set; }
        public int ReferID { get; set; }
        public decimal? IDCode { get; set; }
        public string SerialID { get; set; }
        public string checking { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string Branch { get; set; }
        public String CodeShobe { get; set; }
        public decimal Amount { get; set; }
        public int BankID { get; set; }
        public String BankAccountNumber { get; set; }
        public DateTime? TransferDate { get; set; }
        public DateTime? RecoveryDate { get; set; }
        public DateTime? ReturnsDate { get; set; }
        public DateTime? CalendarDate { get; set; }
        public bool Select { get; set; }
        public int? TransferDay { get; set; }
        /// <summary>
        /// Constructors pass int? here, so a document number 1205 is stored as 1205m, and null
        /// stays null.
        /// </summary>
        public decimal? DocumentNumber { get; set; }
        public string OperationName { get; set; }
        public Int64? OwnerCode { get; set; }
        public string OwnerName { get; set; }
        public string BankName { get; set; }
        public Int64? ReceiverCode { get; set; }
        public string ReceiverName { get; set; }
        public string StatusCheck { get; set; }
        public string Description { get; set; }
        public string RowIDCheck { get; set; }
        public int? LastCheckPerformanceID { get; set; }
        /// <summary>
        /// These combo lists and selected items are set by no constructor, so they are null until a
        /// caller assigns them.
        /// </summary>
        public csComboBank selectedBank { get; set; }
        public List<csComboBank> ListComboBankName { get; set; }
        public string selectBankName { get; set; }
        public string BankNameBranch { get; set; }
        public csComboCash selectCash { get; set; }
        public List<csComboCash> ListComboCash { get; set; }
        public string selectCashName { get; set; }
        /// <summary>
        /// Nullable and separate from BankID, and no constructor sets it.
        /// </summary>
        public int? BankIDPass { get; set; }
        public int CurrencyID { get; set; }
        public decimal CurrencyPrice { get; set; }
        public string CurrencyName { get; set; }
        public string Check_State { get; set; }
        public String UserName { get; set; }

        public bool selectrow1 { get; set;} 
    }
}
