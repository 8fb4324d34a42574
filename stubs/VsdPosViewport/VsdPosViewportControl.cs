// Stand-in for the maker's 3D position viewport: a control with a GDI+ off-screen buffer, a camera,
// 2D lines and position marks drawn into the buffer, and ShowBuffer putting the buffer on screen.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiveBex_Fireworks.Positions;

namespace VsdPosViewport
{
	/// <summary>The camera: a position and a rotation in degrees about X, Y and Z.</summary>
	public class VsdViewport
	{
		private double x, y, z, rx, ry, rz;

		public void SetPosition(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void SetRotation(double rx, double ry, double rz)
		{
			this.rx = rx;
			this.ry = ry;
			this.rz = rz;
		}

		public double GetXPosition() { return x; }
		public double GetYPosition() { return y; }
		public double GetZPosition() { return z; }
		public double GetXRotation() { return rx; }
		public double GetYRotation() { return ry; }
		public double GetZRotation() { return rz; }

		// World point to camera space: moved by the camera position, then turned about Z, Y and X.
		internal void ToCamera(double px, double py, double pz, out double cx, out double cy, out double cz)
		{
			px -= x; py -= y; pz -= z;
			Turn(ref px, ref py, rz);	// about Z: x, y
			Turn(ref pz, ref px, ry);	// about Y: z, x
			Turn(ref py, ref pz, rx);	// about X: y, z
			cx = px; cy = py; cz = pz;
		}

		private static void Turn(ref double a, ref double b, double degrees)
		{
			double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
			double na = a * c - b * s;
			b = a * s + b * c;
			a = na;
		}
	}

	public class VsdPosViewportControl : Control
	{
		public VsdViewport viewport = new VsdViewport();
		private Bitmap backBuffer;		// drawn into
		private Bitmap frontBuffer;		// last shown
		private unsafe Site* site;

		public VsdPosViewportControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = Color.Black;
		}

		public bool IsInitialized()
		{
			return backBuffer != null;
		}

		// Makes the buffers at the control's size; a control without area stays uninitialized.
		public void Initialize()
		{
			if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return;
			backBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
			frontBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
			Clear(backBuffer);
			Clear(frontBuffer);
		}

		public void Deinitialize()
		{
			if (backBuffer != null)
			{
				backBuffer.Dispose();
				frontBuffer.Dispose();
			}
			backBuffer = frontBuffer = null;
		}

		private void Clear(Bitmap buffer)
		{
			using (Graphics g = Graphics.FromImage(buffer))
				g.Clear(BackColor);
		}

		private static Color ToColor(long rgb)
		{
			return Color.FromArgb(255, Color.FromArgb((int)(rgb & 0xFFFFFF)));
		}

		/// <summary>A line in screen pixels into the buffer (depths are not used here).</summary>
		public void DrawLine2D(int x1, int y1, float z1, int x2, int y2, float z2, uint color)
		{
			if (backBuffer == null)
				return;
			using (Graphics g = Graphics.FromImage(backBuffer))
			using (Pen pen = new Pen(ToColor(color)))
				g.DrawLine(pen, x1, y1, x2, y2);
		}

		// Screen point of a world point and the pixels per world unit there. A camera near the
		// origin looks orthographically at 100 units over the height; a far one in perspective.
		private bool Project(double wx, double wy, double wz, out PointF point, out double scale)
		{
			double cx, cy, cz;
			viewport.ToCamera(wx, wy, wz, out cx, out cy, out cz);
			double camDistance = Math.Sqrt(viewport.GetXPosition() * viewport.GetXPosition() + viewport.GetYPosition() * viewport.GetYPosition() + viewport.GetZPosition() * viewport.GetZPosition());
			int h = ClientSize.Height;
			point = PointF.Empty;
			scale = h / 100.0;
			if (camDistance > 10)
			{
				if (cz < 1)
					return false;
				scale = h / cz;
			}
			point = new PointF((float)(ClientSize.Width / 2 + cx * scale), (float)(h / 2 - cy * scale));
			return true;
		}

		// A vector drawn from a mark, length pixels long when it lies in the view plane.
		private void DrawVector(Graphics g, Pen pen, PointF from, double scale, double px, double py, double pz, double vx, double vy, double vz, float length)
		{
			PointF to;
			double ignored;
			if (!Project(px + vx * 0.01, py + vy * 0.01, pz + vz * 0.01, out to, out ignored))
				return;
			float k = (float)(length / (0.01 * scale));
			g.DrawLine(pen, from.X, from.Y, from.X + (to.X - from.X) * k, from.Y + (to.Y - from.Y) * k);
		}

		/// <summary>
		/// Draws the first count positions of the site into the buffer: a mark coloured by state
		/// (selected before locked before normal), the direction and side vectors and the name.
		/// Hidden positions are skipped.
		/// </summary>
		public unsafe void DrawPositions(int count, bool* hidden, bool* selected, bool* locked, int normalColor, int selectedColor, int lockedColor, int vectorColor, int sideVectorColor, float vectorLength, int nameColor)
		{
			if (backBuffer == null || site == null)
				return;
			using (Graphics g = Graphics.FromImage(backBuffer))
			using (Pen vectorPen = new Pen(ToColor(vectorColor)))
			using (Pen sidePen = new Pen(ToColor(sideVectorColor)))
			using (Brush nameBrush = new SolidBrush(ToColor(nameColor)))
			{
				for (int i = 0; i < count; i++)
				{
					if (hidden[i])
						continue;
					Position* p = site->GetPosition(i);
					PointF at;
					double scale;
					if (p == null || !Project(p->coordinates_x, p->coordinates_y, p->coordinates_z, out at, out scale))
						continue;
					DrawVector(g, vectorPen, at, scale, p->coordinates_x, p->coordinates_y, p->coordinates_z, p->direction_vector_x, p->direction_vector_y, p->direction_vector_z, vectorLength);
					DrawVector(g, sidePen, at, scale, p->coordinates_x, p->coordinates_y, p->coordinates_z, p->side_vector_x, p->side_vector_y, p->side_vector_z, vectorLength / 2);
					int color = selected[i] ? selectedColor : locked[i] ? lockedColor : normalColor;
					using (Brush mark = new SolidBrush(ToColor(color)))
						g.FillRectangle(mark, at.X - 2, at.Y - 2, 5, 5);
					g.DrawString(VSDSupport.General.PGString_To_NETString(&p->position_name), Font, nameBrush, at.X + 4, at.Y + 2);
				}
			}
		}

		/// <summary>The site whose positions DrawPositions draws.</summary>
		public unsafe void SetSite(Site* site)
		{
			this.site = site;
		}

		/// <summary>Puts the buffer on screen; the next frame starts from a cleared buffer.</summary>
		public void ShowBuffer()
		{
			if (backBuffer == null)
				return;
			Bitmap shown = backBuffer;
			backBuffer = frontBuffer;
			frontBuffer = shown;
			Clear(backBuffer);
			using (Graphics g = CreateGraphics())
				g.DrawImageUnscaled(frontBuffer, 0, 0);
		}

		// A click focuses the view, so the caller can tell which view is active.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		// The Paint handlers may draw a new frame; then the last shown frame is put on screen.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (frontBuffer != null)
				e.Graphics.DrawImageUnscaled(frontBuffer, 0, 0);
			else
				e.Graphics.Clear(BackColor);
		}
	}
}
