#pragma warning disable 1591

namespace DataBase
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Asan7Asli_Attachment")]
	public partial class Asan_dbAttachmentDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// This is static and shared by the constructors that take no mapping source, so the
		/// attribute-based mapping can be built once and reused across contexts.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// This partial method has no body here. If no other part of the class implements it, the
    /// compiler drops every call to it; otherwise it runs at the end of each constructor.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// The default constructor takes its connection string from the project's settings.
		/// </summary>
		public Asan_dbAttachmentDataContext() : 
				base(global::DataBase.Properties.Settings.Default.Asan7Asli_AttachmentConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public Asan_dbAttachmentDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Asan_dbAttachmentDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// These two overloads let a caller supply its own mapping source in place of the shared
		/// attribute-based one.
		/// </summary>
		public Asan_dbAttachmentDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public Asan_dbAttachmentDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// GetTable returns this context's table for the type. Queries on it run only when
		/// enumerated, and inserts or deletes queued on it are sent by SubmitChanges.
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
		
		public System.Data.Linq.Table<Refer_Report> Refer_Reports
		{
			get
			{
				return this.GetTable<Refer_Report>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetSizeDataBaseAttach")]
		public ISingleResult<GetSizeDataBaseAttachResult> GetSizeDataBaseAttach()
		{
			// ExecuteMethodCall reflects on this very method, reading its FunctionAttribute to
			// find the database function and its parameters. The attribute and the empty parameter
			// list therefore have to match the function.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// The return value is cast to a single result set of GetSizeDataBaseAttachResult rows,
			// which can be enumerated only once.
			return ((ISingleResult<GetSizeDataBaseAttachResult>)(result.ReturnValue));
		}
	}

#pragma warning restore 1591
}
