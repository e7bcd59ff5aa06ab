/*
 * Gives LINQ to SQL access to an attachment database, exposing ten entity tables mapped through
 * attributes read by one AttributeMappingSource. Each constructor hands the base DataContext a
 * connection and then calls the OnCreated hook. The connection is a connection string, an existing
 * IDbConnection, or by default the connection string stored in the project settings. Each table
 * property returns GetTable for its entity type, so queries and changes on it go through this
 * context's connection and change tracking.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using SharedDLL;
using System.Net.Http;

namespace SharedDLL
{
    #region Attachment
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "Asan7Asli_Attachment")]
    public partial class SharedAttachmentDataBaseDataContext : System.Data.Linq.DataContext
    {
        
        /// <summary>
        /// Used by the first three constructors; the last two pass a caller-supplied source
        /// instead.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region Extensibility Method Definitions
        /// <summary>
        /// Hook called at the end of every constructor; with no implementing part, the call does
        /// nothing.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Reads the connection string from the project settings, so the target database can change
        /// without code edits.
        /// </summary>
        public SharedAttachmentDataBaseDataContext() :base(global::SharedDLL.Properties.Settings.Default.Asan7Asli_AttachmentConnectionString, mappingSource)
        {
            OnCreated();
        }

        public SharedAttachmentDataBaseDataContext(string connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Reuses an existing connection object instead of building one from a string.
        /// </summary>
        public SharedAttachmentDataBaseDataContext(System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The mappingSource parameter hides the static field here, so the caller's source reaches
        /// the base constructor.
        /// </summary>
        public SharedAttachmentDataBaseDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public SharedAttachmentDataBaseDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Queries built on the returned table are turned into SQL and run only when enumerated.
        /// </summary>
        public System.Data.Linq.Table<AttachmentFile> AttachmentFiles
        {
            get
            {
                return this.GetTable<AttachmentFile>();
            }
        }      

        public System.Data.Linq.Table<ReportFile> ReportFiles
        {
            get
            {
                return this.GetTable<ReportFile>();
            }
        }
        public System.Data.Linq.Table<CustomerPicture> CustomerPictures
        {
            get
            {
                return this.GetTable<CustomerPicture>();
            }
        }
        public System.Data.Linq.Table<EmailAttachment> EmailAttachments
        {
            get
            {
                return this.GetTable<EmailAttachment>();
            }
        }
        public System.Data.Linq.Table<EmailContent> EmailContents
        {
            get
            {
                return this.GetTable<EmailContent>();
            }
        }
        public System.Data.Linq.Table<EmailRecivePerson> EmailRecivePersons
        {
            get
            {
                return this.GetTable<EmailRecivePerson>();
            }
        }
        public System.Data.Linq.Table<EmailSend> EmailSends
        {
            get
            {
                return this.GetTable<EmailSend>();
            }
        }
        public System.Data.Linq.Table<FileTitle> FileTitles
        {
            get
            {
                return this.GetTable<FileTitle>();
            }
        }
        public System.Data.Linq.Table<ProductPicture> ProductPictures
        {
            get
            {
                return this.GetTable<ProductPicture>();
            }
        }
        /// <summary>
        /// Last of the ten table accessors; a new table needs another property in this same form.
        /// </summary>
        public System.Data.Linq.Table<Refer_Report> Refer_Reports
        {
            get
            {
                return this.GetTable<Refer_Report>();
            }
        }
        #endregion
    }
    #endregion
}
