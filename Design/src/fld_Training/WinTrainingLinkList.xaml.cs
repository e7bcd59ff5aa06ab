/*
 * Shows the training catalogue from Training.xml and marks the entries linked to the form name
 * passed to the constructor. The constructor translates the window, then calls loadXml to fill
 * lstXmllist, and then calls defineLinks to set linkorNat on matching items. defineLinks needs the
 * list filled first. Both methods read the same file from the current working directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using SharedDLL;
namespace Design.fld_Training
{
    /// <summary>
    /// Interaction logic for WinTrainingLinkList.xaml
    /// </summary>
    public partial class WinTrainingLinkList : Window
    {
        /// <summary>
        /// Public so the opener can read the items after the window closes; the close button
        /// empties it, while the set button leaves it filled.
        /// </summary>
        public List<CsTrainingList> lstXmllist = new List<CsTrainingList>();
        string Namefil = "";
        public WinTrainingLinkList(string _Namefil)
        {
            Namefil = _Namefil;
            InitializeComponent();
            new  SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            loadXml();
            defineLinks();
        }
        void loadXml()
        {
            try
            {

                XmlDocument xdoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                xdoc.XmlResolver = null;
                xdoc.Load(System.Environment.CurrentDirectory + "\\Training\\TrainingFile\\Training.xml");

                XmlNodeList nodeList = xdoc.SelectNodes("//ContentTrn");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlElement myXmlElement = nodeList[i] as XmlElement;

                    CsTrainingList vm = new CsTrainingList();

                    vm.englishname = myXmlElement.SelectSingleNode("EnglishName").InnerText;
                    // A missing child element or a non-numeric Code throws here. The exception is
                    // caught below before ItemsSource is assigned, so the grid then shows nothing.
                    vm.idxml = int.Parse(myXmlElement.SelectSingleNode("Code").InnerText);
                    vm.linkorNat =false;
                    vm.Namexml = myXmlElement.SelectSingleNode("NameFarsi").InnerText;
                    lstXmllist.Add(vm);
                   
                }
                grdShow.ItemsSource = lstXmllist; 

            }
            catch (Exception w)
            {
                ClassExceptions.exeption(w, "");
            }
        }

        void defineLinks()
        {
            XmlDocument xdoc = new XmlDocument();    
            xdoc.XmlResolver = null;
            xdoc.Load(Environment.CurrentDirectory + "\\Training\\TrainingFile\\Training.xml");
            // Each Links element must carry a Linkfrm attribute; only those whose value equals
            // Namefil exactly, case included, contribute codes.
            XmlNodeList nodeList = xdoc.GetElementsByTagName("Links");
            foreach (XmlNode node in nodeList)
            {
                var LinkStringFrm = node.Attributes["Linkfrm"].Value;
                if (LinkStringFrm == Namefil)
                {
                    XmlNodeList nodeListFrmtrn = node.ChildNodes;
                    foreach (XmlNode dir in nodeListFrmtrn)
                    {
                        // A code that is non-numeric or not present in the catalogue is skipped.
                        int code;
                        if (!int.TryParse(dir.InnerText.ToString(), out code))
                            continue;
                        CsTrainingList item = lstXmllist.Where(w => w.idxml == code).FirstOrDefault();
                        if (item != null)
                            item.linkorNat = true;
                    }
                }
            }
            // CsTrainingList raises no change notifications, so the grid would not show the new
            // linkorNat values without this refresh.
            grdShow.Items.Refresh();
        }

        private void brnclose_Click(object sender, RoutedEventArgs e)
        {
            lstXmllist.Clear();
            this.Close();
        }

        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
