/*
 * Abstract subject that keeps a list of IInvestor observers and calls Update(this) on each of them
 * whenever Price changes. Attach and Detach edit that list.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_Interfaces
{
    abstract class Stock
    {
        private string _symbol;
        private double _price;
        /// <summary>
        /// Duplicates are allowed, so an investor attached twice is updated twice, and Detach
        /// removes only one occurrence.
        /// </summary>
        private List<IInvestor> _investors = new List<IInvestor>();

        // Constructor
        public Stock(string symbol, double price)
        {
            this._symbol = symbol;
            this._price = price;
        }

        public void Attach(IInvestor investor)
        {
            _investors.Add(investor);
        }

        public void Detach(IInvestor investor)
        {
            _investors.Remove(investor);
        }

        public void Notify()
        {
            foreach (IInvestor investor in _investors)
            {
                investor.Update(this);
            }

            // A blank console line separates one round of notifications from the next.
            Console.WriteLine("");
        }

        public double Price
        {
            get { return _price; }
            set
            {
                // Setting the same price again fires no notification.
                if (_price != value)
                {
                    _price = value;
                    Notify();
                }
            }
        }

        public string Symbol
        {
            get { return _symbol; }

        }
    }
}
