/*
 * Keeps the chat server URL in a Server.xml file in the working directory, shaped as
 * Server/Connection/ServerUrl. CreateXmlFile writes a new file, GetRemmember loads the stored URL
 * into SharedClassStatic.ChatServerUrl, and SetRemmember updates the file and that static field.
 * SetRemmember loads the file without checking that it exists, so CreateXmlFile must have run
 * first. Errors are shown to the user in a message box rather than thrown.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace SharedDLL.fld_ControlClass.fld_Chat
{
  public  class ManageXmlServerAddress
    {
      /// <summary>
      /// Overwrites any existing Server.xml with a single Server/Connection/ServerUrl chain. The
      /// relative file name resolves against the current directory, the same place the other
      /// methods read from.
      /// </summary>
      public void CreateXmlFile(string ServerAddress)
      {
          try
          {
              XmlDocument node = new XmlDocument();
              XmlNode xmlElement = node.CreateElement("Server");
              node.AppendChild(xmlElement);

              XmlNode xmlElement2 = node.CreateElement("Connection");
              xmlElement.AppendChild(xmlElement2);

              XmlNode xmlNode = node.CreateElement("ServerUrl");
              xmlNode.InnerText = ServerAddress;

              xmlElement2.AppendChild(xmlNode);
              node.Save("Server.xml");
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message);
          }
      }

      /// <summary>
      /// Leaves ChatServerUrl unchanged when the file is missing, the Server element is empty, or
      /// Connection has no child node.
      /// </summary>
      public void GetRemmember()
      {
          try
          {
              if (File.Exists(Environment.CurrentDirectory + "\\Server.xml"))
              {
                  XDocument xDocument = XDocument.Load(Environment.CurrentDirectory + "\\Server.xml");
                  XElement xElement = xDocument.Descendants("Server").First();
                  if (!xElement.IsEmpty)
                  {
                      if (xElement.Element("Connection").FirstNode != null)
                      {
                          XElement xElement2 = xElement.Descendants("Connection").First();
                          SharedClassStatic.ChatServerUrl = xElement2.Element("ServerUrl").Value.ToString();                         
                      }
                  }
              }
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message);
          }
      }

      /// <summary>
      /// When the stored URL already equals ServerUrl, neither the file nor ChatServerUrl is
      /// touched.
      /// </summary>
      public void SetRemmember(string ServerUrl)
      {          

          try
          {
              XDocument xDocument = XDocument.Load(Environment.CurrentDirectory + "\\Server.xml");
              XElement xElement = xDocument.Descendants("Server").First();
              // An empty Server element gets a new Connection/ServerUrl pair filled from the
              // current SharedClassStatic.ChatServerUrl.
              if (xElement.IsEmpty)
              {
                  xElement.Add(new XElement("Connection",
                          new XElement("ServerUrl", SharedClassStatic.ChatServerUrl)));
                  xDocument.Save(Environment.CurrentDirectory + "\\Server.xml");
              }
              else
              {
                  XElement xElement2 = xDocument.Descendants("Connection").First();
                  // Compares against the argument to decide whether the file needs rewriting.
                  if (xElement2.Element("ServerUrl").Value.ToString() != ServerUrl)
                  {
                      xElement2.Element("ServerUrl").Value = ServerUrl;
                      xDocument.Save(Environment.CurrentDirectory + "\\Server.xml");

                    // The static field is set only after the save succeeds, so a failed save
                    // leaves it at its old value.
                    SharedClassStatic.ChatServerUrl = ServerUrl;
                  }
              }


          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message);
          }




      }
    }
}
