/*
 * Unit record holding an id, a title and a tag name.
 */
namespace SharedDLL.fld_ControlClass.classes
{
    public class csUnit
    {
        public int UnitID { get; set; }
        public string UnitTitle { get; set; }
        public string Unit_TagName{ get; set; }
    }
}
