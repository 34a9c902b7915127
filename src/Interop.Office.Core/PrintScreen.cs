/*
 * Lets the user drag a rectangle on a frozen image of the primary screen and hands back that part
 * as an image. The constructor hides the calling form, copies the whole primary screen into
 * bmpScreen and shows it as the background of this borderless form laid over the screen. A
 * left-button drag updates rcSelect and Paint outlines it in red. Mouse-up clones that area into
 * BackBmp. Right click or Esc leaves BackBmp null. Either way Finish shows the caller again and
 * hides this form.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Interop.Office.Core
{
    //截图：先藏起调用的窗体，截下整个屏幕铺满本窗体，用鼠标拖出要截的区域；
    //松开鼠标后 BackBmp 是截下的图片，右键或 Esc 取消（BackBmp 为 null），然后本窗体隐藏
    internal partial class PrintScreen : Form
    {
        internal Image BackBmp = null;
        private Form fromForm = null;
        private Bitmap bmpScreen = null;
        private Point pStart;
        private Rectangle rcSelect = Rectangle.Empty;
        private bool bDown = false;

        internal PrintScreen(ref Form form)
        {
            InitializeComponent();
            fromForm = form;
            if (fromForm != null)
            {
                fromForm.Hide();
                // Pumping messages and then waiting lets the caller form actually vanish from the
                // screen before it is copied.
                Application.DoEvents();
                Thread.Sleep(300);
            }
            Rectangle rc = Screen.PrimaryScreen.Bounds;
            bmpScreen = new Bitmap(rc.Width, rc.Height);
            using (Graphics g = Graphics.FromImage(bmpScreen))
            {
                g.CopyFromScreen(rc.Location, Point.Empty, rc.Size);
            }
            // The form is borderless and covers exactly the screen, so mouse coordinates equal
            // bitmap pixel coordinates.
            Bounds = rc;
            BackgroundImage = bmpScreen;
            // BackBmp is a separate clone, so it outlives this disposal.
            Disposed += delegate { bmpScreen.Dispose(); }; //窗体关闭时释放整屏的图片
        }

        private void PrintScreen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Finish(null);
                return;
            }
            pStart = e.Location;
            bDown = true;
        }

        private void PrintScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (!bDown) return;
            // Normalizes any drag direction, e.g. from (300,200) back to (100,50) gives Left 100,
            // Top 50, Width 200, Height 150.
            rcSelect = Rectangle.FromLTRB(Math.Min(pStart.X, e.X), Math.Min(pStart.Y, e.Y), Math.Max(pStart.X, e.X), Math.Max(pStart.Y, e.Y));
            Invalidate();
        }

        private void PrintScreen_MouseUp(object sender, MouseEventArgs e)
        {
            if (!bDown) return;
            bDown = false;
            // Dragging past a screen edge can give coordinates outside the bitmap; clipping keeps
            // the Clone rectangle inside it.
            rcSelect.Intersect(new Rectangle(Point.Empty, bmpScreen.Size));
            // A selection of one pixel or less is ignored and the form stays open for another
            // drag.
            if (rcSelect.Width > 1 && rcSelect.Height > 1)
            {
                Finish(bmpScreen.Clone(rcSelect, bmpScreen.PixelFormat));
            }
        }

        private void PrintScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Finish(null);
        }

        private void PrintScreen_Paint(object sender, PaintEventArgs e)
        {
            if (!rcSelect.IsEmpty) e.Graphics.DrawRectangle(Pens.Red, rcSelect);
        }

        //结束截图：交回图片，显示调用的窗体，隐藏本窗体
        private void Finish(Image img)
        {
            BackBmp = img;
            if (fromForm != null) fromForm.Show();
            Hide();
        }
    }
}
