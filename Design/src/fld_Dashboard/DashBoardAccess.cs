/*
 * Pairs an access ID and name with a flag for whether access is granted.
 */
namespace Design.fld_Dashboard
{
    public class DashBoardAccess
    {
        public int AccessID { get; set; }

        public string AccessName { get; set; }

        public bool IsAccess { get; set; }
    }
}
