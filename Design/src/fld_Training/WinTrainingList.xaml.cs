/*
 * Lists the training entries from Training.xml and opens WinTrainingMake, either for a new entry
 * typed into the two name boxes or for an entry double-clicked in the grid. Opening the editor
 * closes this window. The constructor translates the window before loadXml numbers the rows and
 * binds them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using SharedDLL;
namespace Design.fld_Training
{
    /// <summary>
    /// Interaction logic for WinTrainingList.xaml
    /// </summary>
    public partial class WinTrainingList : Window
    {
        public List<CsTrainingList> lstXmllist = new List<CsTrainingList>();
        string Namefil = "";

        public WinTrainingList()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            loadXml();
        }

        private void btnnewXml_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both boxes must be non-empty; text made only of spaces still passes this check.
                if (txtenglishname.Text != "" && txtfarsiname.Text != "")
                {
                    // The editor is opened before this window closes, so the editor stays open on
                    // its own.
                    WinTrainingMake ls = new WinTrainingMake(txtenglishname.Text, txtfarsiname.Text);
                    ls.Show();
                    this.Close();
                }
                else
                {
                    //بررسی صحت عنوان و توضیحات
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.PleaseCheckTheTitleDescription", "لطفا عنوان و یا شرح را بررسی کنید"), "", MessageBoxButton.OK);
                }
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }


        void loadXml()
        {
            try
            {

                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(System.Environment.CurrentDirectory + "\\Training\\TrainingFile\\Training.xml");

                XmlNodeList nodeList = xdoc.SelectNodes("//ContentTrn");

                int count = 0;

                for (int i = 0; i < nodeList.Count; i++)
                {
                    // count always equals i + 1, so rows are numbered from 1: the third ContentTrn
                    // element gets RowXml 3.
                    count = count + 1;
                    XmlElement myXmlElement = nodeList[i] as XmlElement;

                    CsTrainingList vm = new CsTrainingList();

                    vm.RowXml =count;
                    vm.englishname = myXmlElement.SelectSingleNode("EnglishName").InnerText;
                    // A non-numeric Code throws; the catch reports it, and the grid stays unbound
                    // because the exception comes before ItemsSource is set.
                    vm.idxml = int.Parse(myXmlElement.SelectSingleNode("Code").InnerText);
                    vm.linkorNat = false;
                    vm.Namexml = myXmlElement.SelectSingleNode("NameFarsi").InnerText;
                    lstXmllist.Add(vm);
                }
                grdxmllist.ItemsSource = lstXmllist;
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        private void grdxmllist_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // A double-click with no row selected makes SelectedItem null and throws here; the
                // catch reports it and the window stays open.
                WinTrainingMake ls = new WinTrainingMake((grdxmllist.SelectedItem as CsTrainingList).englishname,(grdxmllist.SelectedItem as CsTrainingList).Namexml);
                ls.Show();
                this.Close();
            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }
    }
}
