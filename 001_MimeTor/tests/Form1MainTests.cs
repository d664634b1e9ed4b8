/*
 * Tests Form1's main window by calling its private handlers and reading its fields. Covered are
 * start-up and restoring the last session's pattern, placing and right-click deleting, the undo
 * and redo keys, the max-port and max-number boxes, the overlap check, .pat3 save and load, and
 * .dvi export. Start gives each test a Form1 reset to 4 empty ports of 170 numbers. Click and
 * RightClick write the pixel into listInX/listInY before calling the placing or click handler.
 * OpenInFileDialog, also used by MazTests, answers Mono's file dialog and message boxes from a
 * timer, so handlers that open dialogs can run unattended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using Loc = MimeTor.Form1.Location;

namespace MimeTor.Tests
{
    /// <summary>The main window: start and restore, placing, deleting, undo, ports, overlap, files.</summary>
    public class Form1MainTests
    {
        // Form1 as the program starts it (shown, or only loaded), then back to 4 empty ports whatever the last close saved.
        internal static Form1 Start(bool shown = false)
        {
            Priv.InOutputFolder();
            var f = new Form1();
            // When shown, Load runs through the real Show and DoEvents lets the queued start-up
            // messages run; otherwise only Form1_Load is called.
            if (shown) { f.Show(); Application.DoEvents(); }
            else Priv.Call(f, "Form1_Load", f, EventArgs.Empty);
            // Index 169 gives 170 numbers per port and index 3 gives 4 ports, as the .dvi header
            // and MazTests' index + 1 show. The next two calls rebuild the port box and empty the
            // ports restored from the last save.
            Combo(f, "cboxMaxNop").SelectedIndex = 169;
            Combo(f, "cboxMaxChannel").SelectedIndex = 3;
            Priv.Call(f, "currentChannelMake");
            Priv.Call(f, "clearAllRegBuf");
            return f;
        }

        static ComboBox Combo(Form1 f, string name) => Priv.Get<ComboBox>(f, name);
        static List<List<Loc>> Ports(Form1 f) => Priv.Get<List<List<Loc>>>(f, "listPortOrg");
        static string Dump(Form1 f) => string.Join("|", Ports(f).Select(p => string.Join(" ", p.Select(l => l.X + "," + l.Y))));
        static void Key(Form1 f, Keys k) => Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(k));

        // A left click on pixel (x, y) of the picture.
        static void Click(Form1 f, int x, int y)
        {
            Priv.Set(f, "listInX", x);
            Priv.Set(f, "listInY", y);
            // This goes straight to the placing routine without pBox_MouseClick, so no modifier
            // key or mode is consulted.
            Priv.Call(f, "mouseLocationSaveListPort");
        }

        static void RightClick(Form1 f, int x, int y, bool ctrl)
        {
            Priv.Set(f, "listInX", x);
            Priv.Set(f, "listInY", y);
            // Ctrl is entry 0x11 of the key table; the finally clears it so it cannot leak into
            // later tests.
            Priv.KeyState()[0x11] = (byte)(ctrl ? 0x80 : 0);
            try { Priv.Call(f, "pBox_MouseClick", f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)); }
            finally { Priv.KeyState()[0x11] = 0; }
        }

        [Fact]
        public void CloseSavesThePatternAndTheNextStartRestoresIt()
        {
            Assert.True(Environment.GetEnvironmentVariable("MONO_IOMAP") == "all", "the save folder is built with backslashes: run with MONO_IOMAP=all");
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ez-sign3");
            // had records whether the save folder existed beforehand, so cleanup deletes the
            // folder only if this test created it.
            bool had = Directory.Exists(dir);
            using (var f = Start())
            {
                // The right-button press unlocks the max-port box for one change, which lets index
                // 5 set 6 ports.
                Priv.Call(f, "cboxMaxChannel_MouseDown", f, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Combo(f, "cboxMaxChannel").SelectedIndex = 5;
                Combo(f, "cboxMaxNop").SelectedIndex = 9;
                Click(f, 7, 8);
                Combo(f, "cboxCurrentChannel").SelectedIndex = 5;
                Click(f, 9, 9);
                // The close handler writes the .pat3 that the next start restores; the newest file
                // in the folder is taken as that save.
                Priv.Call(f, "Form1_FormClosed", f, null);
            }
            string saved = Directory.GetFiles(dir).OrderByDescending(File.GetLastWriteTime).First();
            try
            {
                Assert.EndsWith(".pat3", saved);
                using (var g = new Form1())
                {
                    Priv.Call(g, "Form1_Load", g, EventArgs.Empty);
                    // Dump joins ports with "|": 7,8 on port 1 and 9,9 on port 6, with four empty
                    // ports between them.
                    Assert.Equal("7,8|||||9,9", Dump(g));
                    Assert.Equal(6, Combo(g, "cboxCurrentChannel").Items.Count);
                    Assert.Equal("6", Combo(g, "cboxMaxChannel").SelectedItem);
                    Assert.Equal(9, Combo(g, "cboxMaxNop").SelectedIndex);
                    // the background, and the picture 65 pixels below the client top as pBox_MouseMove counts
                    Assert.Equal(new Size(1920, 1080), Priv.Get<Image>(g, "originImg").Size);
                    Control box = Priv.Get<PictureBox>(g, "pBox");
                    int top = 0;
                    // Adds the Top of pBox and of each parent up to the form, giving the picture's
                    // offset from the client top.
                    for (Control c = box; c != g; c = c.Parent) top += c.Top;
                    Assert.Equal(65, top);
                }
            }
            finally
            {
                File.Delete(saved);
                if (!had) Directory.Delete(dir);
            }
        }

        /// <summary>
        /// Recursive searches of the control tree: whether any combo box has focus, and which
        /// control has it.
        /// </summary>
        static bool ComboFocused(Control c) => c is ComboBox && c.Focused || c.Controls.Cast<Control>().Any(ComboFocused);
        static Control FocusedIn(Control c) => c.Focused ? c : c.Controls.Cast<Control>().Select(FocusedIn).FirstOrDefault(x => x != null);

        // A key pressed and released on the control, queued as Mono's X11 driver queues a real one.
        static void PostKey(Control c, Keys k)
        {
            var ui = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            var msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            // Each key goes as a down and then an up message with the key code as wParam. They are
            // posted through Mono's internal XplatUI.PostMessage, found by reflection, and run
            // through the form's own key processing when DoEvents pumps them.
            foreach (int m in new[] { 0x100, 0x101 }) // WM_KEYDOWN, WM_KEYUP
                ui.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
                        new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, m), (IntPtr)(int)k, IntPtr.Zero });
        }

        [Fact]
        public void KeysAfterAPressOnThePictureMoveTheBlockAndLeaveTheLockedMaxPortBox()
        {
            using (var f = Start(shown: true))
            {
                Assert.False(ComboFocused(f)); // the window does not start in a combo box
                var max = Combo(f, "cboxMaxChannel");
                Click(f, 3, 3); Click(f, 5, 4);
                // Focus starts in the max-port box, so the test can check that the press on the
                // picture takes focus away and that the arrow keys leave the box at 4.
                max.Focus();
                // Ctrl+press on the picture at (2,2), release at (6,6): the block is selected.
                Priv.Set(f, "listInX", 2);
                Priv.Set(f, "listInY", 2);
                Priv.KeyState()[0x11] = 0x80;
                try { Priv.Call(f, "pBox_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
                finally { Priv.KeyState()[0x11] = 0; }
                Assert.False(ComboFocused(f));
                Priv.Set(f, "listInX", 6);
                Priv.Set(f, "listInY", 6);
                Priv.Call(f, "pBox_MouseUp", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The keys go to the focused control through the window's own key handling.
                foreach (Keys k in new[] { Keys.Right, Keys.Down }) PostKey(FocusedIn(f), k);
                Application.DoEvents();
                // Right and then Down move the block by (1,1): 3,3 becomes 4,4 and 5,4 becomes
                // 6,5.
                Assert.Equal("4,4 6,5|||", Dump(f));
                Assert.Equal("4", max.Text);
                // The status file written now must still record 4 ports.
                Priv.Call(f, "saveLastStatusPAT");
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ez-sign3");
                string saved = Directory.GetFiles(dir).OrderByDescending(File.GetLastWriteTime).First();
                string text = File.ReadAllText(saved);
                File.Delete(saved);
                Assert.Contains("ChannelNum=4", text);
            }
        }

        [Fact]
        public void PlacingKeepsThePerPortLimitAndNeverReusesAPixel()
        {
            using (var f = Start())
            {
                // Index 1 allows 2 numbers per port. The repeated 1,1 and the third point 3,1 are
                // rejected, and 2,1 on port 2 is refused because port 1 already uses that pixel.
                Combo(f, "cboxMaxNop").SelectedIndex = 1;
                Click(f, 1, 1); Click(f, 1, 1); Click(f, 2, 1); Click(f, 3, 1);
                Combo(f, "cboxCurrentChannel").SelectedIndex = 1;
                Click(f, 2, 1); Click(f, 4, 4);
                Assert.Equal("1,1 2,1|4,4||", Dump(f));
            }
        }

        [Fact]
        public void RightClickDeletesFromTheNumberOnCtrlOnlyThatNumber()
        {
            using (var f = Start())
            {
                for (int x = 0; x < 5; x++) Click(f, x, 0);
                // A plain right click removes the clicked number and every later one in the port,
                // so 2,0 leaves 0,0 1,0. With Ctrl only the clicked number goes, and a click on an
                // empty pixel changes nothing.
                RightClick(f, 2, 0, false);
                Assert.Equal("0,0 1,0|||", Dump(f));
                Click(f, 5, 5);
                RightClick(f, 0, 0, true);
                Assert.Equal("1,0 5,5|||", Dump(f));
                RightClick(f, 9, 9, false);
                Assert.Equal("1,0 5,5|||", Dump(f));
            }
        }

        [Fact]
        public void CtrlZUndoesCtrlShiftZAndCtrlYRedoANewEditDropsRedo()
        {
            using (var f = Start())
            {
                Click(f, 1, 1); Click(f, 2, 2);
                // The third Ctrl+Z finds nothing more to undo and leaves the ports empty.
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal("1,1|||", Dump(f));
                Key(f, Keys.Control | Keys.Z); Key(f, Keys.Control | Keys.Z);
                Assert.Equal("|||", Dump(f));
                Key(f, Keys.Control | Keys.Shift | Keys.Z); Key(f, Keys.Control | Keys.Y);
                Assert.Equal("1,1 2,2|||", Dump(f));
                // This undo goes back to 1,1; the new placing then drops the redo of 2,2, so
                // Ctrl+Y changes nothing.
                Priv.Call(f, "btnUndo_Click_1", f, EventArgs.Empty);
                Click(f, 3, 3);
                Key(f, Keys.Control | Keys.Y);
                Assert.Equal("1,1 3,3|||", Dump(f));
            }
        }

        [Fact]
        public void MaxPortsChangeOnceAfterARightClickAndZCSwitchTheWorkingPort()
        {
            using (var f = Start())
            {
                var max = Combo(f, "cboxMaxChannel");
                var keys = new KeyEventArgs(Keys.Down);
                // Arrow keys in the locked box are swallowed, and an index set without the
                // right-button unlock leaves 4 ports.
                Priv.Call(f, "cboxMaxChannel_KeyDown", max, keys);
                Assert.True(keys.SuppressKeyPress);
                max.SelectedIndex = 7;
                Assert.Equal(4, Ports(f).Count);
                Priv.Call(f, "cboxMaxChannel_MouseDown", max, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                max.SelectedIndex = 5;
                Assert.Equal(6, Ports(f).Count);
                // The unlock covers a single change: index 1 afterwards still leaves 6 ports.
                max.SelectedIndex = 1;
                Assert.Equal(6, Ports(f).Count);
                var port = Combo(f, "cboxCurrentChannel");
                Assert.Equal(6, port.Items.Count);
                // Z steps forward and stops at the last index, 5, even after 7 presses; C steps
                // back by one.
                for (int i = 0; i < 7; i++) Key(f, Keys.Z);
                Assert.Equal(5, port.SelectedIndex);
                Key(f, Keys.C);
                Assert.Equal(4, port.SelectedIndex);
                // undoing the change takes both boxes back to 4 ports; a click then lands on port 1
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal(4, Ports(f).Count);
                Assert.Equal("4", max.SelectedItem);
                Assert.Equal(4, port.Items.Count);
                Click(f, 1, 1);
                Assert.Equal("1,1|||", Dump(f));
            }
        }

        [Fact]
        public void MaxNumbersTruncatesEveryPortAndUndoBringsThemBack()
        {
            using (var f = Start())
            {
                for (int x = 0; x < 5; x++) Click(f, x, 0);
                Combo(f, "cboxCurrentChannel").SelectedIndex = 2;
                Click(f, 9, 9);
                // Index 2 allows 3 numbers: port 1 is cut to its first three, while port 3 with
                // its single number is untouched.
                Combo(f, "cboxMaxNop").SelectedIndex = 2;
                Assert.Equal("0,0 1,0 2,0||9,9|", Dump(f));
                Key(f, Keys.Control | Keys.Z);
                Assert.Equal("0,0 1,0 2,0 3,0 4,0||9,9|", Dump(f));
                Assert.Equal("5", Combo(f, "cboxMaxNop").SelectedItem);
            }
        }

        [Fact]
        public void OverlapCheckListsEachSharedPositionOnce()
        {
            using (var f = Start())
            {
                var p = Ports(f);
                p[0].AddRange(new[] { new Loc(1, 1), new Loc(2, 2) });
                // 1,1 sits on three ports and 2,2 on two, yet each position is listed once, giving
                // 2 overlaps.
                p[1].Add(new Loc(1, 1)); p[2].Add(new Loc(1, 1));
                p[3].AddRange(new[] { new Loc(2, 2), new Loc(3, 3) });
                Priv.Call(f, "btnOverlap_Click", f, EventArgs.Empty);
                Assert.Equal("오버랩:2개", Priv.Get<Label>(f, "labOverLapNum").Text);
                Assert.Equal(new object[] { "(1x1)", "(2x2)" }, Combo(f, "cboxOverlap").Items.Cast<object>());
                p[1].Clear(); p[2].Clear(); p[3].Clear();
                Priv.Call(f, "btnOverlap_Click", f, EventArgs.Empty);
                Assert.Equal("오버랩:없음", Priv.Get<Label>(f, "labOverLapNum").Text);
                Assert.Empty(Combo(f, "cboxOverlap").Items);
            }
        }

        // Answers the next file dialog as a user does: the path typed into its name box, then its open button.
        // The message boxes that follow are closed, their texts added to shown.
        internal static void OpenInFileDialog(string path, Action action, List<string> shown = null)
        {
            // The fields read below are non-public instance fields of Mono's dialog classes.
            const BindingFlags A = BindingFlags.Instance | BindingFlags.NonPublic;
            var t = new Timer { Interval = 100 };
            int step = 0;
            t.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(w => w.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown?.Add(Priv.Get<string>(m, "msgbox_text"));
                    m.Close();
                }
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(w => w.GetType().Name == "DialogForm");
                // step limits the answers to two per call: the first tick types the folder and the
                // second the full path. After that the timer only closes message boxes.
                if (d == null || step > 1) return;
                // First the folder, then the file: the dialog's own start folder (~/Desktop) may not exist.
                object dialog = d.GetType().GetField("owner", A).GetValue(d);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", A).GetValue(dialog)).Text = step++ == 0 ? Path.GetDirectoryName(path) : path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", A).GetValue(dialog)).PerformClick();
            };
            t.Start();
            // The ticks run while the action's modal dialog pumps its own message loop; disposing
            // the timer in finally ends the answers once the action returns.
            try { action(); } finally { t.Dispose(); }
        }

        [Fact]
        public void Pat3RoundTripsAndAForeignTypeIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "form1main.pat3");
            using (var f = Start())
            {
                var data = new List<List<Loc>> { new List<Loc> { new Loc(1, 2), new Loc(3, 4) }, new List<Loc>() };
                // LoadDataFromFile is called with an argument array whose slots 1 to 6 are filled
                // as out parameters: the ports, then the five numbers saved with them.
                Priv.Call(f, "SaveDataToFile", path, data, 1920, 1080, 2, 170, 2);
                var a = new object[] { path, null, 0, 0, 0, 0, 0 };
                Priv.Call(f, "LoadDataFromFile", a);
                Assert.Equal("1,2 3,4|", string.Join("|", ((List<List<Loc>>)a[1]).Select(p => string.Join(" ", p.Select(l => l.X + "," + l.Y)))));
                Assert.Equal(new object[] { 1920, 1080, 2, 170, 2 }, a.Skip(2));

                // 패턴열기 with the file chosen in its dialog: the numbers are there and drawn at once.
                OpenInFileDialog(path, () => Priv.Call(f, "btnPatRead_Click", f, EventArgs.Empty));
                Assert.Equal("1,2 3,4|", Dump(f));
                Assert.Equal("전체번호:2", Priv.Get<Label>(f, "lbtTotalNumber").Text);

                // A BinaryFormatter file that holds an ArrayList instead of the port lists, which
                // loading refuses with SerializationException.
                using (var s = File.Create(path)) new BinaryFormatter().Serialize(s, new ArrayList { new Loc(1, 2) });
                Assert.Throws<SerializationException>(() => Priv.Call(f, "LoadDataFromFile", new object[] { path, null, 0, 0, 0, 0, 0 }));
                // 패턴열기 on it: a message, and the numbers stay
                var shown = new List<string>();
                OpenInFileDialog(path, () => Priv.Call(f, "btnPatRead_Click", f, EventArgs.Empty), shown);
                Assert.StartsWith("정상적이지 않는 파일 입니다", shown.Single());
                Assert.Equal("1,2 3,4|", Dump(f));
            }
            File.Delete(path);
        }

        [Fact]
        public void DviHasTheHeaderThenPointsInScreenOrderWithFillersForEmptyPorts()
        {
            string path = Path.Combine(Path.GetTempPath(), "form1main.dvi");
            using (var f = Start())
            {
                Click(f, 1, 0); Click(f, 0, 1);
                Combo(f, "cboxCurrentChannel").SelectedIndex = 2;
                Click(f, 2, 0);
                Priv.Call(f, "mouseReadChannelNumber");
                Priv.Call(f, "listPortOrgDviConv", path);
            }
            byte[] b = File.ReadAllBytes(path);
            File.Delete(path);
            // The file is read as 32-bit little-endian integers. The first value holds 1919 in its
            // low 16 bits and 1080 above; 5 counts the 3 points plus 2 fillers. The third value of
            // each point runs across ports with fillers counted: port 1 has 0 and 1, port 2's
            // filler 2, port 3's point 3 and port 4's filler 4. Rows are sorted by position, so
            // 1,0 (1) and 2,0 (2) precede 0,1 (1920).
            var ints = Enumerable.Range(0, b.Length / 4).Select(i => BitConverter.ToInt32(b, i * 4));
            // x + y * 1920, start-of-port flag, number; ports 2 and 4 are empty: fillers on row 1079
            Assert.Equal(new[] { 1919 + (1080 << 16), 5, 4, 170,
                1, 1, 0,   2, 1, 3,   1920, 0, 1,   1079 * 1920, 1, 2,   1079 * 1920 + 1, 1, 4 }, ints);
        }
    }
}
