/*
 * Animates, on pictureBox1, a line's displacement as the sum of a blue pulse moving toward -x and
 * a red pulse moving toward +x, starting at t=0 from the dashed shape between x=0 and x=2a. There
 * are four methods and three display modes. The menu and button handlers only set the shared
 * fields method, disp, t and status, start or stop timerAnim, and call Refresh. All drawing
 * happens in pictureBox1_Paint, which sets up world coordinates and dispatches to DrawWave1
 * through DrawWave4. Those methods compute every vertex directly from dx = c*t, so nothing carries
 * over between frames.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace MakePulse1
{
	/// <summary>
	/// PulseWave の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// World bounds. xmin and xmax are set once in Form1_Load (-30 and 50 with a=10). ymin,
		/// ymax and the pixels-per-unit scale scl are recomputed on every paint from the picture
		/// box size.
		/// </summary>
		float xmin,xmax,ymin,ymax,scl;
		int method = 1;
		int disp = 1;
		/// <summary>
		/// Speed c, horizontal unit a and height unit d of the pulses; every vertex formula in the
		/// Draw methods is built from these, while the pf1..pf3 markers are built from a and d only
		/// once, in Form1_Load.
		/// </summary>
		float c = 1,a=10,d=5;
		/// <summary>
		/// Elapsed time; the Draw methods use only dx = c*t, and the paint code treats exactly 0 as
		/// the starting frame that shows the red markers.
		/// </summary>
		float t = 0;
		/// <summary>
		/// 0 = ready to start, 1 = started (running or paused), 2 = finished; buttonExe_Click sets
		/// 1, timerAnim_Tick sets 2, and the load, method and init paths set 0.
		/// </summary>
		int status;
		float dt = 0.1f;
		/// <summary>
		/// Red triangle markers: pf1 points at the vertex (a,2d), pf2 at (2a,0) and pf3 at (0,2d);
		/// each tip is offset by springW/2 so it touches the edge of the gray line rather than its
		/// centre.
		/// </summary>
		PointF[] pf1 = new PointF[3];
		PointF[] pf2 = new PointF[3];
		PointF[] pf3 = new PointF[3];
		/// <summary>
		/// Width of the gray displacement line in world units, so it grows and shrinks with scl.
		/// </summary>
		float springW = 0.8f;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 方法ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMethod1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMethod2;
		private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDisp1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDisp2;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDisp3;
		private System.Windows.Forms.ToolStripMenuItem MenuItemEnd;
		private System.Windows.Forms.Label labelMethod;
		private System.Windows.Forms.Button buttonExe;
		private System.Windows.Forms.Timer timerAnim;
		private System.Windows.Forms.Button buttonInit;
		private System.Windows.Forms.ToolStripMenuItem 固定端ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 自由端ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMethod3;
		private System.Windows.Forms.ToolStripMenuItem MenuItemMethod4;
		private System.Windows.Forms.Label labelBound;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}


		/// <summary>
		/// Builds the markers and fixes the horizontal range before calling Form1_Resize, because
		/// the label placement there divides by xmax-xmin.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			pf1[0] = new PointF(a,2*d-springW/2);
			pf1[1] = new PointF(a+a/8,2*d-d/2);
			pf1[2] = new PointF(a-a/8,2*d-d/2);
			pf2[0] = new PointF(2*a,springW/2);
			pf2[1] = new PointF(2*a-a/8,d/2);
			pf2[2] = new PointF(2*a+a/8,d/2);
			pf3[0] = new PointF(0,2*d-springW/2);
			pf3[1] = new PointF(a/8,2*d-d/2);
			pf3[2] = new PointF(-a/8,2*d-d/2);
			xmin = -3*a;
			xmax = 5*a;
			labelMethod.Text = MenuItemMethod1.Text;
			t = 0;
			status = 0;
			Form1_Resize(sender, e);
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			// Repaints pictureBox1 at its new size, which recomputes scl and the vertical range in
			// the paint handler.
			Refresh();
			// scl is only recomputed on the next paint, so the label is placed from the picture
			// box's new width. This keeps the label just right of the x=0 line. At a width of
			// 599, scl is about 7.49 and Left is about 226.
			labelBound.Left= (int)(-xmin*pictureBox1.Width/(xmax-xmin) + 2);
		}

		/// <summary>
		/// Shared handler for the four method items; it identifies the sender by Name, and any item
		/// other than the first three selects method 4. A method change cancels a running or paused
		/// animation and returns to the t=0 frame.
		/// </summary>
		private void MenuItemMethod_Click(object sender, System.EventArgs e)
		{
			MenuItemMethod1.Checked = false;
			MenuItemMethod2.Checked = false;
			MenuItemMethod3.Checked = false;
			MenuItemMethod4.Checked = false;
			if(((ToolStripMenuItem)sender).Name=="MenuItemMethod1")
			{
				method = 1;
				MenuItemMethod1.Checked = true;
				labelBound.Text = "固定端";
				labelMethod.Text = MenuItemMethod1.Text;
			}
			else if(((ToolStripMenuItem)sender).Name=="MenuItemMethod2")
			{
				method = 2;
				MenuItemMethod2.Checked = true;
				labelBound.Text = "固定端";
				labelMethod.Text = MenuItemMethod2.Text;
			}
			else if(((ToolStripMenuItem)sender).Name=="MenuItemMethod3")
			{
				method = 3;
				MenuItemMethod3.Checked = true;
				labelBound.Text = "自由端";
				labelMethod.Text = MenuItemMethod3.Text;
			}
			else
			{
				method = 4;
				MenuItemMethod4.Checked = true;
				labelBound.Text = "自由端";
				labelMethod.Text = MenuItemMethod4.Text;
			}
			status = 0;
			t = 0;
			timerAnim.Enabled = false;
			buttonExe.Text = "スタート";
			buttonExe.Enabled = true;
			Refresh();
		}

		/// <summary>
		/// disp 1 draws only the gray line, 2 only the blue and red pulses, 3 all of them; the
		/// timer is left alone, so the mode can change mid-run.
		/// </summary>
		private void MenuItemDisp_Click(object sender, System.EventArgs e)
		{
			MenuItemDisp1.Checked = false;
			MenuItemDisp2.Checked = false;
			MenuItemDisp3.Checked = false;
			if(((ToolStripMenuItem)sender).Name=="MenuItemDisp1")
			{
				disp = 1;
				MenuItemDisp1.Checked = true;
			}
			else if(((ToolStripMenuItem)sender).Name=="MenuItemDisp2")
			{
				disp = 2;
				MenuItemDisp2.Checked = true;
			}
			else
			{
				disp = 3;
				MenuItemDisp3.Checked = true;
			}
			Refresh();
		}

		private void MenuItemEnd_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Same reset as a method change but keeps method and disp; it is the way to re-enable
		/// buttonExe after a run finishes in status 2.
		/// </summary>
		private void buttonInit_Click(object sender, EventArgs e)
		{
			status = 0;
			buttonExe.Text = "スタート";
			buttonExe.Enabled= true;
			t = 0;
			timerAnim.Enabled = false;
			Refresh();
		}

		/// <summary>
		/// In status 0 this starts from t=0; in status 1 it toggles the timer between pause and
		/// resume, keeping t. In status 2 the button is disabled, so neither branch runs.
		/// </summary>
		private void buttonExe_Click(object sender, EventArgs e)
		{
			if(status==0)
			{
				status = 1;
				buttonExe.Text = "停止";
				buttonExe.Enabled = true;
				t = 0;
				timerAnim.Enabled = true;
			}
			else if(status==1)
			{
				timerAnim.Enabled = !timerAnim.Enabled;
				if(timerAnim.Enabled) buttonExe.Text = "停止";
				else buttonExe.Text = "再開";
			}
		}

		/// <summary>
		/// With c=1, dt=0.1 and xmax=50 the run ends after about 500 ticks; the last frame is still
		/// painted.
		/// </summary>
		private void timerAnim_Tick(object sender, EventArgs e)
		{
			t += dt;
			if(c*t>=xmax)
			{
				status = 2;
				timerAnim.Enabled = false;
				buttonExe.Enabled = false;
			}
			Refresh();
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// scl fits the 80 world units of xmax-xmin into the box width, and ymax is half the
			// box height in world units, so y=0 sits mid-height. At 599 by 277 pixels scl is about
			// 7.49 and ymax about 18.5.
			scl = pictureBox1.Width/(xmax-xmin);
			ymax = pictureBox1.Height/2f/scl;
			ymin = -ymax;
			// With the default prepend order the translation is applied to points first, so world
			// x maps to pixel (x-xmin)*scl and y to (y-ymin)*scl; y is not flipped, so positive y
			// is drawn downward.
			g.ScaleTransform(scl,scl);
			g.TranslateTransform(-xmin, -ymin);
			g.Clear(Color.White);
			// Shades the region from xmin to x=0, left of the line's end.
			g.FillRectangle(Brushes.LightCyan, xmin, ymin, -xmin, ymax-ymin);
			// A width-0 pen draws one pixel wide whatever the scale.
			Pen p = new Pen(Color.Gray, 0);
			g.DrawLine(p, xmin, 0, xmax, 0);
			g.DrawLine(p, 0, ymin, 0, ymax);
			p.Color = Color.Gray;
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			// Dashed starting shape: a triangle peaked at (a,2d) for methods 1 and 2, a straight
			// line from (0,2d) to (2a,0) for methods 3 and 4.
			if(method==1 || method == 2)
			{
				g.DrawLine(p, 0, 0, a, 2*d);
				g.DrawLine(p, a, 2*d, 2*a, 0);
			}
			else
			{
				g.DrawLine(p, 0, 2*d, 2*a, 0);
			}
			// The vertex marker shows only at t==0; the marker at (2a,0) stays for the whole run
			// in methods 2 and 4.
			if(t==0 && method<3) g.FillPolygon(Brushes.Red, pf1);
			if(t==0 && method>2) g.FillPolygon(Brushes.Red, pf3);
			if(t==0 || method==2 || method == 4) g.FillPolygon(Brushes.Red, pf2);
			if(method==1) DrawWave1(g);
			else if(method==2) DrawWave2(g);
			else if(method==3) DrawWave3(g);
			else DrawWave4(g);

			p.Dispose();
		}

		/// <summary>
		/// Method 1: two copies of one pulse (0 at ±2a, -d at -a, d at a) move apart at speed c. At
		/// dx=0 they add to the dashed triangle, and being opposite at x=0 they always cancel
		/// there.
		/// </summary>
		void DrawWave1(Graphics g)
		{
			float dx = c*t;
			Pen p = new Pen(Color.Blue, 0);
			PointF[] pf = new PointF[6];
			if(disp >1)
			{
				// The outer points lie just outside xmin..xmax so the lines span the whole view;
				// the red pass reuses pf[0] from the blue one.
				pf[0] = new PointF(xmin-1, 0);
				pf[1] = new PointF(-2*a-dx, 0);
				pf[2] = new PointF(-a-dx, -d);
				pf[3] = new PointF(a-dx, d);
				pf[4] = new PointF(2*a-dx, 0);
				pf[5] = new PointF(xmax+1, 0);
				p.Color = Color.Blue;
				g.DrawLines(p, pf);

				pf[1] = new PointF(-2*a+dx, 0);
				pf[2] = new PointF(-a+dx, -d);
				pf[3] = new PointF(a+dx, d);
				pf[4] = new PointF(2*a+dx, 0);
				pf[5] = new PointF(xmax+1, 0);
				p.Color = Color.Red;
				g.DrawLines(p, pf);
			}

			if(disp==1 || disp == 3)
			{
				// The gray line is the sum of both pulses for x≥0, split where a vertex of one
				// passes the other. Example dx=a/2=5: (0,0),(5,5),(15,5),(15,5),(25,0), a flat top
				// of height d from x=5 to 15.
				pf[0] = new PointF(0,0);
				if(dx<=a/2)
				{
					pf[1] = new PointF(a-dx, 2*d/a*(a-dx));
					pf[2] = new PointF(a+dx, 2*d/a*(a-dx));
					pf[3] = new PointF(2*a-dx, 2*d/a*dx);
				}
				else if(dx<=a)
				{
					pf[1] = new PointF(a-dx, 2*d/a*(a-dx));
					pf[2] = new PointF(2*a-dx, 2*d/a*(a-dx));
					pf[3] = new PointF(a+dx, d);
				}
				else if(dx<=3*a/2)
				{
					pf[1] = new PointF(-a+dx, 2*d/a*(a-dx));
					pf[2] = new PointF(2*a-dx, 2*d/a*(a-dx));
					pf[3] = new PointF(a+dx, d);
				}
				else if(dx<=2*a)
				{
					pf[1] = new PointF(2*a-dx, -2*d/a*(2*a-dx));
					pf[2] = new PointF(-a+dx, -d);
					pf[3] = new PointF(a+dx, d);
				}
				else
				{
					// From dx=2a only the red pulse remains on x≥0.
					pf[1] = new PointF(-2*a+dx, 0);
					pf[2] = new PointF(-a+dx, -d);
					pf[3] = new PointF(a+dx, d);
				}
				pf[4] = new PointF(2*a+dx, 0);
				pf[5] = new PointF(xmax+1, 0);
				// RoundAnchor draws a round mark at the x=0 end.
				p.Width = springW;
				p.Color = Color.Gray;
				p.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
				p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
				g.DrawLines(p, pf);

			}
			p.Dispose();
		}

		/// <summary>
		/// Method 2: until dx=a, blue and red are triangle waves of period 4a and amplitude d, and
		/// the gray line stays pinned at x=0 and x=2a while its top flattens, h = 2d/a*(a-dx) going
		/// from 2d to 0. From dx=a each is a single triangle of height 2d, blue upright moving
		/// toward -x, red inverted toward +x.
		/// </summary>
		void DrawWave2(Graphics g)
		{
			float dx = c*t;
			Pen p = new Pen(Color.Blue, 0);
			PointF[] pf = new PointF[5];
			// These locals hide the marker fields of the same names.
			PointF[] pf2 = new PointF[6];
			PointF[] pf3 = new PointF[5];

			if(dx<a)
			{
				
				if(disp >1)
				{
					pf2[0] = new PointF(-3*a-dx, d);
					pf2[1] = new PointF(-a-dx, -d);
					pf2[2] = new PointF(a-dx, d);
					pf2[3] = new PointF(3*a-dx, -d);
					pf2[4] = new PointF(5*a-dx, d);
					pf2[5] = new PointF(7*a-dx, -d);
					p.Color = Color.Blue;
					g.DrawLines(p, pf2);

					pf2[0] = new PointF(-5*a+dx, -d);
					pf2[1] = new PointF(-3*a+dx, d);
					pf2[2] = new PointF(-a+dx, -d);
					pf2[3] = new PointF(a+dx, d);
					pf2[4] = new PointF(3*a+dx, -d);
					pf2[5] = new PointF(5*a+dx, d);
					p.Color = Color.Red;
					g.DrawLines(p, pf2);
				}

				if(disp==1 || disp ==3)
				{
					pf[0] = new PointF(0, 0);
					pf[1] = new PointF(a-dx, 2*d/a*(a-dx));
					pf[2] = new PointF(a+dx, 2*d/a*(a-dx));
					pf[3] = new PointF(2*a, 0);
					pf[4] = new PointF(xmax+1, 0);
					p.Width = springW;
					p.Color = Color.Gray;
					p.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
					p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
					g.DrawLines(p, pf);
				}
			}
			else
			{
				if(disp >1)
				{
					pf3[0] = new PointF(xmin-1, 0);
					pf3[1] = new PointF(-a-dx, 0);
					pf3[2] = new PointF(a-dx, 2*d);
					pf3[3] = new PointF(3*a-dx, 0);
					pf3[4] = new PointF(xmax+1, 0);
					p.Color = Color.Blue;
					g.DrawLines(p, pf3);

					// The red pass reuses pf3[0] and pf3[4] from the blue one.
					pf3[1] = new PointF(-3*a+dx, 0);
					pf3[2] = new PointF(dx-a, -2*d);
					pf3[3] = new PointF(a+dx, 0);
					p.Color = Color.Red;
					g.DrawLines(p, pf3);
				}

				if(disp==1 || disp ==3)
				{
					pf[0] = new PointF(0,0);
					// Example dx=2a=20: h=-10 gives (0,0),(10,-10),(10,-10),(30,0), and the next
					// branch starts from those same points, so the line does not jump.
					if(dx<=2*a)
					{
						pf[1] = new PointF(dx-a, 2*d/a*(a-dx));
						pf[2] = new PointF(3*a-dx, 2*d/a*(a-dx));
						pf[3] = new PointF(a+dx, 0);
					}
					else if(dx<=3*a)
					{
						pf[1] = new PointF(3*a-dx, 2*d/a*(dx-3*a));
						pf[2] = new PointF(dx-a, -2*d);
						pf[3] = new PointF(a+dx, 0);
					}
					else if(3*a<=dx)
					{
						// From dx=3a only the inverted red triangle lies on x≥0.
						pf[1] = new PointF(dx-3*a, 0);
						pf[2] = new PointF(dx-a, -2*d);
						pf[3] = new PointF(a+dx, 0);
					}
					pf[4] = new PointF(xmax+1, 0);
					p.Width = springW;
					p.Color = Color.Gray;
					p.StartCap = System.Drawing.Drawing2D.LineCap.RoundAnchor;
					p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
					g.DrawLines(p, pf);
				}
			}
			p.Dispose();
		}

		/// <summary>
		/// Method 3: blue and red are one upright triangle (height d, half-width 2a) moving apart;
		/// at dx=0 they add to the dashed line from (0,2d) to (2a,0), and the gray line's value at
		/// x=0 changes. Example dx=a=10: (0,5),(10,5),(10,5),(30,0).
		/// </summary>
		void DrawWave3(Graphics g)
		{
			float dx = c*t;
			Pen p = new Pen(Color.Blue, 0);
			PointF[] pf = new PointF[5];
			if(disp >1)
			{
				pf[0] = new PointF(xmin-1, 0);
				pf[1] = new PointF(-2*a-dx, 0);
				pf[2] = new PointF(-dx, d);
				pf[3] = new PointF(2*a-dx, 0);
				pf[4] = new PointF(xmax+1, 0);
				p.Color = Color.Blue;
				g.DrawLines(p, pf);

				pf[1] = new PointF(-2*a+dx, 0);
				pf[2] = new PointF(dx, d);
				pf[3] = new PointF(2*a+dx, 0);
				p.Color = Color.Red;
				g.DrawLines(p, pf);
			}

			if(disp==1 || disp ==3)
			{
				if(dx<=a)
				{
					pf[0] = new PointF(0,(2*a-dx)/a*d);
					pf[1] = new PointF(dx, (2*a-dx)/a*d);
					pf[2] = new PointF(2*a-dx, dx*d/a);
					pf[3] = new PointF(2*a+dx, 0);
				}
				else if(dx<2*a)
				{
					pf[0] = new PointF(0, (2*a-dx)/a*d);
					pf[1] = new PointF(2*a-dx, (2*a-dx)/a*d);
					pf[2] = new PointF(dx, d);
					pf[3] = new PointF(2*a+dx, 0);
				}
				else
				{
					// From dx=2a the x=0 end is back at 0 and only the red triangle remains.
					pf[0] = new PointF(0,0);
					pf[1] = new PointF(dx-2*a, 0);
					pf[2] = new PointF(dx, d);
					pf[3] = new PointF(2*a+dx, 0);
				}
				pf[4] = new PointF(xmax+1, 0);
				p.Width = springW;
				p.Color = Color.Gray;
				p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
				g.DrawLines(p, pf);

			}
			p.Dispose();
		}

		
		/// <summary>
		/// Method 4: the gray line's right end stays at (2a,0) until dx=2a, then moves with dx,
		/// while the left end sinks, h=(2a-dx)/a*d going from 2d to -2d at dx=4a and then staying.
		/// Example dx=3a=30: (0,-5),(10,-5),(30,0).
		/// </summary>
		void DrawWave4(Graphics g)
		{
			float dx = c*t;
			Pen p = new Pen(Color.Blue, 0);
			PointF[] pf = new PointF[4];
			PointF[] pf2 = new PointF[5];
			PointF[] pf3 = new PointF[4];

			if(dx<2*a)
			{
				
				if(disp >1)
				{
					// Until dx=2a the pulses are triangle waves of period 8a and amplitude d.
					pf2[0] = new PointF(-4*a-dx, -d);
					pf2[1] = new PointF(-dx, d);
					pf2[2] = new PointF(4*a-dx, -d);
					pf2[3] = new PointF(8*a-dx, d);
					pf2[4] = new PointF(12*a-dx, -d);
					p.Color = Color.Blue;
					g.DrawLines(p, pf2);

					pf2[0] = new PointF(-8*a+dx, d);
					pf2[1] = new PointF(-4*a+dx, -d);
					pf2[2] = new PointF(dx, d);
					pf2[3] = new PointF(4*a+dx, -d);
					pf2[4] = new PointF(8*a+dx, d);
					p.Color = Color.Red;
					g.DrawLines(p, pf2);
				}

			}
			else
			{
				if(disp >1)
				{
					// From dx=2a each pulse is a ramp: red from -2d left of dx-4a up to 0 at dx,
					// blue from 2d left of -dx down to 0 at 4a-dx.
					pf3[0] = new PointF(xmin-1, -2*d);
					pf3[1] = new PointF(dx-4*a, -2*d);
					pf3[2] = new PointF(dx, 0);
					pf3[3] = new PointF(xmax+1, 0);
					p.Color = Color.Red;
					g.DrawLines(p, pf3);

					pf3[0] = new PointF(xmin-1, 2*d);
					pf3[1] = new PointF(-dx, 2*d);
					pf3[2] = new PointF(4*a-dx, 0);
					pf3[3] = new PointF(xmax+1, 0);
					p.Color = Color.Blue;
					g.DrawLines(p, pf3);
				}
			}


			if(disp==1 || disp ==3)
			{
				if(dx<=2*a)
				{
					pf[0] = new PointF(0, (2*a-dx)/a*d);
					pf[1] = new PointF(dx, (2*a-dx)/a*d);
					pf[2] = new PointF(2*a, 0);
				}
				else if(dx<3*a)
				{
					pf[0] = new PointF(0, (2*a-dx)/a*d);
					pf[1] = new PointF(4*a-dx, (2*a-dx)/a*d);
					pf[2] = new PointF(dx, 0);
				}
				else if(dx<4*a)
				{
					pf[0] = new PointF(0, (2*a-dx)/a*d);
					pf[1] = new PointF(4*a-dx, (2*a-dx)/a*d);
					pf[2] = new PointF(dx, 0);
				}
				else
				{
					pf[0] = new PointF(0, -2*d);
					pf[1] = new PointF(dx-4*a, -2*d);
					pf[2] = new PointF(dx, 0);
				}
				pf[3] = new PointF(xmax+1, 0);
				p.Width = springW;
				p.Color = Color.Gray;
				p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
				g.DrawLines(p, pf);

			}
			p.Dispose();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer components, including timerAnim, only on explicit disposal.
			if (disposing && (components != null))
			{ 
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固定端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMethod1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMethod2 = new System.Windows.Forms.ToolStripMenuItem();
            this.自由端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMethod3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMethod4 = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisp1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisp3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.labelMethod = new System.Windows.Forms.Label();
            this.buttonExe = new System.Windows.Forms.Button();
            this.timerAnim = new System.Windows.Forms.Timer(this.components);
            this.buttonInit = new System.Windows.Forms.Button();
            this.labelBound = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(599, 277);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.方法ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.MenuItemEnd});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(599, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 方法ToolStripMenuItem
            // 
            this.方法ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.固定端ToolStripMenuItem,
            this.MenuItemMethod1,
            this.MenuItemMethod2,
            this.自由端ToolStripMenuItem,
            this.MenuItemMethod3,
            this.MenuItemMethod4});
            this.方法ToolStripMenuItem.Name = "方法ToolStripMenuItem";
            this.方法ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.方法ToolStripMenuItem.Text = "方法";
            // 
            // 固定端ToolStripMenuItem
            // 
            this.固定端ToolStripMenuItem.CheckOnClick = true;
            this.固定端ToolStripMenuItem.Enabled = false;
            this.固定端ToolStripMenuItem.Name = "固定端ToolStripMenuItem";
            this.固定端ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.固定端ToolStripMenuItem.Text = "固定端を利用";
            // 
            // MenuItemMethod1
            // 
            this.MenuItemMethod1.Checked = true;
            this.MenuItemMethod1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemMethod1.Name = "MenuItemMethod1";
            this.MenuItemMethod1.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMethod1.Text = "　両方同時に離す";
            this.MenuItemMethod1.Click += new System.EventHandler(this.MenuItemMethod_Click);
            // 
            // MenuItemMethod2
            // 
            this.MenuItemMethod2.Name = "MenuItemMethod2";
            this.MenuItemMethod2.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMethod2.Text = "　頂点のみ離す";
            this.MenuItemMethod2.Click += new System.EventHandler(this.MenuItemMethod_Click);
            // 
            // 自由端ToolStripMenuItem
            // 
            this.自由端ToolStripMenuItem.Enabled = false;
            this.自由端ToolStripMenuItem.Name = "自由端ToolStripMenuItem";
            this.自由端ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.自由端ToolStripMenuItem.Text = "自由端を利用";
            // 
            // MenuItemMethod3
            // 
            this.MenuItemMethod3.Name = "MenuItemMethod3";
            this.MenuItemMethod3.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMethod3.Text = "　両方同時に離す";
            this.MenuItemMethod3.Click += new System.EventHandler(this.MenuItemMethod_Click);
            // 
            // MenuItemMethod4
            // 
            this.MenuItemMethod4.Name = "MenuItemMethod4";
            this.MenuItemMethod4.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMethod4.Text = "　頂点のみ離す";
            this.MenuItemMethod4.Click += new System.EventHandler(this.MenuItemMethod_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDisp1,
            this.MenuItemDisp2,
            this.MenuItemDisp3});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // MenuItemDisp1
            // 
            this.MenuItemDisp1.Checked = true;
            this.MenuItemDisp1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemDisp1.Name = "MenuItemDisp1";
            this.MenuItemDisp1.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDisp1.Text = "変位のみ";
            this.MenuItemDisp1.Click += new System.EventHandler(this.MenuItemDisp_Click);
            // 
            // MenuItemDisp2
            // 
            this.MenuItemDisp2.Name = "MenuItemDisp2";
            this.MenuItemDisp2.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDisp2.Text = "進行波・後退波のみ";
            this.MenuItemDisp2.Click += new System.EventHandler(this.MenuItemDisp_Click);
            // 
            // MenuItemDisp3
            // 
            this.MenuItemDisp3.Name = "MenuItemDisp3";
            this.MenuItemDisp3.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDisp3.Text = "すべて";
            this.MenuItemDisp3.Click += new System.EventHandler(this.MenuItemDisp_Click);
            // 
            // MenuItemEnd
            // 
            this.MenuItemEnd.Name = "MenuItemEnd";
            this.MenuItemEnd.Size = new System.Drawing.Size(44, 22);
            this.MenuItemEnd.Text = "終了";
            this.MenuItemEnd.Click += new System.EventHandler(this.MenuItemEnd_Click);
            // 
            // labelMethod
            // 
            this.labelMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMethod.BackColor = System.Drawing.Color.White;
            this.labelMethod.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMethod.Location = new System.Drawing.Point(434, 40);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Size = new System.Drawing.Size(153, 24);
            this.labelMethod.TabIndex = 2;
            this.labelMethod.Text = "両方同時に離す";
            // 
            // buttonExe
            // 
            this.buttonExe.Location = new System.Drawing.Point(85, 40);
            this.buttonExe.Name = "buttonExe";
            this.buttonExe.Size = new System.Drawing.Size(65, 25);
            this.buttonExe.TabIndex = 3;
            this.buttonExe.Text = "スタート";
            this.buttonExe.UseVisualStyleBackColor = true;
            this.buttonExe.Click += new System.EventHandler(this.buttonExe_Click);
            // 
            // timerAnim
            // 
            this.timerAnim.Tick += new System.EventHandler(this.timerAnim_Tick);
            // 
            // buttonInit
            // 
            this.buttonInit.Location = new System.Drawing.Point(12, 40);
            this.buttonInit.Name = "buttonInit";
            this.buttonInit.Size = new System.Drawing.Size(65, 25);
            this.buttonInit.TabIndex = 4;
            this.buttonInit.Text = "初期化";
            this.buttonInit.UseVisualStyleBackColor = true;
            this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
            // 
            // labelBound
            // 
            this.labelBound.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBound.BackColor = System.Drawing.Color.White;
            this.labelBound.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelBound.Location = new System.Drawing.Point(229, 40);
            this.labelBound.Name = "labelBound";
            this.labelBound.Size = new System.Drawing.Size(70, 24);
            this.labelBound.TabIndex = 5;
            this.labelBound.Text = "固定端";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 305);
            this.Controls.Add(this.labelBound);
            this.Controls.Add(this.buttonInit);
            this.Controls.Add(this.buttonExe);
            this.Controls.Add(this.labelMethod);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "横波パルス波の作り方";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
