/*
 * Keeps a growing list of exceptions in Exceptions.xml under the current directory.
 * AddNewExceptionInformation reads the whole file as text, parses it into ExceptionList, copies
 * its entries into an ExceptionsListCollection, appends the new entry and rewrites the whole file.
 * When the file yields no text, it writes a file holding only the new entry. Both types use root
 * element ExceptionList with repeated Error children, which is what lets a rewritten file be read
 * back. Read and parse failures become message boxes, null or false rather than exceptions.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace SharedDLL
{
    public class Controller
    {
        /// <summary>
        /// Fixed once at type initialization, so a later change of working directory does not move
        /// the file.
        /// </summary>
        private static string _fileName = Environment.CurrentDirectory + "\\" + "Exceptions.xml";
        public bool _Success = false;


        /// <summary>
        /// Create a Exception type from a string (from a File ?)
        /// </summary>
        public static object DeserializeToObject(string xmlBuffer)
        {
            // Returns null on any failure, including an empty buffer, malformed XML, or a root
            // that does not deserialize as ExceptionList.
            ExceptionList aExceptionList = null;
            try
            {
                using (var stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlBuffer)))
                {
                  
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ExceptionList));
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
                    // With no resolver, external DTDs and entities referenced by the text are not
                    // fetched.
                    reader.XmlResolver = null;
                    
                    var note1 = serializer.Deserialize(reader) as ExceptionList;
                    aExceptionList = note1;
                }
               
            }

            catch
            {
                return null;
            }
            return aExceptionList;


        }

        /// <summary>
        /// Save result to a file
        /// </summary>
        public static bool SerializeToXml(object value, Type node)
        {
            try
            {

                // StreamWriter truncates the file, so each save rewrites the full list; any
                // exception yields false.
                TextWriter writer = new StreamWriter(_fileName);
                XmlSerializer serializer = new XmlSerializer(node);
                serializer.Serialize(writer, value);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Retrieve errors information from the storege (string)
        /// </summary>
        public string GetExceptionsInformation()
        {
            string xmlInformation = string.Empty;
            try
            {
                // When the file does not exist yet, such as on the first logged error, the
                // exception message is shown and an empty string is returned, which sends the
                // caller to the new-file branch.
                System.IO.StreamReader streamReader = new System.IO.StreamReader(_fileName);
                xmlInformation = streamReader.ReadToEnd();

                streamReader.Close();
            }
            catch(Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                xmlInformation = string.Empty;
            }
            return xmlInformation;



        }

        /// <summary>
        /// Append the last error
        /// </summary>
        public bool AddNewExceptionInformation(Exception e)
        {
            ExceptionList aExceptionList = null;
            bool IsSeccusfull = false;
            string xmlInformation = string.Empty;
            xmlInformation = GetExceptionsInformation();
             
            ExceptionsListCollection newExceptionListCollection = new ExceptionsListCollection();

            ExceptionList.Error newException = new ExceptionList.Error(e);
            if (xmlInformation != null && xmlInformation!=string.Empty)
            {
                try
                {
                   aExceptionList = (ExceptionList)DeserializeToObject(xmlInformation);
                    
                    // If the existing file cannot be parsed, nothing is written and false is
                    // returned, so the new exception is not recorded and the unreadable file is
                    // left untouched.
                    if (aExceptionList != null)
                    {
                        for (int i = 0; i < aExceptionList.Exceptions.Length; i++)
                        {
                            ExceptionList.Error err = aExceptionList.Exceptions[i];
                            newExceptionListCollection.Add(err);
                        }
                        // The new entry goes last, so the file stays oldest-first; a file with 2
                        // errors is rewritten with 3.
                        newExceptionListCollection.Add(newException);
                        IsSeccusfull = SerializeToXml(newExceptionListCollection, newExceptionListCollection.GetType());
                           
                    }
                }
                catch(Exception ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                    IsSeccusfull = false;
                }
            }
            else
            {
                newExceptionListCollection.Add(newException);
                IsSeccusfull = SerializeToXml(newExceptionListCollection, newExceptionListCollection.GetType());
            }
            return IsSeccusfull;
        }

    }
}
