using System.IO;
using System.Net;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using SharedDLL.fld_ControlClass;
using Xunit;

namespace AccountingTests
{
    // The SMS sender and the send-to-service request against the local replacement server (stubs/LocalApiServer).
    public class SmsAndProductRoutesTests
    {
        [Fact]
        public void SentSmsGetsATrackingCodeTheProgramDoesNotReadAsAnError()
        {
            string api = BellCenterClientTests.StartServer("{\"SmsAccounts\":[{\"UserName\":\"u\",\"Password\":\"p\",\"Line\":\"3000\",\"Balance\":100,\"PersianPrice\":10,\"EnglishPrice\":10}]}", out string data);
            // The request the program's senders (SendSMSRahyab.Sms_Send, PrintClasses.SMS.SendSMS) build; their
            // sender fields come from ClassDataBaseAsan7, whose WPF resources Mono can't load.
            string Send(string password)
            {
                var request = new RestRequest("api/SMSsendList", Method.POST);
                request.AddParameter("userName", "u");
                request.AddParameter("password", password);
                request.AddParameter("smsNumber", "3000");
                request.AddParameter("message", "salam");
                request.AddParameter("destination", "09120000000");
                request.AddParameter("isFlash", "false");
                request.AddParameter("min1", "0");
                return new RestClient(api).Execute(request).Content;
            }

            // csAllMethod.StateSendMessage reads -100..-1 and 1..108 as gateway errors.
            Assert.True(long.Parse(Send("p")) > 108);
            Assert.Equal("-1", Send("wrong"));
        }

        [Fact]
        public void SendToServiceKeepsTheProductForTheCompany()
        {
            string data;
            string api = BellCenterClientTests.StartServer("{\"Companies\":[{\"CompanyID\":1,\"UserName\":\"c\",\"Password\":\"p\",\"Title\":\"T\"}]}", out data);
            // The request ucSendToService builds for each product.
            RestRequest Request(Token token)
            {
                var request = new RestRequest("api/ManageProduct/SaveProduct", Method.POST);
                request.AddObject(new ObjectSerialized { Result = JsonConvert.SerializeObject(new ProductViewModel { Product = new csProduct { Product_ID = 7, Product_Name = "Pen" }, Token = token }) });
                return request;
            }
            var client = new RestClient(api);

            Assert.Equal(HttpStatusCode.OK, client.Execute(Request(new Token { CompanyID = 1, UserName = "c", Password = "p" })).StatusCode);
            Assert.Equal(HttpStatusCode.OK, client.Execute(Request(new Token { CompanyID = 1, UserName = "c", Password = "p" })).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, client.Execute(Request(new Token { CompanyID = 1, UserName = "c", Password = "x" })).StatusCode);

            JArray products = (JArray)JObject.Parse(File.ReadAllText(data))["CompanyProducts"];
            Assert.Single(products);
            Assert.Equal("Pen", (string)products[0]["Product"]["Product_Name"]);
        }
    }
}
