// Stand-in for the StatusBarTest progress panel, which no registry serves: only the members this
// program calls, on a Windows Forms status bar panel that draws its position as a bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StatusBarTest
{
	public class StatusBarProgressPanel : StatusBarPanel
	{
		public int StartPoint = 0;
		public int EndPoint = 100;
		public int StepSize = 1;
		private int position = 0;
		private StatusBar owner = null;

		public StatusBarProgressPanel()
		{
			Style = StatusBarPanelStyle.OwnerDraw;
		}

		public void Step()
		{
			position = Math.Min(position + StepSize, EndPoint);
			Redraw();
		}

		public void Reset()
		{
			position = StartPoint;
			Redraw();
		}

		private void Redraw()
		{
			if (owner == null && Parent != null)
			{
				owner = Parent;
				owner.DrawItem += new StatusBarDrawItemEventHandler(Owner_DrawItem);
			}
			if (owner != null)
				owner.Refresh();
		}

		private void Owner_DrawItem(object sender, StatusBarDrawItemEventArgs e)
		{
			if (e.Panel != this || EndPoint <= StartPoint)
				return;
			Rectangle filled = e.Bounds;
			filled.Width = filled.Width * (position - StartPoint) / (EndPoint - StartPoint);
			e.Graphics.FillRectangle(SystemBrushes.Highlight, filled);
		}
	}
}
