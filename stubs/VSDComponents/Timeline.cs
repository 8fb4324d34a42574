// Stand-in for the maker's keyframing timeline control: a strip of cues drawn on a time axis
// counted in frames. A left click selects the cue under the mouse (Ctrl adds to the selection).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VSDComponents
{
	/// <summary>The mouse cursor the timeline shows for the caller's current tool.</summary>
	public enum CursorViewType
	{
		ArrowCursor,
		CopyCursor,
		Paste
	}

	/// <summary>One cue: a time in frames and the caller's data.</summary>
	public class TimelineCue : ICloneable
	{
		public int Time;
		public object Tag;

		public TimelineCue()
		{
		}

		public TimelineCue(int time, object tag)
		{
			Time = time;
			Tag = tag;
		}

		// A copy with the same time and the same Tag object.
		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	public class Timeline : Control
	{
		private ArrayList cues = new ArrayList();		// kept sorted by time
		private ArrayList selectedCues = new ArrayList();
		private CursorViewType cursorType = CursorViewType.ArrowCursor;

		public int FramesPerSecond = 30;
		public int FramesSpacing = 10;		// pixels between two frames at zoom 1
		public float Zooming = 1f;
		public int Offset;					// first frame shown at the left border
		public int MinValue;				// first and last frame a cue can be put at
		public int MaxValue = 100;
		public int HorizontalBorderSpacing = 3;
		public int VerticalBorderSpacing = 3;
		public Color CueColor = Color.Red;
		public Color SelectedCueColor = Color.Yellow;

		public Timeline()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
		}

		public ArrayList SelectedCues
		{
			get { return selectedCues; }
		}

		public CursorViewType CursorType
		{
			get { return cursorType; }
			set
			{
				cursorType = value;
				Cursor = value == CursorViewType.CopyCursor ? Cursors.Cross : value == CursorViewType.Paste ? Cursors.Hand : Cursors.Arrow;
			}
		}

		// Inserts the cue after any cue with the same or an earlier time.
		public void AddCue(TimelineCue cue)
		{
			int i = 0;
			while (i < cues.Count && ((TimelineCue)cues[i]).Time <= cue.Time)
				i++;
			cues.Insert(i, cue);
			Invalidate();
		}

		public void DeleteCue(TimelineCue cue)
		{
			cues.Remove(cue);
			selectedCues.Remove(cue);
			Invalidate();
		}

		public void ClearCues()
		{
			cues.Clear();
			selectedCues.Clear();
			Invalidate();
		}

		public int GetCueCount()
		{
			return cues.Count;
		}

		public TimelineCue GetCue(int index)
		{
			return (TimelineCue)cues[index];
		}

		public TimelineCue GetCueAtTime(int time)
		{
			foreach (TimelineCue cue in cues)
				if (cue.Time == time)
					return cue;
			return null;
		}

		private float FrameWidth
		{
			get { return Math.Max(FramesSpacing * Zooming, 0.01f); }
		}

		private float XOfTime(int time)
		{
			return HorizontalBorderSpacing + (time - Offset) * FrameWidth;
		}

		// The frame nearest to x, kept within MinValue..MaxValue.
		public int GetTimeAtPosition(int x)
		{
			int time = Offset + (int)Math.Round((x - HorizontalBorderSpacing) / FrameWidth);
			return Math.Max(MinValue, Math.Min(MaxValue, time));
		}

		// Selection happens before the MouseDown handlers run, so they see the new SelectedCues.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (e.Button == MouseButtons.Left)
			{
				TimelineCue hit = null;
				foreach (TimelineCue cue in cues)
					if (Math.Abs(XOfTime(cue.Time) - e.X) <= 4)
						hit = cue;
				if ((ModifierKeys & Keys.Control) == 0)
					selectedCues.Clear();
				if (hit != null && !selectedCues.Contains(hit))
					selectedCues.Add(hit);
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int top = VerticalBorderSpacing;
			int bottom = ClientSize.Height - VerticalBorderSpacing;
			int axisY = top + Font.Height + 6;
			float right = ClientSize.Width - HorizontalBorderSpacing;

			// time axis: a tick per frame when there is room, a long tick and the second at each full second
			g.DrawLine(Pens.Gray, HorizontalBorderSpacing, axisY, right, axisY);
			int fps = Math.Max(FramesPerSecond, 1);
			for (int frame = Math.Max(Offset, MinValue); frame <= MaxValue; frame++)
			{
				float x = XOfTime(frame);
				if (x > right)
					break;
				if (frame % fps == 0)
				{
					g.DrawLine(Pens.Black, x, axisY - 6, x, bottom);
					g.DrawString((frame / fps).ToString() + "s", Font, Brushes.Black, x + 1, top);
				}
				else if (FrameWidth >= 3)
					g.DrawLine(Pens.LightGray, x, axisY - 3, x, axisY + 3);
			}

			// cues as diamonds under the axis
			int cueY = (axisY + bottom) / 2;
			int r = Math.Max(3, Math.Min(6, (bottom - axisY) / 2 - 1));
			foreach (TimelineCue cue in cues)
			{
				float x = XOfTime(cue.Time);
				if (x < 0 || x > ClientSize.Width)
					continue;
				PointF[] diamond = { new PointF(x, cueY - r), new PointF(x + r, cueY), new PointF(x, cueY + r), new PointF(x - r, cueY) };
				using (Brush brush = new SolidBrush(selectedCues.Contains(cue) ? SelectedCueColor : CueColor))
					g.FillPolygon(brush, diamond);
				g.DrawPolygon(Pens.Black, diamond);
			}
			base.OnPaint(e);
		}
	}
}
