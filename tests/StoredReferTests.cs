using DataBase;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Xunit;

namespace AccountingTests
{
    public class StoredReferTests
    {
        [Fact]
        public void The_bank_save_stores_the_cheque_states_and_operations_the_labels_name()
        {
            var cheques = new ClassReferChangeDocumentCheck();
            var bank = new ClassForReferChange();
            // The pass save expects an own cheque paid out and not yet passed, and puts a deleted
            // pass back there; the transfer by cheque writes it on its payment line.
            Assert.Equal("اسناد پرداختی خودمان", cheques.ReferChangeDocumentCheck((int)Referal.CheckRecourds));
            Assert.Equal("اسناد پاس شده خودمان", cheques.ReferChangeDocumentCheck((int)Referal.CamsFromBank_PassCheck));
            Assert.Equal("اسناد وصولی مشتری", cheques.ReferChangeDocumentCheck((int)Referal.CamsFromBank_Vosol));
            Assert.Equal("حواله به بانک", bank.ReferChangeBankOperation((int)Referal.CamsToBank_Hawala));
            Assert.Equal("هزینه بانکی", bank.ReferChangeBankOperation((int)Referal.CamsFromBank_Cost));
            Assert.Equal("متفرقه", bank.ReferChangeBankOperation((int)Referal.CamsToBank_CashGet));
            // The bank operation labels name 24 and 25 for themselves, a manual voucher is 0, and
            // the cheque labels have none for 0.
            Assert.Equal("پاس شدن چک", bank.ReferChangeBankOperation((int)Referal.CamsFromBank_PassCheck));
            Assert.Equal("وصول چک", bank.ReferChangeBankOperation((int)Referal.CamsFromBank_Vosol));
            Assert.Equal("سند دستی", bank.ReferChangeBankOperation(0));
            Assert.Equal("", cheques.ReferChangeDocumentCheck(0));
        }
    }
}
