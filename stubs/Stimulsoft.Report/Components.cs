// Stand-in for the outside report library's report assembly (Stimulsoft.Report, namespaces
// Stimulsoft.Report.Components and Stimulsoft.Report.Components.Table). Written from how this
// program's report code builds layouts: components are plain holders of position, style and text;
// StiReport's renderer reads them.
using System;
using System.Collections;
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Events;

namespace Stimulsoft.Report.Components
{
	[Flags]
	public enum StiRestrictions
	{
		None = 0,
		AllowMove = 1,
		AllowResize = 2,
		AllowSelect = 4,
		AllowChange = 8,
		AllowDelete = 16,
		All = AllowMove | AllowResize | AllowSelect | AllowChange | AllowDelete
	}

	public enum StiSystemTextType
	{
		None,
		Expression,
		DataColumn,
		SummaryText,
		SystemVariables,
		Totals
	}

	/// <summary>An expression text; the stand-in keeps it as plain text.</summary>
	public class StiExpression
	{
		public StiExpression()
		{
		}

		public StiExpression(string value)
		{
			Value = value;
		}

		public virtual string Value { get; set; }

		public override string ToString()
		{
			return Value ?? "";
		}

		public static implicit operator StiExpression(string value)
		{
			return new StiExpression(value);
		}
	}

	/// <summary>Inner space of a component, in report units.</summary>
	public struct StiMargins
	{
		public double Left;
		public double Right;
		public double Top;
		public double Bottom;

		public StiMargins(double left, double right, double top, double bottom)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
	}

	public class StiComponent
	{
		public string Name { get; set; }
		public string Guid { get; set; }
		public object Interaction { get; set; }
		public RectangleD ClientRectangle { get; set; }
		public StiPage Page { get; set; }
		public StiContainer Parent { get; set; }
		public StiRestrictions Restrictions { get; set; } = StiRestrictions.All;
		public bool Enabled { get; set; } = true;

		/// <summary>The component's name: handlers tell components apart by it.</summary>
		public override string ToString()
		{
			return Name ?? "";
		}
	}

	public class StiComponentsCollection : CollectionBase
	{
		public void Add(StiComponent component)
		{
			List.Add(component);
		}

		public void AddRange(StiComponent[] components)
		{
			foreach (StiComponent component in components)
				List.Add(component);
		}

		public void Remove(StiComponent component)
		{
			List.Remove(component);
		}
	}

	public class StiContainer : StiComponent
	{
		public StiComponentsCollection Components { get; } = new StiComponentsCollection();
		public StiBorder Border { get; set; }
		public StiBrush Brush { get; set; }
	}

	public class StiBand : StiContainer
	{
	}

	public class StiDataBand : StiBand
	{
		public string DataRelationName { get; set; }
		public StiComponent MasterComponent { get; set; }
		public string[] Sort { get; set; }
		public bool RightToLeft { get; set; }
	}

	public class StiWatermark
	{
		public bool Enabled { get; set; }
		public bool RightToLeft { get; set; }
		public Font Font { get; set; }
		public Image Image { get; set; }
		public StiBrush TextBrush { get; set; }
		public string Text { get; set; }
	}

	public class StiPage : StiContainer
	{
		public StiReport Report { get; set; }
		public StiWatermark Watermark { get; set; }
		public StiMargins Margins { get; set; }
		public object ExcelSheetValue { get; set; }

		/// <summary>Picture of this page once the report has been rendered (set on rendered pages).</summary>
		internal System.Windows.Media.Imaging.BitmapSource Picture { get; set; }
	}

	public class StiText : StiComponent
	{
		public StiExpression Text { get; set; }
		public StiTextHorAlignment HorAlignment { get; set; }
		public StiVertAlignment VertAlignment { get; set; }
		public StiSystemTextType Type { get; set; }
		public StiBorder Border { get; set; }
		public StiBrush Brush { get; set; }
		public StiBrush TextBrush { get; set; }
		public Font Font { get; set; }
		public object Indicator { get; set; }
		public StiMargins Margins { get; set; }
		public StiTextOptions TextOptions { get; set; }
		public bool AutoWidth { get; set; }

		/// <summary>Asks the handlers for the text to print; e.Value starts as the component's text.</summary>
		public event StiGetValueEventHandler GetValue;

		internal string RenderText()
		{
			StiGetValueEventArgs e = new StiGetValueEventArgs();
			e.Value = Text == null ? null : Text.Value;
			if (GetValue != null)
				GetValue(this, e);
			return e.Value ?? "";
		}
	}

	public class StiImage : StiComponent
	{
		public StiBorder Border { get; set; }
		public StiBrush Brush { get; set; }
		public Image Image { get; set; }

		/// <summary>Asks the handlers for the picture to print; e.Value starts as Image.</summary>
		public event StiGetImageDataEventHandler GetImageData;

		internal Image RenderImage()
		{
			StiGetImageDataEventArgs e = new StiGetImageDataEventArgs();
			e.Value = Image;
			if (GetImageData != null)
				GetImageData(this, e);
			return e.Value;
		}
	}

	/// <summary>A rounded rectangle drawn on the page.</summary>
	public class StiRoundedRectanglePrimitive : StiComponent
	{
		public Color Color { get; set; } = Color.Black;
		public float Round { get; set; }
		public double Size { get; set; } = 1;
	}

	public class StiPointPrimitive : StiComponent
	{
		public string ReferenceToGuid { get; set; }
	}

	public class StiStartPointPrimitive : StiPointPrimitive
	{
	}

	public class StiEndPointPrimitive : StiPointPrimitive
	{
	}
}

namespace Stimulsoft.Report.Components.Table
{
	/// <summary>A grid of cells; the cells are its components.</summary>
	public class StiTable : StiDataBand
	{
		public int ColumnCount { get; set; }
		public int RowCount { get; set; }
		public bool DockableTable { get; set; }
	}

	public class StiTableCell : StiText
	{
		public int ID { get; set; }
		public int[] JoinCells { get; set; }
	}
}
