/*
 * Declares a COM interface for Word's Documents collection that exposes only Add. ComImport,
 * TypeIdentifier and the fixed GUID let the runtime match it to the Word type, and the call is
 * dispatched by id 14.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[TypeIdentifier]
	[Guid("0002096C-0000-0000-C000-000000000046")]
	[DefaultMember("Item")]
	public interface Documents : IEnumerable
	{
		/// <summary>
		/// The four optional arguments are passed by reference as VARIANTs, and the new document
		/// comes back as a Document interface.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Add([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Template, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object NewTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object DocumentType, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Visible);
	}
}
