/*
 * End-to-end tests of turning a background image or video into a .maz file and playing it back.
 * Each test writes a 64x48 JPEG or MJPG AVI with OpenCV into a fresh temp folder. It loads that
 * file into Form1 as background with numbers on ports 0 and 1, then runs MazMake's make button.
 * The resulting file's header and per-number colours are checked, and for most files playback in
 * Preview is checked through the PlayMaz picture. A timer closes message boxes and collects their
 * texts in messages, which most tests compare exactly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;

namespace MimeTor.Tests
{
    public class MazTests : IDisposable
    {
        const int W = 64, H = 48;
        readonly string dir = Path.Combine(Path.GetTempPath(), "maztests");
        readonly List<string> messages = new List<string>();
        readonly Form1 form;

        public MazTests()
        {
            // The folder is emptied for each test, so the .maz files MakeMaz reads by name come
            // from this run.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Priv.InOutputFolder();
            form = new Form1(); // Windows Forms first: its GTK 2 must load before OpenCV's GTK 3
        }

        public void Dispose()
        {
            // Every form a test opened, such as the maker, preview and player, is disposed along
            // with form.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            form.Dispose();
        }

        // Form1 with the media as background (what opening a background does) and numbers on ports 0 and 1.
        List<List<Form1.Location>> OpenForm1(string media)
        {
            CloseMessageBoxes(() => Priv.Call(form, "LoadFirstFrame", media));
            Assert.Empty(messages);
            Assert.Equal(new System.Drawing.Size(W, H), Priv.Get<Image>(form, "originImg").Size);
            Priv.Call(form, "Form1_Load", form, EventArgs.Empty);
            var ports = Priv.Get<List<List<Form1.Location>>>(form, "listPortOrg");
            // Ten numbers per port, 6 pixels apart from x 4 to 58 inside the 64-wide image: port 0
            // on row 8 and port 1 on row 32.
            for (int k = 0; k < 10; k++)
            {
                ports[0].Add(new Form1.Location(4 + k * 6, 8));
                ports[1].Add(new Form1.Location(4 + k * 6, 32));
            }
            return ports;
        }

        // Form1's MAZ button, then the maker with the media in its list and its make button.
        void MakeMazMessages(string media)
        {
            Priv.Call(form, "btnMazSave_Click", form, EventArgs.Empty);
            var maker = Priv.Get<MazMake>(form, "mazMake");
            // The media is added to selectedFiles and UpdateFileList refreshes the maker from it,
            // so no dialog is opened.
            Priv.Get<List<string>>(maker, "selectedFiles").Add(media);
            Priv.Call(maker, "UpdateFileList");
            CloseMessageBoxes(() => Priv.Call(maker, "btnMakeMaz_Click", maker, EventArgs.Empty));
        }

        byte[] MakeMaz(string media)
        {
            MakeMazMessages(media);
            Assert.Equal(new[] { "완료되었습니다" }, messages);
            // The output name is the media name plus _P<ports>_N<numbers>, so 4 ports and index
            // 169 + 1 = 170 give pat_P4_N170.maz.
            int nop = Priv.Get<ComboBox>(form, "cboxMaxNop").SelectedIndex + 1;
            int ch = Convert.ToInt32(Priv.Get<ComboBox>(form, "cboxMaxChannel").SelectedItem);
            return File.ReadAllBytes(Path.Combine(dir, Path.GetFileNameWithoutExtension(media) + "_P" + ch + "_N" + nop + ".maz"));
        }

        // Form1's preview button, then play of the .maz (the file dialog only sets mazFilePath).
        Preview Play(string maz)
        {
            Priv.Call(form, "btnPreView_Click", form, EventArgs.Empty);
            var preview = Priv.Get<Preview>(form, "preview");
            Priv.Set(preview, "mazFilePath", maz);
            CloseMessageBoxes(() => Priv.Call(preview, "btnPlay_Click", preview, EventArgs.Empty));
            return preview;
        }

        // Closes (and records) every message box the action shows, so none blocks the test.
        void CloseMessageBoxes(Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(Priv.Get<string>(f, "msgbox_text"));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        static void Pump(Func<bool> until)
        {
            var sw = Stopwatch.StartNew();
            // Pumps UI messages every 5 ms until the condition holds or 5 seconds pass; the final
            // assert fails the test on timeout.
            while (!until() && sw.ElapsedMilliseconds < 5000) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
            Assert.True(until());
        }

        static Bitmap Picture(PlayMaz play) => (Bitmap)Priv.Get<PictureBox>(play, "pBoxPlay").Image;

        static int Header(byte[] maz, int at, int n)
        {
            int v = 0;
            // Reads n bytes from at as a little-endian value; for example the bytes A8 02 with n 2
            // give 0x02A8 = 680, the 170 * 4 checked at offset 8.
            for (int i = n - 1; i >= 0; i--) v = v << 8 | maz[at + i];
            return v;
        }

        [Fact]
        public void ImageMaz_HoldsPatternPixels_AndPlaysInPreview()
        {
            string jpg = Path.Combine(dir, "pat.JPG"); // the extension in any case
            using (var img = new Mat(H, W, MatType.CV_8UC3))
            {
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++)
                        img.Set(y, x, new Vec3b((byte)(y < 24 ? 0 : 255), (byte)(x * 4), (byte)(255 - x * 4)));
                Cv2.ImWrite(jpg, img);
            }
            var ports = OpenForm1(jpg);
            byte[] maz = MakeMaz(jpg);
            // The expected colours come from re-reading the JPEG, because lossy compression
            // changes the written values.
            Mat read = Cv2.ImRead(jpg); // the pixels as JPEG gives them back

            int nop = 170;
            // The 20-byte header holds the start code, the frame count (1 here) and 170 * 4
            // numbers. Next comes a byte pair, which is 1,0 here and 10,1 for the 10 fps video,
            // then width and height. Each frame follows as 3 bytes per number.
            Assert.Equal(0x1801A0, Header(maz, 0, 4));
            Assert.Equal(1, Header(maz, 4, 4));
            Assert.Equal(170 * 4, Header(maz, 8, 4));
            Assert.Equal(new byte[] { 1, 0 }, maz.Skip(12).Take(2));
            Assert.Equal(W, Header(maz, 14, 2));
            Assert.Equal(H, Header(maz, 16, 2));
            Assert.Equal(20 + nop * 4 * 3, maz.Length);
            for (int p = 0; p < 2; p++)
                for (int k = 0; k < 10; k++)
                {
                    // Number k of port p sits at byte 20 + (p*170 + k)*3; for example, port 1
                    // number 2 is at 20 + 172*3 = 536.
                    int x = ports[p][k].X, y = ports[p][k].Y, i = 20 + (p * nop + k) * 3;
                    Vec3b bgr = read.At<Vec3b>(y, x);
                    // The file stores R,G,B while OpenCV's Vec3b is B,G,R, hence the reversed
                    // items.
                    Assert.Equal(new[] { bgr.Item2, bgr.Item1, bgr.Item0 }, maz.Skip(i).Take(3));
                }
            Assert.Equal(0, maz[20 + (nop + 10) * 3]); // padding after port 1's last number

            var preview = Play(Path.Combine(dir, "pat_P4_N170.maz"));
            Assert.Empty(messages.Skip(1));
            var play = Priv.Get<PlayMaz>(preview, "play");
            Assert.True(play.Visible);
            Pump(() => Picture(play) != null);
            Bitmap bmp = Picture(play);
            for (int p = 0; p < 2; p++)
                for (int k = 0; k < 10; k++)
                {
                    int i = 20 + (p * nop + k) * 3;
                    Assert.Equal(Color.FromArgb(maz[i], maz[i + 1], maz[i + 2]).ToArgb(), bmp.GetPixel(ports[p][k].X, ports[p][k].Y).ToArgb());
                }
            // (5,8) lies between the numbers at x 4 and 10 on row 8, so the player leaves it
            // black.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5, 8).ToArgb());

            // zoom: the cells grow to zoomPlay pixels
            int cell = bmp.GetPixel(10, 32).ToArgb();
            // (10,32) is number 1 of port 1. At a zoom of 2 its cell covers x 20..21 and y 64..65,
            // which contains (21,65).
            Priv.Call(preview, "btnScreenBig_Click", preview, EventArgs.Empty);
            Pump(() => Picture(play).Width >= 2 * W);
            Assert.Equal(cell, Picture(play).GetPixel(21, 65).ToArgb());
        }

        [Fact]
        public void VideoMaz_HoldsEveryFrame_AndProgressBarSeeks()
        {
            string avi = Path.Combine(dir, "clip.avi");
            var colours = new[] { new Scalar(0, 0, 255), new Scalar(0, 255, 0), new Scalar(255, 0, 0), new Scalar(255, 255, 255), new Scalar(0, 255, 255) };
            using (var writer = new VideoWriter(avi, FourCC.MJPG, 10, new OpenCvSharp.Size(W, H)))
            {
                if (!writer.IsOpened()) return; // OpenCvSharp cannot write a video here
                foreach (var c in colours)
                    using (var m = new Mat(H, W, MatType.CV_8UC3, c)) writer.Write(m);
            }
            var ports = OpenForm1(avi);
            byte[] maz = MakeMaz(avi);

            // One frame is 170 numbers * 4 ports * 3 bytes = 2040 bytes.
            int nop = 170, frame = nop * 4 * 3;
            Assert.Equal(0x1801A0, Header(maz, 0, 4));
            Assert.Equal(5, Header(maz, 4, 4));
            Assert.Equal(new byte[] { 10, 1 }, maz.Skip(12).Take(2));
            Assert.Equal(W, Header(maz, 14, 2));
            Assert.Equal(20 + 5 * frame, maz.Length);
            for (int f = 0; f < 5; f++)
                for (int p = 0; p < 2; p++)
                {
                    // Checks the last number, k 9, of each port; bytes are split at 128 because
                    // MJPG shifts the pure colours slightly.
                    int i = 20 + f * frame + (p * nop + 9) * 3;
                    var c = colours[f];
                    Assert.Equal(new[] { c.Val2, c.Val1, c.Val0 }, maz.Skip(i).Take(3).Select(b => b > 128 ? 255.0 : 0.0));
                }

            var preview = Play(Path.Combine(dir, "clip_P4_N170.maz"));
            var play = Priv.Get<PlayMaz>(preview, "play");
            Priv.Call(preview, "btnPause_Click", preview, EventArgs.Empty);

            // a click at 3/5 of the bar (wired by Preview_Load) shows frame 3
            var bar = Priv.Get<ProgressBar>(preview, "progressBar1");
            // A left press at 3/5 of the bar's width over 5 frames selects frame 3 and loads its
            // bytes into play.buffer.
            Priv.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.ClientSize.Width * 3 / 5, 5, 0));
            Assert.Equal(3, bar.Value);
            Assert.Equal(maz.Skip(20 + 3 * frame).Take(frame).ToArray(), play.buffer);
            // Waits until the single-frame draw finishes before reading the picture.
            Pump(() => !play.OneFrameStart);
            int j = 20 + 3 * frame;
            Assert.Equal(Color.FromArgb(maz[j], maz[j + 1], maz[j + 2]).ToArgb(), Picture(play).GetPixel(ports[0][0].X, ports[0][0].Y).ToArgb());

            // paused, stopped, then played: a new window plays from the start
            Priv.Call(preview, "btnStop_Click", preview, EventArgs.Empty);
            Priv.Call(preview, "btnPlay_Click", preview, EventArgs.Empty);
            play = Priv.Get<PlayMaz>(preview, "play");
            Assert.False(play.IsDisposed);
            Assert.True(play.Visible);
            Assert.True(Priv.Get<bool>(preview, "timerStart"));
        }

        [Fact]
        public void VideoWhoseContainerMiscountsItsFrames()
        {
            string avi = Path.Combine(dir, "count.avi");
            using (var writer = new VideoWriter(avi, FourCC.MJPG, 10, new OpenCvSharp.Size(W, H)))
            {
                if (!writer.IsOpened()) return; // OpenCvSharp cannot write a video here
                for (int i = 0; i < 5; i++)
                    using (var m = new Mat(H, W, MatType.CV_8UC3, Scalar.All(i * 50))) writer.Write(m);
            }
            OpenForm1(avi);
            byte[] b = File.ReadAllBytes(avi);
            // Offset of the first strh chunk tag; ASCII decoding keeps one char per byte, so the
            // string index is the byte offset.
            int strh = System.Text.Encoding.ASCII.GetString(b).IndexOf("strh");
            int frame = 170 * 4 * 3;
            foreach (int told in new[] { 3, 8 }) // the 5 frames told as 3, then as 8
            {
                // Both counts are rewritten, so the file claims told frames while holding 5; the
                // .maz must follow the claimed count whether it is lower or higher.
                BitConverter.GetBytes(told).CopyTo(b, 48); // avih total frames
                BitConverter.GetBytes(told).CopyTo(b, strh + 40); // strh length
                string media = Path.Combine(dir, "count" + told + ".avi");
                File.WriteAllBytes(media, b);
                messages.Clear();
                byte[] maz = MakeMaz(media);
                Assert.Equal(told, Header(maz, 4, 4));
                Assert.Equal(20 + told * frame, maz.Length);
                // the last frame read stays drawable in the maker
                Assert.Equal(W, Priv.Get<PictureBox>(Priv.Get<MazMake>(form, "mazMake"), "pBoxMaz").Image.Width);
            }
        }

        [Fact]
        public void ForeignPattern_RefusedByMakerAndPreview_TheirPatternsStay()
        {
            string jpg = Path.Combine(dir, "bg.jpg");
            using (var img = new Mat(H, W, MatType.CV_8UC3, Scalar.All(0))) Cv2.ImWrite(jpg, img);
            var ports = OpenForm1(jpg);
            string pat = Path.Combine(dir, "foreign.pat3");
            using (var s = File.Create(pat)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new System.Collections.ArrayList { new Form1.Location(1, 2) });

            Priv.Call(form, "btnMazSave_Click", form, EventArgs.Empty);
            var maker = Priv.Get<MazMake>(form, "mazMake");
            Form1MainTests.OpenInFileDialog(pat, () => Priv.Call(maker, "btnPatload_Click", maker, EventArgs.Empty), messages);
            // Assert.Same shows the maker still holds the very same list object, so the refused
            // file replaced nothing.
            Assert.Same(ports, Priv.Get<List<List<Form1.Location>>>(maker, "listPortOrgMAZ"));

            Priv.Call(form, "btnPreView_Click", form, EventArgs.Empty);
            var preview = Priv.Get<Preview>(form, "preview");
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => Priv.Call(preview, "LoadDataFromFile", new object[] { pat, null, 0, 0, 0, 0, 0 }));
            Form1MainTests.OpenInFileDialog(pat, () => Priv.Call(preview, "btnPatLoad_Click", preview, EventArgs.Empty), messages);
            Assert.Same(ports, preview.ListPortOrg);
            // Both refusals show the same message text, one from the maker and one from the
            // preview.
            Assert.Equal(2, messages.Count(m => m.StartsWith("정상적이지 않는 파일 입니다")));
        }

        [Fact]
        public void SaveOnAFullDisk_StopsWithAMessage()
        {
            string jpg = Path.Combine(dir, "full.jpg");
            using (var img = new Mat(H, W, MatType.CV_8UC3, Scalar.All(0))) Cv2.ImWrite(jpg, img);
            OpenForm1(jpg);
            string dvi = Path.Combine(dir, "full.dvi"), maz = Path.Combine(dir, "full_P4_N170.maz");
            // Symbolic links to /dev/full make every write to these paths fail with a no-space
            // error.
            foreach (string link in new[] { dvi, maz }) Process.Start("ln", "-s /dev/full " + link).WaitForExit();

            Priv.Call(form, "mouseReadChannelNumber"); // counts the points, as 저장 does first
            CloseMessageBoxes(() => Priv.Call(form, "listPortOrgDviConv", dvi));
            Assert.StartsWith("예외가 발생했습니다. 에러 메시지: ", messages.Single());
            messages.Clear();
            MakeMazMessages(jpg);
            // The first of the maker's two messages is the exception text; the second is not
            // checked.
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("예외가 발생했습니다. 에러 메시지: ", messages[0]);
        }

        [Fact]
        public void WrongStartCode_ShowsMessage_AndDoesNotPlay()
        {
            string jpg = Path.Combine(dir, "bg.jpg");
            using (var img = new Mat(H, W, MatType.CV_8UC3, Scalar.All(0))) Cv2.ImWrite(jpg, img);
            OpenForm1(jpg);
            string bad = Path.Combine(dir, "bad.maz");
            // 200 bytes counting from 1 to 200 form a file whose start code does not match, so
            // Play must refuse it.
            File.WriteAllBytes(bad, Enumerable.Range(1, 200).Select(b => (byte)b).ToArray());

            var preview = Play(bad);
            Assert.Equal(new[] { "정상적이지 않는 MAZ파일 인 것 같습니다." }, messages);
            Assert.False(Priv.Get<bool>(preview, "timerStart"));
            Assert.False(Priv.Get<PlayMaz>(preview, "play").Visible);
        }
    }
}
