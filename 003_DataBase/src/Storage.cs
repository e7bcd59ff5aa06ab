namespace DataBase
{
    public partial class Storage
    {
       
    }
}
