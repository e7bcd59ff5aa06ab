/*
 * Holds one MissionModel, created in the constructor so Mission starts non-null, carrying a
 * person's ID, names and transfer date as strings.
 */
namespace Clock.Class
{
    public class MissionViewModel
    {
        public MissionModel Mission { get; set; }

        public MissionViewModel()
        {
            Mission = new MissionModel();
        }

       public class MissionModel
        {
            public string Person_ID { get; set; }
            public string Name { get; set; }
            public string LastName { get; set; }
            public string Transfer_date { get; set; }
        }
    }
}
