/*
 * Holds a product group's ID, group text and description, with no logic.
 */
namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductGroup
    {

         public string ProductGroup_Description { get; set; }
         public string ProductGroup_Group { get; set; }
         public int ProductGroup_ID { get; set; }

    }
}
