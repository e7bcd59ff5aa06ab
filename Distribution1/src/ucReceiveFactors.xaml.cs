/*
 * Fetches a visitor's factor list from a web API, shows it in a grid, and then saves each listed
 * factor as a local pish factor with its detail lines. The fetch button starts ReceiveFactor on a
 * new thread. That thread posts the visitor credentials, parses the returned JSON and adds
 * customer names from the accounting database. It then hands the rows to the grid through the
 * Dispatcher and enables the save button. The save handler runs on the UI thread and, for each
 * factor, requests its details, maps each line into a ClassFactorDetail, stores it through
 * InsertEditFactor, records the location and reports back to the service. The grid's ItemsSource
 * is the state the two steps share: saving requires it to be set and clears it at the end, so a
 * fetch must come before each save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using DevExpress.Xpf.Grid;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Distribution1
{
    /// <summary>
    /// Interaction logic for ucReceiveFactors.xaml
    /// </summary>
    public partial class ucReceiveFactors : UserControl
    {
        /// <summary>
        /// Supplies the title and text of every message box below; each call passes a key together
        /// with a Persian text.
        /// </summary>
        private csLanguageManage Lang=new csLanguageManage();
        #region Constructor
        public ucReceiveFactors()
        {
            InitializeComponent();
        }

        #endregion

        #region Method

        /// <summary>
        /// Runs off the UI thread, started from BtnReceiveFactor_OnClick, so every control update
        /// goes through that control's Dispatcher. Nothing is requested unless a visitor company ID
        /// above zero is set. Any exception from the request, the parsing or the database ends in
        /// the single communication-failure message in the catch.
        /// </summary>
        public void ReceiveFactor()
        {
            try
            {
                if (SharedClassStatic.VisitorCompanyID > 0)
                {
                    // The token is built from the visitor credentials held in the shared static
                    // settings; the save handler sends the same three fields again with every
                    // request it makes.
                    Token _Token = new Token()
                    {
                        CompanyID = SharedClassStatic.VisitorCompanyID,
                        Password = SharedClassStatic.VisitorPassword,
                        UserName = SharedClassStatic.VisitorUserName
                    };


                    RestClient _RestClient = new RestClient(Setting.ApiUrl);
                        RestRequest _RestRequest = new RestRequest("api/ManageFactor/FactorList", Method.POST);
                        // AddObject sends the token's public properties as separate request
                        // parameters, unlike the detail and notification requests in the save
                        // handler, which send one serialized JSON string wrapped in
                        // ObjectSerialized.
                        _RestRequest.AddObject(_Token);
                        // The status code is not checked here; a non-OK reply goes on to the
                        // parsing below, and if its content is not the expected wrapped list it
                        // ends in the catch.
                        var _RestResponse = _RestClient.Execute(_RestRequest);
                        // The content is expected to arrive as a JSON string wrapping the list, so
                        // the outer quote characters are cut off and the string escaping undone
                        // before it is parsed as a list. Content shorter than two
                        // characters makes Substring throw, which the catch below reports as a
                        // failure to reach the service.
                        string result=_RestResponse.Content.Substring(1,_RestResponse.Content.Length-2);
                        // The string escaping is undone, keeping any escapes that belong to the
                        // data itself.
                        result=JsonConvert.DeserializeObject<string>("\"" + result + "\"");
                        // Dispatcher.Invoke blocks this worker thread until the UI thread has
                        // added the line, so the status lines appear in the order they are written
                        // here.
                        lstResult.Dispatcher.Invoke(() => lstResult.Items.Add("پایان ارتباط با سرویس"));
                        // If the unwrapped content is the JSON literal null, Items is null and the
                        // foreach below throws, which is reported through the catch.
                        List<FactorViewModel> Items =
                               JsonConvert.DeserializeObject<List<FactorViewModel>>(result);
                        // Row numbers start at 1 and rise by one per factor, in the order the
                        // service returned them.
                        int Row = 1;
                        List<FactorGridView> Factors=new List<FactorGridView>();
                        lstResult.Dispatcher.Invoke(() => lstResult.Items.Add("آماده سازی فاکتور ها برای نمایش"));
                        // A single data context serves every customer lookup in the loop and is
                        // disposed before the grid is touched.
                        using (var _dcAsset = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                        {
                            foreach (FactorViewModel item in Items)
                            {
                                // A customer that is missing locally, or a null context, leaves
                                // _Customer null; string concatenation treats the null parts as
                                // empty, so CustomerName becomes a single space.
                                var _Customer = _dcAsset?.Customers.FirstOrDefault(y => y.Customer_ID == item.CustomerID);
                                Factors.Add(new FactorGridView()
                                {
                                    CustomerID = item.CustomerID,
                                    CustomerName = _Customer?.Customer_Name + " " + _Customer?.Customer_family ,
                                    DateSet = item.DateSet,
                                    Description = item.Description,
                                    FactorDate = item.FactorDate,
                                    FactorID = item.FactorID,
                                    Factor_Recycle = item.Factor_Recycle,
                                    RecycleDate = item.RecycleDate,
                                    ReferID = item.ReferID,
                                    Row = Row++,
                                    TotalAmount = item.TotalAmount,
                                    TotalDiscount = item.TotalDiscount,
                                    TotalDues = item.TotalDues,
                                    TotalTax = item.TotalTax,
                                    Latitude = item.Latitude,
                                    Longitude = item.Longitude,
                                    VisitorID = item.VisitorID,
                                });
                            }
                        }
                        lstResult.Dispatcher.Invoke(() => lstResult.Items.Add("پایان عملیات"));
                        // The new list replaces any rows from an earlier fetch; the save handler
                        // later reads this same list back from ItemsSource.
                        grdReceiveFactors.Dispatcher.Invoke(()=>grdReceiveFactors.ItemsSource=null);
                        grdReceiveFactors.Dispatcher.Invoke(() => grdReceiveFactors.ItemsSource = Factors);
                        // Saving is enabled only after a fetch reaches this point; the save
                        // handler disables the button again.
                        btnSavePishFactors.Dispatcher.Invoke(() => btnSavePishFactors.IsEnabled = true);
                        
                    }
                else
                {
                    // Reached when no visitor company is configured, in which case no request is
                    // made at all.
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.Settings Not Registered", "تنظیمات ثبت نشده است"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
            }
            catch (Exception exception)
            {
                // The exception itself is not shown; a failure at any step of the fetch gives this
                // same warning, and the grid and the save button keep their earlier state.
                csAsanMessageBox.Show(
                       Lang.ChangLanguage("Message.Failure to Communicate With The Web Service To Receive Factor Details", "عدم برقراری ارتباط با وب سرویس برای دریافت جزئیات فاکتور"),
                       Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK,
                       MessageBoxImage.Warning);

            }
        }



        #endregion
        #region Event

        /// <summary>
        /// The first status line is added here on the UI thread, before the fetch starts on its own
        /// thread; each click starts another thread.
        /// </summary>
        private void BtnReceiveFactor_OnClick(object sender, RoutedEventArgs e)
        {
            lstResult.Items.Add("ارسال درخواست به سرویس جهت دریافت فاکتورها");
            Thread _Thread = new Thread(ReceiveFactor);
            _Thread.Start();
        }
        private void BtnSavePishFactors_OnClick(object sender, RoutedEventArgs e)
        {
            // This is the divisor that turns a percentage into an amount in the discount
            // calculation below, e.g. 5 percent of 200000 is 200000 * 5 / 100 = 10000.
            int ZarbFactor = 100;
            try
            {
                // ItemsSource is null when no fetch has filled the grid since the last completed
                // save, because this handler clears it at the end.
                if (grdReceiveFactors.ItemsSource != null)
                {
                    // The save button stays disabled after this handler finishes, including when
                    // an exception is caught, until the next fetch enables it again.
                    btnSavePishFactors.IsEnabled = false;
                    // One instance supplies a new factor number for every factor in the loop.
                    DataBase.GetFromDatabase.GetFactorForLoad _GetFactorForLoad = new DataBase.GetFromDatabase.GetFactorForLoad();
                    // Everything below runs on the UI thread, one factor after another, and each
                    // web request blocks until its reply arrives.
                    foreach (FactorGridView factorGridView in grdReceiveFactors.ItemsSource as List<FactorGridView>)
                    {
                        // Maps the visitor ID from the web service to a local one; a result of
                        // zero or less is stored below as no visitor.
                        int AsanVisitorID = new InsertEditDistribution().GetAsanVisitorID(factorGridView.VisitorID);

                        // The header uses the number from GetFactorNumber(33, 0) and also uses 33
                        // as its ReferID. The stored total is TotalDiscount when that is positive
                        // and TotalAmount otherwise: TotalDiscount 0 with TotalAmount 500 gives
                        // 500, while TotalDiscount 450 gives 450.
                        PishFactor _PishFactor = new PishFactor()
                        {
                            PishFactor_CustomerID = int.Parse(factorGridView.CustomerID.ToString()),
                            PishFactor_USID = ClassDataBaseAsan7.USID,
                            PishFactor_FactorDate = factorGridView.FactorDate,
                            PishFactor_Description = factorGridView.Description,
                            PishFactor_DateSet = DateTime.Now,
                            PishFactor_FactorNum = _GetFactorForLoad.GetFactorNumber(33, 0),
                            PishFactor_Status = 0,
                            PishFactor_ReferID = 33,
                            PishFactor_Recycle = false,
                            PishFactor_RecycleUSID = null,
                            PishFactor_CompanyID = 1,
                            PishFactor_TotalAmount = factorGridView.TotalDiscount > 0
                                ? factorGridView.TotalDiscount
                                : Convert.ToDecimal(factorGridView.TotalAmount),
                            PishFactor_ClearingDate = DateTime.Now,
                            PishFactor_VisitorID = AsanVisitorID <= 0 ? (int?)null : AsanVisitorID,
                        };
                        lstResult.Items.Add("دریافت جزئیات فاکتور  " + factorGridView.FactorID + " از وب سرویس");
                        RestClient _RestClient = new RestClient(Setting.ApiUrl);
                        RestRequest _RestRequest = new RestRequest("api/ManageFactor/GetFactorDetail", Method.POST);

                        // The detail request carries the token and the web factor ID as one JSON
                        // string in ObjectSerialized.Result, so the service receives a single
                        // field instead of separate parameters.
                        SendFactorViewModel SendFactor = new SendFactorViewModel()
                        {
                            Token = new Token()
                            {
                                CompanyID = SharedClassStatic.VisitorCompanyID,
                                Password = SharedClassStatic.VisitorPassword,
                                UserName = SharedClassStatic.VisitorUserName
                            },
                            FactorID = factorGridView.FactorID,
                        };
                        ObjectSerialized _ObjectSerialized = new ObjectSerialized()
                        {
                            Result = JsonConvert.SerializeObject(SendFactor)
                        };
                        _RestRequest.AddObject(_ObjectSerialized);
                        var _RestResponse = (RestResponse)_RestClient.Execute(_RestRequest);
                        // Only an OK reply is parsed. Any other status logs a failure line and
                        // shows a warning, and the loop moves on to the next factor without saving
                        // this one.
                        if (_RestResponse.StatusCode == HttpStatusCode.OK)
                        {
                            // The reply is unwrapped in the same way as in ReceiveFactor: the
                            // outer quotes are cut, the string escaping is undone, and the result
                            // is parsed as a list.
                            string result = _RestResponse.Content.Substring(1, _RestResponse.Content.Length - 2);
                            result = JsonConvert.DeserializeObject<string>("\"" + result + "\"");

                            List<FactorDetailViewModel> Items =
                                JsonConvert.DeserializeObject<List<FactorDetailViewModel>>(result);
                            // A null or empty detail list saves nothing for this factor and shows
                            // a warning, and the loop then continues with the next factor.
                            if (Items != null && Items.Count > 0)
                            {
                                List<ClassFactorDetail> _ClassFactorDetails = new List<ClassFactorDetail>();
                                foreach (FactorDetailViewModel factorDetailViewModel in Items)
                                {
                                    // Lines whose IsAshantyun is false or null are priced
                                    // normally. When it is true, the else branch keeps the count,
                                    // dues, tax, unit and store but stores a fee and a total of
                                    // zero.
                                    if (factorDetailViewModel.IsAshantyun != null && factorDetailViewModel.IsAshantyun == false ||
                                        factorDetailViewModel.IsAshantyun==null)
                                    {
                                        // A line with a positive discount amount or a positive
                                        // discount percent stores the discount in both forms,
                                        // working out whichever one the service left at zero.
                                        if (factorDetailViewModel.DiscountAmount1 > 0 ||
                                            factorDetailViewModel.DiscountPercent1 > 0)
                                        {
                                            // Discount amount is DiscountAmount1 when positive,
                                            // else TotalAmount * DiscountPercent1 / 100; discount
                                            // percent is DiscountPercent1 when positive, else
                                            // DiscountAmount1 * 100 / TotalAmount. For example, an
                                            // amount of 3000 on a total of 60000 gives 3000 * 100
                                            // / 60000 = 5 percent. The unit comes from GetUnitID,
                                            // and a null fee, count, dues, tax or final amount
                                            // becomes 0.
                                            _ClassFactorDetails.Add(new ClassFactorDetail()
                                            {
                                                FactorDetail_ProductID = int.Parse(factorDetailViewModel.ProductID.ToString()),
                                                FactorDetail_Fee = factorDetailViewModel.FeeAmount == null
                                                    ? 0
                                                    : (decimal) factorDetailViewModel.FeeAmount,
                                                FactorDetail_Count = factorDetailViewModel.Count == null
                                                    ? 0
                                                    : (decimal) factorDetailViewModel.Count,
                                                FactorDetail_DiscountAmount =
                                                    factorDetailViewModel.DiscountAmount1>0 ? factorDetailViewModel.DiscountAmount1== null
                                                        ? 0
                                                        : (decimal)factorDetailViewModel.DiscountAmount1: ((factorDetailViewModel.TotalAmount*(decimal) factorDetailViewModel.DiscountPercent1)/ ZarbFactor)==null
                                                            ? 0
                                                            : (decimal)((factorDetailViewModel.TotalAmount * (decimal)factorDetailViewModel.DiscountPercent1) / ZarbFactor),
                                                FactorDetail_DuesPercent = factorDetailViewModel.DuesPercent == null
                                                    ? 0
                                                    : (double) factorDetailViewModel.DuesPercent,
                                                FactorDetail_DuesAmount = factorDetailViewModel.DuesAmount == null
                                                    ? 0
                                                    : (decimal) factorDetailViewModel.DuesAmount,
                                                FactorDetail_TaxPercent = factorDetailViewModel.TaxPercent == null
                                                    ? 0
                                                    : (double) factorDetailViewModel.TaxPercent,
                                                FactorDetail_TaxAmount = factorDetailViewModel.TaxAmount == null
                                                    ? 0
                                                    : (decimal) factorDetailViewModel.TaxAmount,
                                                FactorDetail_ProductUnit =
                                                    GetUnitID(
                                                        factorDetailViewModel.ProductID == null
                                                            ? 0
                                                            : (long) factorDetailViewModel.ProductID),
                                                FactorDetail_TotalAmount = factorDetailViewModel.FinalAmount == null
                                                    ? 0
                                                    : (decimal) factorDetailViewModel.FinalAmount,
                                                FactorDetail_StoreID = int.Parse(factorDetailViewModel.StorageID.ToString()),
                                                lstAttributeDynamic = null,

                                                FactorDetail_ReferFactoDetailID = 41,
                                                FactorDetail_DiscountPercent = factorDetailViewModel.DiscountPercent1>0
                                                    ? (double) factorDetailViewModel.DiscountPercent1
                                                    : ((double) factorDetailViewModel.DiscountAmount1 * 100) /
                                                      (double) factorDetailViewModel.TotalAmount,
                                            });
                                        }
                                        else
                                        {
                                            // With no discount on the line, neither discount field
                                            // is set here; the other fields follow the same
                                            // null-to-zero mapping as the discounted branch.
                                            _ClassFactorDetails.Add(new ClassFactorDetail()
                                            {
                                                FactorDetail_ProductID = int.Parse(factorDetailViewModel.ProductID.ToString()),
                                                FactorDetail_Fee = factorDetailViewModel.FeeAmount == null
                                                    ? 0
                                                    : (decimal)factorDetailViewModel.FeeAmount,
                                                FactorDetail_Count = factorDetailViewModel.Count == null
                                                    ? 0
                                                    : (decimal)factorDetailViewModel.Count,
                                                FactorDetail_DuesPercent = factorDetailViewModel.DuesPercent == null
                                                    ? 0
                                                    : (double)factorDetailViewModel.DuesPercent,
                                                FactorDetail_DuesAmount = factorDetailViewModel.DuesAmount == null
                                                    ? 0
                                                    : (decimal)factorDetailViewModel.DuesAmount,
                                                FactorDetail_TaxPercent = factorDetailViewModel.TaxPercent == null
                                                    ? 0
                                                    : (double)factorDetailViewModel.TaxPercent,
                                                FactorDetail_TaxAmount = factorDetailViewModel.TaxAmount == null
                                                    ? 0
                                                    : (decimal)factorDetailViewModel.TaxAmount,
                                                FactorDetail_ProductUnit =
                                                    GetUnitID(
                                                        factorDetailViewModel.ProductID == null
                                                            ? 0
                                                            : (long) factorDetailViewModel.ProductID),
                                                FactorDetail_TotalAmount = factorDetailViewModel.FinalAmount == null
                                                    ? 0
                                                    : (decimal)factorDetailViewModel.FinalAmount,
                                                FactorDetail_StoreID = int.Parse(factorDetailViewModel.StorageID.ToString()),
                                                lstAttributeDynamic = null,

                                                FactorDetail_ReferFactoDetailID = 41,
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // The fee and the total are fixed at zero, so this line
                                        // adds quantity without adding value, while the count,
                                        // dues and tax are still taken from the service.
                                        _ClassFactorDetails.Add(new ClassFactorDetail()
                                        {
                                            FactorDetail_ProductID = int.Parse(factorDetailViewModel.ProductID.ToString()),
                                            FactorDetail_Fee = decimal.Zero,
                                            FactorDetail_Count = factorDetailViewModel.Count == null
                                                ? 0
                                                : (decimal)factorDetailViewModel.Count,
                                            FactorDetail_DuesPercent = factorDetailViewModel.DuesPercent == null
                                                ? 0
                                                : (double)factorDetailViewModel.DuesPercent,
                                            FactorDetail_DuesAmount = factorDetailViewModel.DuesAmount == null
                                                ? 0
                                                : (decimal)factorDetailViewModel.DuesAmount,
                                            FactorDetail_TaxPercent = factorDetailViewModel.TaxPercent == null
                                                ? 0
                                                : (double)factorDetailViewModel.TaxPercent,
                                            FactorDetail_TaxAmount = factorDetailViewModel.TaxAmount == null
                                                ? 0
                                                : (decimal)factorDetailViewModel.TaxAmount,
                                            FactorDetail_ProductUnit =
                                                GetUnitID(
                                                    factorDetailViewModel.ProductID == null
                                                        ? 0
                                                        : (long)factorDetailViewModel.ProductID),
                                            FactorDetail_TotalAmount = decimal.Zero,
                                            FactorDetail_StoreID = int.Parse(factorDetailViewModel.StorageID.ToString()),
                                            lstAttributeDynamic = null,

                                            FactorDetail_ReferFactoDetailID = 41,
                                        });
                                    }
                                }
                                // SavePishFactor stores the header together with its lines and
                                // returns an ID. The status line is logged whatever the ID is, but
                                // the location and the notification follow only when the ID is
                                // positive.
                                int ID = new InsertEditFactor().SavePishFactor(_PishFactor, _ClassFactorDetails, 1,1,DateTime.Now);
                                lstResult.Items.Add( " فاکتور  " + factorGridView.FactorID + " با شماره پیش فاکتور  " + ID + " ذخیره گردید");
                                if (ID > 0)
                                {
                                    
                                    // The location is stored only when both latitude and longitude
                                    // are non-empty strings, and it is linked to the new pish
                                    // factor ID.
                                    if (!string.IsNullOrEmpty(factorGridView.Latitude) &&
                                        !string.IsNullOrEmpty(factorGridView.Longitude))
                                    {
                                        new InsertEditDistribution().SaveDistributionPishFactor(factorGridView.Latitude, factorGridView.Longitude, ID);
                                    }
                                    // The PishFactor endpoint is told which web factor was saved,
                                    // using the same token; its reply content is added to the
                                    // result list as it arrives, without a status check.
                                    SendFactorViewModel Send = new SendFactorViewModel()
                                    {
                                        Token = new Token()
                                        {
                                            CompanyID = SharedClassStatic.VisitorCompanyID,
                                            Password = SharedClassStatic.VisitorPassword,
                                            UserName = SharedClassStatic.VisitorUserName
                                        },
                                        FactorID = factorGridView.FactorID
                                    };
                                    RestClient _RestClient1 = new RestClient(Setting.ApiUrl);
                                    RestRequest _RestRequest1 = new RestRequest("api/ManageFactor/PishFactor", Method.POST);

                                    ObjectSerialized _ObjectSerialized1 = new ObjectSerialized()
                                    {
                                        Result = JsonConvert.SerializeObject(Send)
                                    };
                                    _RestRequest1.AddObject(_ObjectSerialized1);
                                    var _RestResponse1 = (RestResponse)_RestClient1.Execute(_RestRequest1);
                                    lstResult.Items.Add(_RestResponse1.Content);
                                }
                            }
                            else
                            {
                                // Shown once per factor that came back with no detail lines, so a
                                // list with several such factors shows several warnings in a row.
                                csAsanMessageBox.Show(
                                    Lang.ChangLanguage("Message.Doesn't Get Factor Detail From Web Service"
                                        , "جزئیات فاکتور از وب سرویس دریافت نشد"),
                                    Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                        }
                        else
                        {
                            // Logged when the detail request returns a status other than OK; the
                            // warning is shown before the next factor is tried.
                            lstResult.Items.Add("دریافت ناموفق");
                            csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.Failure to Communicate With The Web Service To Receive Factor Details", "عدم برقراری ارتباط با وب سرویس برای دریافت جزئیات فاکتور"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    // Clearing ItemsSource makes a second click report that no factors were found
                    // until the next fetch. This step is reached only if the loop ends without an
                    // exception.
                    grdReceiveFactors.ItemsSource = null;
                }
                else
                {
                    // Reached when save is pressed with no fetched list bound to the grid.
                    lstResult.Items.Add("فاکتوری یافت نشد");
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.Factor Not Found For Save",
                            "فاکتوری برای ذخیره یافت نشد"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception exception)
            {

                // An exception stops the loop at the current factor. The clearing of ItemsSource
                // is skipped, so the grid keeps its list, while the save button stays disabled
                // until the next fetch.
                ClassExceptions.exeption(exception,"");
            }
        }

        #endregion

        /// <summary>
        /// Chooses the unit for a product: the third unit when it is set and positive, otherwise
        /// the second when it is set and positive, otherwise the first unit whenever it is not
        /// null. It returns 0 when the product is not found. For example, third null and second 4
        /// give 4; third 0, second 0 and first 2 give 2.
        /// </summary>
        private int GetUnitID(long ProductID)
        {
            int UnitID = 0;
            // Each call opens its own data context, so every detail line makes a separate product
            // lookup.
            using (var _dcAsset = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                Product product =
                    _dcAsset.Products.FirstOrDefault(y => y.Product_ID == ProductID);
                if (product != null)
                {
                    if (product.Product_UnitThird != null && product.Product_UnitThird > 0)
                    {
                        UnitID = product.Product_UnitThird ?? 0;
                    }
                    else if (product.Product_UnitSecond != null && product.Product_UnitSecond > 0)
                    {
                        UnitID = product.Product_UnitSecond ?? 0;
                    }
                    else if (product.Product_UnitFirst_ID != null)
                    {
                        UnitID = product.Product_UnitFirst_ID ?? 0;
                    }
                }
            }
            return UnitID;
        }
    }
}
