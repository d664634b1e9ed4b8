/*
 * Opens a video chosen in a file dialog and shows it in a zoomed picture box, one frame per tick
 * of a WinForms timer. Opening creates an OpenCV VideoCapture and sets the timer interval from the
 * file's frame rate. Each tick reads the next frame and swaps it into the picture box. The stop
 * button only halts the timer, and disposing the form releases both the timer and the capture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace MimeTor
{
    // Plays a video file frame by frame at its frame rate.
    public class videoPlayer : Form
    {
        readonly PictureBox pBoxVideo = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Black, SizeMode = PictureBoxSizeMode.Zoom };
        readonly Timer timerFrame = new Timer();
        VideoCapture capture;

        public videoPlayer()
        {
            Text = "동영상 플레이어";
            ClientSize = new System.Drawing.Size(800, 490);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var btnOpen = new Button { Text = "열기" };
            var btnStop = new Button { Text = "정지" };
            btnOpen.Click += btnOpen_Click;
            btnStop.Click += (s, e) => timerFrame.Stop();
            panel.Controls.AddRange(new Control[] { btnOpen, btnStop });
            Controls.Add(pBoxVideo);
            Controls.Add(panel);
            timerFrame.Tick += timerFrame_Tick;
            Disposed += (s, e) => { timerFrame.Dispose(); capture?.Dispose(); };
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "동영상 파일|*.avi;*.mp4;*.wmv;*.mov;*.mkv|모든 파일|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    PlayFile(dlg.FileName);
            }
        }

        private void PlayFile(string path)
        {
            // Opening while a video plays replaces it: the timer halts and the previous capture is
            // released before the new one is made.
            timerFrame.Stop();
            capture?.Dispose();
            capture = new VideoCapture(path);
            if (!capture.IsOpened())
            {
                MessageBox.Show("동영상을 열 수 없습니다.");
                return;
            }
            Text = "동영상 플레이어 - " + System.IO.Path.GetFileName(path);
            double fps = capture.Fps;
            // The interval is the frame period in milliseconds, never below 1. For example, 25 fps
            // gives 1000/25 = 40, and a file that reports no frame rate plays at 33.
            timerFrame.Interval = fps > 0 ? Math.Max(1, (int)(1000 / fps)) : 33;
            timerFrame.Start();
        }

        // Shows the next frame; stops at the end of the video.
        private void timerFrame_Tick(object sender, EventArgs e)
        {
            using (var frame = new Mat())
            {
                if (!capture.Read(frame) || frame.Empty())
                {
                    timerFrame.Stop();
                    return;
                }
                // The previous bitmap is disposed only after the new one is assigned, so the box
                // never holds a disposed image.
                Image old = pBoxVideo.Image;
                pBoxVideo.Image = BitmapConverter.ToBitmap(frame);
                old?.Dispose();
            }
        }
    }
}
