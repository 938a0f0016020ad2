// Stand-in for the calendar library's drawing namespace (the real library is not in this
// repository): only the brushes and the alignment that the samples use, written from their callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MindFusion.Drawing
{
	public enum ImageAlignment
	{
		TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
	}

	/// <summary>A brush description that makes a GDI+ brush for the bounds it fills.</summary>
	[Serializable]
	public abstract class Brush
	{
		public abstract System.Drawing.Brush CreateGdiBrush(Rectangle bounds);
	}

	[Serializable]
	public class SolidBrush : Brush
	{
		public SolidBrush(Color color) { Color = color; }
		public Color Color { get; set; }
		public override System.Drawing.Brush CreateGdiBrush(Rectangle bounds) { return new System.Drawing.SolidBrush(Color); }
	}

	[Serializable]
	public class LinearGradientBrush : Brush
	{
		public LinearGradientBrush(Color color1, Color color2) : this(color1, color2, 0) { }
		public LinearGradientBrush(Color color1, Color color2, float angle)
		{
			Color1 = color1;
			Color2 = color2;
			Angle = angle;
		}
		public Color Color1 { get; set; }
		public Color Color2 { get; set; }
		public float Angle { get; set; }
		public ColorBlend InterpolationColor { get; set; }

		public override System.Drawing.Brush CreateGdiBrush(Rectangle bounds)
		{
			if (bounds.Width < 1 || bounds.Height < 1)
				bounds = new Rectangle(bounds.X, bounds.Y, 1, 1);
			var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color1, Color2, Angle);
			if (InterpolationColor != null && InterpolationColor.Colors.Length > 1)
				brush.InterpolationColors = InterpolationColor;
			return brush;
		}
	}

	[Serializable]
	public class HatchBrush : Brush
	{
		public HatchBrush(HatchStyle style, Color foreColor, Color backColor)
		{
			HatchStyle = style;
			ForeColor = foreColor;
			BackColor = backColor;
		}
		public HatchStyle HatchStyle { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public override System.Drawing.Brush CreateGdiBrush(Rectangle bounds) { return new System.Drawing.Drawing2D.HatchBrush(HatchStyle, ForeColor, BackColor); }
	}
}
