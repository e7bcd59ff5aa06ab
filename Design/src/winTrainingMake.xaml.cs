/*
 * Edits one training topic, identified by NameFile, whose content is a Word document that gets
 * exported to XPS and whose index lives in Training.xml. The constructor calls loadXml, which
 * either enters edit mode and shows the existing XPS or adds a new ContentTrn entry. btnContent
 * creates or opens the .docx in Word. btnSave releases the viewer's file, exports the .docx to
 * XPS, reloads the view and rewrites the entry's link list. That list comes from the dialog in
 * btnLink. flagEdite, NameFile, directoryFullXps and lstXmllistL are the state these handlers
 * share.
 */
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;
using System.Xml;
using SharedDLL;
using Design.Classes;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Design.fld_Training;
using System.Windows.Xps.Serialization;

namespace Design
{
    /// <summary>
    /// Interaction logic for winTrainingMake.xaml
    /// </summary>
    public partial class WinTrainingMake : Window
    {
        /// <summary>
        /// Stored from the shared static instance but not read elsewhere in this window.
        /// </summary>
        csLanguageManage Lang;
        string Titletxt = "";
        /// <summary>
        /// Topics chosen as links in the link dialog; test writes them as LinkIn codes on the next
        /// save.
        /// </summary>
        List<CsTrainingList> lstXmllistL = new List<CsTrainingList>();
        public WinTrainingMake(string _NameFile, string _Titletxt)
        {
            try
            {
                Titletxt = _Titletxt;
                InitializeComponent();
                Lang = csTranseStatic.Langu;
                csLanguageManage Translator = new csLanguageManage();
                Translator.ConvertLanguage(this, (int)TextLang.FatsiIndex);
                NameFile = _NameFile;
                txtHeader.Text = Titletxt;
                loadXml();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// True once an entry for NameFile exists in Training.xml or a new document was created; it
        /// decides whether CreatWord creates or opens the .docx.
        /// </summary>
        bool flagEdite = false;
        /// <summary>
        /// Kept open while shown in docview and closed before any rewrite of the same XPS file and
        /// on window close.
        /// </summary>
        XpsDocument xpsDocView = null;
        /// <summary>
        /// Despite its name, it holds the path of the .docx, which ConvertToXPSfile uses as the
        /// source document.
        /// </summary>
        string directoryFullXps = "";
        string directorySaveXps = "";
        string NameFile = "";
        /// <summary>
        /// In new mode it creates a blank document, saves it as DocList\&lt;name&gt;.docx, leaves
        /// Word visible for editing and switches to edit mode. In edit mode it opens the existing
        /// .docx through its shell association, or recreates it the same way if it is missing.
        /// Either way directoryFullXps ends up pointing to that .docx.
        /// </summary>
        private void CreatWord(string _NameFile)
        {
            try
            {
                if (!flagEdite)
                {
                    object oMissing = System.Reflection.Missing.Value;
                    object oTrue = true;
                    object oFalse = false;

                    // The Word application is created from its COM class id and cast to the
                    // interop interface.
                    Microsoft.Office.Interop.Word.Application wordApp =
                        (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(
                        Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Word.Document document = (Microsoft.Office.Interop.Word.Document)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00020906-0000-0000-C000-000000000046")));
                    document = wordApp.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    // DocList is created on demand so SaveAs does not fail on a fresh install.
                    if (!Directory.Exists(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList"))
                    {
                        Directory.CreateDirectory(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList");
                    }
                    Object fileName = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx";
                    document.SaveAs(ref fileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                             ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                             ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    wordApp.Visible = true;
                    flagEdite = true;
                    NameFile = _NameFile;
                    directoryFullXps = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx";
                }
                else
                {
                    if (File.Exists(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx"))
                    {
                        // Process.Start on a document path launches whatever program is registered
                        // for .docx.
                        Process.Start(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx");
                        directoryFullXps = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx";
                    }
                    else
                    {
                        object oMissing = System.Reflection.Missing.Value;
                        object oTrue = true;
                        object oFalse = false;

                        Microsoft.Office.Interop.Word.Application wordApp =
                            (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(
                            Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                        Microsoft.Office.Interop.Word.Document document = (Microsoft.Office.Interop.Word.Document)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00020906-0000-0000-C000-000000000046")));
                        document = wordApp.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        if (!Directory.Exists(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList"))
                        {
                            Directory.CreateDirectory(System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList");
                        }
                        Object fileName = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx";
                        document.SaveAs(ref fileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        wordApp.Visible = true;
                        NameFile = _NameFile;
                        directoryFullXps = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + _NameFile + ".docx";
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The output path is built from the NameFile field, not the parameter, and the source is
        /// directoryFullXps. Errors are only logged, so a failed export leaves any older XPS in
        /// place.
        /// </summary>
        private void ConvertToXPSfile(string _NameFile)
        {
            try
            {
                string SaveFileXPSDocument;

                // GetDirectoryName drops the trailing backslash. For example, NameFile "Intro"
                // gives <CurrentDirectory>\Training\TrainingFile\Intro.xps, the same path loadXml
                // looks for.
                SaveFileXPSDocument = Path.GetDirectoryName(System.Environment.CurrentDirectory + @"\Training\TrainingFile\") + "\\" +
                                      Path.GetFileNameWithoutExtension(System.Environment.CurrentDirectory + @"\Training\TrainingFile\" + NameFile + ".docx") + ".xps";


                Microsoft.Office.Interop.Word.Application WordObject = new Microsoft.Office.Interop.Word.Application();


                object objOpt = System.Reflection.Missing.Value;
                object sourcePath = directoryFullXps;
                // Passing the .docx as the template argument of Documents.Add opens a new document
                // based on it, which then becomes the ActiveDocument read below.
                WordObject.Documents.Add(ref sourcePath, ref objOpt, ref objOpt, ref objOpt);

                Microsoft.Office.Interop.Word.Document WordDoc;
                WordDoc = WordObject.ActiveDocument;


                object FilePath = SaveFileXPSDocument;


                object missing = System.Reflection.Missing.Value;

                object FormatXPS = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXPS;


                // The second argument selects the XPS save format; all other options stay at
                // Word's defaults.
                WordDoc.SaveAs(ref FilePath, ref FormatXPS, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing);

                // Quitting releases this separate Word instance, which was never made visible.
                WordObject.Quit(ref missing, ref missing, ref missing);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Appends a new ContentTrn entry for NameFile with the next code after the last entry's
        /// Code. If that Code text is not an integer, int.Parse throws, the error is logged and the
        /// file is not saved.
        /// </summary>
        private void AddDefinationInXml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");

                XmlNodeList nods = doc.SelectNodes("//ContentTrn");
                // Codes are taken from the last ContentTrn only. For example, if the last Code is
                // 7, the new entry gets Codefrm and Code 8; an empty file starts at 1.
                int cod = 0;
                if (nods.Count > 0)
                {
                    XmlElement lastElem = (XmlElement)nods[nods.Count - 1];
                    cod = int.Parse(lastElem.SelectSingleNode("Code").InnerText.ToString());
                }

                XmlElement root = doc.DocumentElement;   //Top Element in Xml-File

                //معلومات جدید را که میخواهید اضافه کنید در یک گره می نویسیم
                XmlElement elem1 = doc.CreateElement("ContentTrn");
                elem1.SetAttribute("Namefrm", NameFile);
                elem1.SetAttribute("Codefrm", (cod + 1).ToString());

                root.AppendChild(elem1);

                root = doc.DocumentElement;
                XmlElement elem = doc.CreateElement("NameFarsi");
                // NameFarsi takes the header title passed to the constructor, and EnglishName
                // takes the file name used as the key everywhere else.
                XmlText name = doc.CreateTextNode(txtHeader.Text);
                // root.LastChild is the ContentTrn just appended, so each new element and its text
                // go into that entry.
                root.LastChild.AppendChild(elem);
                root.LastChild.LastChild.AppendChild(name);
                elem = doc.CreateElement("EnglishName");
                XmlText nameEn = doc.CreateTextNode(NameFile);
                root.LastChild.AppendChild(elem);
                root.LastChild.LastChild.AppendChild(nameEn);
                elem = doc.CreateElement("Code");
                XmlText Cod = doc.CreateTextNode((cod + 1).ToString());
                root.LastChild.AppendChild(elem);
                root.LastChild.LastChild.AppendChild(Cod);
                root.LastChild.AppendChild(elem);
                root.LastChild.LastChild.AppendChild(Cod);
                doc.Save(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Looks up NameFile among the Namefrm attributes. A match turns on edit mode and shows the
        /// existing XPS if there is one; no match registers a new entry. A missing or unreadable
        /// Training.xml is only logged, which leaves the window in new mode.
        /// </summary>
        private void loadXml()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                XmlNodeList nds = doc.GetElementsByTagName("ContentTrn");
                for (int i = (0); i < (nds.Count); i++)
                {
                    string loop = nds[i].Attributes["Namefrm"].Value;
                    if (loop == NameFile)
                    {
                        flagEdite = true;
                        i = nds.Count;
                        break;
                    }
                }
                if (flagEdite)
                {
                    btnSave.Content = "ثبت تغییرات";
                    if (File.Exists(System.Environment.CurrentDirectory + @"\Training\TrainingFile\" + NameFile + ".xps"))
                    {
                        // Any previous XpsDocument is closed before a new one is opened, so
                        // repeated calls after saves do not keep old file handles.
                        if (xpsDocView != null) xpsDocView.Close();
                        // Opening read-only is enough for display; the package stays open as long
                        // as docview shows it.
                        xpsDocView = new XpsDocument(System.Environment.CurrentDirectory + @"\Training\TrainingFile\" + NameFile + ".xps", FileAccess.Read);
                        docview.Document = xpsDocView.GetFixedDocumentSequence();
                    }
                }
                else
                {
                    AddDefinationInXml();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Wraps plain text in a minimal RTF document with one font.
        /// </summary>
        public static string PlainTextToRtf(string plainText)
        {
            // Backslashes are escaped first so the backslashes added for braces are not doubled.
            // For example, a{b}\c becomes a\{b\}\\c.
            string escapedPlainText = plainText.Replace(@"\", @"\\").Replace(@"{", @"\{").Replace(@"}", @"\}");

            string rtfText = @"{\rtf1\utf8" + @"{\fonttbl\f0\fswiss Helvetica;}" + @"\f0\pard ";

            // Only Environment.NewLine sequences become paragraph breaks; a lone line feed on
            // Windows is left as it is.
            rtfText += escapedPlainText.Replace(Environment.NewLine, @" \par ");

            rtfText += " }";

            return rtfText;
        }

        /// <summary>
        /// Returns null for null or empty input, so callers must check before reading.
        /// </summary>
        public MemoryStream GetMemoryStreamFromString(string s)
        {
            try
            {
                if (s == null || s.Length == 0) return null;

                MemoryStream ms = new MemoryStream();
                // The UTF-8 encoder without a byte order mark keeps the stream to the text bytes
                // only. Passing leaveOpen true keeps ms usable after the writer is disposed.
                using (StreamWriter sw = new StreamWriter(ms, new System.Text.UTF8Encoding(false), 1024, true))
                {
                    sw.Write(s);
                    sw.Flush();
                }
                // The stream is rewound so a reader starts at the first byte instead of the end.
                ms.Seek(0, SeekOrigin.Begin);
                return ms;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        /// <summary>
        /// Nothing happens when NameFile is empty. The order matters: the viewer lets go of the XPS
        /// before Word overwrites it, loadXml then shows the new XPS, and test rewrites the links.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                if (NameFile != "")
                {
                    // The .docx path is reset here so an export works even if btnContent was never
                    // clicked in this session.
                    directoryFullXps = System.Environment.CurrentDirectory + @"\Training\TrainingFile\DocList\" + NameFile + ".docx";
                    if (xpsDocView != null)
                    {
                        docview.Document = null;
                        xpsDocView.Close();
                        xpsDocView = null;
                    }
                    ConvertToXPSfile(NameFile);

                    loadXml();
                    test(NameFile);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void btnContent_Click(object sender, RoutedEventArgs e)
        {
            CreatWord(NameFile);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (xpsDocView != null)
            {
                xpsDocView.Close();
                xpsDocView = null;
            }
            base.OnClosed(e);
        }

        private void btnLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinTrainingLinkList twl = new WinTrainingLinkList(NameFile);
                twl.ShowDialog();
                // Only entries flagged with linkorNat are kept, and they replace any earlier
                // choice; they are saved on the next save.
                lstXmllistL = twl.lstXmllist.Where(w => w.linkorNat == true).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Replaces the Links block of the entry for _NameEn with the current lstXmllistL. The
        /// first pass deletes old Links elements, and the second pass reloads the file and appends
        /// a new one.
        /// </summary>
        private void test(string _NameEn)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                XmlNodeList nds4 = doc.GetElementsByTagName("ContentTrn");
                foreach (XmlNode nod in (nds4))
                {
                    System.Xml.XmlNodeList childNodes1 = nod.ChildNodes;
                    bool minus = false;
                    foreach (XmlNode child in childNodes1)
                    {
                        // A Links child is removed only after a sibling with the matching text has
                        // been seen in the same entry. This works because Links elements are
                        // appended after EnglishName.
                        if (child.InnerText == _NameEn) { minus = true; }
                        if (child.Name == "Links" & minus)
                        {
                            nod.RemoveChild(child);
                            doc.Save(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                            minus = false;
                        }
                    }
                }
                XmlDocument doc1 = new XmlDocument();
                doc1.Load(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                XmlElement elementRoot = doc1.DocumentElement;   //Top Element in Xml-File
                XmlNodeList nds2 = doc1.GetElementsByTagName("EnglishName");
                foreach (XmlNode nod in (nds2))
                {
                    if (nod.InnerText == _NameEn)
                    {
                        // With an empty selection the old links stay deleted and no new Links
                        // element is written, so clearing the selection removes all links.
                        if (lstXmllistL.Count > 0)
                        {

                            XmlElement elem3 = doc1.CreateElement("Links");
                            elem3.SetAttribute("Linkfrm", this.NameFile);
                            // The ContentTrn that holds this EnglishName is the entry the new
                            // Links block belongs to.
                            XmlNode nods1 = nod.ParentNode;

                            nods1.AppendChild(elem3);
                            foreach (CsTrainingList item in lstXmllistL)
                            {
                                elem3 = doc1.CreateElement("LinkIn");
                                XmlText codeP = doc1.CreateTextNode(item.idxml.ToString());
                                // nods1.LastChild is the Links element just appended, so each
                                // LinkIn with the linked topic's idxml goes inside it.
                                nods1.LastChild.AppendChild(elem3);
                                nods1.LastChild.LastChild.AppendChild(codeP);
                            }
                        }
                        doc1.Save(System.Environment.CurrentDirectory + @"\Training\TrainingFile\Training.xml");
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
