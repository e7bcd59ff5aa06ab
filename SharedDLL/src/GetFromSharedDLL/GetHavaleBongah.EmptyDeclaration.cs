using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah.ReportBongah;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
    }
}
