// Stand-in for the outside Telegram messaging client library (telegram.csSendMessage). There is no
// Telegram service behind it: a message is never sent, and the stand-in only records (in the trace
// output) that it was not sent, so nothing reports a delivery that did not happen.
using System.Diagnostics;
using System.Threading.Tasks;

namespace telegram
{
    public class csSendMessage
    {
        /// <summary>
        /// Would send the file (fileAddress, shown as fileName) to the contact named by first and
        /// last name and phone number. Nothing is sent here: the task's result says so.
        /// </summary>
        public Task<string> SendMediaMessage(string firstName, string lastName, string number, string fileAddress, string fileName, int kind)
        {
            string result = string.Format("Not sent: no Telegram service is available (\"{0}\" to {1} {2}, {3}).",
                fileName, firstName, lastName, number);
            Trace.TraceWarning("telegram: " + result);
            return Task.FromResult(result);
        }
    }
}
