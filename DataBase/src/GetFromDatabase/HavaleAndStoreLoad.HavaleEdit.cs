/*
 * Loads one Havale for editing and fills the caller's ref parameters with the customer's display
 * text and code, the linked factor number, and three flags read from HavaleFactorProduces. A
 * positive _idhavale selects the record by ID, and any other value selects it by _FishId; both
 * lookups also match _ReferId. Outputs are reset first, so a missing record keeps the defaults,
 * and a caught exception is logged and yields null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data.Linq.Mapping;
using SharedDLL;
using System.Data;
using Telerik.Windows.Controls;
using SharedDLL.DatabaseContext;
using AccountingDataContext;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        public Havale Load_Havale_Edit(decimal _idhavale, int? _ReferId, decimal? _FishId, ref string Name_Family_Code, ref decimal? _Factor_FactorNum,
            ref decimal? _Customer_Code, ref bool _FactorFinish, ref bool _HavaleFactor, ref bool _FactorHavale)
        {
            // Resetting before the try means every ref output holds a known value even if creating
            // the context throws.
            Name_Family_Code = "";
            _Factor_FactorNum = 0;
            _Customer_Code = 0;
            _FactorFinish = false;
            _HavaleFactor = false;
            _FactorHavale = false;
            try
            {
                // Customer and Factor navigation properties are read inside this using block,
                // before the context is disposed.
                using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta (1) as AccountingDataContextDataContext)
                {
                    if (_idhavale > 0)
                    {
                        // This branch skips transferred records; a null Havale_isTransfer counts
                        // as not transferred because the test is "!= true".
                        var _Havale = Context.Havales.Where(w => w.Havale_ID == _idhavale &&
                                 w.Havale_ReferID == _ReferId && w.Havale_isTransfer != true).FirstOrDefault();
                        if (_Havale != null)
                        {
                            // With name "A", family "B" and code 120 this gives "A B 120"; a null
                            // code leaves a trailing space.
                            Name_Family_Code = _Havale.Customer.Customer_Name + " " +
                                       _Havale.Customer.Customer_family + " " + _Havale.Customer.Customer_CustomerCode;
                            // Unlike the reset value 0, a customer without a code sets this output
                            // to null.
                            _Customer_Code = _Havale.Customer.Customer_CustomerCode == null ?
                                                    (decimal?)null : (decimal)_Havale.Customer.Customer_CustomerCode;

                            int? factorid = _Havale.Havale_FactorID;
                            // این فاکتور مثل این فاکتور
                            _FactorFinish = factorid > 0 ? Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_FactorID == factorid) : false;
                           // این حواله مثل این فاکتور
                            _HavaleFactor = Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == _Havale.Havale_ID &&
                                               w.HavaleFactorProduce_Type ==(int)EnumTypeFactorHavaleProduce.Havale );

                            // Both a missing Factor and a null Factor_FactorNum yield 0 here.
                            _Factor_FactorNum = _Havale.Factor == null ? 0 : _Havale.Factor.Factor_FactorNum ?? 0;
                           
                            // بر اساس این حواله یک فاکتور تولید شده است.
                            _FactorHavale = Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == _Havale.Havale_ID &&
                                                                                         w.HavaleFactorProduce_Type ==(int)EnumTypeFactorHavaleProduce.HavaleBarFactor );

                        }
                        // A null result is returned as is, leaving every output at its reset
                        // value.
                        return _Havale;
                    }

                    else
                    {
                        // This branch skips recycled records instead of transferred ones.
                        var _Havale = Context.Havales.Where(w => w.Havale_FishID == _FishId && w.Havale_Recycle != true &&
                                          w.Havale_ReferID == _ReferId).FirstOrDefault();
                        if (_Havale != null)
                        {
                            Name_Family_Code = _Havale.Customer.Customer_Name + " " +
                                       _Havale.Customer.Customer_family + " " + _Havale.Customer.Customer_CustomerCode;
                            _Customer_Code = _Havale.Customer.Customer_CustomerCode == null ?
                                                    (decimal?)null : (decimal)_Havale.Customer.Customer_CustomerCode;

                            int? factorid = _Havale.Havale_FactorID;
                            // این فاکتور مثل این فاکتور
                            _FactorFinish = factorid > 0 ? Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_FactorID == factorid) : false;
                            // این حواله مثل این فاکتور
                            _HavaleFactor = Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == _Havale.Havale_ID &&
                                               w.HavaleFactorProduce_Type == (int)EnumTypeFactorHavaleProduce.Havale);

                            // Unlike the ID branch, a null Factor_FactorNum is copied through as
                            // null; only a missing Factor keeps the reset 0.
                            if (_Havale.Factor != null)
                            {
                                _Factor_FactorNum = _Havale.Factor.Factor_FactorNum;
                            }

                            // بر اساس این حواله یک فاکتور تولید شده است.
                            _FactorHavale = Context.HavaleFactorProduces.Any(w => w.HavaleFactorProduce_HavaleID == _Havale.Havale_ID &&
                                                                                         w.HavaleFactorProduce_Type == (int)EnumTypeFactorHavaleProduce.HavaleBarFactor);

                        }
                        return _Havale;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception; outputs assigned before the failure keep those
            // values.
            return null;
        }
    }
}
