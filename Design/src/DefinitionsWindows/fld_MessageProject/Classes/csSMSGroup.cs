/*
 * Data row for an SMS group: a row number, its ID and title.
 */
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public class csSMSGroup
    {
        public int SMSGroup_Row { set; get; }
        public int SMSGroup_ID { set; get; }
        public string SMSGroup_Title { set; get; }
    }
}
