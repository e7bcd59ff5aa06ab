using System.Collections.Generic;

namespace Clock.Class
{
    /// <summary>
    /// The rows of one day's register-all grid: one PersonalTableNew a person.
    /// </summary>
    public class PersonalTableSource
    {
        public List<PersonalTableNew> Source { get; set; }
    }
}
