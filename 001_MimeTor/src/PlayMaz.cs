using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MimeTor
{
    // Preview's play window: shows the frame Preview hands over in buffer.
    public class PlayMaz : Form
    {
        // Plain fields: Preview may assign them after Dispose.
        public byte[] buffer;
        public bool OneFrameStart;
        public List<List<Form1.Location>> ListPortOrgDat;
        public int zoomPlay = 1;
        public int nop;

        private PictureBox pBoxPlay = new PictureBox();
        private Timer timerPlay = new Timer();
        private int drawnZoom;

        public PlayMaz()
        {
            Text = "MAZ 재생";
            pBoxPlay.Dock = DockStyle.Fill;
            pBoxPlay.BackColor = Color.Black;
            Controls.Add(pBoxPlay);
            timerPlay.Interval = 10;
            timerPlay.Tick += TimerPlay_Tick;
            timerPlay.Start();
        }

        // Preview sets OneFrameStart before it refills buffer, so the frame is drawn here, after that
        // (and again when zoomPlay changes, e.g. while paused).
        private void TimerPlay_Tick(object sender, EventArgs e)
        {
            if (buffer == null || ListPortOrgDat == null || (!OneFrameStart && zoomPlay == drawnZoom)) return;
            OneFrameStart = false;
            drawnZoom = zoomPlay;

            // Preview sizes the window from the .maz size x zoomPlay.
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                // Slot p*nop+k holds R, G, B of port p's k-th number.
                for (int p = 0; p < ListPortOrgDat.Count; p++)
                {
                    for (int k = 0; k < ListPortOrgDat[p].Count && k < nop; k++)
                    {
                        int i = (p * nop + k) * 3;
                        if (i + 2 >= buffer.Length) break;
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(buffer[i], buffer[i + 1], buffer[i + 2])))
                        {
                            g.FillRectangle(brush, ListPortOrgDat[p][k].X * zoomPlay, ListPortOrgDat[p][k].Y * zoomPlay, zoomPlay, zoomPlay);
                        }
                    }
                }
            }
            Image old = pBoxPlay.Image;
            pBoxPlay.Image = bmp;
            old?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerPlay.Dispose();
                pBoxPlay.Image?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
