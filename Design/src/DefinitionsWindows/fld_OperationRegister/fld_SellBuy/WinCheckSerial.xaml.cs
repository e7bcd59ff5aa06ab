/*
 * Looks up serial records by technical serial and opens the source document of a chosen row.
 * btnSearch_Click fetches the serial rows and fills each row's FeeAmount from its factor or
 * produce detail record. It then binds the list to grdCheckSerial. A double-click reads the
 * selected row's ReferID and uses reflection to call a loader method by name on frmPass, showing
 * whatever that loader returns as the content of a new modal window. frmPass must be set before
 * any double-click, and failures from either handler are passed to ClassExceptions.exeption.
 */
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using System.Windows;
using System.Windows.Input;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class WinCheckSerial : Window
    {
        /// <summary>
        /// Object whose public loader methods are looked up by name on double-click; if it is null
        /// or lacks the named method, the double-click opens nothing.
        /// </summary>
        public object frmPass;
        public WinCheckSerial()
        {
            InitializeComponent();
        }

        private void grdCheckSerial_MouseDoubleClick(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                SharedDLL.TranslateLanguage.Classes.csLanguageManage languageManage = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                Window fr = frmPass as Window;
                // Null when nothing is selected or the row is not a csSerialInfoNew, and a null
                // ReferID matches none of the branches below.
                int? referType = (grdCheckSerial.SelectedItem as csSerialInfoNew)?.ReferID;
                csSerialInfoNew serial = grdCheckSerial.SelectedItem as csSerialInfoNew;
                if (grdCheckSerial.SelectedItem != null && frmPass != null)
                {
                    if (referType == 48) // تولید
                    {
                        // GetMethod by name alone throws AmbiguousMatchException if the host has
                        // overloads with this name, and the catch below logs it.
                        MethodInfo routeMethod = frmPass.GetType().GetMethod("loadProduceConfirm");
                        if (routeMethod != null)
                        {
                            csSerialInfoNew serialFactor = grdCheckSerial.SelectedItem as csSerialInfoNew;
                            // Arguments are matched by position to the loader's parameters, so
                            // their count and types must fit its signature or Invoke throws; for
                            // ReferID 48 and FactorID 120 the loader gets (48, 120, true, 0, 0).
                            object to = routeMethod.Invoke(frmPass, new object[] { serialFactor.ReferID, serialFactor.FactorID, true, 0,0 });
                            // The loader's return value becomes the Content of a bare Window, so
                            // it must be something WPF can display.
                            Window winfactor = new Window() { Content = to};
                            // The window's Tag carries the FactorID of the selected row.
                            winfactor.Tag = (grdCheckSerial.SelectedItem as csSerialInfoNew).FactorID;
                            winfactor.Title = languageManage.ChangLanguage("General.Produce", "تولید") + " " + serialFactor.FactorID;
                            // ShowDialog blocks this handler until the document window is closed.
                            winfactor.ShowDialog();
                        }
                    }
                    else if (referType == 34 || referType == 35) // حواله ورود / خروج
                    {
                        MethodInfo routeMethod = frmPass.GetType().GetMethod("loadHavaleConfirm");
                        if (routeMethod != null)
                        {
                            csSerialInfoNew serialHaval = grdCheckSerial.SelectedItem as csSerialInfoNew;
                            object Haval = routeMethod.Invoke(frmPass, new object[] { serialHaval.ReferID, serialHaval.FactorID });
                            Window winHaval = new Window() { Content = Haval };
                            winHaval.Tag = (grdCheckSerial.SelectedItem as csSerialInfoNew).FactorID;
                            // Only 34 and 35 reach this branch, so anything other than 34 gets the
                            // second title.
                            if (referType == 34)
                                winHaval.Title = "حواله ورود";
                            else
                                winHaval.Title = "حواله خروج";
                            winHaval.ShowDialog();
                        }
                    }


                    else if (referType == 1 || referType == 2) // فاکتور
                    {
                        MethodInfo routeMethod = frmPass.GetType().GetMethod("loadFactorConfirm");
                        if (routeMethod != null)
                        {
                            csSerialInfoNew serialFactor = grdCheckSerial.SelectedItem as csSerialInfoNew;
                            // Unlike the other loaders, this one receives the ReferID itself as
                            // its first argument, so 1 and 2 reach it unchanged.
                            object to = routeMethod.Invoke(frmPass, new object[] { referType, serialFactor.FactorID, true, true, false, false });
                            Window winfactor = new Window() { Content = to };
                            winfactor.Tag = (grdCheckSerial.SelectedItem as csSerialInfoNew).FactorID;
                            string facttype = referType == 1 ? "خرید" : "فروش";
                             winfactor.Title = languageManage.ChangLanguage("General.Factor", "فاکتور") + " " + facttype;
                            winfactor.ShowDialog();
                        }
                    }

                    else if (referType == 38 && !serial.fromHesabdari) // حواله تغییر انبار
                    {
                        MethodInfo routeMethod = frmPass.GetType().GetMethod("loadRelocationHavaleConfirm");
                        if (routeMethod != null)
                        {
                            csSerialInfoNew serialFactor = grdCheckSerial.SelectedItem as csSerialInfoNew;
                            object to = routeMethod.Invoke(frmPass, new object[] { serialFactor.FactorID, serialFactor.ReferID });
                            Window winfactor = new Window() { Content = to };
                            winfactor.Tag = (grdCheckSerial.SelectedItem as csSerialInfoNew).FactorID;
                            winfactor.Title = "برگه جابجایی";
                            winfactor.ShowDialog();
                        }
                    }
                    else if (referType == 38 && serial.fromHesabdari) // حواله تغییر انبار
                    {
                        MethodInfo routeMethod = frmPass.GetType().GetMethod("loadStorageRelocationConfirm");
                        if (routeMethod != null)
                        {
                            csSerialInfoNew serialFactor = grdCheckSerial.SelectedItem as csSerialInfoNew;
                            // This loader gets the FactorID, a null second argument and true, with
                            // no ReferID.
                            object to = routeMethod.Invoke(frmPass, new object[] { serialFactor.FactorID, null, true });
                            Window winfactor = new Window() { Content = to };
                            winfactor.Tag = (grdCheckSerial.SelectedItem as csSerialInfoNew).FactorID;
                            winfactor.Title = "برگه جابجایی";
                            winfactor.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from reflection, the loaders or the dialogs all end here with an
                // empty second argument, so a failed open does not close this window.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Receives the out value of GetSerialProductSelect.
            int count = 0;
            try
            {
                ClassFillMyForm _fillForm = new ClassFillMyForm();
                // An empty text box is sent as null rather than "", with the other filters null
                // and the values 1 and 20 passed alongside the current user's USID.
                List<csSerialInfoNew> factors = _fillForm.GetSerialProductSelect(SharedClassStatic.USID, null, txtTechnicalSerial.Text == "" ? null : txtTechnicalSerial.Text, null, null, null, 1, 20,out count);
                // The context is created per search and disposed by the using block once the fee
                // lookups finish.
                using (var con = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (csSerialInfoNew item in factors)
                    {
                        int? FactorDetailId = item.FactorDetailId;
                        // A null or zero FactorDetailId compares false, so the row falls through
                        // to its produce detail; for FactorDetailId null and ProduceDetailId 7,
                        // ProduceDocDetail 7 is read.
                        if (FactorDetailId > 0)
                        {
                            FactorDetail detail = con.FactorDetails.FirstOrDefault(s => s.FactorDetail_ID == item.FactorDetailId);
                            // A null fee on the factor detail is stored as 0.
                            item.FeeAmount = detail.FactorDetail_FeeAmount ?? 0;
                        }
                        else
                        {
                            FactorDetailId = item.ProduceDetailId;
                            if (FactorDetailId > 0)
                            {
                                ProduceDocDetail detail = con.ProduceDocDetails.FirstOrDefault(s => s.ProduceDocDetail_ID == item.ProduceDetailId);
                                item.FeeAmount = detail.ProduceDocDetail_ID;
                            }
                        }
                    }
                    // Clearing ItemsSource before assigning the new list makes the grid drop the
                    // previous results first.
                    grdCheckSerial.ItemsSource = null;
                    grdCheckSerial.ItemsSource = factors;
                }
            }

            catch (Exception ex)
            {
                // Errors from the search or the detail lookups are logged here and the grid keeps
                // its earlier contents.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
