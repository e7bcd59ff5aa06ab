/*
 * Simple tag with an id and a title. LoadTags reads the tags mapped to one table row and tag type
 * from the TagMaps table of the accounting data context.
 */
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csTag
    {
        public int Tag_ID { get; set; }
        public string Title { get; set; }
        public List<csTag> LoadTags(int TableID, TagType type)
        {
            // ToList runs the query inside the using block, before the context is disposed. Rows
            // must match both TableID and the tag type cast to int.
            using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                return (from p in db.TagMaps
                        where p.TagMap_TableID == TableID && p.TagMap_Type == (int)type
                        select new csTag
                        {
                            Tag_ID = p.Tag.Tag_id,
                            Title = p.Tag.Tag_Title,
                        }).ToList();
        }
    }
}
