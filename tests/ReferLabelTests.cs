using SharedDLL.fld_Control.fld_OnDemandControl;
using Xunit;

namespace AccountingTests
{
    public class ReferLabelTests
    {
        [Fact]
        public void Codes_24_and_25_name_a_bank_operation_and_a_cheque_document_differently()
        {
            Assert.Equal("وصول چک", new ClassForReferChange().ReferChangeBankOperation(25));
            Assert.Equal("اسناد وصولی مشتری", new ClassReferChangeDocumentCheck().ReferChangeDocumentCheck(25));
            Assert.Equal("پاس شدن چک", new ClassForReferChange().ReferChangeBankOperation(24));
            Assert.Equal("اسناد پاس شده خودمان", new ClassReferChangeDocumentCheck().ReferChangeDocumentCheck(24));
            // A manual voucher is code 0; unknown codes have no label.
            Assert.Equal("سند دستی", new ClassForReferChange().ReferChangeBankOperation(0));
            Assert.Equal("", new ClassReferChangeDocumentCheck().ReferChangeDocumentCheck(0));
        }
    }
}
