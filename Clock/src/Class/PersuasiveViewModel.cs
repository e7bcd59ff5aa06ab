/*
 * Holds one PersuasiveModel, created in the constructor so Persuasive starts non-null, carrying a
 * person's ID, names and transfer date as strings.
 */
namespace Clock.Class
{
    public class PersuasiveViewModel
    {
        public PersuasiveModel Persuasive { get; set; }


        public PersuasiveViewModel()
        {
            Persuasive = new PersuasiveModel();
        }

        public class PersuasiveModel
        {
            public string Person_ID { get; set; }
            public string Name { get; set; }
            public string LastName { get; set; }
            public string Transfer_date { get; set; }
        }
    }
}
