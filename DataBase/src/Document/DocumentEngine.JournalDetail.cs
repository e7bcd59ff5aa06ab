using AccountingDataContext;

namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Queues one journal line on dbCon; nothing is written until the caller submits the
        /// context. Moved as written from DocumentEngine.4.cs (kept out with the older
        /// engine); InserJournal (DocumentEngine.InsertJournal.cs) calls it.
        /// </summary>
        void InsertJournalDetail(JournalDocument _JourDocument, long? _CodingID, string _Description, decimal? _DebtorAmount, decimal? _CreditorAmount, AccountingDataContextDataContext dbCon)
        {

            JournalDocDetail _tblDetail = new JournalDocDetail();
            _tblDetail.JournalDocument = _JourDocument;
            _tblDetail.JournalDocDetail_Coding = _CodingID;
            _tblDetail.JournalDocDetail_Description = _Description;
            _tblDetail.JournalDocDetail_DebtorAmount = _DebtorAmount;
            _tblDetail.JournalDocDetail_CreditorAmount = _CreditorAmount;
            dbCon.JournalDocDetails.InsertOnSubmit(_tblDetail);

        }
    }
}
