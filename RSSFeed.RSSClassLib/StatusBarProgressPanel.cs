using System;
using System.Drawing;
using System.Windows.Forms;

namespace RSSFeed.CustomControl
{
	/// <summary>
	/// A status bar panel that shows a progress bar. Its Style must be OwnerDraw: it paints itself
	/// when its status bar draws the owner-drawn panels.
	/// </summary>
	public class StatusBarProgressPanel : StatusBarPanel
	{
		private int startPoint			= 0;
		private int endPoint			= 100;
		private int stepSize			= 10;
		private int progressPosition	= 0;
		private bool showText			= true;
		private Font textFont			= Control.DefaultFont;
		private TimeSpan animationTick	= TimeSpan.Zero;
		private StatusBar drawingBar	= null;		//Status bar whose DrawItem paints this panel

		public StatusBarProgressPanel()
		{
		}

		public int StartPoint
		{
			get { return startPoint; }
			set { startPoint = value; Redraw(); }
		}

		public int EndPoint
		{
			get { return endPoint; }
			set { endPoint = value; Redraw(); }
		}

		public int StepSize
		{
			get { return stepSize; }
			set { stepSize = value; }
		}

		public int ProgressPosition
		{
			get { return progressPosition; }
			set { progressPosition = value; Redraw(); }
		}

		public bool ShowText
		{
			get { return showText; }
			set { showText = value; Redraw(); }
		}

		public Font TextFont
		{
			get { return textFont; }
			set { textFont = value; Redraw(); }
		}

		public TimeSpan AnimationTick
		{
			get { return animationTick; }
			set { animationTick = value; }
		}

		/// <summary>
		/// Moves the position on by StepSize, never past EndPoint.
		/// </summary>
		public void Step()
		{
			ProgressPosition = Math.Min(progressPosition + stepSize, endPoint);
		}

		public void Reset()
		{
			ProgressPosition = startPoint;
		}

		// Share of the way from StartPoint to EndPoint, 0 when the range is empty.
		private float Fraction()
		{
			if (endPoint <= startPoint)
				return 0F;
			return Math.Max(0F, Math.Min(1F, (float)(progressPosition - startPoint) / (endPoint - startPoint)));
		}

		// The panel learns its status bar only once it is added to one, so it hooks DrawItem then.
		private void Redraw()
		{
			if (drawingBar == null && Parent != null)
			{
				drawingBar = Parent;
				drawingBar.DrawItem += new StatusBarDrawItemEventHandler(statusBar_DrawItem);
			}
			if (drawingBar != null && drawingBar.IsHandleCreated)
				drawingBar.Invalidate();
		}

		private void statusBar_DrawItem(object sender, StatusBarDrawItemEventArgs e)
		{
			if (e.Panel != this)
				return;
			Rectangle bounds = e.Bounds;
			float fraction = Fraction();
			e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
			int filled = (int)(bounds.Width * fraction);
			e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds.X, bounds.Y, filled, bounds.Height);
			if (showText)
			{
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(((int)(fraction * 100)).ToString() + "%", textFont, SystemBrushes.ControlText, bounds, format);
			}
		}
	}
}
