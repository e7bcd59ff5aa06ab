// Never shipped: the main window opens it (MainWindowsDev.ProduceDistributionDocuments.xaml.cs, "SendProduct", "ارسال کالا").
// Built from that caller and the sibling ucReceiveFactors (same service client: Setting.ApiUrl,
// the visitor Token, the request body as one JSON string in ObjectSerialized.Result, a line per
// item in lstResult) and ProductViewModel (a product with the token), which nothing else sends.
// The request path "api/ManageProduct/SaveProduct" is written nowhere in the program: it follows
// the service's "api/Manage<Entity>/<Action>" paths. A product counts as sent only when the
// service answers OK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Distribution1
{
    public partial class ucSendToService : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();

        public ucSendToService()
        {
            InitializeComponent();
        }

        private void BtnLoadProducts_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                grdProducts.ItemsSource = new ClassFillList().GetProductList(null, null, null, 1, null).OrderBy(p => p.Product_Name).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends each selected product (every listed product when none is selected) to the
        /// distribution service and writes the service's answer for it in lstResult.
        /// </summary>
        private void BtnSendProducts_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedClassStatic.VisitorCompanyID <= 0)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message. Please Save Information from Setting Window", "لطفا ابتدا از طریق پنجره تنظیمات مشخصات خود را در سیستم ذخیره نمایید "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                List<csProduct> products = grdProducts.SelectedItems.Count > 0
                    ? grdProducts.SelectedItems.OfType<csProduct>().ToList()
                    : (grdProducts.ItemsSource as IEnumerable<csProduct>)?.ToList() ?? new List<csProduct>();
                Token token = new Token
                {
                    CompanyID = SharedClassStatic.VisitorCompanyID,
                    Password = SharedClassStatic.VisitorPassword,
                    UserName = SharedClassStatic.VisitorUserName
                };
                RestClient client = new RestClient(Setting.ApiUrl);
                foreach (csProduct product in products)
                {
                    RestRequest request = new RestRequest("api/ManageProduct/SaveProduct", Method.POST);
                    request.AddObject(new ObjectSerialized
                    {
                        Result = JsonConvert.SerializeObject(new ProductViewModel { Product = product, Token = token })
                    });
                    var response = client.Execute(request) as RestResponse;
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                        lstResult.Items.Add("ارسال کالای " + product.Product_Name + " به وب سرویس انجام شد");
                    else
                        lstResult.Items.Add("ارسال کالای " + product.Product_Name + " انجام نشد: " + Lang.ChangLanguage("Message.Communication With the Service Is Disconnected", "ارتباط با سرویس قطع است"));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
