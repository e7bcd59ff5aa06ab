// Stand-in for the outside report library's base assembly (Stimulsoft.Base, namespace Stimulsoft.Base.Drawing).
// Written from how this program's report code uses it: plain value holders for brushes, borders,
// text options and rectangles that the report stand-in reads when it renders.
using System;
using System.Drawing;
using System.Drawing.Text;

namespace Stimulsoft.Base.Drawing
{
	/// <summary>A rectangle in report units (position and size as doubles).</summary>
	public struct RectangleD
	{
		public double X;
		public double Y;
		public double Width;
		public double Height;

		public RectangleD(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public RectangleD(PointD location, SizeD size)
			: this(location.X, location.Y, size.Width, size.Height)
		{
		}
	}

	public struct PointD
	{
		public double X;
		public double Y;

		public PointD(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	public struct SizeD
	{
		public double Width;
		public double Height;

		public SizeD(double width, double height)
		{
			Width = width;
			Height = height;
		}
	}

	public abstract class StiBrush
	{
	}

	public class StiSolidBrush : StiBrush
	{
		public Color Color { get; set; }

		public StiSolidBrush(Color color)
		{
			Color = color;
		}
	}

	[Flags]
	public enum StiBorderSides
	{
		None = 0,
		Top = 1,
		Left = 2,
		Right = 4,
		Bottom = 8,
		All = Top | Left | Right | Bottom
	}

	public enum StiPenStyle
	{
		Solid,
		Dash,
		DashDot,
		DashDotDot,
		Dot,
		Double,
		None
	}

	public enum StiTextHorAlignment
	{
		Left,
		Center,
		Right,
		Width
	}

	public enum StiVertAlignment
	{
		Top,
		Center,
		Bottom
	}

	public class StiBorder
	{
		public StiBorderSides Side { get; set; }
		public Color Color { get; set; }
		public double Size { get; set; }
		public StiPenStyle Style { get; set; }

		public StiBorder(StiBorderSides side, Color color, double size, StiPenStyle style, bool dropShadow, double shadowSize, StiBrush shadowBrush)
			: this(side, color, size, style, dropShadow, shadowSize, shadowBrush, false)
		{
		}

		/// <summary>
		/// The library's StiBorder keeps the drop shadow, shadow size, shadow brush and topmost
		/// flag it is given, but this stub ignores those four arguments and stores only side,
		/// colour, size and style.
		/// </summary>
		public StiBorder(StiBorderSides side, Color color, double size, StiPenStyle style, bool dropShadow, double shadowSize, StiBrush shadowBrush, bool topmost)
		{
			Side = side;
			Color = color;
			Size = size;
			Style = style;
		}
	}

	/// <summary>A border whose sides each carry their own colour, width and style (in the order top, bottom, left, right).</summary>
	public class StiAdvancedBorder : StiBorder
	{
		public StiAdvancedBorder(
			Color topColor, double topSize, StiPenStyle topStyle,
			Color bottomColor, double bottomSize, StiPenStyle bottomStyle,
			Color leftColor, double leftSize, StiPenStyle leftStyle,
			Color rightColor, double rightSize, StiPenStyle rightStyle,
			bool dropShadow, double shadowSize, StiBrush shadowBrush)
			: this(topColor, topSize, topStyle, bottomColor, bottomSize, bottomStyle, leftColor, leftSize, leftStyle, rightColor, rightSize, rightStyle, dropShadow, shadowSize, shadowBrush, false)
		{
		}

		/// <summary>
		/// The library's StiAdvancedBorder keeps its own colour, width and style for each side, but
		/// this stub keeps only the top side's values; the other sides serve only to pick Side, so
		/// top Solid, bottom None, left Dash and right None give Top|Left, which is 3.
		/// </summary>
		public StiAdvancedBorder(
			Color topColor, double topSize, StiPenStyle topStyle,
			Color bottomColor, double bottomSize, StiPenStyle bottomStyle,
			Color leftColor, double leftSize, StiPenStyle leftStyle,
			Color rightColor, double rightSize, StiPenStyle rightStyle,
			bool dropShadow, double shadowSize, StiBrush shadowBrush, bool topmost)
			: base(SidesOf(topStyle, bottomStyle, leftStyle, rightStyle), topColor, topSize, topStyle, dropShadow, shadowSize, shadowBrush, topmost)
		{
		}

		static StiBorderSides SidesOf(StiPenStyle top, StiPenStyle bottom, StiPenStyle left, StiPenStyle right)
		{
			StiBorderSides sides = StiBorderSides.None;
			if (top != StiPenStyle.None)
				sides |= StiBorderSides.Top;
			if (bottom != StiPenStyle.None)
				sides |= StiBorderSides.Bottom;
			if (left != StiPenStyle.None)
				sides |= StiBorderSides.Left;
			if (right != StiPenStyle.None)
				sides |= StiBorderSides.Right;
			return sides;
		}
	}

	public class StiTextOptions
	{
		public bool RightToLeft { get; set; }
		public bool WordWrap { get; set; }
		public float Angle { get; set; }

		/// <summary>
		/// The library's StiTextOptions also keeps the line limit, hotkey prefix and trimming, but
		/// this stub ignores those arguments.
		/// </summary>
		public StiTextOptions(bool rightToLeft, bool lineLimit, bool wordWrap, float angle, HotkeyPrefix hotkeyPrefix, StringTrimming trimming)
		{
			RightToLeft = rightToLeft;
			WordWrap = wordWrap;
			Angle = angle;
		}
	}
}
