/*
 * Saves currency units and marks them as removed. SaveCurrencyUnit either inserts a new unit or
 * renames an existing one. DeleteCurrencyUnit refuses units still used by active customers, cashes
 * or banks. Otherwise it sets the unit's recycle flag, user and time instead of deleting the row.
 * Both methods return the unit's ID on success and -1 on any failure, with exceptions passed to
 * ClassExceptions.exeption.
 */
using System;
using System.Linq;
using System.Windows;
using System.Transactions;
using AccountingDataContext;

using SharedDLL;
namespace DataBase.SaveToDatabase
{
    public class InsertEditCurrency
    {
        /// <summary>
        /// Language manager used only to fetch the translated text of the in-use warning in
        /// DeleteCurrencyUnit.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// A null _Cost_Coding means a new unit: the passed entity is inserted and its ID is read
        /// after SubmitChanges. Otherwise _Cost_Coding is taken as the ID of an existing unit, only
        /// its title is set, and the entity argument is not used. Example: _Cost_Coding 4 with
        /// title "Euro" renames unit 4 and returns 4. If no unit 4 exists, the null lookup throws
        /// and -1 is returned.
        /// </summary>
        public int SaveCurrencyUnit(CurrencyUnit _Currendy_Unit, long? _Cost_Coding, string title)
        {

            int _result = -1;
            try
            {
                using (AccountingDataContextDataContext _insert = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (_Cost_Coding == null)
                    {
                        _insert.CurrencyUnits.InsertOnSubmit(_Currendy_Unit);
                        _insert.SubmitChanges();
                        _result = _Currendy_Unit.CurrencyUnit_ID;
                    }
                    else
                    {
                        CurrencyUnit _can = _insert.CurrencyUnits.Where(c => c.CurrencyUnit_ID == _Cost_Coding).FirstOrDefault();
                        _can.CurrencyUnit_Title = title;
                        _insert.SubmitChanges();
                        _result = _can.CurrencyUnit_ID;

                    }
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = -1;
            }
            return _result;
        }


        public int DeleteCurrencyUnit(int idCurrency)
        {
            int _result = -1;
            try
            {
                using (AccountingDataContextDataContext _insert = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Customers in the recycle bin (Customer_Recycle true) do not block removal,
                    // and null counts as not recycled. Cashes and banks are checked whatever their
                    // state.
                    bool _isUsedCustomer = _insert.Customers.Where(w => w.Customer_CurrencyUnit_ID == idCurrency && (w.Customer_Recycle == false || w.Customer_Recycle == null)).Any();
                    bool _isUsedCash = _insert.Cashes.Where(w => w.Cash_CurrencyUnit_ID == idCurrency).Any();
                    bool _isUsedBank = _insert.Banks.Where(w => w.Bank_CurrencyID == idCurrency).Any();

                    if (_isUsedCustomer || _isUsedCash || _isUsedBank)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheCurrencyIsNotAlreadyUsedThatCanNotBeRemoved",
                            "واحد پول قبلا استفاده شده است وقابل حذف نمی باشد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        // -1 here means the unit is in use. The same value is returned when the
                        // unit is not found or an exception occurs, so callers cannot tell these
                        // cases apart.
                        return -1;
                    }

                    CurrencyUnit _can = _insert.CurrencyUnits.Where(w => w.CurrencyUnit_ID == idCurrency).FirstOrDefault();
                    // When no unit has this ID, nothing is changed and _result stays -1.
                    if (_can != null)
                    {
                        _result = _can.CurrencyUnit_ID;
                        _can.CurrencyUnit_Receyle = true;//حذف شده;
                        _can.CurrencyUnit_ReceyleUserID = ClassDataBaseAsan7.USID;
                        _can.CurrencyUnit_ReceyleDate = DateTime.Now;
                        _insert.SubmitChanges();
                    }
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _result = -1;
            }
            return _result;
        }


    }
}
