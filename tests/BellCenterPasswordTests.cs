/*
 * Checks that visitor validation takes the Base64 password text with its plus, slash and equals
 * signs unchanged, against a served list holding one visitor, id 5.
 */
using BellCenterClient;
using Xunit;

namespace AccountingTests
{
    public class BellCenterPasswordTests
    {
        [Fact]
        public void ValidateVisitor_sends_an_encoded_password_with_plus_slash_and_equals_intact()
        {
            string api = BellCenterClientTests.StartServer("{\"Visitors\":[{\"Coding\":1002,\"Visitor_Id\":5,\"Visitor_Name\":\"Sara\",\"Visitor_Family\":\"Amini\",\"Visitor_Password\":\"\u00f8?\"}]}", out string data);

            // "+AA/AA==" is the Base64 of the UTF-16 bytes of "\u00f8?".
            Assert.True(new Validate().ValidateVisitor(api, 5, "+AA/AA=="));
            // The same text with a space in place of the plus is rejected.
            Assert.False(new Validate().ValidateVisitor(api, 5, " AA/AA=="));
            Assert.False(new Validate().ValidateVisitor(api, 6, "+AA/AA=="));
        }
    }
}
