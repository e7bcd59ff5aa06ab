// Stands in for the program's web services: sends each request to the route that answers it.
using System;
using System.Collections.Generic;

namespace LocalApiServer
{
    public class Router
    {
        private readonly Dictionary<string, Route> routes = new Dictionary<string, Route>(StringComparer.OrdinalIgnoreCase);

        private class Route
        {
            public string Method;
            public bool TakesId;
            public Func<ApiRequest, string, ApiResponse> Handler;
        }

        public Router(Store store)
        {
            BellCenterRoutes bell = new BellCenterRoutes(store);
            Add("POST", "api/BellQuestion/VisitorFullName", true, bell.VisitorFullName);
            Add("POST", "api/BellQuestion/Visitorid", true, bell.VisitorId);
            Add("POST", "api/BellQuestion/ValidateVisitor", false, bell.ValidateVisitor);
            Add("POST", "api/BellQuestion/GetVisitor", true, bell.GetVisitor);
            Add("POST", "api/FactorOperation/GetFactorID", true, bell.GetFactorId);
            Add("POST", "api/ReceiveFactor/Receive", false, bell.Receive);

            DistributionRoutes distribution = new DistributionRoutes(store);
            Add("POST", "api/ManageVisitor/CompanyValidate", false, distribution.CompanyValidate);
            Add("POST", "api/ManageVisitor/VisitorList", false, distribution.VisitorList);
            Add("POST", "api/ManageSetting/AndroidGetWorkHours", false, distribution.AndroidGetWorkHours);
            Add("POST", "api/ManageSetting/SaveVisitorsPassword", false, distribution.SaveVisitorsPassword);
            Add("POST", "api/ManageSetting/SaveHoursWork", false, distribution.SaveHoursWork);
            Add("POST", "api/ManageFactor/FactorList", false, distribution.FactorList);
            Add("POST", "api/ManageFactor/GetFactorDetail", false, distribution.GetFactorDetail);
            Add("POST", "api/ManageFactor/PishFactor", false, distribution.PishFactor);
            Add("POST", "api/ManageProduct/SaveProduct", false, distribution.SaveProduct);

            SmsGatewayRoutes sms = new SmsGatewayRoutes(store);
            Add("POST", "api/SMSsendList", false, sms.SendList);
            Add("GET", "api/myreceivesms1000", false, sms.Receive);
            Add("GET", "api/MyCharge", false, sms.Charge);
        }

        private void Add(string method, string path, bool takesId, Func<ApiRequest, string, ApiResponse> handler)
        {
            routes[path] = new Route { Method = method, TakesId = takesId, Handler = handler };
        }

        /// <summary>
        /// A route with an id takes it as the last path segment (api/Controller/Action/{id}).
        /// </summary>
        public ApiResponse Handle(ApiRequest request)
        {
            Route route;
            string id = null;
            if (!routes.TryGetValue(request.Path, out route))
            {
                int slash = request.Path.LastIndexOf('/');
                if (slash < 0 || !routes.TryGetValue(request.Path.Substring(0, slash), out route) || !route.TakesId)
                    return ApiResponse.Json(404, "No route " + request.Path);
                id = request.Path.Substring(slash + 1);
            }
            else if (route.TakesId)
            {
                return ApiResponse.Json(404, "No id in " + request.Path);
            }
            if (route.Method != request.Method)
                return ApiResponse.Json(405, request.Method + " is not allowed on " + request.Path);
            return route.Handler(request, id);
        }
    }
}
