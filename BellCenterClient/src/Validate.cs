/*
 * Wraps four POST calls to the BellQuestion API, each on a fresh RestClient built from ApiAddress.
 * Three send the visitor's Coding as a URL segment and return either the raw body or an int parsed
 * from it. ValidateVisitor instead sends ID and password in the query string and parses a boolean.
 * No state is kept between calls.
 */
using RestSharp;
using System;

namespace BellCenterClient
{
    public class Validate
    {
        public string GetVisitorFullName(string ApiAddress, long Coding)
        {
            var client = new RestClient(ApiAddress);
            var request = new RestRequest("api/BellQuestion/VisitorFullName/{id}", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };
            request.AddParameter("id", Coding, ParameterType.UrlSegment);
            // execute the request
            IRestResponse response = client.Execute(request);
            // Only a null body raises; an empty body is returned unchanged to the caller.
            if (response.Content == null) throw new Exception(response.ErrorMessage);
            return response.Content;
        }

        public int GetVisitorID(string ApiAddress, long Coding)
        {
            int visitorID = 0;
            var client = new RestClient(ApiAddress);
            var request = new RestRequest("api/BellQuestion/Visitorid/{id}", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };
            request.AddParameter("id", Coding, ParameterType.UrlSegment);
            IRestResponse response = client.Execute(request);
            if (response.Content == null) throw new Exception(response.ErrorMessage);
            // Content that is not a number leaves visitorID at 0 rather than throwing.
            int.TryParse(response.Content, out visitorID);
            return visitorID;
        }

        public bool ValidateVisitor(string ApiAddress, int VisitorID, string Password)
        {
            var client = new RestClient(ApiAddress);
            // The password is percent-escaped so characters such as & or = cannot split the query;
            // null is sent as an empty value.
            var combinedData = string.Format("api/BellQuestion/ValidateVisitor?VisitorID={0}&Password={1}", VisitorID, Uri.EscapeDataString(Password ?? string.Empty));
            var request = new RestRequest(combinedData, Method.POST);
            var valResult = client.Execute(request);
            // Boolean.Parse accepts only "True" or "False" (case-insensitive); any other body,
            // including a null Content, throws here.
            bool result = Boolean.Parse(valResult.Content);
            return result;
        }

        public string GetVisitor(string ApiAddress, long Coding)
        {
            var client = new RestClient(ApiAddress);
            var request = new RestRequest("api/BellQuestion/GetVisitor/{id}", Method.POST)
            {
                RequestFormat = DataFormat.Json
            };
            request.AddParameter("id", Coding, ParameterType.UrlSegment);
            IRestResponse response = client.Execute(request);
            if (response.Content == null) throw new Exception(response.ErrorMessage);
            return response.Content;
        }

    }
}
