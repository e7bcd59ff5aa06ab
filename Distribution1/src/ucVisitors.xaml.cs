/*
 * Fetches the company's visitor list from the remote service, shows it in a grid, and opens a
 * window that links a local visitor to the selected row. The constructor loads the list at once,
 * using the company ID, user name and password held in SharedClassStatic, which winSetting fills
 * after a successful validation. The grid's items are CompanyVisitors objects, so the menu handler
 * can cast the selected row back and pass its VisitorID to winSetVisitor. Exceptions in either
 * method are passed to ClassExceptions and never reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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
    /// Interaction logic for ucVisitors.xaml
    /// </summary>
    public partial class ucVisitors : System.Windows.Controls.UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucVisitors()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // A company ID of 0 or less means no credentials have been saved yet, so no
                // request is sent and the user is pointed to the settings window.
                if (SharedClassStatic.VisitorCompanyID > 0)
                {
                    Token token = new Token
                    {
                        CompanyID = SharedClassStatic.VisitorCompanyID,
                        Password = SharedClassStatic.VisitorPassword,
                        UserName = SharedClassStatic.VisitorUserName
                    };
                    var client = new RestClient(Setting.ApiUrl);
                    var request = new RestRequest("api/ManageVisitor/VisitorList", Method.POST);
                    request.AddObject(token);
                    var response = client.Execute(request) as RestResponse;
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        // The body is a JSON string literal that wraps the JSON list, so the outer
                        // quotes are cut off and the rest is re-quoted and read as a string to
                        // unescape it before the list is parsed. For example, the body
                        // "[{\"VisitorID\":5}]" becomes [{"VisitorID":5}].
                        var content = response.Content.Substring(1, response.Content.Length - 2);
                        content = JsonConvert.DeserializeObject<string>("\"" + content + "\"");
                        List<CompanyVisitors> lst = JsonConvert.DeserializeObject<List<CompanyVisitors>>(content);
                        // An empty list only warns the user and leaves whatever the grid showed
                        // before.
                        if (lst.Count > 0)
                        {
                            grdVisitors.ItemsSource = null;
                            grdVisitors.ItemsSource = lst;
                        }
                        else
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Doesn't Find Visitors", "ویزیتوری یافت نشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    else
                    {
                        // Any status other than 200 takes this branch, including 0 when no HTTP
                        // response arrived.
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Communication With the Service Is Disconnected", "ارتباط با سرویس قطع است"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message. Please Save Information from Setting Window", "لطفا ابتدا از طریق پنجره تنظیمات مشخصات خود را در سیستم ذخیره نمایید "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The `as` cast yields null when no row is selected, which leads to the warning instead of
        /// the dialog.
        /// </summary>
        private void MenuSetVisitor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CompanyVisitors cmp = grdVisitors.SelectedItem as CompanyVisitors;
                if (cmp != null)
                {
                    winSetVisitor win = new winSetVisitor(cmp.VisitorID);
                    win.ShowDialog();
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message. Please Select a Row", "لطفا یک سطر راانتخاب کنید "), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
