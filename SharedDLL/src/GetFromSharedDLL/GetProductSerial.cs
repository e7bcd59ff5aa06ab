/*
 * Builds csProductSerial objects for one product from the rows returned by the
 * usp_ProductSerial_amar_Mojod stored procedure on the shared static context. A nested comparer
 * defines when two ProductSerial rows count as the same serial by comparing their serial text
 * without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Collections;
using System.Data.Linq;
using System.Security.Cryptography;
using SharedDLL.DatabaseContext;
using System.Xml.Serialization;
using System.Windows.Documents;
using SharedDLL;
using System.ServiceModel;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace SharedDLL.GetFromSharedDLL
{
 public class GetProductSerial
    {
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial> GetProductSerial_Amar_Mojod(long? ProductID)
        {
            
            var products=
              from pr in SharedClassStatic.asan_dbAsan7_Shared.usp_ProductSerial_amar_Mojod(ProductID)
              select new SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial
              {
                  // A null product ID from the procedure becomes 0. SerialDateSet is the moment
                  // each row is projected, not a value read from the database.
                  ProductID = pr.ProductSerial_ProductID ?? 0,
                  Serial = pr.ProductSerial_Serial,
                  SerialDateSet = DateTime.Now,
              };

            // ToList runs the projection once here, so every call returns a new, independent list.
            return products.ToList();
        }

        class SerialComparer : IEqualityComparer<ProductSerial>
        {


            public bool Equals(ProductSerial x, ProductSerial y)
            {
                // Either argument being null gives false, even when both are null.
                if (x == null || y == null)
                {
                    return false;
                }

                // Two serials match when their text is equal ignoring case, so "ab12" and "AB12"
                // are equal.
                return x.ProductSerial_Serial.ToUpper().Equals(y.ProductSerial_Serial.ToUpper(), StringComparison.OrdinalIgnoreCase);
            }

            public int GetHashCode(ProductSerial obj)
            {
                return base.GetHashCode();
            }
        }
    }

}
