/*
 * Sends a text message through an HTTP SMS service with RestSharp, posting account fields, sender
 * line, message and destination to api/SMSsendList at the URL from the SmsApiUrl app setting. Send
 * posts on a new thread and ignores the reply; Send_with_Delay posts on the calling thread and
 * returns the reply body.
 */
using System;
using System.Threading;
using RestSharp;
using DataBase;
using SharedDLL;

namespace PrintClasses.SMS
{
    public class SendSMS
    {
        /// <summary>
        /// Read from ClassDataBaseAsan7 when the instance is created, so later changes to those
        /// static values reach only instances created afterwards.
        /// </summary>
        string line = ClassDataBaseAsan7.smsLine;
        string userName = ClassDataBaseAsan7.smsUserName;
        string password = ClassDataBaseAsan7.smsPassword;
        Object obj = new Object();

        /// <summary>
        /// Returns as soon as the thread starts; the catch covers only creating and starting it,
        /// since the request itself runs on the new thread.
        /// </summary>
        public void Send(string _text_to_send, String _Receiver)
        {
            try
            {
                // The thread is handed this call's text and receiver, so a second quick call on
                // the same instance cannot change the message the first one sends.
                lock (obj)
                {
                    Thread myThread = new Thread(() => mySend(_text_to_send, _Receiver));
                    myThread.Start();
                }
            }
            catch (Exception s)
            {
                SharedDLL.ClassExceptions.exeption(s, "");
            }
        }

        void mySend(string text_to_send, String Receiver)
        {
            RestClient restClient;
            restClient = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);

            RestRequest restRequest = new RestRequest("api/SMSsendList", Method.POST);
            restRequest.AddParameter("userName", userName);
            restRequest.AddParameter("password", password);
            restRequest.AddParameter("smsNumber", line);
            restRequest.AddParameter("message", text_to_send);
            restRequest.AddParameter("destination", Receiver);
            restRequest.AddParameter("isFlash", "false");
            // min1 is sent as 0 here, whereas Send_with_Delay passes its _Time value.
            restRequest.AddParameter("min1", "0");

            var responsse = restClient.Execute(restRequest);
            var content = responsse.Content;
        }

        /// <summary>
        /// Blocks until the service answers and returns the response body as text.
        /// </summary>
        public string Send_with_Delay(string text_to_send, String Receiver, int _Time)
        {
            RestClient restClient;
            restClient = new RestClient(System.Configuration.ConfigurationManager.AppSettings["SmsApiUrl"]);

            RestRequest restRequest = new RestRequest("api/SMSsendList", Method.POST);
            restRequest.AddParameter("userName", userName);
            restRequest.AddParameter("password", password);
            restRequest.AddParameter("smsNumber", line);
            restRequest.AddParameter("message", text_to_send);
            restRequest.AddParameter("destination", Receiver);
            restRequest.AddParameter("isFlash", "false");
            restRequest.AddParameter("min1", _Time.ToString());

            var responsse = restClient.Execute(restRequest);
            var content = responsse.Content;

            return content;
        }
    }
}
