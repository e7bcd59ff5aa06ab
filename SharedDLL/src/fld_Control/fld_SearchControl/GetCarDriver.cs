/*
 * Loads every CarDriver row from a new BongahDataContext into a list and returns an empty list if
 * the query throws.
 */
using SharedDLL.Model.Bongah;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    public class GetCarDriver
    {
       
        public List<CarDriver> fillCarDriver()
        {
            // Starts empty so a failed query still returns a non-null list.
            List<CarDriver> lCarDriver = new List<CarDriver>();
            try
            {
                using (BongahDataContext dtc = new BongahDataContext())
                {
                    lCarDriver = dtc.CarDriver.ToList();
                }
            }
            catch (Exception)
            {
                // ignored
            }


            return lCarDriver;
        }
    }
}
