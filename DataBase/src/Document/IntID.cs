/*
 * Wraps a list of integer ids in one settable property.
 */
using System.Collections.Generic;

namespace DataBase.Document
{
    public class IntID
    {
        public List<int> id { get; set; }
    }
}
