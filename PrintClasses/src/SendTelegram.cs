/*
 * Sends a PDF file by Telegram through telegram.csSendMessage, either to a number given directly
 * or to the visitor linked to a customer. Each send runs on its own thread, and a static lock
 * makes sends from all instances run one at a time.
 */
using System;
using System.Linq;
using System.Threading;
using AccountingDataContext;
using SharedDLL;
using DataBase.Class;
using System.IO;
using System.Data.SqlClient;

namespace PrintClasses
{
    /// <summary>
    /// Each call hands its own values to the thread it starts, so one instance reused before that
    /// thread runs still sends each call's values.
    /// </summary>
    public class SendTelegram
    {
        static object mylock = new object();

        /// <summary>
        /// A blank number returns without sending; otherwise the call returns at once and the file
        /// is read later on the new thread.
        /// </summary>
        public void SendPDF(string _firstName, string _lastName, string _number,
            string _FileAddress, string _FileName)
        {
            if (_number.Trim() == string.Empty) return;
            Thread b = new Thread(() => SendMedia(_firstName, _lastName, _number, _FileAddress, _FileName));
            b.Start();
        }

        public void SendPDF_to_CustomVisitor(long CustomerCode,
           string _FileAddress, string _FileName)
        {
            string firstName = null, lastName = null, number = null;
            using (AccountingDataContextDataContext _db = new
                SharedDLL.DatabaseContext.
                GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // Matches the customer code only among rows whose Customer_Recycle is false or
                // null.
                var _customer = _db.Customers.Where(p => p.Customer_CustomerCode
                    == CustomerCode && (p.Customer_Recycle == false ||
                    p.Customer_Recycle == null)).FirstOrDefault();

                // A customer that is missing, recycled or has no visitor leaves the name and
                // number empty, so nothing is sent.
                if (_customer != null && _customer.Visitor != null)
                {
                    firstName = _customer.Visitor.Visitor_Name;
                    lastName = _customer.Visitor.Visitor_Family;
                    number = _customer.Visitor.Visitor_Mobile;
                }
            }

            if (number == null || number.Trim() == string.Empty) return;
            Thread b = new Thread(() => SendMedia(firstName, lastName, number, _FileAddress, _FileName));
            b.Start();
        }

        private void SendMedia(string firstName, string lastName, string number,
            string FileAddress, string FileName)
        {
            // The lock is held through the 20-second sleep, so queued sends go out at least 20
            // seconds apart and each waiting thread blocks until its turn.
            lock (mylock)
            {
                telegram.csSendMessage _Send = new telegram.csSendMessage();
                _Send.SendMediaMessage(firstName, lastName, number, FileAddress, FileName, 1);
                Thread.Sleep(20000);
            }
        }

        /// <summary>
        /// Sends read the file later on their own threads, so deleting it right after SendPDF
        /// returns can remove it before it is sent.
        /// </summary>
        public void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}
