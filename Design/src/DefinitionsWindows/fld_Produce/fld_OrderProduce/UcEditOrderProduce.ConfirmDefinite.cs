using System;
using System.Linq;
using System.Windows;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    public partial class ucEditOrderProduce
    {
        /// <summary>
        /// The confirmation buttons of the order: SetConfim is the first-level confirmation
        /// (status 1, Confirm1), Definite the second-level one (status 2, logged 801 as the order
        /// report logs it) and NotConfim returns the order to not confirmed (status 0). The
        /// callers pass -1 with the confirmations and -2 with the return. The screen then closes
        /// and the order report it came from is refreshed.
        /// </summary>
        private void ConfirmPishProduce(int step, int action)
        {
            try
            {
                if (pishproduceEdit == null || pishproduceEdit.PishProduce_ID <= 0)
                    return;
                if (action == (int)EnumeratioActionOnJournal.SetConfim)
                {
                    Confirm1(1);
                    return;
                }
                pishproduceEdit.PishProduce_UserConfirmID = ClassDataBaseAsan7.USID;
                if (action == (int)EnumeratioActionOnJournal.Definite)
                {
                    new ClassSettings().SaveLog(801, pishproduceEdit.PishProduce_ID, pishproduceEdit.PishProduce_FactorNum);
                    new InsertEditDeleteProduce().SetPishProduce_Status(pishproduceEdit.PishProduce_ID, 2, ClassDataBaseAsan7.USID);
                }
                else if (action == (int)EnumeratioActionOnJournal.NotConfim)
                {
                    new InsertEditDeleteProduce().SetPishProduce_Status(pishproduceEdit.PishProduce_ID, 0, ClassDataBaseAsan7.USID);
                }
                else
                    return;
                StaticVariable.mainWindows.closeWin(this, true);
                if (SearchPish != null)
                    SearchPish.SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes the order definite (status 3, the status btnDefinite checks as already definite),
        /// after asking; then closes and refreshes the order report it came from. The callers pass
        /// -1, the order on screen.
        /// </summary>
        private void DefiniteFactor(int step)
        {
            try
            {
                if (pishproduceEdit == null || pishproduceEdit.PishProduce_ID <= 0)
                    return;
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDefinite", "آیا سفارش تولید قطعی گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                pishproduceEdit.PishProduce_UserConfirmID = ClassDataBaseAsan7.USID;
                new InsertEditDeleteProduce().SetPishProduce_Status(pishproduceEdit.PishProduce_ID, 3, ClassDataBaseAsan7.USID);
                StaticVariable.mainWindows.closeWin(this, true);
                if (SearchPish != null)
                    SearchPish.SearchPishFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
