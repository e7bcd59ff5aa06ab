/*
 * Holds one ReprimandModel, created in the constructor so Reprimand starts non-null, carrying a
 * person's ID, names and transfer date as strings.
 */
namespace Clock.Class
{
    public class ReprimandViewModel
    {


        public ReprimandModel Reprimand { get; set; }

        public ReprimandViewModel()
        {
            Reprimand = new ReprimandModel();
        }


        public class ReprimandModel
        {
            public string Person_ID { get; set; }
            public string Name { get; set; }
            public string LastName { get; set; }
            public string Transfer_date { get; set; }
        }

    }
}
