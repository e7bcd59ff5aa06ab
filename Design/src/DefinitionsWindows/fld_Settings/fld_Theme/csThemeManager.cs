/*
 * Keeps a list of application themes in ThemeSettings.xml and one color file per theme under the
 * Themes folder. csThemeManager shares one FileStream on the list: Initialize opens it,
 * CreateManagerFile writes the empty skeleton, and each edit loads the whole document, changes it
 * and passes it to SaveChanges. csXmlTheme does the same for one theme file: it writes default
 * colors, reads one color by key and edits one by Id.
 */
using SharedDLL.AsanMessageBox;
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Xml;

namespace Design.DefinitionsWindows.fld_Settings.fld_Theme
{
    static public class csThemeManager
    {
        public static string ThemeManagerFile = Directory.GetCurrentDirectory() + "\\ThemeSettings.xml";
        /// <summary>
        /// Shared by every method; Initialize has to run before the others, since they all load
        /// from this stream.
        /// </summary>
        private static FileStream StreamToManager;
        public static void Initialize()
        {
            // OpenOrCreate leaves an empty file when none exists, and an empty file has no root
            // element to load, so CreateManagerFile has to fill it first.
            StreamToManager = new FileStream(ThemeManagerFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        /// <summary>
        /// Overwrites the matching Theme node's attributes by position; the file is rewritten even
        /// when no node matches.
        /// </summary>
        public static void UpdateThemeInfo(csAsanTheme theme)
        {
            var ManDoc = new XmlDocument();
            ManDoc.XmlResolver = null;
            ManDoc.Load(StreamToManager);

            // LastChild of the document is the ThemeList root, since the XML declaration comes
            // before it; its children are FileInfo followed by the Theme nodes.
            for (int i = 0; i < ManDoc.LastChild.ChildNodes.Count; i++)
            {
                // FileInfo has no attributes, so the count check skips it; Theme nodes carry Id,
                // Name, FileName and IsActive in that order.
                if (ManDoc.LastChild.ChildNodes[i].Attributes.Count > 3 &&
                    ManDoc.LastChild.ChildNodes[i].Attributes[0].Value == theme.Id.ToString())
                {
                    ManDoc.LastChild.ChildNodes[i].Attributes[1].Value = theme.Name;
                    ManDoc.LastChild.ChildNodes[i].Attributes[2].Value = theme.Address;
                    // bool.ToString writes True or False with a capital letter, unlike the
                    // lower-case false written when a theme is added.
                    ManDoc.LastChild.ChildNodes[i].Attributes[3].Value = theme.IsActive.ToString();
                    break;
                }
            }
            SaveChanges(ManDoc);
        }
        /// <summary>
        /// Key is compared with the first attribute, which is the Id, so callers pass the theme Id
        /// as text; only the first match is removed.
        /// </summary>
        public static void DeleteTheme(string Key)
        {
            var ManDoc = new XmlDocument();
            ManDoc.XmlResolver = null;
            ManDoc.Load(StreamToManager);
            for (int i = 0; i < ManDoc.LastChild.ChildNodes.Count; i++)
            {
                if (ManDoc.LastChild.ChildNodes[i].Attributes.Count > 0 &&
                    ManDoc.LastChild.ChildNodes[i].Attributes[0].Value == Key)
                {
                    ManDoc.LastChild.RemoveChild(ManDoc.LastChild.ChildNodes[i]);
                    break;
                }
            }
            SaveChanges(ManDoc);
        }
        public static void AddTheme(csAsanTheme theme)
        {
            // Two calls within the same minute give the same name, and File.Copy without overwrite
            // then throws IOException.
            string FileName = DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString() + ".xml";
            // Characters such as ':' from the time format are not allowed in file names and become
            // '-'.
            foreach (char c in Path.GetInvalidFileNameChars()) FileName = FileName.Replace(c, '-');
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Themes"))
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Themes");
            // The copy is made before the list is loaded, so a failure while registering leaves
            // the copied file in Themes with no Theme node.
            File.Copy(theme.Address, Directory.GetCurrentDirectory() + "\\Themes\\" + FileName);

            var ManDoc = new XmlDocument();
            ManDoc.XmlResolver = null;
            ManDoc.Load(StreamToManager);
            var Node = ManDoc.DocumentElement;
            var SubNode = ManDoc.CreateElement("Theme");
            // More than one child means at least one Theme node after FileInfo; the new Id is one
            // above the last node's Id, e.g. Ids 1, 2, 3 give 4, and after deleting Id 3 the next
            // theme gets 3 again.
            if (Node.HasChildNodes && Node.ChildNodes.Count > 1)
            {
                int Max = Convert.ToInt32(Node.LastChild.Attributes[0].Value);
                Max++;
                SubNode.SetAttribute("Id",Max.ToString()); 
            }
            else
            {
                int Max = 1;
                SubNode.SetAttribute("Id", Max.ToString());
            }
            SubNode.SetAttribute("Name", theme.Name);
            // Stores the name of the copy in Themes, not the source path in theme.Address.
            SubNode.SetAttribute("FileName", FileName);
            SubNode.SetAttribute("IsActive", "false");

            Node.AppendChild(SubNode);
            SaveChanges(ManDoc);
        }
        public static void CreateManagerFile()
        {
            // Writes at the stream's current position, the file start right after Initialize;
            // CloseOutput makes Close also close StreamToManager, so Initialize has to run again
            // before other methods.
            var ManDoc = System.Xml.XmlWriter.Create(StreamToManager, new XmlWriterSettings { CloseOutput = true });
            ManDoc.WriteStartDocument();

            ManDoc.WriteStartElement("ThemeList");
            ManDoc.WriteStartElement("FileInfo");
            ManDoc.WriteCData("در این فایل فهرست پوسته های نرم افزار و تنظیمات مربوط به آنها نگهداری می شود.");
            ManDoc.WriteEndElement();
            ManDoc.WriteEndElement();

            ManDoc.WriteEndDocument();

            ManDoc.Close();
        }
        /// <summary>
        /// Registers a theme whose file name is theme.Address, then creates that file under Themes
        /// with default colors; the Themes folder has to exist already, since only AddTheme creates
        /// it.
        /// </summary>
        public static void AddNewTheme(csAsanTheme theme)
        {
            var ManDoc = new XmlDocument();
            ManDoc.XmlResolver = null;
            ManDoc.Load(StreamToManager);

            var Node = ManDoc.DocumentElement;
            var SubNode = ManDoc.CreateElement("Theme");

            if (Node.HasChildNodes && Node.ChildNodes.Count > 1)
            {
                int Max = Convert.ToInt32(Node.LastChild.Attributes[0].Value);
                Max++;
                int newid = Max;
                // The new Id is written back to theme so that CreateDocument puts the same Id on
                // the theme file's root element.
                theme.Id = newid;
                SubNode.SetAttribute("Id", Max.ToString());
            }
            else
            {
                int Max = 1;
                theme.Id = 1;
                SubNode.SetAttribute("Id", Max.ToString());
            }
            SubNode.SetAttribute("Name", theme.Name);
            SubNode.SetAttribute("FileName", theme.Address);
            SubNode.SetAttribute("IsActive", "false");

            Node.AppendChild(SubNode);
            SaveChanges(ManDoc);
            //update config file
            csXmlTheme xth = new csXmlTheme(theme.Address);
            // Runs after SaveChanges, so the Theme node is already saved even if creating the
            // color file fails.
            xth.CreateDocument(theme);
        }
        /// <summary>
        /// Loading leaves the shared stream at its end, so it is closed, the file is rewritten from
        /// ManDoc and reopened at position 0 for the next load; closing first frees the file, which
        /// the FileStream shares only for reading.
        /// </summary>
        private static void SaveChanges(XmlDocument ManDoc)
        {
            StreamToManager.Close();
            StreamWriter sw = new StreamWriter(ThemeManagerFile, false);
            ManDoc.Save(sw);
            sw.Close();
            StreamToManager = new FileStream(ThemeManagerFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
    }
    public class csAsanTheme
    {
        public csAsanTheme()
        {
            Id = - 1;
            Name = "";
            Address = "";
            IsActive=false;
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public bool IsActive { get; set; }

    }
    public class csXmlTheme
    {
        /// <summary>
        /// Opened in the constructor and kept open; LoadByKey, Update and CreateDocument all use
        /// it, and SaveChanges replaces it.
        /// </summary>
        private FileStream fs;

        private static void ValidationCallBack(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            csAsanMessageBox.Show(e.Message, "Validation Error", MessageBoxButton.OK);
        }
        private string FileName = "";
        public csXmlTheme(string _FileName)
	    {
            fs=new FileStream(Directory.GetCurrentDirectory() + "\\Themes\\" + _FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            FileName = Directory.GetCurrentDirectory() + "\\Themes\\" + _FileName;
	    }
        //Loading Color By Key From File
        public Color LoadByKey(string Key)
        {
            // Reads forward from the stream's current position, the file start on a new instance
            // or after SaveChanges, and throws when no Property element has the requested Key.
            var Settings = new XmlReaderSettings();
            Settings.DtdProcessing = DtdProcessing.Parse;
            Settings.XmlResolver = null;
            // With a ValidationEventHandler attached, DTD validation problems go to
            // ValidationCallBack's message box instead of being thrown.
            Settings.ValidationType = ValidationType.DTD;
            Settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationCallBack);
            Settings.IgnoreComments = true;
            Settings.IgnoreWhitespace = true;
            
               
            var reader = XmlReader.Create(fs, Settings);
            bool find = false;
            //Finding Key In Document
            while (reader.Read())
            {
                if (reader.LocalName == "Property")
                {
                    // ReadAttributeValue moves onto the Key attribute's text node so reader.Value
                    // is the key; an element without Key makes it return false and the loop
                    // continues.
                    reader.MoveToAttribute("Key");
                    if (reader.ReadAttributeValue())
                    {
                        if (reader.Value == Key)
                        {
                            find = true; ;
                            break;
                        }
                    }
                }
            }
            if (find)
            {
                //Key Found
                reader.MoveToAttribute("A");
                reader.ReadAttributeValue();
                // After the break the reader is still inside the matching element's attributes, so
                // A, R, G and B come from that element; CreateDocument writes byte values, so each
                // parses within 0 to 255.
                byte A = (byte)Convert.ToInt32(reader.Value);
                reader.MoveToAttribute("R");
                reader.ReadAttributeValue();
                byte R = (byte)Convert.ToInt32(reader.Value);
                reader.MoveToAttribute("G");
                reader.ReadAttributeValue();
                byte G = (byte)Convert.ToInt32(reader.Value);
                reader.MoveToAttribute("B");
                reader.ReadAttributeValue();
                byte B = (byte)Convert.ToInt32(reader.Value);

                Color color =new Color { A=A,R=R,G=G,B=B };
                return color;
            }
            else
                throw new Exception("The requested key is not found.");
        }
        /// <summary>
        /// Writes one Property element with attributes in the order Id, Key, A, R, G, B; Update
        /// relies on this order.
        /// </summary>
        private void MakeProperty(XmlWriter writer,int id, string PropertyName,byte A,byte R,byte G,byte B)
        {
            writer.WriteStartElement("Property");
            writer.WriteAttributeString("Id", id.ToString());
            writer.WriteAttributeString("Key", PropertyName);
            writer.WriteAttributeString("A", A.ToString());
            writer.WriteAttributeString("R", R.ToString());
            writer.WriteAttributeString("G", G.ToString());
            writer.WriteAttributeString("B", B.ToString());
            writer.WriteEndElement();
        }
        //Edit Xml File
        public void Update(int id,string Key, string a, string r, string g, string b)
        {
            // Finds the Property whose Id attribute equals id and overwrites Key and the four
            // color channels at attribute positions 1 to 5; ThemeName has no attributes and is
            // skipped.
            var ManDoc = new XmlDocument();
            ManDoc.XmlResolver = null;
            ManDoc.Load(fs);

            for (int i = 0; i < ManDoc.LastChild.ChildNodes.Count; i++)
            {
                if (ManDoc.LastChild.ChildNodes[i].Attributes.Count > 1 && 
                    ManDoc.LastChild.ChildNodes[i].Attributes[0].Value == id.ToString())
                {
                    ManDoc.LastChild.ChildNodes[i].Attributes[1].Value = Key;
                    ManDoc.LastChild.ChildNodes[i].Attributes[2].Value = a;
                    ManDoc.LastChild.ChildNodes[i].Attributes[3].Value = r;
                    ManDoc.LastChild.ChildNodes[i].Attributes[4].Value = g;
                    ManDoc.LastChild.ChildNodes[i].Attributes[5].Value = b;
                    break;
                }
            }
            SaveChanges(ManDoc);
        }
        /// <summary>
        /// Same rewrite-and-reopen step as the manager's SaveChanges, so the next read starts at
        /// the beginning of the updated file.
        /// </summary>
        private void SaveChanges(XmlDocument ManDoc)
        {
            fs.Close();
            StreamWriter sw = new StreamWriter(FileName, false);
            ManDoc.Save(sw);
            sw.Close();
            fs = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        //Create New Doc
        public void CreateDocument(csAsanTheme th)
        {
            // Writes at the stream's position without truncating, which gives a well-formed file
            // when the file is new and empty; CloseOutput makes Close also close fs.
            var wrt = XmlWriter.Create(fs, new XmlWriterSettings { CloseOutput = true });
            wrt.WriteStartDocument();
            wrt.WriteStartElement("ControlsProperties");

            wrt.WriteAttributeString("Id", th.Id.ToString());
            wrt.WriteStartElement("ThemeName");
                wrt.WriteCData(th.Name);
            wrt.WriteEndElement();

            // Property Ids run 1 to 24 and then 26, so Update must be given 26 to change
            // WindowBackGround.
            MakeProperty(wrt, 1, "DataGridEvenColor", Colors.White.A, 
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 2, "DataGridOddColor", Colors.LightGreen.A,
                Colors.LightGreen.R, Colors.LightGreen.G, Colors.LightGreen.B);
            MakeProperty(wrt, 3, "DataGridSelectedCell", Colors.Yellow.A,
                Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B);
            MakeProperty(wrt, 4, "DataGridSelectedRow", Colors.LightBlue.A,
                Colors.LightBlue.R, Colors.LightBlue.G, Colors.LightBlue.B);
            MakeProperty(wrt, 5, "DataGridForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);


            MakeProperty(wrt, 6, "ListViewEvenColor", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 7, "ListViewOddColor", Colors.LightGreen.A,
                Colors.LightGreen.R, Colors.LightGreen.G, Colors.LightGreen.B);
            MakeProperty(wrt, 8, "ListViewSelectedRow", Colors.LightBlue.A,
                Colors.LightBlue.R, Colors.LightBlue.G, Colors.LightBlue.B);
            MakeProperty(wrt, 9, "ListViewForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 10, "ListBoxEvenColor", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 11, "ListBoxOddColor", Colors.LightGreen.A,
                Colors.LightGreen.R, Colors.LightGreen.G, Colors.LightGreen.B);
            MakeProperty(wrt, 12, "ListBoxSelectedRow", Colors.LightBlue.A,
                Colors.LightBlue.R, Colors.LightBlue.G, Colors.LightBlue.B);
            MakeProperty(wrt, 13, "ListBoxForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 14, "TextBoxBackGround", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 15, "TextBoxOnFocus", Colors.Yellow.A,
                Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B);
            MakeProperty(wrt, 16, "TextBoxBorder", Colors.Gray.A,
                Colors.Gray.R, Colors.Gray.G, Colors.Gray.B);
            MakeProperty(wrt, 17, "TextBoxForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 18, "GroupBoxBackGround", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 19, "GroupBoxBorder", Colors.Gray.A,
                Colors.Gray.R, Colors.Gray.G, Colors.Gray.B);
            MakeProperty(wrt, 20, "GroupBoxForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 21, "TreeViewBackGround", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);
            MakeProperty(wrt, 22, "TreeViewForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 23, "TextBlockForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);

            MakeProperty(wrt, 24, "LabelForeGround", Colors.Black.A,
                Colors.Black.R, Colors.Black.G, Colors.Black.B);



            MakeProperty(wrt, 26, "WindowBackGround", Colors.White.A,
                Colors.White.R, Colors.White.G, Colors.White.B);

            wrt.WriteEndElement();

            wrt.WriteEndDocument();
            wrt.Flush();
            wrt.Close();


        }
    }
}
