/*
 * Compares product serial records by serial text alone, ignoring letter case. If either argument
 * is null, Equals returns false, and that includes two nulls.
 */
using DataBase;
using System;
using System.Collections.Generic;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    public class SerialComparer : IEqualityComparer<ProductSerial>
    {
        public bool Equals(ProductSerial x, ProductSerial y)
        {

            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

         
            // Both serials are upper-cased before comparing, so "ab12" and "AB12" count as equal.
            // A null ProductSerial_Serial on either record throws here.
            bool resR = x.ProductSerial_Serial.ToUpper() == y.ProductSerial_Serial.ToUpper();
            return resR;
        }

        public int GetHashCode(ProductSerial obj)
        {
            return base.GetHashCode();
        }
    }
}
