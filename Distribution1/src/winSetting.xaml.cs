/*
 * Lets the user enter a company ID, user name and password, checks them with the remote service,
 * and stores them both in the local accounting database and in SharedClassStatic, where the other
 * windows read them to build request tokens. On load, the saved Distribution row, if there is one,
 * fills the fields. Saving starts from the button or from Return in the company box. A valid
 * answer inserts a Distribution row when the table is empty and edits it otherwise, then closes
 * the window. The service's response body is kept as the company title.
 */
using System;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Distribution1
{
    /// <summary>
    /// Interaction logic for winSetting.xaml
    /// </summary>
    public partial class winSetting : System.Windows.Window
    {
        csLanguageManage Lang = new csLanguageManage();

        public winSetting()
        {
            try
            {
                InitializeComponent();
                txtUserName.Focus();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

       

        /// <summary>
        /// Only the first Distribution row is read, since this window stores a single row with
        /// DistributionID 1. Exceptions here go to the catch in WinSetting_OnLoaded.
        /// </summary>
        private void GetRemmember()
        {
            using (var contaxt = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                if (contaxt.Distributions.Any())
                {
                    Distribution distribution = contaxt.Distributions.FirstOrDefault();
                    if (distribution != null)
                    {
                        txtUserName.Text = distribution.UserName;
                        txtPassword.Password = distribution.Password;
                        txtCompany.Text = distribution.CompanyID.ToString();
                    }
                }
            }
        }
        private void BtnSaveSetting_OnClick(object sender, RoutedEventArgs e)
        {
            SaveSetting();
        }

        private void SaveSetting()
        {
            try
            {
                // All three fields must be non-blank after trimming, but the untrimmed values are
                // what gets sent and stored.
                if (!string.IsNullOrEmpty(txtUserName.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Password.Trim()) && !string.IsNullOrEmpty(txtCompany.Text.Trim()))
                {
                    long CompanyID = 0;
                    // A company ID that does not parse, such as "12a", leaves CompanyID at 0 and
                    // is still sent to the service.
                    long.TryParse(txtCompany.Text, out CompanyID);
                    Token viewModel = new Token
                    {
                        CompanyID = CompanyID,
                        Password = txtPassword.Password,
                        UserName = txtUserName.Text
                    };

                    var client = new RestClient(Setting.ApiUrl);
                    var request = new RestRequest("api/ManageVisitor/CompanyValidate", Method.POST);
                    request.AddObject(viewModel);
                    var response = client.Execute(request) as RestResponse;
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // The service answers with the quoted text "False" for invalid
                        // credentials. Any other 200 body is taken as the company title and stored
                        // as is, surrounding quotes included.
                        if (response.Content != "\"False\"")
                        {
                            using (var contaxt = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // An empty table gets a new row with DistributionID 1. Otherwise
                                // EditDistribution updates the stored values.
                                if (!contaxt.Distributions.Any())
                                {
                                    Distribution distribution = new Distribution
                                    {
                                        CompanyID = viewModel.CompanyID,
                                        Password = viewModel.Password,
                                        UserName = viewModel.UserName,
                                        DistributionID = 1,
                                        CompanyTitle = response.Content,
                                    };
                                    new InsertEditDistribution().SaveDistribution(distribution, DataBase.ClassDataBaseGartevel7.USID);
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Imported Entries Is Saved", "مشخصات وارد شده متعلق به شرکت   " + response.Content + " ذخیره شد"), Lang.ChangLanguage("Message.Save", "اطلاع رسانی"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    // Updating the shared static credentials lets ucVisitors and
                                    // winExtraSetting use the new values at once, without reading
                                    // the database.
                                    SharedClassStatic.VisitorCompanyID = distribution.CompanyID;
                                    SharedClassStatic.VisitorUserName = distribution.UserName;
                                    SharedClassStatic.VisitorPassword = distribution.Password;
                                    Close();
                                }
                                else
                                {
                                    new InsertEditDistribution().EditDistribution(viewModel.CompanyID, viewModel.UserName, viewModel.Password, response.Content);
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Imported Entries Is Saved", "مشخصات شرکت   " + response.Content + " ویرایش گردید"), Lang.ChangLanguage("Message.Edit", "اطلاع رسانی"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    SharedClassStatic.VisitorCompanyID = viewModel.CompanyID;
                                    SharedClassStatic.VisitorUserName = viewModel.UserName;
                                    SharedClassStatic.VisitorPassword = viewModel.Password;
                                    Close();
                                }
                            }
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Imported Entries Are Not Valid", "مشخصات وارد شده معتبر نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    else
                    {
                        // Any status other than 200, including 0 for a failed connection, leads
                        // here.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Communication With the Service Is Disconnected", "ارتباط با سرویس قطع است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Please Complete The Values First", "لطفا ابتدا مقادیر را تکمیل نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Return in the company box saves exactly as the button does.
        /// </summary>
        private void TxtCompany_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                SaveSetting();
            }
        }

        /// <summary>
        /// The fields are filled here rather than in the constructor, which only focuses the user
        /// name box.
        /// </summary>
        private void WinSetting_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                GetRemmember();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
