// Stands in for the program's web services: the distribution service's ManageVisitor,
// ManageSetting, ManageFactor and ManageProduct APIs, answered from the companies, visitors and orders this
// server keeps. Every call carries the company's Token (CompanyID, UserName, Password), either
// as form fields or inside the JSON text of the form field Result.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalApiServer
{
    public class DistributionRoutes
    {
        private const string ErrorText = "خطا";
        private readonly Store store;

        public DistributionRoutes(Store store)
        {
            this.store = store;
        }

        private class Token
        {
            public long CompanyID { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        private class PasswordVisitors
        {
            public string PasswordBox { get; set; }
            public Token Token { get; set; }
        }

        private class WorksOfHours
        {
            public Token Token { get; set; }
            public long StartTime { get; set; }
            public long EndTime { get; set; }
        }

        private class SendFactor
        {
            public Token Token { get; set; }
            public long FactorID { get; set; }
        }

        private class SendProduct
        {
            public JObject Product { get; set; }
            public Token Token { get; set; }
        }

        private static Token FormToken(ApiRequest request)
        {
            long companyId;
            long.TryParse(request["CompanyID"], out companyId);
            return new Token { CompanyID = companyId, UserName = request["UserName"], Password = request["Password"] };
        }

        /// <summary>
        /// The form field Result holds the request as JSON text; null when it is missing or not
        /// JSON of that shape.
        /// </summary>
        private static T FromResult<T>(ApiRequest request) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(request["Result"] ?? "");
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// The company whose login the token carries, or null. Called with Sync held.
        /// </summary>
        private CompanyRecord Company(Token token)
        {
            if (token == null) return null;
            return store.Companies.FirstOrDefault(c => c.CompanyID == token.CompanyID && c.UserName == token.UserName && c.Password == token.Password);
        }

        private static ApiResponse Refused()
        {
            return ApiResponse.Json(401, ErrorText);
        }

        /// <summary>
        /// A list the callers read as a JSON string wrapping JSON: they cut the outer quotes off
        /// and undo the string escaping (the work hours reader drops every backslash) before
        /// parsing it.
        /// </summary>
        private static ApiResponse WrappedJson(object value)
        {
            return ApiResponse.Json(200, JsonConvert.SerializeObject(value));
        }

        /// <summary>
        /// POST api/ManageVisitor/CompanyValidate (form Token): the company's title as a JSON
        /// string, or "False" when no company has that login.
        /// </summary>
        public ApiResponse CompanyValidate(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                CompanyRecord company = Company(FormToken(request));
                return ApiResponse.Json(200, company == null ? "False" : company.Title ?? "");
            }
        }

        /// <summary>
        /// POST api/ManageVisitor/VisitorList (form Token): the company's visitors
        /// (VisitorID, UserName, Password, Title, HardwareAddress).
        /// </summary>
        public ApiResponse VisitorList(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                CompanyRecord company = Company(FormToken(request));
                if (company == null) return Refused();
                return WrappedJson(store.CompanyVisitors.Where(v => v.CompanyID == company.CompanyID).Select(v => new
                {
                    v.VisitorID,
                    v.UserName,
                    v.Password,
                    v.Title,
                    v.HardwareAddress
                }).ToList());
            }
        }

        /// <summary>
        /// POST api/ManageSetting/AndroidGetWorkHours (form Token): the saved working hours
        /// {StartTime, EndTime} as TimeSpan ticks, or an empty JSON string while none are saved.
        /// </summary>
        public ApiResponse AndroidGetWorkHours(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                CompanyRecord company = Company(FormToken(request));
                if (company == null) return Refused();
                if (company.StartTime == null && company.EndTime == null) return ApiResponse.Json(200, "");
                return WrappedJson(new { company.StartTime, company.EndTime });
            }
        }

        /// <summary>
        /// POST api/ManageSetting/SaveVisitorsPassword (form Result = {PasswordBox, Token}): the
        /// password becomes every visitor's of the company, as VisitorList then shows.
        /// </summary>
        public ApiResponse SaveVisitorsPassword(ApiRequest request, string id)
        {
            PasswordVisitors body = FromResult<PasswordVisitors>(request);
            lock (store.Sync)
            {
                CompanyRecord company = Company(body?.Token);
                if (company == null || body.PasswordBox == null) return Refused();
                List<CompanyVisitorRecord> visitors = store.CompanyVisitors.Where(v => v.CompanyID == company.CompanyID).ToList();
                foreach (CompanyVisitorRecord visitor in visitors)
                    visitor.Password = body.PasswordBox;
                store.Save();
                return ApiResponse.Json(200, "کلمه عبور " + visitors.Count + " ویزیتور ثبت شد");
            }
        }

        /// <summary>
        /// POST api/ManageSetting/SaveHoursWork (form Result = {Token, StartTime, EndTime}): keeps
        /// the hours that AndroidGetWorkHours then returns. The answer text is shown to the user.
        /// </summary>
        public ApiResponse SaveHoursWork(ApiRequest request, string id)
        {
            WorksOfHours body = FromResult<WorksOfHours>(request);
            lock (store.Sync)
            {
                CompanyRecord company = Company(body?.Token);
                if (company == null) return Refused();
                company.StartTime = body.StartTime;
                company.EndTime = body.EndTime;
                store.Save();
                return ApiResponse.Json(200, "ساعت کاری ثبت شد");
            }
        }

        /// <summary>
        /// POST api/ManageFactor/FactorList (form Token): the company's orders not yet taken in
        /// as pro-forma invoices, in the FactorViewModel shape.
        /// </summary>
        public ApiResponse FactorList(ApiRequest request, string id)
        {
            lock (store.Sync)
            {
                CompanyRecord company = Company(FormToken(request));
                if (company == null) return Refused();
                return WrappedJson(store.CompanyFactors.Where(f => f.CompanyID == company.CompanyID && !f.PishFactorSaved && f.Factor != null)
                    .Select(f => f.Factor).ToList());
            }
        }

        private CompanyFactorRecord FindFactor(SendFactor body, out CompanyRecord company)
        {
            company = Company(body?.Token);
            if (company == null) return null;
            long companyId = company.CompanyID;
            return store.CompanyFactors.FirstOrDefault(f => f.CompanyID == companyId && f.Factor != null && f.Factor.FactorID == body.FactorID);
        }

        /// <summary>
        /// POST api/ManageFactor/GetFactorDetail (form Result = {Token, FactorID}): the order's
        /// lines in the FactorDetailViewModel shape; 404 for an order the company does not have.
        /// </summary>
        public ApiResponse GetFactorDetail(ApiRequest request, string id)
        {
            SendFactor body = FromResult<SendFactor>(request);
            lock (store.Sync)
            {
                CompanyRecord company;
                CompanyFactorRecord factor = FindFactor(body, out company);
                if (company == null) return Refused();
                if (factor == null) return ApiResponse.Json(404, ErrorText);
                return WrappedJson(factor.Details ?? new List<FactorDetailView>());
            }
        }

        /// <summary>
        /// POST api/ManageFactor/PishFactor (form Result = {Token, FactorID}): marks the order as
        /// taken in, so FactorList no longer returns it. The answer text is listed to the user.
        /// </summary>
        public ApiResponse PishFactor(ApiRequest request, string id)
        {
            SendFactor body = FromResult<SendFactor>(request);
            lock (store.Sync)
            {
                CompanyRecord company;
                CompanyFactorRecord factor = FindFactor(body, out company);
                if (company == null) return Refused();
                if (factor == null) return ApiResponse.Json(404, ErrorText);
                factor.PishFactorSaved = true;
                factor.PishFactorDate = DateTime.Now;
                store.Save();
                return ApiResponse.Json(200, "فاکتور " + factor.Factor.FactorID + " به عنوان پیش فاکتور ثبت شد");
            }
        }

        /// <summary>
        /// POST api/ManageProduct/SaveProduct (form Result = {Product, Token}): keeps the product
        /// for the company's visitors, in place of the one with the same Product_ID.
        /// </summary>
        public ApiResponse SaveProduct(ApiRequest request, string id)
        {
            SendProduct body = FromResult<SendProduct>(request);
            lock (store.Sync)
            {
                CompanyRecord company = Company(body?.Token);
                if (company == null) return Refused();
                if (body.Product == null) return ApiResponse.Json(400, ErrorText);
                long productId = (long?)body.Product["Product_ID"] ?? 0;
                store.CompanyProducts.RemoveAll(p => p.CompanyID == company.CompanyID && p.ProductID == productId);
                store.CompanyProducts.Add(new CompanyProductRecord { CompanyID = company.CompanyID, ProductID = productId, Product = body.Product });
                store.Save();
                return ApiResponse.Json(200, "کالای " + body.Product["Product_Name"] + " ثبت شد");
            }
        }
    }
}
