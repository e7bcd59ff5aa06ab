namespace Distribution1.ViewModel
{
    /// <summary>
    /// Row shape of the VisitorList response, bound directly to grdVisitors.
    /// </summary>
    public class CompanyVisitors
    {
        public long VisitorID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string HardwareAddress { get; set; }
    }
}
