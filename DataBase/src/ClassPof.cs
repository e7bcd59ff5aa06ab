/*
 * Suppresses the missing-XML-comment warning for this file and defines a plain record for one
 * form: its id, software type, name, namespace, a permit flag and titles. It can be built empty or
 * filled in one call.
 */
#pragma warning disable 1591

namespace DataBase
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;

	public class ClassPof
	{
	    public int IdForm { get; set; }
		public int IdSoftwareType { get; set; }
	    public string FormName { get; set; }
		public string FormNameSpace { get; set; }
	    public bool FlagPermit { get; set; }
		public string Formtitles { get; set; }

	    /// <summary>
	    /// The arguments are not in property order: the form name comes before the software-type
	    /// id, so positional calls must follow this signature.
	    /// </summary>
	    public ClassPof(int _IdForm, string _FormName,int _IdSoftwareType, string _FormNameSpace, bool _FlagPermit, string _Formtitles)
	    {
	        IdForm = _IdForm;
	        FormName = _FormName;
	        FlagPermit = _FlagPermit;
	        Formtitles = _Formtitles;
	        FormNameSpace = _FormNameSpace;
			IdSoftwareType = _IdSoftwareType;
	    }

	    public ClassPof()
	    {
	    }
    }
}
#pragma warning restore 1591
