// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespace
// Stimulsoft.Report.Events): the event data that text and image components hand to their handlers.
using System;

namespace Stimulsoft.Report.Events
{
	public class StiGetValueEventArgs : EventArgs
	{
		/// <summary>The text the component prints.</summary>
		public string Value { get; set; }
	}

	public delegate void StiGetValueEventHandler(object sender, StiGetValueEventArgs e);

	public class StiGetImageDataEventArgs : EventArgs
	{
		/// <summary>The picture the component prints.</summary>
		public System.Drawing.Image Value { get; set; }
	}

	public delegate void StiGetImageDataEventHandler(object sender, StiGetImageDataEventArgs e);
}
