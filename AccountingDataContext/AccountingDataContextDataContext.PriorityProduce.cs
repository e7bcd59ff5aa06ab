using System.Data;
using System.Linq;

namespace AccountingDataContext
{
	public partial class AccountingDataContextDataContext
	{
		/// <summary>
		/// The produce priorities whose title is the given one (the new-priority window checks a title
		/// is not taken yet): a table of PishProducePriority_ID and PishProducePriority_Title rows.
		/// </summary>
		public DataTable ViewMixProduceGetPriorityProdyce(string title)
		{
			DataTable table = new DataTable("PishProducePriority");
			table.Columns.Add("PishProducePriority_ID", typeof(int));
			table.Columns.Add("PishProducePriority_Title", typeof(string));
			foreach (PishProducePriority p in this.PishProducePriorities.Where(w => w.PishProducePriority_Title == title))
			{
				table.Rows.Add(p.PishProducePriority_ID, p.PishProducePriority_Title);
			}
			return table;
		}
	}
}
