// Stand-in for WPFTaskbarNotifier (NotifyObject): one notice, a title and a message.
namespace WPFTaskbarNotifier
{
    public class NotifyObject
    {
        public NotifyObject(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; set; }

        public string Message { get; set; }
    }
}
