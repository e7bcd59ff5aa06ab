/*
 * Builds an in-memory table of screen entries. Each entry pairs a numeric IdForm and a short
 * FormName with a dotted FormNameSpace path, a software-type code and a permit flag. The whole
 * table comes from one method, FillLstPermisionAll, which appends it to the public list
 * lstPermisionDesign in a fixed order and then returns 0. That list is the only state; it starts
 * empty for each instance and fills only when the method runs. Every entry gets IdSoftwareType 3
 * and FlagPermit true, so entries differ only in id, name and path, and each further call appends
 * the full set again.
 */
using System.Collections.Generic;


namespace DataBase
{
    /// <summary>
    /// Holds the table and the code that fills it. Because the list is an instance field with an
    /// initializer, each new instance gets its own empty list. Two instances filled separately hold
    /// two independent copies of the same entries, and changing one copy leaves the other as it
    /// was.
    /// </summary>
    public class fillListOfPermission
    {
        /// <summary>
        /// Private set of software-type codes. Its members carry explicit numbers 1 to 4, and
        /// PayRoll's value 3 is the same integer that the fill method writes into IdSoftwareType
        /// for every entry.
        /// </summary>
        private enum SoftwareType
        {
            /// <summary>
            /// Numbering starts at 1 rather than the default 0. So 0, the value of an unassigned
            /// variable of this enum type, matches none of the named members.
            /// </summary>
            Public = 1,
            All =2 ,
            /// <summary>
            /// Value 3 is the code every entry below receives as its IdSoftwareType. A filter on
            /// IdSoftwareType == 3 after one call therefore returns the whole list.
            /// </summary>
            PayRoll =3,
            Tolid = 4
        }

        /// <summary>
        /// The table the fill method appends to. It is public and mutable, so callers can read, add
        /// or remove entries directly. Nothing in this class clears it, so after N calls on one
        /// instance it holds N back-to-back copies of the table in call order. For example, after
        /// two calls the entry with IdForm 3 sits at index 0 and again right after the first copy's
        /// last entry.
        /// </summary>
        public List<ClassPof> lstPermisionDesign = new List<ClassPof>();

        /// <summary>
        /// Adds one ClassPof per Add call, top to bottom, so list order is source order and not a
        /// sort by IdForm. No entry is checked against what the list already holds, so repeated ids
        /// or names go in as written. The method always returns 0 whatever it added; read
        /// lstPermisionDesign.Count for the size. The #region markers only fold the editor view and
        /// leave no trace in the entries.
        /// </summary>
        public int FillLstPermisionAll()
        {
            #region Design

            #region Definitions People
            // First entry: after one call on a new instance, list[0].IdForm is 3, not 0, so list
            // index and IdForm must not be swapped for one another. In every entry FormName
            // repeats the last dot-separated segment of FormNameSpace; here "People" is the tail
            // of "Design.DefinitionsTouch.People".
            lstPermisionDesign.Add(new ClassPof { IdForm = 3, FormName = "People", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsTouch.People", FlagPermit = true });
            // This and the People entry are the only two whose path runs through DefinitionsTouch.
            // All later Design entries use DefinitionsWindows, so a prefix match on
            // "Design.DefinitionsWindows." leaves out IdForm 3 and 4.
            lstPermisionDesign.Add(new ClassPof { IdForm = 4, FormName = "USRCNTRL_Definitions", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsTouch.USRCNTRL_Definitions", FlagPermit = true });
            // From here the ids rise by one through the rest of this region, 5 to 29. The paths
            // add fld_ folder segments after "Design.DefinitionsWindows.".
            lstPermisionDesign.Add(new ClassPof { IdForm = 5, FormName = "UcBackUp", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp", FlagPermit = true });
            // Ids 6 and 7 share the fld_Coding folder. The warehouse region later adds Coding and
            // RowCoding under a plain "Coding" folder, so the two groups can't be found with one
            // path prefix.
            lstPermisionDesign.Add(new ClassPof { IdForm = 6, FormName = "ucCodeConfig", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Coding.ucCodeConfig", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 7, FormName = "ucCoding", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Coding.ucCoding", FlagPermit = true });
            // Ids 8 to 11 form the bank group under fld_Definitions.fld_Bank. Their FormNames
            // start with lowercase "uc", which matters to ordinal string comparisons.
            lstPermisionDesign.Add(new ClassPof { IdForm = 8, FormName = "ucBankDefinition", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucBankDefinition", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 9, FormName = "ucBankEdit", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucBankEdit", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 10, FormName = "ucCash", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucCash", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 11, FormName = "ucEditDeleteCustomerBank", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucEditDeleteCustomerBank", FlagPermit = true });
            // FormName and path hold the same letters, so any exact match on either string must
            // use them as written here, including case.
            lstPermisionDesign.Add(new ClassPof { IdForm = 12, FormName = "ucvvisitorGroup", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_Groups.ucvvisitorGroup", FlagPermit = true });
            // Ids 13 to 29 fall under the fld_Definitions.fld_People folder, except id 18 below,
            // whose path is written differently.
            lstPermisionDesign.Add(new ClassPof { IdForm = 13, FormName = "ucAddAddress", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucAddAddress", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 14, FormName = "ucAddBank", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucAddBank", FlagPermit = true });
            // Each entry is built with an object initializer. The ClassPof properties are set
            // after its constructor runs, in the order written: IdForm, FormName, IdSoftwareType,
            // FormNameSpace, FlagPermit.
            lstPermisionDesign.Add(new ClassPof { IdForm = 15, FormName = "ucAddPersonel", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucAddPersonel", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 16, FormName = "ucAddReagent", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucAddReagent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 17, FormName = "ucAddTel", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucAddTel", FlagPermit = true });
            // This path reads "Design.DefinitionsWindows.Definitions.People" with no fld_
            // prefixes, unlike its neighbours. Paths are stored exactly as typed, so a prefix
            // match on "…fld_Definitions.fld_People" returns ids 13 to 17 and 19 to 29 but not 18.
            lstPermisionDesign.Add(new ClassPof { IdForm = 18, FormName = "ucEditClose", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.Definitions.People.ucEditClose", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 19, FormName = "ucEditCloseAccountGroup", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditCloseAccountGroup", FlagPermit = true });
            // Ids 19 to 24 all begin with "ucEditClose" and differ only in the suffix. A
            // StartsWith("ucEditClose") match on FormName returns these six plus id 18.
            lstPermisionDesign.Add(new ClassPof { IdForm = 20, FormName = "ucEditCloseAccountStatus", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditCloseAccountStatus", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 21, FormName = "ucEditCloseAccountType", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditCloseAccountType", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 22, FormName = "ucEditCloseCurrencyUnit", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditCloseCurrencyUnit", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 23, FormName = "ucEditCloseCustomerGroup", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditCloseCustomerGroup", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 24, FormName = "ucEditClosePostalRegion", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditClosePostalRegion", FlagPermit = true });
            // Ids 25 to 29 complete the People region. After this region the ids stop being
            // consecutive.
            lstPermisionDesign.Add(new ClassPof { IdForm = 25, FormName = "ucEditPeople", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditPeople", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 26, FormName = "ucEditVisitor", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucEditVisitor", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 27, FormName = "ucFastDefinePeople", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 28, FormName = "ucPeople", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople", FlagPermit = true });
            // Last entry of the first region; the next entry takes id 30 and keeps the same
            // IdSoftwareType and FlagPermit values.
            lstPermisionDesign.Add(new ClassPof { IdForm = 29, FormName = "ucVisitorDefinition", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition", FlagPermit = true });
            #endregion

            #region Definitions Warehouse
            // The warehouse region holds four entries with ids 30, 31, 32 and 36. Ids 30 to 36
            // span seven values but only four entries exist, so neither a count nor a list index
            // can be worked out from the ids.
            lstPermisionDesign.Add(new ClassPof { IdForm = 30, FormName = "AddOrderAmount", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.AddOrderAmount", FlagPermit = true });
            // FormName "Coding" equals its own folder name in the path "…Coding.Coding". Splitting
            // the path on '.' therefore yields "Coding" twice, and only the final segment is the
            // FormName.
            lstPermisionDesign.Add(new ClassPof { IdForm = 31, FormName = "Coding", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.Coding.Coding", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 32, FormName = "RowCoding", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.Coding.RowCoding", FlagPermit = true });
            // Id 36 lives under fld_StoreProduct together with id 30, while ids 31 and 32 between
            // them use the Coding folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 36, FormName = "ucClosableTab", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab", FlagPermit = true });
          
          
           
            #endregion

            #region Edits
            // The edits region holds ids 48 to 52. The first two sit under fld_Edits.fld_Pay and
            // the next three under fld_Edits.fld_Register.
            lstPermisionDesign.Add(new ClassPof { IdForm = 48, FormName = "ucEditPay", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 49, FormName = "ucEditRecive", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive", FlagPermit = true });
           
            // Ids 50 to 52 use the fld_Register subfolder of fld_Edits. Another fld_Register
            // folder appears later under fld_OperationRegister, so the folder name alone doesn't
            // place an entry.
            lstPermisionDesign.Add(new ClassPof { IdForm = 50, FormName = "ucEditAccountingDocument", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 51, FormName = "ucEditBankOperation", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditBankOperation", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 52, FormName = "ucEditShareToCheck", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditShareToCheck", FlagPermit = true });
            #endregion

            #region Gadget
           
            // The Gadget, General and Login regions hold one entry each, with consecutive ids 57,
            // 58 and 59.
            lstPermisionDesign.Add(new ClassPof { IdForm = 57, FormName = "ucSumPayCheck", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Gadget.ucSumPayCheck", FlagPermit = true });
            #endregion

            #region General
            lstPermisionDesign.Add(new ClassPof { IdForm = 58, FormName = "ucCustomerTreeChecked", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_General.ucCustomerTreeChecked", FlagPermit = true });
            #endregion

            #region Login
            // Id 59's path ends in fld_Login.ucDataBaseConfiguration, the only entry under a
            // fld_Login folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 59, FormName = "ucDataBaseConfiguration", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Login.ucDataBaseConfiguration", FlagPermit = true });
            #endregion

            #region MessageProject
            // The MessageProject region runs from id 60 to 83 with one step skipped: 62 is
            // followed by 64. That gives 23 entries for 24 possible ids, all under
            // fld_MessageProject.
            lstPermisionDesign.Add(new ClassPof { IdForm = 60, FormName = "SendBroadCast", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.SendBroadCast", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 61, FormName = "SumaryReport", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.SumaryReport", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 62, FormName = "ucAsanGroup", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucAsanGroup", FlagPermit = true });
            // First entry after the skip, so the id rises by two here. Code that expects
            // consecutive ids in this range would find nothing at 63.
            lstPermisionDesign.Add(new ClassPof { IdForm = 64, FormName = "ucCustomerListSend", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucCustomerListSend", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 65, FormName = "ucFrameMessage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucFrameMessage", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 66, FormName = "ucNotSendMessage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucNotSendMessage", FlagPermit = true });
            // FormName "ucpoll" is all lowercase after "uc", while the report at id 74 is
            // "ucReportPoll". A case-sensitive search for "Poll" finds only the second.
            lstPermisionDesign.Add(new ClassPof { IdForm = 67, FormName = "ucpoll", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucpoll", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 68, FormName = "ucPrivatePhoneBook", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucPrivatePhoneBook", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 69, FormName = "ucReciveMessage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReciveMessage", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 70, FormName = "ucRemoveTabItem", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucRemoveTabItem", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 71, FormName = "ucReportAdminSecretary", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReportAdminSecretary", FlagPermit = true });
            // Ids 71 to 75 all start with "ucReport", so a name-prefix filter on "ucReport" also
            // picks up these MessageProject entries along with the report regions.
            lstPermisionDesign.Add(new ClassPof { IdForm = 72, FormName = "ucReportFrame", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReportFrame", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 73, FormName = "ucReportPhoneBookPrivate", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReportPhoneBookPrivate", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 74, FormName = "ucReportPoll", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReportPoll", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 75, FormName = "ucReportSecretary", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucReportSecretary", FlagPermit = true });
            // Ids 76 and 77 share the "ucSecretary" prefix, as do 71, 75 and 80 in the
            // "…Secretary" suffix form, so substring matches catch several entries.
            lstPermisionDesign.Add(new ClassPof { IdForm = 76, FormName = "ucSecretary", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSecretary", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 77, FormName = "ucSecretaryAdmin", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSecretaryAdmin", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 78, FormName = "ucSendRegion", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSendRegion", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 79, FormName = "ucSendReport", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSendReport", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 80, FormName = "ucSendReportSecretary", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSendReportSecretary", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 81, FormName = "ucSetting", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSetting", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 82, FormName = "ucSingleSendMessage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucSingleSendMessage", FlagPermit = true });
            // Last MessageProject entry, id 83. The next id used is 91, which starts the
            // OperationRegister region.
            lstPermisionDesign.Add(new ClassPof { IdForm = 83, FormName = "ucTestLanguage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_MessageProject.ucTestLanguage", FlagPermit = true });
            #endregion

            #region OperationRegister

            #region Fld_JournalDocument
            // The OperationRegister region nests several #region blocks and covers ids 91 to 111
            // with gaps. Nesting only changes folding; the entries still go into one flat list in
            // this order.
            lstPermisionDesign.Add(new ClassPof { IdForm = 91, FormName = "ucPermenent", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument.ucPermenent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 92, FormName = "ucShowJournalDocument", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument.ucShowJournalDocument", FlagPermit = true });
            #endregion

            #region fld_Operation
            // Ids 93 and 94 are under fld_Operation. Later entries 101, 103 and 104 use the same
            // fld_Operation folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 93, FormName = "ucCheckDataGrid", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucCheckDataGrid", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 94, FormName = "ucOperationBank", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucOperationBank", FlagPermit = true });
            #endregion

            #region Fld_Pay
            // Ids 96 to 100 run consecutively under fld_OperationRegister.fld_Pay.
            lstPermisionDesign.Add(new ClassPof { IdForm = 96, FormName = "ucPay", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 97, FormName = "ucPayReciveCheck", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPayReciveCheck", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 98, FormName = "ucReceive", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 99, FormName = "ucSuspendReminds", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucSuspendReminds", FlagPermit = true });
            // Id 100 ends the pay group; ids 101, 103 and 104 follow with 102 skipped.
            lstPermisionDesign.Add(new ClassPof { IdForm = 100, FormName = "ucTopUpAmount", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucTopUpAmount", FlagPermit = true });
            #endregion

            #region fld_Register
            // The region marker above reads fld_Register, yet the paths of ids 101, 103 and 104
            // sit under fld_Operation. Only FormNameSpace, not the marker, shows an entry's
            // folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 101, FormName = "ucBankOperation", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucBankOperation", FlagPermit = true });
            
            lstPermisionDesign.Add(new ClassPof { IdForm = 103, FormName = "ucOperation", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucOperation", FlagPermit = true });
            // FormName and path end in the same long name. The entry goes in as id 104, directly
            // before 105.
            lstPermisionDesign.Add(new ClassPof { IdForm = 104, FormName = "ucRegistrationAccountingRecords", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucRegistrationAccountingRecords", FlagPermit = true });
            #endregion

            #region fld_Register
            // A second region also marked fld_Register; its one entry, id 105, has a path that
            // does run through fld_Register.
            lstPermisionDesign.Add(new ClassPof { IdForm = 105, FormName = "ucSearchAccountName", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_Register.ucSearchAccountName", FlagPermit = true });
            #endregion

            #region fld_SellBuy
            // Single fld_SellBuy entry with id 111. The ids from 106 to 110 are unused, and the
            // next entry jumps to 126.
            lstPermisionDesign.Add(new ClassPof { IdForm = 111, FormName = "UCSearchPeopel", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.UCSearchPeopel", FlagPermit = true });
           
            #endregion
            #endregion

            #region Reports

            #region DesignAllReport
            // Reports region: ids rise from 126 to 221 with gaps, repeats and one step back. Paths
            // start with "Design." up to id 152; from id 162 on, several start with
            // "Report.SQLReport.Controls." instead. A filter on the "Design." prefix therefore
            // skips those.
            lstPermisionDesign.Add(new ClassPof { IdForm = 126, FormName = "ucDesignAllReport", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.DesignAllReport.ucDesignAllReport", FlagPermit = true });
            #endregion

            #region FLD_AttachFile
            // Id 127 is the only entry under fld_AttachFile.
            lstPermisionDesign.Add(new ClassPof { IdForm = 127, FormName = "ucAllAttachFiles", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_AttachFile.ucAllAttachFiles", FlagPermit = true });
            #endregion

            #region FLD_Bank
            // Ids 131 to 135 are the Design-side bank reports. Their names begin with lowercase
            // "uc", unlike the SQL report bank entries 195 to 198.
            lstPermisionDesign.Add(new ClassPof { IdForm = 131, FormName = "ucBankReport", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Bank.ucBankReport", FlagPermit = true });
            // FormName "ucReportBankOperation" differs from id 195's "UcReportBankOperation" only
            // in the case of the first letter. Ordinal comparison tells them apart, while
            // OrdinalIgnoreCase comparison matches both.
            lstPermisionDesign.Add(new ClassPof { IdForm = 132, FormName = "ucReportBankOperation", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Bank.ucReportBankOperation", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 133, FormName = "ucReportBankRemain", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Bank.ucReportBankRemain", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 134, FormName = "ucReportEditBank", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Bank.ucReportEditBank", FlagPermit = true });
            // "ucSearchEditBank" here and "UcReportSearchEditBank" with id 206 are distinct
            // strings that share the tail "SearchEditBank".
            lstPermisionDesign.Add(new ClassPof { IdForm = 135, FormName = "ucSearchEditBank", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Bank.ucSearchEditBank", FlagPermit = true });
            #endregion

            #region fld_CardIndex
            // Card-index ids are 148, 149, 150 and 152, with 151 skipped.
            lstPermisionDesign.Add(new ClassPof { IdForm = 148, FormName = "ucCustomerCardex", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_CardIndex.ucCustomerCardex", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 149, FormName = "ucCustomerDetailCardex", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_CardIndex.ucCustomerDetailCardex", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 150, FormName = "ucFooterDataGrid", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_CardIndex.ucFooterDataGrid", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 152, FormName = "ucSearchCardex", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_CardIndex.ucSearchCardex", FlagPermit = true });
            // Id 162 is given to this entry and the next one, so IdForm alone does not identify
            // one entry. For example, List.Find(p => p.IdForm == 162) returns UcReportSearchCardex
            // because it was added first. ToDictionary keyed on IdForm would throw
            // ArgumentException at the second 162.
            lstPermisionDesign.Add(new ClassPof { IdForm = 162, FormName = "UcReportSearchCardex", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Kardex.UcReportSearchCardex", FlagPermit = true });
            // Same id 162 as the line above but a different name and path. Both entries stay in
            // the list, since Add accepts repeats.
            lstPermisionDesign.Add(new ClassPof { IdForm = 162, FormName = "ProductCardexWithAllItem", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Kardex.ProductCardexWithAllItem", FlagPermit = true });
            #endregion

            #region fld_General
            // Id 182, GridPaging. The same FormName returns with id 1510 under a "Standard." path,
            // so a lookup by FormName "GridPaging" matches two entries.
            lstPermisionDesign.Add(new ClassPof { IdForm = 182, FormName = "GridPaging", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_General.GridPaging", FlagPermit = true });
            #endregion

            #region fld_GeneralJournal
            // Ids 189 and 190 have paths under Report.SQLReport.Controls with the folder segment
            // "Jurnals", which must match exactly in any path comparison.
            lstPermisionDesign.Add(new ClassPof { IdForm = 189, FormName = "ucJournal", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Jurnals.ucJournal", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 190, FormName = "UcReportJournalDetail", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Jurnals.UcReportJournalDetail", FlagPermit = true });
            #endregion

            #region fld_Kardex
            // Id 191's path is under Controls.List, even though the region marker above names a
            // different folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 191, FormName = "UcReportPersonAccount", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.List.UcReportPersonAccount", FlagPermit = true });
            #endregion

            #region Fld_KardexBank
            // Ids 192 to 194 share the Report.SQLReport.Controls.CardIndex folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 192, FormName = "UcReportCustomerDetailCardex", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.CardIndex.UcReportCustomerDetailCardex", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 193, FormName = "UcReportCustomerCardex", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex", FlagPermit = true });
            // Id 194 ends this group; an empty region marker follows, adding no entries.
            lstPermisionDesign.Add(new ClassPof { IdForm = 194, FormName = "ucCustomerCardexWithMonthlyRemain", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.CardIndex.ucCustomerCardexWithMonthlyRemain", FlagPermit = true });
            #endregion

            #region Fld_KardexCustomerPersonDetail
            #endregion

            #region Bank
            // Ids 195 to 198 form the SQL report bank group under Controls.Bank. Their capital-U
            // names sit apart from the lowercase Design-side bank reports 131 to 135 in ordinal
            // comparisons.
            lstPermisionDesign.Add(new ClassPof { IdForm = 195, FormName = "UcReportBankOperation", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Bank.UcReportBankOperation", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 196, FormName = "UcReportBankOperationDetail", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Bank.UcReportBankOperationDetail", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 197, FormName = "UcReportBankRemain", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Bank.UcReportBankRemain", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 198, FormName = "UcReportOperationBank", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Bank.UcReportOperationBank", FlagPermit = true });
            #endregion

            #region Fld_List_Pay
            // Id 199's path has no subfolder after "Controls", like ids 200 and 201 right after
            // it. Paths here are one segment shorter than those of the Bank group above.
            lstPermisionDesign.Add(new ClassPof { IdForm = 199, FormName = "UcReportAllPay", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.UcReportAllPay", FlagPermit = true });
            #endregion
            #region fld_List_CashPay
            lstPermisionDesign.Add(new ClassPof { IdForm = 200, FormName = "UcReportAllCashPay", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.UcReportAllCashPay", FlagPermit = true });
            #endregion

            #region Fld_List_Discount
            // Id 201 starts here and is reused by the next three entries: UcReportAllDocument,
            // UcReportShowJournalDocument and ucReportContactCRM. That makes four entries share
            // one id.
            lstPermisionDesign.Add(new ClassPof { IdForm = 201, FormName = "UcReportDiscount", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.UcReportDiscount", FlagPermit = true });
            #endregion

            #region Fld_List_AllDocument
            // Second entry with id 201; only FormName and FormNameSpace separate it from the entry
            // above.
            lstPermisionDesign.Add(new ClassPof { IdForm = 201, FormName = "UcReportAllDocument", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.UcReportAllDocument", FlagPermit = true });
            #endregion

            #region fld_List_ShowJournalDocument
            // Third entry with id 201. Where(p => p.IdForm == 201) returns these four in the order
            // they were added.
            lstPermisionDesign.Add(new ClassPof { IdForm = 201, FormName = "UcReportShowJournalDocument", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.UcReportShowJournalDocument", FlagPermit = true });
            #endregion

            #region fld_List_Note
            // Fourth and last id 201, with its path under CRM.BaseCRM. The next id used is 204, so
            // 202 and 203 do not appear.
            lstPermisionDesign.Add(new ClassPof { IdForm = 201, FormName = "ucReportContactCRM", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.CRM.BaseCRM.ucReportContactCRM", FlagPermit = true });
            #endregion

            #region Fld_List_ListOperation
            // Ids 204 and 205 sit under the ShowOperation folder of the SQL report controls.
            lstPermisionDesign.Add(new ClassPof { IdForm = 204, FormName = "UcReportSearchAccountDoc", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.ShowOperation.UcReportSearchAccountDoc", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 205, FormName = "UcReportSearchRecivePayment2", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.ShowOperation.UcReportSearchRecivePayment2", FlagPermit = true });

            // The Daftar group takes ids 206, 207, 206, 207, so the id falls back from 207 to 206
            // two entries later. OrderBy(p => p.IdForm) is a stable sort, so it places this entry
            // before UcReportSearchEditBank, which also has 206, because this one was added first.
            lstPermisionDesign.Add(new ClassPof { IdForm = 206, FormName = "UcReportSearchEditRecivePay", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Daftar.UcReportSearchEditRecivePay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 207, FormName = "UcReportSearchEdit", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Daftar.UcReportSearchEdit", FlagPermit = true });
            // Repeats id 206 from two entries above. Here the ids step down from 207 to 206, so
            // the list is not sorted by IdForm.
            lstPermisionDesign.Add(new ClassPof { IdForm = 206, FormName = "UcReportSearchEditBank", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Daftar.UcReportSearchEditBank", FlagPermit = true });
            // Repeats id 207. FindIndex on id 207 returns the UcReportSearchEdit position, not
            // this one.
            lstPermisionDesign.Add(new ClassPof { IdForm = 207, FormName = "UcReportSearchEditDocument", IdSoftwareType = 3, FormNameSpace = "Report.SQLReport.Controls.Daftar.UcReportSearchEditDocument", FlagPermit = true });
            #endregion

            

            #region List_Store
            // Ids 218 and 219 are the store report screens under fld_Reports.fld_Store.
            lstPermisionDesign.Add(new ClassPof { IdForm = 218, FormName = "ucShowEditReport", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Store.ucShowEditReport", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 219, FormName = "ucShowEditTransfer", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_Store.ucShowEditTransfer", FlagPermit = true });
            #endregion

            #region UserPerformanceReport
            // Ids 220 and 221 share the fld_UserPerformance folder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 220, FormName = "ucActionUser", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_UserPerformance.ucActionUser", FlagPermit = true });
            // FormName "ucSearchUsers" appears again with id 250 under fld_Users.fld_Edit, so only
            // the path or the id tells the two apart.
            lstPermisionDesign.Add(new ClassPof { IdForm = 221, FormName = "ucSearchUsers", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Reports.fld_UserPerformance.ucSearchUsers", FlagPermit = true });
            #endregion

            #endregion

            #region Settings

            #region Fld_Company
            // Settings region: ids 225 to 242 run with no gaps and are split into folders under
            // fld_Settings.
            lstPermisionDesign.Add(new ClassPof { IdForm = 225, FormName = "ucIdentifi", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Company.ucIdentifi", FlagPermit = true });
            #endregion

            #region fld_Email
            // Email entries take ids 226 to 230. This path has an extra RichTextBoxAsan segment:
            // splitting on '.' gives 6 parts here but 5 for UcAddEmailUser. So the FormName is the
            // last segment, not one at a fixed position.
            lstPermisionDesign.Add(new ClassPof { IdForm = 226, FormName = "UCRichtextbox", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Email.RichTextBoxAsan.UCRichtextbox", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 227, FormName = "UcAddEmailUser", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Email.UcAddEmailUser", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 228, FormName = "UcEmailSetting", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Email.UcEmailSetting", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 229, FormName = "UcSendEmail", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Email.UcSendEmail", FlagPermit = true });
            // Id 230 ends the email folder; ids 231 to 233 follow under fld_Standard.
            lstPermisionDesign.Add(new ClassPof { IdForm = 230, FormName = "UcString", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Email.UcString", FlagPermit = true });
            #endregion

            #region fld_Standard
            // Ids 231 to 233 are consecutive under fld_Settings.fld_Standard.
            lstPermisionDesign.Add(new ClassPof { IdForm = 231, FormName = "ucAutoTarmim", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Standard.ucAutoTarmim", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 232, FormName = "ucRegisterFormul", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Standard.ucRegisterFormul", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 233, FormName = "ucUpdateDataBase", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Standard.ucUpdateDataBase", FlagPermit = true });
            #endregion

            #region fld_SystemSettings
            // Ids 234 to 236 are under fld_SystemSettings.
            lstPermisionDesign.Add(new ClassPof { IdForm = 234, FormName = "ucDetailSettingFactor", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucDetailSettingFactor", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 235, FormName = "ucFactorSettings", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucFactorSettings", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 236, FormName = "ucHaraji", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucHaraji", FlagPermit = true });
            #endregion

            #region fld_Theme
            // Theme entries take ids 237 to 241. Their FormNames mix "Uc" and "uc" prefixes, which
            // counts for case-sensitive matching.
            lstPermisionDesign.Add(new ClassPof { IdForm = 237, FormName = "UcFontAndSize", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Theme.UcFontAndSize", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 238, FormName = "UcGeneralsetting", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Theme.UcGeneralsetting", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 239, FormName = "ucMenuFontSize", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Theme.ucMenuFontSize", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 240, FormName = "ucSelectThem", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Theme.ucSelectThem", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 241, FormName = "UcWinOpenMode", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.fld_Theme.UcWinOpenMode", FlagPermit = true });

            #endregion

            #region Main
            // Id 242 sits directly under fld_Settings with no subfolder and closes the Settings
            // region.
            lstPermisionDesign.Add(new ClassPof { IdForm = 242, FormName = "UcMainSetting", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Settings.UcMainSetting", FlagPermit = true });
            #endregion
           
            #endregion

            #region Users
            // Users entries take ids 247 to 252 and are spread over the fld_Definitions, fld_Edit
            // and fld_Settings subfolders of fld_Users.
            lstPermisionDesign.Add(new ClassPof { IdForm = 247, FormName = "ucLimitedUsers", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Users.fld_Definitions.ucLimitedUsers", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 248, FormName = "ucUsers", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Users.fld_Definitions.ucUsers", FlagPermit = true });

            lstPermisionDesign.Add(new ClassPof { IdForm = 249, FormName = "ucEditUsers", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Users.fld_Edit.ucEditUsers", FlagPermit = true });
            // Second "ucSearchUsers" (id 250); the first, id 221, has its path under
            // fld_Reports.fld_UserPerformance.
            lstPermisionDesign.Add(new ClassPof { IdForm = 250, FormName = "ucSearchUsers", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Users.fld_Edit.ucSearchUsers", FlagPermit = true });

            // Id 251 is the one entry under fld_Users.fld_Settings.
            lstPermisionDesign.Add(new ClassPof { IdForm = 251, FormName = "ucReportSettings", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.fld_Users.fld_Settings.ucReportSettings", FlagPermit = true });

            // Id 252, with its path directly under "Design.DefinitionsWindows.", is the last
            // Design entry. The next entry's id jumps to 1001.
            lstPermisionDesign.Add(new ClassPof { IdForm = 252, FormName = "ucMainPage", IdSoftwareType = 3, FormNameSpace = "Design.DefinitionsWindows.ucMainPage", FlagPermit = true });
           

            #endregion
            #endregion

            #region Clock
            // From here each block uses its own id band with no gaps or repeats: Clock 1001 to
            // 1026, Personals 1201 to 1209, Report 1301 to 1332, Setting 1401 to 1413, Standard
            // 1501 to 1520. Paths start with the block's own word instead of "Design.". FormName
            // "CloseableHeader" occurs four times (1001, 1201, 1301, 1501), each with a different
            // path.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1001, FormName = "CloseableHeader", IdSoftwareType = 3, FormNameSpace = "Clock.Class.CloseableHeader", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1002, FormName = "ClockAddDeviceList", IdSoftwareType = 3, FormNameSpace = "Clock.ClockAddDeviceList", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1003, FormName = "ClockDefinationCard", IdSoftwareType = 3, FormNameSpace = "Clock.ClockDefinationCard", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1004, FormName = "ClockLeaveDay", IdSoftwareType = 3, FormNameSpace = "Clock.ClockLeaveDay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1005, FormName = "ClockLoan", IdSoftwareType = 3, FormNameSpace = "Clock.ClockLoan", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1006, FormName = "ClockMission", IdSoftwareType = 3, FormNameSpace = "Clock.ClockMission", FlagPermit = true });
            // Ids 1002 to 1013 have paths directly under "Clock." with no subfolder.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1007, FormName = "ClockNightShiftTime", IdSoftwareType = 3, FormNameSpace = "Clock.ClockNightShiftTime", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1008, FormName = "ClockOvertime", IdSoftwareType = 3, FormNameSpace = "Clock.ClockOvertime", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1009, FormName = "ClockPayadvanced", IdSoftwareType = 3, FormNameSpace = "Clock.ClockPayadvanced", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1010, FormName = "ClockPermission", IdSoftwareType = 3, FormNameSpace = "Clock.ClockPermission", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1011, FormName = "ClockPersuasive", IdSoftwareType = 3, FormNameSpace = "Clock.ClockPersuasive", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1012, FormName = "ClockRegisterAll", IdSoftwareType = 3, FormNameSpace = "Clock.ClockRegisterAll", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1013, FormName = "ClockReprimand", IdSoftwareType = 3, FormNameSpace = "Clock.ClockReprimand", FlagPermit = true });
            // Ids 1014 to 1019 and 1021 to 1024 are under FolderClockDataGrids.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1014, FormName = "ClockContentAdvanced", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ClockContentAdvanced", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1015, FormName = "ClockContentNightShift", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ClockContentNightShift", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1016, FormName = "ContentClockLeaveDay", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ContentClockLeaveDay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1017, FormName = "ContentClockMission", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ContentClockMission", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1018, FormName = "ContentClockPersuasive", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ContentClockPersuasive", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1019, FormName = "ContentClockReprimand", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.ContentClockReprimand", FlagPermit = true });
            // Id 1020 is the only entry under FolderClockRegisterAll; ids 1019 and 1021 around it
            // use FolderClockDataGrids.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1020, FormName = "ContentRegisterAll", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockRegisterAll.ContentRegisterAll", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1021, FormName = "StatusBar", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.StatusBar", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1022, FormName = "UcAllPersonalCycle", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.UcAllPersonalCycle", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1023, FormName = "UcCardexCyclic", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.UcCardexCyclic", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1024, FormName = "UCListMonthCardex", IdSoftwareType = 3, FormNameSpace = "Clock.FolderClockDataGrids.UCListMonthCardex", FlagPermit = true });
            // Ids 1025 and 1026 return to paths directly under "Clock.", closing the Clock band at
            // 1026.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1025, FormName = "UCCardexMonth", IdSoftwareType = 3, FormNameSpace = "Clock.UCCardexMonth", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1026, FormName = "UcTreeDatagrid", IdSoftwareType = 3, FormNameSpace = "Clock.UcTreeDatagrid", FlagPermit = true });
            #endregion

            #region Personals
            // Personals band 1201 to 1209. Its first entry reuses the FormName CloseableHeader
            // under "Personals.Class.".
            lstPermisionDesign.Add(new ClassPof { IdForm = 1201, FormName = "CloseableHeader", IdSoftwareType = 3, FormNameSpace = "Personals.Class.CloseableHeader", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1202, FormName = "InfoContent", IdSoftwareType = 3, FormNameSpace = "Personals.Class.InfoContent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1203, FormName = "USpersonalRegisterEdit", IdSoftwareType = 3, FormNameSpace = "Personals.Class.USpersonalRegisterEdit", FlagPermit = true });
            // Ids 1204 to 1206 share FolderPersonalsRegister; ids 1207 to 1209 sit directly under
            // "Personals.".
            lstPermisionDesign.Add(new ClassPof { IdForm = 1204, FormName = "addtellmob", IdSoftwareType = 3, FormNameSpace = "Personals.FolderPersonalsRegister.addtellmob", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1205, FormName = "UCdependences", IdSoftwareType = 3, FormNameSpace = "Personals.FolderPersonalsRegister.UCdependences", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1206, FormName = "UCReagendSponsor", IdSoftwareType = 3, FormNameSpace = "Personals.FolderPersonalsRegister.UCReagendSponsor", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1207, FormName = "PersonalsEdit", IdSoftwareType = 3, FormNameSpace = "Personals.PersonalsEdit", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1208, FormName = "PersonalsRegister", IdSoftwareType = 3, FormNameSpace = "Personals.PersonalsRegister", FlagPermit = true });
            // Id 1209 ends the Personals band; the next id is 1301.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1209, FormName = "UcSearchPerson", IdSoftwareType = 3, FormNameSpace = "Personals.UcSearchPerson", FlagPermit = true });
            #endregion

            #region Report
            // Report band 1301 to 1332. These paths start with "Report.", as do the SQL report
            // entries in the Design block such as ids 162 and 189. So the "Report." prefix alone
            // doesn't single out this band, but an IdForm range check from 1301 to 1332 does.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1301, FormName = "CloseableHeader", IdSoftwareType = 3, FormNameSpace = "Report.Class.CloseableHeader", FlagPermit = true });
            // "LegalStatus" with id 1302 is under Report.Class; the same FormName returns as id
            // 1308 under FolderReportUserControls.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1302, FormName = "LegalStatus", IdSoftwareType = 3, FormNameSpace = "Report.Class.LegalStatus", FlagPermit = true });
            // Ids 1303 to 1308 share FolderReportUserControls.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1303, FormName = "UcAddBillListToCsv", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.UcAddBillListToCsv", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1304, FormName = "UcChart", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.UcChart", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1305, FormName = "UCLoanDtSub", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.UCLoanDtSub", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1306, FormName = "UcPersonsChart", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.UcPersonsChart", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1307, FormName = "UCSearchcombo", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.UCSearchcombo", FlagPermit = true });
            // Second LegalStatus (id 1308). A FormName lookup returns id 1302 first, because that
            // entry was added earlier.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1308, FormName = "LegalStatus", IdSoftwareType = 3, FormNameSpace = "Report.FolderReportUserControls.LegalStatus", FlagPermit = true });
            // Ids 1309 to 1330 have paths directly under "Report." and all start with "Report" in
            // their FormName.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1309, FormName = "ReportBankFile", IdSoftwareType = 3, FormNameSpace = "Report.ReportBankFile", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1310, FormName = "ReportClearinglist", IdSoftwareType = 3, FormNameSpace = "Report.ReportClearinglist", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1311, FormName = "ReportEmpStatus", IdSoftwareType = 3, FormNameSpace = "Report.ReportEmpStatus", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1312, FormName = "ReportEncourage", IdSoftwareType = 3, FormNameSpace = "Report.ReportEncourage", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1313, FormName = "ReportExitDay", IdSoftwareType = 3, FormNameSpace = "Report.ReportExitDay", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1314, FormName = "ReportFile", IdSoftwareType = 3, FormNameSpace = "Report.ReportFile", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1315, FormName = "ReportLeave", IdSoftwareType = 3, FormNameSpace = "Report.ReportLeave", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1316, FormName = "ReportLeaveTafkiki", IdSoftwareType = 3, FormNameSpace = "Report.ReportLeaveTafkiki", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1317, FormName = "ReportListBillPrint", IdSoftwareType = 3, FormNameSpace = "Report.ReportListBillPrint", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1318, FormName = "ReportLoan", IdSoftwareType = 3, FormNameSpace = "Report.ReportLoan", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1319, FormName = "ReportMission", IdSoftwareType = 3, FormNameSpace = "Report.ReportMission", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1320, FormName = "ReportMoney", IdSoftwareType = 3, FormNameSpace = "Report.ReportMoney", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1321, FormName = "ReportOverTimeList", IdSoftwareType = 3, FormNameSpace = "Report.ReportOverTimeList", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1322, FormName = "ReportPayAdvanced", IdSoftwareType = 3, FormNameSpace = "Report.ReportPayAdvanced", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1323, FormName = "ReportPayBillList", IdSoftwareType = 3, FormNameSpace = "Report.ReportPayBillList", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1324, FormName = "ReportPayStubs", IdSoftwareType = 3, FormNameSpace = "Report.ReportPayStubs", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1325, FormName = "ReportPermissionOverTime", IdSoftwareType = 3, FormNameSpace = "Report.ReportPermissionOverTime", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1326, FormName = "ReportPersonal", IdSoftwareType = 3, FormNameSpace = "Report.ReportPersonal", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1327, FormName = "ReportRebuke", IdSoftwareType = 3, FormNameSpace = "Report.ReportRebuke", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1328, FormName = "ReportStandard", IdSoftwareType = 3, FormNameSpace = "Report.ReportStandard", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1329, FormName = "ReportTarkKar", IdSoftwareType = 3, FormNameSpace = "Report.ReportTarkKar", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1330, FormName = "ReportTax", IdSoftwareType = 3, FormNameSpace = "Report.ReportTax", FlagPermit = true });
            // Ids 1331 and 1332 end the Report band; their names don't start with "Report" though
            // their paths do.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1331, FormName = "UCClearing", IdSoftwareType = 3, FormNameSpace = "Report.UCClearing", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1332, FormName = "UcListemployee", IdSoftwareType = 3, FormNameSpace = "Report.UcListemployee", FlagPermit = true });
            #endregion

            #region Setting
            // Setting band 1401 to 1413. "UCTax" here, under Setting.Class, shares its FormName
            // with id 1511 in the Standard band.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1401, FormName = "UCTax", IdSoftwareType = 3, FormNameSpace = "Setting.Class.UCTax", FlagPermit = true });
            // Ids 1402 to 1411 sit directly under "Setting." and their FormNames start with
            // "Setting".
            lstPermisionDesign.Add(new ClassPof { IdForm = 1402, FormName = "SettingAddFile", IdSoftwareType = 3, FormNameSpace = "Setting.SettingAddFile", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1403, FormName = "SettingAddNewCompany", IdSoftwareType = 3, FormNameSpace = "Setting.SettingAddNewCompany", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1404, FormName = "SettingBackUp", IdSoftwareType = 3, FormNameSpace = "Setting.SettingBackUp", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1405, FormName = "SettingBoss", IdSoftwareType = 3, FormNameSpace = "Setting.SettingBoss", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1406, FormName = "SettingCompany", IdSoftwareType = 3, FormNameSpace = "Setting.SettingCompany", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1407, FormName = "SettingRecovery", IdSoftwareType = 3, FormNameSpace = "Setting.SettingRecovery", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1408, FormName = "SettingStandard", IdSoftwareType = 3, FormNameSpace = "Setting.SettingStandard", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1409, FormName = "SettingSystem", IdSoftwareType = 3, FormNameSpace = "Setting.SettingSystem", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1410, FormName = "SettingUCFirstDocument", IdSoftwareType = 3, FormNameSpace = "Setting.SettingUCFirstDocument", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1411, FormName = "SettingUsers", IdSoftwareType = 3, FormNameSpace = "Setting.SettingUsers", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1412, FormName = "UCshortkey", IdSoftwareType = 3, FormNameSpace = "Setting.UCshortkey", FlagPermit = true });
            // Id 1413 ends the Setting band; the next id is 1501.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1413, FormName = "WinHelp", IdSoftwareType = 3, FormNameSpace = "Setting.WinHelp", FlagPermit = true });
            #endregion

            #region Standard
            // Standard band 1501 to 1520, the last block added, so its entries sit at the end of
            // each appended copy.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1501, FormName = "CloseableHeader", IdSoftwareType = 3, FormNameSpace = "Standard.Class.CloseableHeader", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1502, FormName = "UCvacation", IdSoftwareType = 3, FormNameSpace = "Standard.Class.UCvacation", FlagPermit = true });
            // Ids 1503 to 1505 and 1508 to 1511 are under FolderStandardUserControl. Ids 1506 and
            // 1507 between them use FolderStandardPrivate and FolderStandardShiftPrivate, so
            // folder groups are interleaved in id order.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1503, FormName = "Block", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.Block", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1504, FormName = "CyclicShiftContent", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.CyclicShiftContent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1505, FormName = "LoadingAnimation", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.LoadingAnimation", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1506, FormName = "StandardContent", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardPrivate.StandardContent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1507, FormName = "ShiftContent", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardShiftPrivate.ShiftContent", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1508, FormName = "TimeShift", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.TimeShift", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1509, FormName = "UCcontentHolidayPrivate", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.UCcontentHolidayPrivate", FlagPermit = true });
            // Second GridPaging (id 1510); the first is id 182 in the Design reports.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1510, FormName = "GridPaging", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.GridPaging", FlagPermit = true });
            // Second UCTax (id 1511); the first is id 1401 under "Setting.Class.".
            lstPermisionDesign.Add(new ClassPof { IdForm = 1511, FormName = "UCTax", IdSoftwareType = 3, FormNameSpace = "Standard.FolderStandardUserControl.UCTax", FlagPermit = true });
            // Ids 1512 to 1520 have paths directly under "Standard.".
            lstPermisionDesign.Add(new ClassPof { IdForm = 1512, FormName = "StandardPrivateHoliday", IdSoftwareType = 3, FormNameSpace = "Standard.StandardPrivateHoliday", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1513, FormName = "StandardHoliday", IdSoftwareType = 3, FormNameSpace = "Standard.StandardHoliday", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1514, FormName = "StandardPrivate", IdSoftwareType = 3, FormNameSpace = "Standard.StandardPrivate", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1515, FormName = "StandardPrivateTiming", IdSoftwareType = 3, FormNameSpace = "Standard.StandardPrivateTiming", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1516, FormName = "StandardPublic", IdSoftwareType = 3, FormNameSpace = "Standard.StandardPublic", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1517, FormName = "StandardShiftCyclic", IdSoftwareType = 3, FormNameSpace = "Standard.StandardShiftCyclic", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1518, FormName = "StandardShiftPrivate", IdSoftwareType = 3, FormNameSpace = "Standard.StandardShiftPrivate", FlagPermit = true });
            lstPermisionDesign.Add(new ClassPof { IdForm = 1519, FormName = "StandardShiftPublic", IdSoftwareType = 3, FormNameSpace = "Standard.StandardShiftPublic", FlagPermit = true });
            // Id 1520 is the last entry added and the highest IdForm in the table. After one call,
            // list[Count - 1].IdForm is 1520.
            lstPermisionDesign.Add(new ClassPof { IdForm = 1520, FormName = "StandadPublicTiming", IdSoftwareType = 3, FormNameSpace = "Standard.StandadPublicTiming", FlagPermit = true });
            #endregion
            
            // The method returns 0 on every normal exit. If a property setter or Add throws
            // partway, the entries added before it stay in the list, because nothing removes them.
            return 0;
        }
    }
}
