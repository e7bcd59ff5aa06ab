namespace AccountingDataContext
{
    public partial class Storage
    {
       
    }
}
