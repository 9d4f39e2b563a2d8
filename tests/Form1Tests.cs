/*
 * Tests Form1 by working its real controls. Each test opens and shows its own form, clicks buttons
 * or menu items by name, and raises the private timerAnim's Tick through reflection. It then
 * samples pixels of pictureBox1 at world points. The pixel mapping assumes the picture spans 80
 * world units across, with x = -30 at the left edge and y = 0 on the horizontal centre line. Grey,
 * red, blue and light cyan pixels stand for the kinds of curve and fill that the form paints.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MakePulse1.Tests
{
	/// <summary>
	/// Drives Form1 as a user does: clicks its real menu items and buttons, raises the real timer's
	/// Tick, and reads the picture that pictureBox1 paints at world points.
	/// </summary>
	public class Form1Tests
	{
		static Form1 Open()
		{
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		static T Find<T>(Form1 form, string name) where T : Control
		{
			// Searches nested controls as well. If nothing has that name, indexing the empty
			// result throws.
			return (T)form.Controls.Find(name, true)[0];
		}

		static ToolStripMenuItem Item(ToolStripItemCollection items, string name)
		{
			foreach(ToolStripItem item in items)
			{
				// Depth-first search: a matching item is returned at once, otherwise its drop-down
				// items are searched, and null means no match anywhere below.
				ToolStripMenuItem found = item.Name == name ? (ToolStripMenuItem)item : Item(((ToolStripMenuItem)item).DropDownItems, name);
				if(found != null) return found;
			}
			return null;
		}

		static ToolStripMenuItem Item(Form1 form, string name)
		{
			return Item(form.MainMenuStrip.Items, name);
		}

		static void Click(Form1 form, string name)
		{
			// Menu items are not controls, so Controls.Find finds nothing for them and the name is
			// looked up in the menu strip instead.
			if(form.Controls.Find(name, true).Length > 0) Find<Button>(form, name).PerformClick();
			else Item(form, name).PerformClick();
		}

		static Timer TimerAnim(Form1 form)
		{
			// timerAnim is a private field, so if it is renamed every timer-driven test fails
			// here.
			return (Timer)typeof(Form1).GetField("timerAnim", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Raises the timer's Tick up to n times while it runs, and returns how many times it did.
		/// </summary>
		static int Tick(Form1 form, int n)
		{
			// OnTick is protected, so reflection is the way to raise Tick synchronously without a
			// running message loop.
			MethodInfo onTick = typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance);
			int i = 0;
			// Enabled is checked before each tick, so counting stops when the form stops the
			// timer. For example, while paused, Tick(form, 50) returns 0.
			for(; i < n && TimerAnim(form).Enabled; i++) onTick.Invoke(TimerAnim(form), new object[] { EventArgs.Empty });
			return i;
		}

		/// <summary>
		/// Renders pictureBox1, or repaints only its part as after a menu closes over it, and tells
		/// whether a pixel within 2 pixels of the world point (x, y) has the colour that the test
		/// asks for.
		/// </summary>
		static bool At(Form1 form, float x, float y, Func<Color, bool> colour, Rectangle part = default(Rectangle))
		{
			PictureBox pic = Find<PictureBox>(form, "pictureBox1");
			using(Bitmap bmp = new Bitmap(pic.Width, pic.Height))
			{
				// A full render uses DrawToBitmap. A partial one calls OnPaint with a clipped
				// Graphics, so only the given rectangle is painted.
				if(part.IsEmpty) pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
				else using(Graphics g = Graphics.FromImage(bmp))
				{
					g.SetClip(part);
					typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pic, new object[] { new PaintEventArgs(g, part) });
				}
				// Example: for a 400-pixel-wide picture, scl = 5, and world (-15, -15) maps to px
				// = 75 and py = -75 + Height/2. Positive world y therefore lies below the centre
				// line.
				float scl = pic.Width/80f;
				int px = (int)Math.Round((x + 30)*scl), py = (int)Math.Round(y*scl + pic.Height/2f);
				// The 5 x 5 window allows for rounding and line thickness. Pixels outside the
				// bitmap are skipped.
				for(int i = px - 2; i <= px + 2; i++)
					for(int j = py - 2; j <= py + 2; j++)
						if(i >= 0 && j >= 0 && i < bmp.Width && j < bmp.Height && colour(bmp.GetPixel(i, j))) return true;
				return false;
			}
		}

		/// <summary>
		/// Near-equal channels with R below 190 accept grey but reject white and light grey
		/// background.
		/// </summary>
		static bool Grey(Color c) { return Math.Abs(c.R - c.G) < 10 && Math.Abs(c.G - c.B) < 10 && c.R < 190; }
		static bool Red(Color c) { return c.R - c.G > 60 && c.R - c.B > 60; }
		static bool Blue(Color c) { return c.B - c.R > 60 && c.B - c.G > 60; }
		/// <summary>
		/// Light cyan must match exactly, because the background fill is a flat colour.
		/// </summary>
		static bool Cyan(Color c) { return c.ToArgb() == Color.LightCyan.ToArgb(); }

		[Fact]
		public void StartShowsMenusButtonsLabelsAndHeldTriangle()
		{
			using(Form1 form = Open())
			{
				Assert.Equal(new[] { "方法", "表示", "終了" }, new[] { form.MainMenuStrip.Items[0].Text, form.MainMenuStrip.Items[1].Text, form.MainMenuStrip.Items[2].Text });
				Assert.Equal("初期化", Find<Button>(form, "buttonInit").Text);
				Assert.Equal("スタート", Find<Button>(form, "buttonExe").Text);
				Assert.Equal("固定端", Find<Label>(form, "labelBound").Text);
				// Trim removes full-width spaces that pad the label text.
				Assert.Equal("両方同時に離す", Find<Label>(form, "labelMethod").Text.Trim('　'));
				Assert.True(At(form, -15, -15, Cyan));
				Assert.False(At(form, 15, -15, Cyan));
				Assert.True(At(form, -15, 0, Grey));
				Assert.True(At(form, 0, -15, Grey));
				Assert.True(At(form, 5, 5, Grey));
				Assert.True(At(form, 15, 5, Grey));
				Assert.False(At(form, 10, 5, Grey));
				Assert.True(At(form, 10, 8.5f, Red));
				Assert.True(At(form, 20, 1.8f, Red));
				PictureBox pic = Find<PictureBox>(form, "pictureBox1");
				// The top-left quarter covers world x below 10 and y below 0. Both sampled points
				// lie inside it, so they show that a partial repaint still draws the grid and
				// fill.
				Rectangle part = new Rectangle(0, 0, pic.Width/2, pic.Height/2);
				Assert.True(At(form, 0, -15, Grey, part));
				Assert.True(At(form, -5, -15, Cyan, part));
			}
		}

		[Theory]
		[InlineData("MenuItemMethod1", "固定端", 10, 15)]
		[InlineData("MenuItemMethod2", "固定端", 10, 15)]
		[InlineData("MenuItemMethod3", "自由端", 0, 10)]
		[InlineData("MenuItemMethod4", "自由端", 0, 10)]
		public void MethodMenuSetsLabelsShapeAndMarkersAndResetsRun(string item, string bound, float holdX, float shapeX)
		{
			using(Form1 form = Open())
			{
				// The run is started and advanced first, so the assertions below show that
				// choosing a method resets it.
				Click(form, "buttonExe");
				Tick(form, 50);
				Click(form, item);
				for(int m = 1; m <= 4; m++)
					Assert.Equal("MenuItemMethod" + m == item, Item(form, "MenuItemMethod" + m).Checked);
				Assert.Equal(Item(form, item).Text, Find<Label>(form, "labelMethod").Text);
				Assert.Equal(bound, Find<Label>(form, "labelBound").Text);
				Assert.Equal("スタート", Find<Button>(form, "buttonExe").Text);
				Assert.True(Find<Button>(form, "buttonExe").Enabled);
				Assert.False(TimerAnim(form).Enabled);
				// shapeX and 25 - shapeX swap between the two boundary kinds: grey at (15, 5) and
				// not at (10, 5) for methods 1 and 2, and the reverse for 3 and 4.
				Assert.True(At(form, shapeX, 5, Grey));
				Assert.False(At(form, 25 - shapeX, 5, Grey));
				Assert.True(At(form, holdX, 8.5f, Red));
				Assert.False(At(form, 10 - holdX, 8.5f, Red));
				Assert.True(At(form, 20, 1.8f, Red));
			}
		}

		[Theory]
		[InlineData("MenuItemDisp1", true, false)]
		[InlineData("MenuItemDisp2", false, true)]
		[InlineData("MenuItemDisp3", true, true)]
		public void DisplayMenuChoosesDisplacementAndComponentWaves(string item, bool displacement, bool components)
		{
			using(Form1 form = Open())
			{
				// The display item is chosen before starting, and the picture is sampled after 50
				// ticks, once the waves have moved apart.
				Click(form, item);
				Click(form, "buttonExe");
				Tick(form, 50);
				Assert.True(Item(form, item).Checked);
				Assert.Equal(displacement, At(form, 10, 5, Grey));
				Assert.Equal(components, At(form, 2, -1.5f, Red));
				Assert.Equal(components, At(form, 2, 3.5f, Blue));
			}
		}

		[Fact]
		public void StartPauseResumeKeepTimeAndRunEndsAtXmax()
		{
			using(Form1 form = Open())
			{
				Button exe = Find<Button>(form, "buttonExe");
				exe.PerformClick();
				Assert.Equal("停止", exe.Text);
				Tick(form, 50);
				Assert.True(At(form, 10, 5, Grey));
				Assert.False(At(form, 10, 8.5f, Red));
				exe.PerformClick();
				Assert.Equal("再開", exe.Text);
				// While paused the timer is disabled, so no tick is raised.
				Assert.Equal(0, Tick(form, 50));
				exe.PerformClick();
				Assert.Equal("停止", exe.Text);
				Tick(form, 50);
				// The run time is kept across the pause, so after 100 ticks in all the grey crest
				// has moved from x = 10 to x = 20.
				Assert.True(At(form, 20, 5, Grey));
				Assert.False(At(form, 10, 5, Grey));
				// 100 ticks have already run, so 399 to 401 more means the run stops by itself
				// after about 500. The range allows for an off-by-one in the end test.
				Assert.InRange(Tick(form, 1000), 399, 401);
				Assert.False(exe.Enabled);
			}
		}

		/// <summary>
		/// At c*t = ticks/10 the grey displacement, drawn with 変位のみ, passes through the sum of
		/// the red (right-moving) and blue (left-moving) waves drawn with 進行波・後退波のみ. One case
		/// for each time range of DrawWave1..4.
		/// </summary>
		[Theory]
		[InlineData("MenuItemMethod1", 30, 15, 4, 1)]
		[InlineData("MenuItemMethod1", 80, 15, 3.5f, 0)]
		[InlineData("MenuItemMethod1", 120, 3, -4.5f, 2.5f)]
		[InlineData("MenuItemMethod1", 180, 4, -3, 0)]
		[InlineData("MenuItemMethod1", 250, 10, -2.5f, 0)]
		[InlineData("MenuItemMethod2", 50, 8, 1.5f, 3.5f)]
		[InlineData("MenuItemMethod2", 150, 4, -9.5f, 5.5f)]
		[InlineData("MenuItemMethod2", 250, 3, -4, 1)]
		[InlineData("MenuItemMethod2", 350, 10, -2.5f, 0)]
		[InlineData("MenuItemMethod3", 50, 5, 5, 2.5f)]
		[InlineData("MenuItemMethod3", 150, 10, 3.75f, 0)]
		[InlineData("MenuItemMethod3", 250, 13, 2, 0)]
		[InlineData("MenuItemMethod4", 100, 4, 3.5f, 1.5f)]
		[InlineData("MenuItemMethod4", 250, 4, -5.25f, 2.75f)]
		[InlineData("MenuItemMethod4", 350, 2, -8.25f, 0.75f)]
		[InlineData("MenuItemMethod4", 450, 4, -10, 0)]
		public void DisplacementIsSumOfComponentWaves(string item, int ticks, float x, float red, float blue)
		{
			using(Form1 form = Open())
			{
				Click(form, item);
				// Component waves are drawn first. Switching to displacement only then repaints
				// without ticking, so both pictures show the same time.
				Click(form, "MenuItemDisp2");
				Click(form, "buttonExe");
				Tick(form, ticks);
				Assert.True(At(form, x, red, Red));
				Assert.True(At(form, x, blue, Blue));
				Click(form, "MenuItemDisp1");
				// Example: Method1 after 120 ticks at x = 3 gives -4.5 + 2.5 = -2.
				Assert.True(At(form, x, red + blue, Grey));
			}
		}

		[Fact]
		public void ResetStopsRunAndBringsBackInitialPicture()
		{
			using(Form1 form = Open())
			{
				Button exe = Find<Button>(form, "buttonExe");
				exe.PerformClick();
				// 1000 ticks is more than a run lasts, so the run has finished and the start
				// button is disabled.
				Tick(form, 1000);
				Assert.False(exe.Enabled);
				Click(form, "buttonInit");
				Assert.Equal("スタート", exe.Text);
				Assert.True(exe.Enabled);
				Assert.True(At(form, 10, 8.5f, Red));
				Assert.True(At(form, 5, 5, Grey));
				exe.PerformClick();
				Tick(form, 50);
				Click(form, "buttonInit");
				// Reset in the middle of a run stops the timer, so not even one tick is raised.
				Assert.Equal(0, Tick(form, 1));
				Assert.Equal("スタート", exe.Text);
				Assert.True(At(form, 15, 5, Grey));
				Assert.True(At(form, 20, 1.8f, Red));
			}
		}

		[Fact]
		public void BoundaryLabelStaysRightOfZeroLineAfterResize()
		{
			using(Form1 form = Open())
			{
				PictureBox pic = Find<PictureBox>(form, "pictureBox1");
				Label bound = Find<Label>(form, "labelBound");
				Assert.False(bound.Bounds.IntersectsWith(Find<Button>(form, "buttonInit").Bounds));
				foreach(int width in new[] { 0, 900, 500 })
				{
					if(width > 0) form.Width = width;
					// pic.Width*30/80 is the pixel column of world x = 0. The label must stay 1 to
					// 3 pixels to its right at the starting width, at 900 and at 500.
					Assert.InRange(bound.Left, pic.Width*30/80 + 1, pic.Width*30/80 + 3);
				}
			}
		}

		[Fact]
		public void QuitClosesWindow()
		{
			// No using block is needed, because choosing quit is expected to close and dispose the
			// shown form.
			Form1 form = Open();
			Click(form, "MenuItemEnd");
			Assert.True(form.IsDisposed);
		}
	}
}
