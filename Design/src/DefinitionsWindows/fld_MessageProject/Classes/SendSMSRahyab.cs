/*
 * Talks to an HTTP SMS service whose base address comes from the SmsApiUrl app setting. The three
 * fields copy the line, user name and password from static values on ClassDataBaseAsan7. Each
 * method builds its own RestClient and request, so calls share nothing beyond those fields and can
 * run in any order. Send and charge calls hand back the raw response body. Receive1000 is the
 * shape that received-message JSON is deserialized into.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public class Receive1000
    {
        public int ID { get; set; }
        public string ToNumber { get; set; }
        public string FromNumber { get; set; }
        public string Body { get; set; }
        public System.DateTime setDate { get; set; }
        public bool isRead { get; set; }
        public System.DateTime? ReadTime { get; set; }
    }
    public class SendSMSRahyab
    {

        #region fileds
        /// <summary>
        /// These initializers run once, when an instance is created, so later changes to the static
        /// values on ClassDataBaseAsan7 do not reach an existing instance.
        /// </summary>
        string line = DataBase.ClassDataBaseAsan7.smsLine;
        string userName = DataBase.ClassDataBaseAsan7.smsUserName;
        string password = DataBase.ClassDataBaseAsan7.smsPassword;
        #endregion

        #region methods
        /// <summary>
        /// Sends the text to Receiver as form parameters, with min1 fixed at "0". The response body
        /// is returned unparsed, so callers must interpret whatever text the service replies with.
        /// </summary>
        public string Sms_Send(string text_to_send, string Receiver)
        {
            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);
            var request = new RestRequest("api/SMSsendList", Method.POST);
            request.AddParameter("userName", userName);
            request.AddParameter("password", password);
            request.AddParameter("smsNumber", line);
            request.AddParameter("message", text_to_send);
            request.AddParameter("destination", Receiver);
            request.AddParameter("isFlash", "false");
            request.AddParameter("min1", "0");
            var response = (RestResponse)client.Execute(request);
            var content = response.Content;
            return content;
        }
        /// <summary>
        /// Builds the same request as Sms_Send, except that min1 carries _Time as text; for
        /// example, _Time 15 is sent as "15".
        /// </summary>
        public string Sms_Send_with_Delay(string text_to_send, string Receiver, int _Time, string test)
        {
            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);
            var request = new RestRequest("api/SMSsendList", Method.POST);

            request.AddParameter("userName", userName);
            request.AddParameter("password", password);
            request.AddParameter("smsNumber", line);
            request.AddParameter("message", text_to_send);
            request.AddParameter("destination", Receiver);
            request.AddParameter("isFlash", "false");
            request.AddParameter("min1", _Time.ToString());
            var response = (RestResponse)client.Execute(request);
            var content = response.Content;

            return content;
        }
        public string SMS_Send_with_State(string _CustomerPostallCode, string StartLenght, string EndLenght, string text_to_send)
        {

            return "11112";
        }
        /// <summary>
        /// Asks for received messages on the line, sending no user name or password. Any failure in
        /// the request or in deserialization is caught, so the caller gets the empty list rather
        /// than an exception.
        /// </summary>
        public List<Receive1000> SMS_Get()
        {
            List<Receive1000> _Get1000SMS = new List<Receive1000>();
            try
            {
                var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);
                var request = new RestRequest("api/myreceivesms1000", Method.GET);
                request.AddParameter("smsNumber", line);
                var response = (RestResponse)client.Execute(request);
                var content = response.Content;
                // Only an exact "[]" body skips deserialization; any other text, including "[ ]",
                // is still passed to JsonConvert.
                if (content != "[]")
                {
                    _Get1000SMS = JsonConvert.DeserializeObject<List<Receive1000>>(content);
                }
            }
            catch (System.Exception)
            {
            }
            return _Get1000SMS;
        }
        /// <summary>
        /// Requests the account charge with the credentials and line, and returns the body text
        /// as-is without parsing.
        /// </summary>
        public string SMS_Price_ONSMS()
        {
            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);
            var request = new RestRequest("api/MyCharge", Method.GET);
            request.AddParameter("userName", userName);
            request.AddParameter("password", password);
            request.AddParameter("smsNumber", line);
            var response = (RestResponse)client.Execute(request);
            var content = response.Content;
            return content;
        }
        #endregion
    }
}
