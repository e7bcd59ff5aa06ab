/*
 * Lets the user view and change the company's working hours and a visitors' password through the
 * remote settings service. The constructor fetches the stored hours into two time pickers, and the
 * two button handlers send new values back. Hours travel as TimeSpan tick counts for a time of
 * day: they are placed on today's date for display and reduced to hours and minutes when saved.
 * Every request carries a Token built from the credentials in SharedClassStatic. The two save
 * requests wrap their view model as a JSON string in ObjectSerialized.Result instead of posting
 * its fields directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Distribution1.Classes;
using Distribution1.ViewModel;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Distribution1
{
    /// <summary>
    /// Interaction logic for winExtraSetting.xaml
    /// </summary>
    public partial class winExtraSetting : System.Windows.Window
    {
        csLanguageManage Lang = new csLanguageManage();
        public winExtraSetting()
        {
            InitializeComponent();
            LoadHours();
        }

        private void LoadHours()
        {
            try
            {
                Token token = new Token
                {
                    CompanyID = SharedClassStatic.VisitorCompanyID,
                    Password = SharedClassStatic.VisitorPassword,
                    UserName = SharedClassStatic.VisitorUserName
                };

                var client = new RestClient(Setting.ApiUrl);
                var request = new RestRequest("api/ManageSetting/AndroidGetWorkHours", Method.POST);
                request.AddObject(token);
                var response = client.Execute(request) as RestResponse;
                // Status 0 is how RestSharp reports that no HTTP response was received. Only that
                // case and a 500 stop here; every other status goes on to parsing.
                if (response.StatusCode == 0 || response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Can Not Connect To Service!", "عدم برقراری ارتباط با سرویس"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // This cuts off the outer quotes of the JSON string literal and removes every
                // backslash, including any that were part of a value. A body shorter than two
                // characters makes Substring throw, which the catch reports. A 404 body also
                // reaches this line before the NotFound check below.
                string content = response.Content.Substring(1, response.Content.Length - 2);
                content = content.Replace("\\", "");

                // An empty payload or a 404 is read as "no hours stored", and both pickers show
                // the current time.
                if (string.IsNullOrEmpty(content) || response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    tpkStart.Value = System.DateTime.Now;
                    tpkEnd.Value = System.DateTime.Now;
                    return;
                }


                GetWorkHours result = JsonConvert.DeserializeObject<GetWorkHours>(content);
                // StartTime and EndTime are tick counts, and a null becomes midnight. For example,
                // 324000000000 ticks is 9 hours, which gives 09:00:00.
                var startTime = new TimeSpan(result.StartTime ?? 0);
                var endTime = new TimeSpan(result.EndTime ?? 0);
                // Only the time of day is meaningful, so it is placed on today's date because the
                // picker needs a full DateTime.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, startTime.Hours, startTime.Minutes, startTime.Seconds);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, endTime.Hours, endTime.Minutes, endTime.Seconds);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Sends the typed password together with the current token. It always uses the stored
        /// credentials, never the ones being typed elsewhere.
        /// </summary>
        private void btnSavePassword_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {

                Token token = new Token
                {
                    CompanyID = SharedClassStatic.VisitorCompanyID,
                    Password = SharedClassStatic.VisitorPassword,
                    UserName = SharedClassStatic.VisitorUserName
                };

                PasswordVisitorsViewModel viewModel = new PasswordVisitorsViewModel
                {
                    PasswordBox = txtPassword.Password,
                    Token = token
                };
                var client = new RestClient(Setting.ApiUrl);
                var request = new RestRequest("api/ManageSetting/SaveVisitorsPassword", Method.POST);
                var serialized = new ObjectSerialized { Result = JsonConvert.SerializeObject(viewModel) };
                request.AddObject(serialized);
                var response = client.Execute(request) as RestResponse;
                // A transport failure, any non-2xx status, or a body equal to the quoted text the
                // app uses as its error caption all lead to the same connection message.
                if (response.StatusCode == 0 || (int)response.StatusCode < 200 || (int)response.StatusCode >= 300 || response.Content == "\"خطا\"")
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Can Not Connect To Service!", "عدم برقراری ارتباط با سرویس"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Password Saved Successfully!", "کلمه عبور با موفقیت ثبت گردید"),
                       Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }


            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Both pickers must have a value. Seconds are dropped, so 14:30:45 becomes
        /// TimeSpan(14,30,0), which is 522000000000 ticks.
        /// </summary>
        private void btn_SendHour(object sender, RoutedEventArgs e)
        {
            try
            {
                if (tpkStart.Value.HasValue && tpkEnd.Value.HasValue)
                {
                    var startTicks = new TimeSpan(tpkStart.Value.Value.Hour, tpkStart.Value.Value.Minute, 0).Ticks;
                    var endTicks = new TimeSpan(tpkEnd.Value.Value.Hour, tpkEnd.Value.Value.Minute, 0).Ticks;
                    Token token = new Token
                    {
                        CompanyID = SharedClassStatic.VisitorCompanyID,
                        Password = SharedClassStatic.VisitorPassword,
                        UserName = SharedClassStatic.VisitorUserName
                    };

                    WorksOfHoursViewModel viewModel = new WorksOfHoursViewModel
                    {
                        StartTime = startTicks,
                        EndTime = endTicks,
                        Token = token
                    };
                    var client = new RestClient(Setting.ApiUrl);
                    var request = new RestRequest("api/ManageSetting/SaveHoursWork", Method.POST);
                    var serialized = new ObjectSerialized { Result = JsonConvert.SerializeObject(viewModel) };
                    request.AddObject(serialized);

                    var response = client.Execute(request) as RestResponse;
                    // Only a transport failure counts as an error here. Any other response, error
                    // statuses included, has its body shown, passed where the other calls pass
                    // their Persian text.
                    if (response.StatusCode == 0)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Can Not Connect To Service!", "عدم برقراری ارتباط با سرویس"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Please Select The Working Hours", response.Content),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Please Select The Working Hours", "لطفا ساعت کاری را مشخص کنید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
