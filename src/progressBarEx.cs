using System;
using System.Drawing;
using System.Windows.Forms;

namespace medUCC
{
	/// <summary>
	/// Our special progress bar. Fills its parent and shows its Text over the bar. Every change
	/// only invalidates and the paint comes later.
	/// </summary>
	public class progressBarEx : System.Windows.Forms.Control
	{
		private int steps = 0;
		private int step = 0;

		public progressBarEx()
		{
			Dock = DockStyle.Fill;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// empty the bar; count steps fill it
		/// </summary>
		public void Start(int count)
		{
			steps = count;
			step = 0;
			Invalidate();
		}

		/// <summary>
		/// move one step and show text
		/// </summary>
		public void DoStep(string text)
		{
			step++;
			Text = text;
		}

		/// <summary>
		/// show the closing text
		/// </summary>
		public void Stop(string text)
		{
			Text = text;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (steps > 0)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, 0, Width * step / steps, Height);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
		}
	}
}
