/*
 * Tests the windows Form1 opens. The form is built by calling Form1_Load without showing it, and
 * its port lists are replaced with made-up points. The tests then drive each dialog's private
 * handlers or buttons. Modal dialogs are answered through OnWindow, a WinForms timer that polls
 * Application.OpenForms while the program's own modal loop runs, then acts on the newest window of
 * the wanted type. Results are read back from listPortOrg, the move-target fields and InView,
 * which checks a pixel against the image rectangle now on screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;
using Location = MimeTor.Form1.Location;

namespace MimeTor.Tests
{
    /// <summary>The windows Form1 opens: mini-map, number search, range delete, new image, video player.</summary>
    public class WindowsTests
    {
        // Form1 after its Load, with ports holding the given counts of points (port p, point i at (100p+i, 10p)).
        static Form1 NewForm(params int[] counts)
        {
            // Load runs first so the dialogs can read limits from a filled form.
            Priv.InOutputFolder();
            var f = new Form1();
            Priv.Call(f, "Form1_Load", f, EventArgs.Empty);
            var ports = Ports(f);
            // NewForm(3, 2) gives port 0 the points (0,0), (1,0), (2,0) and port 1 the points
            // (100,10), (101,10).
            ports.Clear();
            for (int p = 0; p < counts.Length; p++)
                ports.Add(Enumerable.Range(0, counts[p]).Select(i => new Location(100 * p + i, 10 * p)).ToList());
            return f;
        }

        static List<List<Location>> Ports(Form1 f) => Priv.Get<List<List<Location>>>(f, "listPortOrg");

        static void Set(object form, string name, int value) => Priv.Get<NumericUpDown>(form, name).Value = value;

        // Runs act on the newest window of type T once the program's modal loop shows it.
        static Timer OnWindow<T>(Action<T> act) where T : Form
        {
            // The timer is stopped before act runs, so a tick during act's own modal windows
            // cannot run it a second time.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var w = Application.OpenForms.OfType<T>().LastOrDefault();
                if (w == null) return;
                t.Stop();
                act(w);
            };
            t.Start();
            return t;
        }

        static bool InView(Form1 f, int x, int y)
        {
            int zoom = f.ZoomTbl[f.ZoomCnt];
            // The visible area runs from StartCutZoom up to, but not including, StartCutZoom plus
            // the view size divided by the zoom.
            return f.StartCutZoomX <= x && x < f.StartCutZoomX + f.ViewWidth / zoom
                && f.StartCutZoomY <= y && y < f.StartCutZoomY + f.ViewHeight / zoom;
        }

        [Fact]
        public void PartDelete_ClearsPortsInEitherOrder()
        {
            using (var f = NewForm(3, 3, 3, 3))
            using (var d = new partDelete(f))
            {
                // From 4 to 3 is reversed; the 1-based ports 3 and 4, that is indices 2 and 3, are
                // emptied.
                Set(d, "nudPortFrom", 4);
                Set(d, "nudPortTo", 3);
                Priv.Call(Priv.Get<Button>(d, "btnPortDelete"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { 3, 3, 0, 0 }, Ports(f).Select(p => p.Count));
            }
        }

        [Fact]
        public void PartDelete_NumberRangeReversedAndClampedPerPort()
        {
            using (var f = NewForm(5, 2, 5, 5))
            using (var d = new partDelete(f))
            {
                // Limits come from Form1: 4 ports, 5 numbers at most.
                Assert.Equal(4, Priv.Get<NumericUpDown>(d, "nudPortTo").Maximum);
                Assert.Equal(5, Priv.Get<NumericUpDown>(d, "nudNumTo").Maximum);
                // Both ranges are reversed: numbers 2 to 5 are removed from ports 1 and 2, leaving
                // one point in each, and port 1's survivor is its first point, X = 100.
                Set(d, "nudPortFrom", 2);
                Set(d, "nudPortTo", 1);
                Set(d, "nudNumFrom", 5);
                Set(d, "nudNumTo", 2);
                Priv.Call(Priv.Get<Button>(d, "btnNumberDelete"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { 1, 1, 5, 5 }, Ports(f).Select(p => p.Count));
                Assert.Equal(100, Ports(f)[1][0].X);
            }
        }

        [Fact]
        public void MoveNumber_ChoiceCentresTheView()
        {
            using (var f = NewForm(0, 0, 0, 0))
            {
                // Dialog port 3 is index 2, whose two points set nudNum's maximum to 2.
                Ports(f)[2].AddRange(new[] { new Location(5, 5), new Location(1500, 900) });
                OnWindow<MoveNumberForm>(d =>
                {
                    Set(d, "nudPort", 3);
                    Assert.Equal(2, Priv.Get<NumericUpDown>(d, "nudNum").Maximum);
                    Set(d, "nudNum", 2);
                    ((Button)d.AcceptButton).PerformClick();
                });
                // The G key opens the dialog modally; the handler returns only after OnWindow has
                // pressed its accept button.
                var g = new KeyEventArgs(Keys.G);
                Priv.Call(f, "Form1_KeyDown", f, g);
                Assert.True(g.SuppressKeyPress); // the G is not typed into a focused box
                Assert.True(f.ShowMoveTarget);
                Assert.Equal((1500, 900), (f.MoveTargetX, f.MoveTargetY));
                Assert.True(InView(f, 1500, 900));
            }
        }

        [Fact]
        public void MoveNumber_EmptyPortGivesMessageAndNoMove()
        {
            // Port 2, index 1, has no points.
            using (var f = NewForm(3, 0, 0, 0))
            {
                bool messaged = false;
                OnWindow<MoveNumberForm>(d =>
                {
                    Set(d, "nudPort", 2);
                    // The message box of MoveNumberToCenter is closed as soon as it shows.
                    OnWindow<Form>(m => { messaged = m.GetType().Name == "MessageBoxForm"; m.Close(); });
                    ((Button)d.AcceptButton).PerformClick();
                });
                // The menu handler opens the same dialog that G does.
                Priv.Call(f, "이동ToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.True(messaged);
                Assert.False(f.ShowMoveTarget);
            }
        }

        [Fact]
        public void FileNewSize_ReplacesBackgroundAndClearsPorts()
        {
            using (var f = NewForm(3, 2, 0, 0))
            {
                // The handler keeps its dialog in the field fileNew, so the test can fill and
                // confirm it.
                Priv.Call(f, "새로만들기ToolStripMenuItem_Click", f, EventArgs.Empty);
                var dlg = Priv.Get<fileNewSize>(f, "fileNew");
                Set(dlg, "nudWidth", 640);
                Set(dlg, "nudHeight", 480);
                Priv.Call(dlg, "btnOk_Click", dlg, EventArgs.Empty);
                Assert.Equal(new System.Drawing.Size(640, 480), f.OriginImg.Size);
                Assert.All(Ports(f), p => Assert.Empty(p));
                Assert.True(dlg.IsDisposed);
            }
        }

        [Fact]
        public void MiniMap_ClickMovesTheMainView()
        {
            using (var f = NewForm(1, 0, 0, 0))
            using (var m = new MiniMapForm(f))
            {
                // 1920x1080 fits the 384x216 client at 1/5.
                Priv.Call(m, "MiniMapForm_MouseClick", m, new MouseEventArgs(MouseButtons.Left, 1, 300, 150, 0));
                // The click point is scaled by 5 to the target (1500, 750); the view moves so the
                // target is visible and the origin is not.
                Assert.Equal((1500, 750), (f.MoveTargetX, f.MoveTargetY));
                Assert.True(InView(f, 1500, 750));
                Assert.False(InView(f, 0, 0));
            }
        }

        [Fact]
        public void VideoPlayer_PlaysFramesUntilTheEnd()
        {
            Priv.InOutputFolder();
            // Writes three 64x48 red frames at 10 fps as the test video.
            string path = Path.Combine(Path.GetTempPath(), "forms001_test.avi");
            using (var w = new VideoWriter(path, FourCC.MJPG, 10, new OpenCvSharp.Size(64, 48)))
            using (var frame = new Mat(48, 64, MatType.CV_8UC3, Scalar.Red))
                for (int i = 0; i < 3; i++) w.Write(frame);
            using (var v = new videoPlayer())
            {
                Priv.Call(v, "PlayFile", path);
                var timer = Priv.Get<Timer>(v, "timerFrame");
                // 100 ms matches the 10 fps rate.
                Assert.Equal(100, timer.Interval);
                // Four ticks, one more than the frame count, so the end is reached and the timer
                // is off.
                for (int i = 0; i < 4; i++) Priv.Call(v, "timerFrame_Tick", v, EventArgs.Empty);
                Assert.Equal(new System.Drawing.Size(64, 48), Priv.Get<PictureBox>(v, "pBoxVideo").Image.Size);
                Assert.False(timer.Enabled);
            }
        }
    }
}
