/*
 * Builds a training window for one form. It reads Training.xml from the working directory's
 * Training\TrainingFile folder and collects the link IDs listed under that form's Links element.
 * It then fills in each link's Farsi name and file name from the matching ContentTrn elements.
 * Each link becomes an underlined button, and clicking one loads the XPS file of that name into a
 * new PageTrain shown in the navigation frame. The two-argument constructor also opens the form's
 * own XPS file first. Any exception is passed to SharedDLL.ClassExceptions.exeption, and the rest
 * of that step is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Controls;
using Design.fld_Training;
using System.IO;
using System.Windows.Xps.Packaging;
using System.Windows.Media;
using System.Windows.Documents;

namespace Design
{
    /// <summary>
    /// Interaction logic for wintraining.xaml
    /// </summary>
    public partial class WinTraining : Window
    {
        /// <summary>
        /// Filled by Lodxml and read by FillLsb, so Lodxml must run first.
        /// </summary>
        List<CsTrainingList> lstlinks = new List<CsTrainingList>();
        /// <summary>
        /// With the parameterless constructor this stays empty, so Lodxml matches only a Links
        /// element whose Linkfrm is empty.
        /// </summary>
        string frmName = "";
        string frmHeader = "";

        #region =>Constructors

        /// <summary>
        /// Loads links but never calls FillLsb or navigates, so the list box and frame stay empty.
        /// </summary>
        public WinTraining()
        {
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                Lodxml();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public WinTraining(string _frmName, string _frmHeader)
        {
            try
            {
                // Both fields are set before Lodxml runs because it filters by frmName.
                frmName = _frmName;
                frmHeader = _frmHeader;
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                Lodxml();
                FillLsb();
                PageTrain _pagetr = new PageTrain();
                _pagetr.Title = frmHeader;
                // The form name doubles as the XPS file's base name; if no such file exists, the
                // page is shown without a document.
                DocReader(_frmName, _pagetr);
                _NavigationFrame.Navigate(_pagetr);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region=>Methodes        

        private void Lodxml()
        {
            try
            {
                XmlDocument Docxml = new XmlDocument();
                // Environment.CurrentDirectory is the process working directory, so the file is
                // found only if the process was started with that folder as its working directory.
                Docxml.Load(Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                XmlNodeList LinksList = Docxml.GetElementsByTagName("Links");
                foreach (XmlNode linkNode in LinksList)
                {
                    string linkattr = linkNode.Attributes["Linkfrm"].Value;
                    if (linkattr == frmName)
                    {
                        XmlNodeList childlink = linkNode.ChildNodes;
                        // Row numbers start at 2 and rise by one per child, e.g. three children
                        // get rows 2, 3 and 4.
                        int _rowsexcel = 2;
                        foreach (XmlNode item in childlink)
                        {
                            // Each child's text must parse as an integer; otherwise
                            // FormatException ends the whole load and keeps the entries already
                            // added.
                            lstlinks.Add(new CsTrainingList() { RowXml = _rowsexcel, idxml = int.Parse(item.InnerText), Namexml = "", englishname = "" });
                            _rowsexcel++;
                        }
                        // Only the first Links element whose Linkfrm matches frmName is used.
                        break;
                    }
                }
                // With no links for this form, the panel holding the list is collapsed.
                if (lstlinks.Count <= 0)
                {
                    exptrn.Visibility = System.Windows.Visibility.Collapsed;
                }

                XmlNodeList CotentList = Docxml.GetElementsByTagName("ContentTrn");
                foreach (XmlNode Cotentitem in CotentList)
                {
                    string ContentFrmattr = Cotentitem.Attributes["Codefrm"].Value;
                    // Codefrm is parsed for each comparison. With duplicate IDs in lstlinks, only
                    // the first matching entry is given names. Example: a child "7" under Links
                    // matches the ContentTrn whose Codefrm is "7".
                    var _temp = (from w in lstlinks
                                 where w.idxml == int.Parse(ContentFrmattr)
                                 select w).FirstOrDefault();
                    if (_temp != null)
                    {
                        var templist = Cotentitem.ChildNodes;
                        foreach (var child in templist)
                        {
                            XmlElement element = child as XmlElement;
                            // Of the ContentTrn children, only NameFarsi is read; its text becomes
                            // the button caption.
                            if (element.Name == "NameFarsi")
                            {
                                _temp.Namexml = element.InnerText.ToString();
                            }
                        }
                        // Namefrm becomes the file base name that b_Click later passes to
                        // DocReader.
                        _temp.englishname = Cotentitem.Attributes["Namefrm"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one borderless button per link, in lstlinks order. The TextBlock's Text holds the
        /// display name and its Name holds the file name, which is how b_Click retrieves both.
        /// </summary>
        private void FillLsb()
        {
            try
            {
                foreach (var item in lstlinks)
                {
                    Button _butlink = new Button();
                    _butlink.BorderThickness = new Thickness(0, 0, 0, 0);
                    _butlink.Click += b_Click;
                    _butlink.Background = null;
                    TextBlock _textlink = new TextBlock();
                    _textlink.TextDecorations = TextDecorations.Underline;
                    _textlink.Text = item.Namexml;
                    _textlink.Name = item.englishname;
                    _textlink.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
                    _butlink.Content = _textlink;
                    lsbTrn.Items.Add(_butlink);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// A fresh PageTrain is created per click, so each navigation gets its own page.
        /// </summary>
        private void b_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PageTrain _pagetr = new PageTrain();
                _pagetr.Title = ((sender as Button).Content as TextBlock).Text;
                DocReader(((sender as Button).Content as TextBlock).Name, _pagetr);
                _NavigationFrame.Navigate(_pagetr);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Looks for &lt;name&gt;.xps in the same folder as Training.xml. Only when the file exists
        /// is it opened read-only and its fixed document sequence set on the page's docview.
        /// _pagetr must be a PageTrain for the cast to succeed.
        /// </summary>
        private void DocReader(string _NameFrm, Page _pagetr)
        {
            try
            {
                if (File.Exists(Environment.CurrentDirectory + @"\Training\TrainingFile\" + _NameFrm + ".xps"))
                {
                    DocumentViewer docviewer = new DocumentViewer();
                    XpsDocument xpsdoc = new XpsDocument(Environment.CurrentDirectory + @"\Training\TrainingFile\" + _NameFrm + ".xps", FileAccess.Read);
                    (_pagetr as PageTrain).docview.Document = xpsdoc.GetFixedDocumentSequence();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
