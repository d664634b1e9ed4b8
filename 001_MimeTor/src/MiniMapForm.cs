using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeTor
{
    // Overview of the whole image, all numbers and the main view; a click moves the main view.
    public class MiniMapForm : Form
    {
        readonly Form1 main;
        readonly Timer timerRefresh = new Timer { Interval = 200 };
        Bitmap background;
        Image backgroundSource;

        public MiniMapForm(Form1 main)
        {
            this.main = main;
            Text = "미니맵";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(384, 216);
            ShowInTaskbar = false;
            DoubleBuffered = true;
            BackColor = Color.Black;
            Cursor = Cursors.Hand;
            MouseClick += MiniMapForm_MouseClick;
            // Follows scrolling and zooming that do not invalidate this form.
            timerRefresh.Tick += (s, e) => Invalidate();
            timerRefresh.Start();
            Disposed += (s, e) => { timerRefresh.Dispose(); background?.Dispose(); };
        }

        protected override bool ShowWithoutActivation => true;

        // Scale and offset that fit the whole image into the client area.
        float GetScale(out float offX, out float offY)
        {
            Image img = main.OriginImg;
            float scale = Math.Min((float)ClientSize.Width / img.Width, (float)ClientSize.Height / img.Height);
            offX = (ClientSize.Width - img.Width * scale) / 2;
            offY = (ClientSize.Height - img.Height * scale) / 2;
            return scale;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = main.OriginImg;
            if (img == null) return;
            float scale = GetScale(out float offX, out float offY);
            Graphics g = e.Graphics;

            // The scaled background is cached until the image or the window size changes.
            if (background == null || backgroundSource != img || background.Size != ClientSize)
            {
                background?.Dispose();
                background = new Bitmap(ClientSize.Width, ClientSize.Height);
                using (Graphics bg = Graphics.FromImage(background))
                    bg.DrawImage(img, offX, offY, img.Width * scale, img.Height * scale);
                backgroundSource = img;
            }
            g.DrawImage(background, 0, 0);

            int work = main.CurrentWorkPortIndex;
            foreach (var (port, x, y) in main.GetAllPointsWithPort())
            {
                float px = offX + x * scale, py = offY + y * scale;
                if (port == work)
                    g.FillRectangle(Brushes.Yellow, px - 1.5f, py - 1.5f, 3, 3);
                else
                    g.FillRectangle(Brushes.DeepSkyBlue, px - 1, py - 1, 2, 2);
            }

            // Rectangle of the main view (image pixels).
            int zoom = main.ZoomTbl[main.ZoomCnt];
            float vw = Math.Min(img.Width, (float)main.ViewWidth / zoom);
            float vh = Math.Min(img.Height, (float)main.ViewHeight / zoom);
            g.DrawRectangle(Pens.Red, offX + main.StartCutZoomX * scale, offY + main.StartCutZoomY * scale,
                Math.Max(2, vw * scale), Math.Max(2, vh * scale));

            if (main.ShowMoveTarget)
            {
                float tx = offX + main.MoveTargetX * scale, ty = offY + main.MoveTargetY * scale;
                g.DrawEllipse(Pens.Magenta, tx - 5, ty - 5, 10, 10);
            }
        }

        private void MiniMapForm_MouseClick(object sender, MouseEventArgs e)
        {
            Image img = main.OriginImg;
            if (img == null || e.Button != MouseButtons.Left) return;
            float scale = GetScale(out float offX, out float offY);

            // Client position to image pixel, kept inside the image.
            int x = Math.Max(0, Math.Min(img.Width - 1, (int)((e.X - offX) / scale)));
            int y = Math.Max(0, Math.Min(img.Height - 1, (int)((e.Y - offY) / scale)));
            main.SetMiniMapClickTarget(x, y);
            main.MoveViewTo(x, y);
        }
    }
}
