/*
 * Posts a FactorObject to the server's receive endpoint, with its public properties added as
 * request parameters by AddObject, and returns the integer ID the server replies with.
 */
using RestSharp;
using SharedDLL.DocumentEngine.BellCenter;
using System;
namespace BellCenterClient
{
    public class csQueueSend
    {
        public int SendFactorToServer(string _apiAddress, FactorObject _FactorObject)
        {
            int lastID = 0;
            var client = new RestClient(_apiAddress);
            var request = new RestRequest("api/ReceiveFactor/Receive", Method.POST);
            request.AddObject(_FactorObject);
            IRestResponse response = client.Execute(request);
            if (response.Content == null) throw new Exception(response.ErrorMessage);
            // A body that is not an integer yields 0.
            int.TryParse(response.Content, out lastID);
            return lastID;
        }
    }
}
