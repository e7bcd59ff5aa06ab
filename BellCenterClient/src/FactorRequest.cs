/*
 * Asks the server at ApiAddress for a factor ID, sending VisitorID as a URL segment of a POST, and
 * returns the reply as an int.
 */
using RestSharp;
using System;

namespace BellCenterClient
{
    public class FactorRequest
    {
        public int GetLastFactorID(string ApiAddress, int VisitorID)
        {
            var FactorID = 0;
            var client = new RestClient(ApiAddress);
            var request = new RestRequest("api/FactorOperation/GetFactorID/{id}", Method.POST);
            request.AddParameter("id", VisitorID, ParameterType.UrlSegment);

            IRestResponse response = client.Execute(request);
            if (response.Content == null) throw new Exception(response.ErrorMessage);
            // TryParse leaves FactorID at 0 for any non-integer body, so 0 means either no factor
            // or an unreadable reply.
            int.TryParse(response.Content, out FactorID);
            return FactorID;
        }

    }
}
