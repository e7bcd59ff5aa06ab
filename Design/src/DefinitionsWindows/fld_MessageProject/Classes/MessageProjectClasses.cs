/*
 * Holds two plain data types: PriceSMS splits one tilde-separated string into three fields, and
 * Region keeps its three constructor arguments unchanged.
 */
using System;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public class PriceSMS
    {
        public string Persian { get; set; }
        public string English { get; set; }
        public string Amount { get; set; }
        public PriceSMS(string PriceSMSArray)
        {
            try
            {
                // Double quotes are removed before splitting, so no field keeps quote marks.
                PriceSMSArray = PriceSMSArray.Replace("\"", "");
                string[] PriceSMSArrays = PriceSMSArray.Split('~');
                // Index 0 is English, 1 is Persian and 2 is Amount, so "a~b~c" gives English "a",
                // Persian "b" and Amount "c".
                Persian = PriceSMSArrays[1];
                English = PriceSMSArrays[0];
                Amount = PriceSMSArrays[2];
            }
            catch (Exception ex)
            {
                // Input with fewer than three parts throws here, and so does null input; fields
                // not yet assigned stay null.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
    public class Region
    {
        public string PostallCode { get; set; }
        public string ReionName { get; set; }
        public string ActiveNumb { get; set; }
        public Region(string region, string regionName, string activeNumber)
        {
            PostallCode = region;
            ReionName = regionName;
            ActiveNumb = activeNumber;
        }
    }
}
