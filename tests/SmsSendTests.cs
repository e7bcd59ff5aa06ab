using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AccountingTests
{
    // The program's SMS sender against the local replacement gateway (stubs/LocalApiServer), at the
    // address of the program's SmsApiUrl setting.
    public class SmsSendTests
    {
        [Fact]
        public void A_sent_sms_gets_a_tracking_code_the_program_reads_as_sent()
        {
            string records = "{\"SmsAccounts\":[{\"UserName\":\"u\",\"Password\":\"p\",\"Line\":\"3000\",\"Balance\":100,\"PersianPrice\":10,\"EnglishPrice\":10}]}";
            BellCenterClientTests.StartServer(records, out string data, new Uri(ConfigurationManager.AppSettings["SmsApiUrl"]).Port);
            // The sender's field initializers copy the line and login from ClassDataBaseAsan7, whose
            // initialisation reads WPF's Application (not under Mono): it is made without them and
            // given the account's here.
            var sender = (SendSMSRahyab)FormatterServices.GetUninitializedObject(typeof(SendSMSRahyab));
            foreach (var field in new[] { Tuple.Create("line", "3000"), Tuple.Create("userName", "u"), Tuple.Create("password", "p") })
                typeof(SendSMSRahyab).GetField(field.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sender, field.Item2);

            string code = sender.Sms_Send("salam", "09120000000");

            // csAllMethod.StateSendMessage reads each code it names as an error and any other as sent
            // (its texts go through the translator, which reaches WPF types: its codes are read from its IL).
            Module design = typeof(SendSMSRahyab).Module;
            Assert.DoesNotContain(code, CreateDatabaseTests.Operands(design, "StateSendMessage", design.ResolveString, 0x72));
            JToken sms = JObject.Parse(File.ReadAllText(data))["SmsMessages"].Single();
            Assert.Equal(code, (string)sms["ID"]);
            Assert.Equal("09120000000", (string)sms["ToNumber"]);
            Assert.Equal("salam", (string)sms["Body"]);

            // Two quick sends on one PrintClasses sender each reach the gateway with their own text
            // and number, though each is sent on its own thread.
            var quick = (PrintClasses.SMS.SendSMS)FormatterServices.GetUninitializedObject(typeof(PrintClasses.SMS.SendSMS));
            foreach (var field in new[] { Tuple.Create("line", (object)"3000"), Tuple.Create("userName", (object)"u"), Tuple.Create("password", (object)"p"), Tuple.Create("obj", new object()) })
                typeof(PrintClasses.SMS.SendSMS).GetField(field.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(quick, field.Item2);
            quick.Send("first", "09120000001");
            quick.Send("second", "09120000002");
            string[] sent = new string[0];
            for (int i = 0; i < 100 && sent.Length < 3; i++)
            {
                System.Threading.Thread.Sleep(100);
                try { sent = JObject.Parse(File.ReadAllText(data))["SmsMessages"].Select(m => (string)m["ToNumber"] + " " + (string)m["Body"]).ToArray(); }
                catch (Exception) { }
            }
            Assert.Contains("09120000001 first", sent);
            Assert.Contains("09120000002 second", sent);
        }

        [Fact]
        public void An_eleven_digit_0902_mobile_is_the_number_a_message_is_sent_to()
        {
            // The senders send to a contact's SendNumber: its first field that is a mobile number.
            Assert.Equal("09021234567", new csManageMessage { Mobile = "09021234567" }.SendNumber);
        }
    }
}
