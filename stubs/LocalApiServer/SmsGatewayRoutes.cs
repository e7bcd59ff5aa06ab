// Stands in for the program's web services: the SMS gateway's SMSsendList, myreceivesms1000 and
// MyCharge APIs. It delivers nothing to any phone: a message is kept here, charged to the
// sender's credit, and read back by the line it was addressed to. Answers are the gateway's
// plain text codes (-1 wrong login, -2 no receiver or empty text, -3 not enough credit, -15 the
// login has no right to the line). Tracking codes start at FirstTrackingCode, above every
// error code the program reads from a gateway (csAllMethod.StateSendMessage), so a new send is
// never taken for an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LocalApiServer
{
    public class SmsGatewayRoutes
    {
        private const int FirstTrackingCode = 100000;
        private readonly Store store;

        public SmsGatewayRoutes(Store store)
        {
            this.store = store;
        }

        /// <summary>
        /// The account for the login and line, or the error code to answer. Called with Sync
        /// held.
        /// </summary>
        private SmsAccountRecord Account(ApiRequest request, out string error)
        {
            error = null;
            SmsAccountRecord account = store.SmsAccounts.FirstOrDefault(a => a.UserName == request["userName"] && a.Password == request["password"]);
            if (account == null)
                error = "-1";
            else if (account.Line != request["smsNumber"])
                error = "-15";
            return error == null ? account : null;
        }

        /// <summary>
        /// POST api/SMSsendList (form userName, password, smsNumber, message, destination with
        /// one or more numbers split by commas, isFlash, min1 = minutes to wait before the
        /// message is due). Charges one message price per receiver (the Persian price when the
        /// text has any non-Latin letter) and answers the tracking codes, one per receiver,
        /// split by commas. An account without credit for them all is refused with -3.
        /// </summary>
        public ApiResponse SendList(ApiRequest request, string id)
        {
            string message = request["message"] ?? "";
            List<string> receivers = (request["destination"] ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
            int delay;
            int.TryParse(request["min1"], out delay);
            bool flash;
            bool.TryParse(request["isFlash"], out flash);
            lock (store.Sync)
            {
                string error;
                SmsAccountRecord account = Account(request, out error);
                if (account == null) return ApiResponse.Text(200, error);
                if (receivers.Count == 0 || message.Trim().Length == 0) return ApiResponse.Text(200, "-2");
                long price = message.Any(c => c > 127) ? account.PersianPrice : account.EnglishPrice;
                long cost = price * receivers.Count;
                if (account.Balance <= 0 || account.Balance < cost) return ApiResponse.Text(200, "-3");

                account.Balance -= cost;
                int nextId = store.SmsMessages.Select(m => m.ID).DefaultIfEmpty(FirstTrackingCode - 1).Max();
                DateTime due = DateTime.Now.AddMinutes(Math.Max(delay, 0));
                List<int> codes = new List<int>();
                foreach (string receiver in receivers)
                {
                    SmsMessageRecord sms = new SmsMessageRecord
                    {
                        ID = ++nextId,
                        FromNumber = account.Line,
                        ToNumber = receiver,
                        Body = message,
                        setDate = due,
                        IsFlash = flash
                    };
                    store.SmsMessages.Add(sms);
                    codes.Add(sms.ID);
                }
                store.Save();
                return ApiResponse.Text(200, string.Join(",", codes));
            }
        }

        /// <summary>
        /// GET api/myreceivesms1000?smsNumber=..: the due, unread messages addressed to the line
        /// (ID, ToNumber, FromNumber, Body, setDate, isRead, ReadTime) as a JSON array, "[]" when
        /// there are none. Each message is returned once: it is marked read as it goes out.
        /// </summary>
        public ApiResponse Receive(ApiRequest request, string id)
        {
            string line = request["smsNumber"] ?? "";
            lock (store.Sync)
            {
                DateTime now = DateTime.Now;
                List<SmsMessageRecord> due = store.SmsMessages.Where(m => !m.isRead && m.ToNumber == line && m.setDate <= now).ToList();
                var answer = due.Select(m => new { m.ID, m.ToNumber, m.FromNumber, m.Body, m.setDate, m.isRead, m.ReadTime }).ToList();
                foreach (SmsMessageRecord sms in due)
                {
                    sms.isRead = true;
                    sms.ReadTime = now;
                }
                if (due.Count > 0) store.Save();
                return ApiResponse.Json(200, answer);
            }
        }

        /// <summary>
        /// GET api/MyCharge?userName=..&amp;password=..&amp;smsNumber=..: "englishPrice~persianPrice~credit"
        /// of the account, in rials.
        /// </summary>
        public ApiResponse Charge(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                string error;
                SmsAccountRecord account = Account(request, out error);
                if (account == null) return ApiResponse.Text(200, error);
                return ApiResponse.Text(200, string.Join("~",
                    account.EnglishPrice.ToString(CultureInfo.InvariantCulture),
                    account.PersianPrice.ToString(CultureInfo.InvariantCulture),
                    account.Balance.ToString(CultureInfo.InvariantCulture)));
            }
        }
    }
}
