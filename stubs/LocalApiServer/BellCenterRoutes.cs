// Stands in for the program's web services: the partnership (call-center) server's
// BellQuestion, FactorOperation and ReceiveFactor APIs, answered from the visitors and the
// received invoices this server keeps.
using System;
using System.Linq;
using System.Text;

namespace LocalApiServer
{
    public class BellCenterRoutes
    {
        private readonly Store store;

        public BellCenterRoutes(Store store)
        {
            this.store = store;
        }

        private BellVisitorRecord FindByCoding(string id)
        {
            long coding;
            if (!long.TryParse(id, out coding)) return null;
            return store.Visitors.FirstOrDefault(v => v.Coding == coding);
        }

        /// <summary>
        /// POST api/BellQuestion/VisitorFullName/{coding}: the visitor's name and family as a JSON
        /// string; an unknown coding answers 404 with an empty body.
        /// </summary>
        public ApiResponse VisitorFullName(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                BellVisitorRecord visitor = FindByCoding(id);
                if (visitor == null) return ApiResponse.Text(404, "");
                return ApiResponse.Json(200, visitor.Visitor_Name + " " + visitor.Visitor_Family);
            }
        }

        /// <summary>
        /// POST api/BellQuestion/Visitorid/{coding}: the visitor's id as a bare number, 0 (404)
        /// when the coding is unknown.
        /// </summary>
        public ApiResponse VisitorId(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                BellVisitorRecord visitor = FindByCoding(id);
                if (visitor == null) return ApiResponse.Json(404, 0);
                return ApiResponse.Json(200, visitor.Visitor_Id);
            }
        }

        /// <summary>
        /// POST api/BellQuestion/ValidateVisitor?VisitorID=..&amp;Password=..: the password comes
        /// Base64 encoded from its UTF-16 bytes; answers true or false.
        /// </summary>
        public ApiResponse ValidateVisitor(ApiRequest request, string id)
        {
            int visitorId;
            string password;
            try
            {
                password = Encoding.Unicode.GetString(Convert.FromBase64String(request["Password"] ?? "")).Replace("\0", "");
            }
            catch (FormatException)
            {
                return ApiResponse.Json(200, false);
            }
            if (!int.TryParse(request["VisitorID"], out visitorId) || visitorId <= 0)
                return ApiResponse.Json(200, false);
            lock (store.Sync)
            {
                BellVisitorRecord visitor = store.Visitors.FirstOrDefault(v => v.Visitor_Id == visitorId);
                return ApiResponse.Json(200, visitor != null && visitor.Visitor_Password == password);
            }
        }

        /// <summary>
        /// POST api/BellQuestion/GetVisitor/{coding}: a JSON string holding the JSON array of the
        /// coding's visitors (Visitor_Id, Visitor_Name, Visitor_Family, Visitor_Sales_Percent);
        /// the caller cuts the quotes and brackets off and reads the one object. An unknown
        /// coding answers 404 with an empty body.
        /// </summary>
        public ApiResponse GetVisitor(ApiRequest request, string id)
        {
            long coding;
            if (!long.TryParse(id, out coding)) return ApiResponse.Text(404, "");
            lock (store.Sync)
            {
                var visitors = store.Visitors.Where(v => v.Coding == coding).Select(v => new
                {
                    v.Visitor_Id,
                    v.Visitor_Name,
                    v.Visitor_Family,
                    v.Visitor_Sales_Percent
                }).ToList();
                if (visitors.Count == 0) return ApiResponse.Text(404, "");
                return ApiResponse.Json(200, Newtonsoft.Json.JsonConvert.SerializeObject(visitors));
            }
        }

        /// <summary>
        /// POST api/FactorOperation/GetFactorID/{visitorId}: the highest client invoice id
        /// received from that visitor, 0 when none has come yet.
        /// </summary>
        public ApiResponse GetFactorId(ApiRequest request, string id)
        {
            int visitorId;
            if (!int.TryParse(id, out visitorId)) return ApiResponse.Json(400, 0);
            lock (store.Sync)
            {
                int last = store.ReceivedFactors.Where(f => f.Factor_VisitorID == visitorId && f.Factor_ID.HasValue)
                    .Select(f => f.Factor_ID.Value).DefaultIfEmpty(0).Max();
                return ApiResponse.Json(200, last);
            }
        }

        /// <summary>
        /// POST api/ReceiveFactor/Receive with the invoice's fields as a form: stores it (a second
        /// send of the same visitor's invoice id replaces the first) and answers the server's id
        /// of the stored row. A row without an invoice id or from an unknown visitor is refused
        /// with 0.
        /// </summary>
        public ApiResponse Receive(ApiRequest request, string id)
        {
            int? factorId = Int(request["Factor_ID"]);
            int? visitorId = Int(request["Factor_VisitorID"]);
            if (factorId == null || visitorId == null) return ApiResponse.Json(400, 0);
            lock (store.Sync)
            {
                if (!store.Visitors.Any(v => v.Visitor_Id == visitorId)) return ApiResponse.Json(400, 0);
                ReceivedFactorRecord row = store.ReceivedFactors.FirstOrDefault(f => f.Factor_VisitorID == visitorId && f.Factor_ID == factorId);
                if (row == null)
                {
                    row = new ReceivedFactorRecord { ServerID = store.ReceivedFactors.Select(f => f.ServerID).DefaultIfEmpty(0).Max() + 1 };
                    store.ReceivedFactors.Add(row);
                }
                row.ReceivedAt = DateTime.Now;
                row.Factor_ID = factorId;
                row.Factor_VisitorID = visitorId;
                row.Factor_FactorDate = request["Factor_FactorDate"];
                row.FactorNumber = request["FactorNumber"];
                row.Factor_ReferID = Int(request["Factor_ReferID"]);
                row.Factor_CustomerID = Int(request["Factor_CustomerID"]);
                row.Factor_TotalAmount = request["Factor_TotalAmount"];
                row.FactorDetail_ReferFactoDetailID = Int(request["FactorDetail_ReferFactoDetailID"]);
                row.FactorDetail_Fee = request["FactorDetail_Fee"];
                row.FactorDetail_ProductID = Int(request["FactorDetail_ProductID"]) ?? 0;
                row.FactorDetail_TotalAmount = request["FactorDetail_TotalAmount"];
                row.MobileNumber = request["MobileNumber"];
                row.customerName = request["customerName"];
                row.customerFamily = request["customerFamily"];
                store.Save();
                return ApiResponse.Json(200, row.ServerID);
            }
        }

        private static int? Int(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : (int?)null;
        }
    }
}
