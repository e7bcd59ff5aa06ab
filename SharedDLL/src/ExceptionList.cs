/*
 * Defines the XML shape of the exception log. ExceptionList is the read side: a root with one
 * Error element per entry. Error snapshots an exception: message, help link, source, stack trace,
 * capture time, assembly-qualified type name, target method name, machine and Windows user. It
 * nests a further Error for the inner exception. ExceptionsListCollection is the write side, a
 * CollectionBase whose root is also named ExceptionList, so the file it produces reads back as an
 * ExceptionList.
 */
using System.Xml.Serialization;
using System;

namespace SharedDLL
{
    [Serializable()]
    public class ExceptionList
    {

        /// <summary>
        /// XmlElement on an array writes the entries as flat repeated Error children with no
        /// wrapper element.
        /// </summary>
        [XmlElement("Error")]
        public Error[] Exceptions;
     
     
        [Serializable()]
        public class Error
        {

            private string _Message;
            [XmlElement("Message")]
            public string Message
            {
                get { return _Message; }
                set { _Message = value; }
            }

            private string _HelpLink;
            [XmlElement("HelpLink")]
            public string HelpLink
            {
                get { return _HelpLink; }
                set { _HelpLink = value; }
            }

            private string _Source;
            [XmlElement("Source")]
            public string Source
            {
                get { return _Source; }
                set { _Source = value; }
            }

            private string _StackTrace;
            [XmlElement("StackTrace")]
            public string StackTrace
            {
                get { return _StackTrace; }
                set { _StackTrace = value; }
            }

            /// <summary>
            /// Filled from DateTime.Now, so entries record local machine time.
            /// </summary>
            private DateTime _DateTime;
            [XmlElement("DateTime")]
            public DateTime DateTime
            {
                get { return _DateTime; }
                set { _DateTime = value; }
            }

            private string _ExceptionType;
            [XmlElement("ExceptionType")]
            public string ExceptionType
            {
                get { return _ExceptionType; }
                set { _ExceptionType = value; }
            }
            private string _TargetSite;
            [XmlElement("TargetSite")]
            public string TargetSite
            {
                get { return _TargetSite; }
                set { _TargetSite = value; }
            }

            private string _HResult;
            [XmlElement("HResult")]
            public string HResult
            {
                get { return _HResult; }
                set { _HResult = value; }
            }

            private string _MachineName;
            [XmlElement("MachineName")]
            public string MachineName
            {
                get { return _MachineName; }
                set { _MachineName = value; }
            }

            private string _UserName;
            [XmlElement("UserName")]
            public string UserName
            {
                get { return _UserName; }
                set { _UserName = value; }
            }

            /// <summary>
            /// Recursive nesting mirrors the inner-exception chain one level per Error.
            /// </summary>
            private Error _InnerException;
            [XmlElement("InnerException")]
            public Error InnerException
            {
                get { return _InnerException; }
                set { _InnerException = value; }
            }
            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to rebuild entries when
            /// reading.
            /// </summary>
            public Error() { }
            /// <summary>
            /// Captures a live exception. A null argument throws at the first property read.
            /// </summary>
            public Error(System.Exception ex)
            {
                _Message = ex.Message;
                _HelpLink = ex.HelpLink;
                _Source = ex.Source;
                _StackTrace = ex.StackTrace;
                _DateTime = DateTime.Now;
                // The assembly-qualified name records the full type identity, including its
                // assembly, not just the short name.
                _ExceptionType = ex.GetType().AssemblyQualifiedName;
                // TargetSite is null for an exception that was never thrown; the null is kept, and
                // the element is then left out of the XML.
                _TargetSite = ex.TargetSite == null ? null : ex.TargetSite.Name;
                // Always written as the constant "0"; the exception's own HResult is not captured.
                _HResult = "0";
                _MachineName = GetMachineName();
                _UserName = GetWindowsIdentity();

                // Recursion stops at the first null inner exception. For AggregateException,
                // InnerException is only the first of its inner exceptions.
                if(ex.InnerException!=null)
                {
                    _InnerException = new Error(ex.InnerException);
                }
            }

            /// <summary>
            /// A SecurityException's message is stored in place of the name; other exceptions
            /// propagate to the constructor's caller.
            /// </summary>
            private static string GetMachineName()
            {
                string machineName = string.Empty;
                try
                {
                    machineName = System.Environment.MachineName;
                }
                catch (System.Security.SecurityException SecEx)
                {
                    machineName = SecEx.Message;
                }
                return machineName;
            }

            private static string GetWindowsIdentity()
            {
                string windowsIdentity = string.Empty;
                try
                {
                    windowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                }
                catch (System.Security.SecurityException SecEx)
                {
                    windowsIdentity = SecEx.Message;
                }
                return windowsIdentity;
            }
    
        }

    }

    [Serializable(), XmlRoot("ExceptionList")]
    public class ExceptionsListCollection : System.Collections.CollectionBase
    {
        public void Add(ExceptionList.Error inst)
        {
            this.InnerList.Add(inst);
        }
                
        /// <summary>
        /// XmlSerializer requires an ICollection type to expose an int indexer and a public Add;
        /// the indexer's return type makes each item serialize as an Error element.
        /// </summary>
        public ExceptionList.Error this[int index]
        {
            get { return (ExceptionList.Error)this.InnerList[index]; }
        }
    }
    
}
