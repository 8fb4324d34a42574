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

		// World point to camera space: the camera turns round the origin (yaw about Y, then pitch
		// about X, then roll about Z), so the world is turned the other way; then it is moved by the
		// camera position. A new rotation views the scene from another side, the position is kept.
		internal void ToCamera(double px, double py, double pz, out double cx, out double cy, out double cz)
		{
			Turn(ref pz, ref px, -ry);	// about Y: z, x
			Turn(ref py, ref pz, -rx);	// about X: y, z
			Turn(ref px, ref py, -rz);	// about Z: x, y
			cx = px - x; cy = py - y; cz = pz - z;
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
		private int axis = -1;			// orthographic view axis: 0 x, 1 y, 2 z; -1 none
		private double fov;				// perspective field of view in degrees; 0 none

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

		/// <summary>Orthographic along a world axis (0 x, 1 y, 2 z); the camera's coordinate on that
		/// axis sets the zoom: 1 shows 1200 units over the view height.</summary>
		public void SetOrthographic(int axis)
		{
			this.axis = axis;
		}

		/// <summary>Perspective with this vertical field of view in degrees.</summary>
		public void SetPerspective(double fov)
		{
			this.axis = -1;
			this.fov = fov;
		}

		// Camera space to view space (right, up, depth): the left view looks along x, the top view
		// down along y, the others along z.
		private void ToView(ref double cx, ref double cy, ref double cz)
		{
			double x = cx, y = cy, z = cz;
			if (axis == 0) { cx = -z; cy = y; cz = x; }
			else if (axis == 1) { cx = x; cy = z; cz = -y; }
		}

		private double AxisPosition()
		{
			return axis == 0 ? viewport.GetXPosition() : axis == 1 ? viewport.GetYPosition() : viewport.GetZPosition();
		}

		// Screen point of a world point and the pixels per world unit there. Without a projection
		// set, a camera near the origin looks flat at 100 units over the height, a far one in perspective.
		private bool Project(double wx, double wy, double wz, out PointF point, out double scale)
		{
			double cx, cy, cz;
			viewport.ToCamera(wx, wy, wz, out cx, out cy, out cz);
			ToView(ref cx, ref cy, ref cz);
			double camDistance = Math.Sqrt(viewport.GetXPosition() * viewport.GetXPosition() + viewport.GetYPosition() * viewport.GetYPosition() + viewport.GetZPosition() * viewport.GetZPosition());
			int h = ClientSize.Height;
			point = PointF.Empty;
			scale = h / 100.0;
			if (axis >= 0)
				scale = h / (1200.0 * Math.Max(Math.Abs(AxisPosition()), 0.001));
			else if (fov > 0 || camDistance > 10)
			{
				if (cz < 1)
					return false;
				scale = (fov > 0 ? h / 2.0 / Math.Tan(fov * Math.PI / 360.0) : h) / cz;
			}
			point = new PointF((float)(ClientSize.Width / 2 + cx * scale), (float)(h / 2 - cy * scale));
			return true;
		}

		/// <summary>The pixel a world point shows at; false when it is behind the camera.</summary>
		public bool WorldToScreen(double x, double y, double z, out int sx, out int sy)
		{
			PointF point;
			double scale;
			bool inFront = Project(x, y, z, out point, out scale);
			sx = (int)Math.Round(point.X);
			sy = (int)Math.Round(point.Y);
			return inFront;
		}

		/// <summary>World units per pixel at the origin (1 when the origin is behind the camera).</summary>
		public double UnitsPerPixel()
		{
			PointF point;
			double scale;
			return Project(0, 0, 0, out point, out scale) ? 1 / scale : 1;
		}

		/// <summary>Moves the camera in the view's own plane: right and up as the screen shows them.</summary>
		public void MoveCamera(double right, double up)
		{
			double dx = right, dy = up, dz = 0;
			if (axis == 0) { dx = 0; dz = -right; }
			else if (axis == 1) { dy = 0; dz = up; }
			viewport.SetPosition(viewport.GetXPosition() + dx, viewport.GetYPosition() + dy, viewport.GetZPosition() + dz);
		}

		/// <summary>Scales the camera's coordinate on the viewing axis: below 1 comes closer (zooms in).</summary>
		public void Zoom(double factor)
		{
			double x = viewport.GetXPosition(), y = viewport.GetYPosition(), z = viewport.GetZPosition();
			if (axis == 0) x *= factor;
			else if (axis == 1) y *= factor;
			else z *= factor;
			viewport.SetPosition(x, y, z);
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
		/// Draws the first count positions of the site into the buffer: a mark with the name, in the
		/// highlight colour when selected, else the locked colour when locked, else the text colour;
		/// and the direction (Y), side (X) and zero (Z) vectors, vectorLength pixels long when they
		/// lie in the view plane (side and zero half as long). Hidden positions are skipped.
		/// </summary>
		public unsafe void DrawPositions(int count, bool* hidden, bool* selected, bool* locked, int yVectorColor, int xVectorColor, int zVectorColor, int textColor, int highlightTextColor, float vectorLength, int lockedColor)
		{
			if (backBuffer == null || site == null)
				return;
			using (Graphics g = Graphics.FromImage(backBuffer))
			using (Pen yPen = new Pen(ToColor(yVectorColor)))
			using (Pen xPen = new Pen(ToColor(xVectorColor)))
			using (Pen zPen = new Pen(ToColor(zVectorColor)))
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
					DrawVector(g, yPen, at, scale, p->coordinates_x, p->coordinates_y, p->coordinates_z, p->direction_vector_x, p->direction_vector_y, p->direction_vector_z, vectorLength);
					DrawVector(g, xPen, at, scale, p->coordinates_x, p->coordinates_y, p->coordinates_z, p->side_vector_x, p->side_vector_y, p->side_vector_z, vectorLength / 2);
					DrawVector(g, zPen, at, scale, p->coordinates_x, p->coordinates_y, p->coordinates_z, p->zero_vector_x, p->zero_vector_y, p->zero_vector_z, vectorLength / 2);
					int color = selected[i] ? highlightTextColor : locked[i] ? lockedColor : textColor;
					int size = selected[i] ? 7 : 5;
					using (Brush brush = new SolidBrush(ToColor(color)))
					{
						g.FillRectangle(brush, at.X - size / 2, at.Y - size / 2, size, size);
						g.DrawString(VSDSupport.General.PGString_To_NETString(&p->position_name), Font, brush, at.X + 4, at.Y + 2);
					}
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

		// A new background colour starts the frame being drawn over in that colour.
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			if (backBuffer != null)
				Clear(backBuffer);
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
