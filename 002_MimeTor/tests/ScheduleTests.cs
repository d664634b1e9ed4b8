/*
 * Drives the schedule window Form1 without a user, through reflection. Each test opens the form
 * with Open, calls its private event handlers by name through Priv, and reads its private controls
 * back. Col turns one list-view column into strings so a whole column can be compared at once.
 * Message runs an action while a timer closes whatever message box it shows and keeps that box's
 * text. Together the tests cover start-up defaults, adding rows, the row editors, renumbering by
 * schedule type, a save and load round trip, the row limit, the video preview on hover, the tools
 * menu and the hidden baud-rate switch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MimeTor.Tests
{
    public class ScheduleTests
    {
        // The window as the program starts it (Show raises Form1_Load).
        private static Form1 Open()
        {
            Priv.InOutputFolder();
            var f = new Form1();
            f.Show();
            return f;
        }

        /// <summary>
        /// T must be the control type the test expects the named private field to hold.
        /// </summary>
        private static T C<T>(Form1 f, string name) => Priv.Get<T>(f, name);
        /// <summary>
        /// Gives a handler the form as sender and EventArgs.Empty, which is how a button click
        /// arrives.
        /// </summary>
        private static void Call(Form1 f, string name) => Priv.Call(f, name, f, EventArgs.Empty);
        /// <summary>
        /// Handlers that take MouseEventArgs, such as the radio buttons' MouseClick handlers, get a
        /// single left click at 0,0.
        /// </summary>
        private static void Click(Form1 f, string name) => Priv.Call(f, name, f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        /// <summary>
        /// Reads SubItems[c].Text from every row of listView1 in row order, so a result is one
        /// column top to bottom.
        /// </summary>
        private static string[] Col(Form1 f, int c) =>
            C<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();

        // Runs act and closes the message box it shows; returns that box's text.
        private static string Message(Action act)
        {
            string text = null;
            // This is a WinForms timer, so its Tick runs on the UI thread inside the modal box's
            // own message loop while act is still blocked.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Every open form other than Form1 is taken as the box. ToList copies the set
                // first because Close changes Application.OpenForms during the loop.
                foreach (Form b in Application.OpenForms.Cast<Form>().Where(x => !(x is Form1)).ToList())
                {
                    // msgbox_text is a private field of the box's form class. If several boxes
                    // were open, text keeps the last one read.
                    text = (string)b.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b);
                    b.Close();
                }
            };
            t.Start();
            // The timer is disposed in finally even when act throws, so it cannot close windows
            // opened by later code.
            try { act(); } finally { t.Dispose(); }
            // This is null when act showed no box before it returned.
            return text;
        }

        [Fact]
        public void Start_FillsSettingsAndRunsClock()
        {
            using (var f = Open())
            {
                // These defaults come from the load handler: 171 in the count box, 115200 baud and
                // 31 in the red correction box.
                Assert.Equal("171", C<ToolStripComboBox>(f, "tscboxNop").Text);
                Assert.Equal("115200", C<ComboBox>(f, "cboxBaudrate").Text);
                Assert.Equal("31", C<ComboBox>(f, "cboxCorR").Text);
                // The communication schedule type stays hidden until the baud-rate switch in the
                // last test shows it.
                Assert.False(C<RadioButton>(f, "rbtCommunication").Visible);
                // Pumps messages for 1.5 s so the form's clock timer ticks at least once before
                // the label is read.
                var end = DateTime.Now.AddSeconds(1.5);
                while (DateTime.Now < end) Application.DoEvents();
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", C<Label>(f, "labCurrentTime").Text);
            }
        }

        [Fact]
        public void AddRows_PatternColourAndDeviceFile()
        {
            using (var f = Open())
            {
                var name = C<ToolStripComboBox>(f, "tscBoxName");
                // The four indices are chosen so that rows of all four pattern kinds are added.
                foreach (int i in new[] { 0, 1, 3, 5 })  // patternStatus 0, 1, 2, 3
                {
                    name.SelectedIndex = i;
                    Call(f, "tsbtnScheduleReg_Click");
                }
                C<Button>(f, "btnColor").BackColor = Color.FromArgb(200, 10, 30);
                // The colour row takes the colour button's BackColor as it is when the row is
                // added.
                Call(f, "btnReg_Click");
                var files = C<ListBox>(f, "lboxLoadFile");
                files.Items.AddRange(new object[] { "a.maz", "b.maz" });
                files.SelectedIndex = 1;
                // A double click on the file list adds a row for the selected file, here index 1,
                // "b.maz". The handler's arguments are unused, so null is passed.
                Priv.Call(f, "lboxLoadFile_MouseDoubleClick", f, null);

                // By default column 0 numbers rows in sequence from 1.
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Col(f, 0));
                Assert.Equal(new[] { "00:패턴00", "01:패턴01", "03:패턴03", "05:패턴05", "42:ScheduleColor", "44: b.maz" }, Col(f, 1));
                // "-" marks a field that a row kind does not use. For example, only the
                // patternStatus 3 row fills column 5 with "One", only the patternStatus 2 and 3
                // rows fill column 4, and only the file row fills column 7.
                Assert.Equal(new[] { "-", "0", "0", "0", "-", "0" }, Col(f, 2));
                Assert.Equal(new[] { "171", "171", "171", "171", "171", "-" }, Col(f, 3));
                Assert.Equal(new[] { "-", "-", "1", "1", "-", "-" }, Col(f, 4));
                Assert.Equal(new[] { "-", "-", "-", "One", "-", "-" }, Col(f, 5));
                Assert.Equal(new[] { "1초", "1초", "1초", "1초", "1초", "-" }, Col(f, 6));
                Assert.Equal(new[] { "-", "-", "-", "-", "-", "1" }, Col(f, 7));
                // Row 4 is the colour row, and its BackColor is the colour that was registered
                // with it.
                Assert.Equal(Color.FromArgb(200, 10, 30).ToArgb(), C<ListView>(f, "listView1").Items[4].BackColor.ToArgb());
            }
        }

        [Fact]
        public void RowEditors_WriteToSelectedRow_HiddenWithNoSelection()
        {
            using (var f = Open())
            {
                C<ToolStripComboBox>(f, "tscBoxName").SelectedIndex = 5;
                Call(f, "tsbtnScheduleReg_Click");
                Call(f, "tsbtnScheduleReg_Click");
                var list = C<ListView>(f, "listView1");
                // The row is both focused and selected, as a user click would leave it.
                list.Items[1].Focused = true;
                list.Items[1].Selected = true;
                var speed = C<ToolStripComboBox>(f, "tsc2Speed");
                // Selecting a row makes the row editors appear.
                Assert.True(speed.Visible);
                Assert.True(C<ToolStripComboBox>(f, "tsc2Hold").Visible);
                speed.SelectedIndex = 0;
                C<ToolStripComboBox>(f, "tsc2Repeat").SelectedIndex = 2;
                // Only the selected row, index 1, changes. Row 0 keeps its "0" in column 2.
                Assert.Equal(new[] { "0", "H(최고)" }, Col(f, 2));
                list.Items[1].Selected = false;
                // Clearing the selection hides the editors again.
                Assert.False(speed.Visible);
                Assert.False(C<ToolStripComboBox>(f, "tsc2Hold").Visible);
            }
        }

        [Fact]
        public void ScheduleTypes_RewriteColumn0()
        {
            using (var f = Open())
            {
                // Nine rows give the month type more than seven rows and the day-of-week type two
                // rows past Sunday.
                for (int i = 0; i < 9; i++) Call(f, "tsbtnScheduleReg_Click");
                C<DateTimePicker>(f, "dateTimePickerTimeStart").Value = new DateTime(2010, 1, 1, 9, 0, 0);
                // An interval over two hours is capped at 02:00.
                C<DateTimePicker>(f, "dateTimePickerTimeInterval").Value = new DateTime(2010, 1, 1, 3, 0, 0);
                C<RadioButton>(f, "rbtTime").Checked = true;
                // Checking the radio button alone does not renumber; the MouseClick handler
                // rewrites column 0.
                Click(f, "rbtTime_MouseClick");
                // The 3 h interval is capped to 2 h, so the rows read 09:00, 11:00, 13:00. Row 8
                // is 09:00 + 8 × 2 h = 25:00, which wraps to 01:00.
                Assert.Equal(new[] { "09:00", "11:00", "13:00" }, Col(f, 0).Take(3));
                Assert.Equal("01:00", Col(f, 0)[8]);
                // While the time type is active, changing the interval picker rewrites column 0 at
                // once, without another click.
                C<DateTimePicker>(f, "dateTimePickerTimeInterval").Value = new DateTime(2010, 1, 1, 0, 30, 0);
                Assert.Equal(new[] { "09:00", "09:30", "10:00" }, Col(f, 0).Take(3));
                Click(f, "rbtDayOfWeek_MouseClick");
                // Rows past the seventh day get "-".
                Assert.Equal(new[] { "월요일", "화요일", "수요일", "목요일", "금요일", "토요일", "일요일", "-", "-" }, Col(f, 0));
                Click(f, "rbtMonth_MouseClick");
                Assert.Equal(new[] { "1월", "2월", "3월" }, Col(f, 0).Take(3));
                Click(f, "rbtCommunication_MouseClick");
                // Communication numbering starts at 0, while sequence numbering starts at 1.
                Assert.Equal(new[] { "0", "1", "2" }, Col(f, 0).Take(3));
                Click(f, "rbtSequence_MouseClick");
                Assert.Equal(new[] { "1", "2", "3" }, Col(f, 0).Take(3));
            }
        }

        [Fact]
        public void SaveThenOpen_GivesBackScheduleAndSettings()
        {
            // Both files go in the working folder. The second one saves the reloaded form for a
            // text comparison.
            string path = Path.GetFullPath("roundtrip.lhc"), path2 = Path.GetFullPath("roundtrip2.lhc");
            string[] col0;
            using (var f = Open())
            {
                // While this flag is set, the setting changes below are made without being sent,
                // and so without a not-connected message.
                Priv.Set(f, "startMessageErrorProhibit", true);
                C<ComboBox>(f, "cboxOutMode").SelectedIndex = 2;
                C<ToolStripComboBox>(f, "tscboxNop").SelectedIndex = 99;
                C<ToolStripComboBox>(f, "tscBoxHold").SelectedIndex = 3;
                C<ComboBox>(f, "cboxRGBOrder").SelectedIndex = 3;
                C<ComboBox>(f, "cboxBright").SelectedIndex = 5;
                C<ComboBox>(f, "cboxSpeed").SelectedIndex = 4;
                C<ComboBox>(f, "cboxMode").SelectedIndex = 2;
                C<CheckBox>(f, "chboxOnOff").Checked = true;
                C<CheckBox>(f, "chboxGPSResetEn").Checked = true;
                C<DateTimePicker>(f, "dtimeGPSResetTime").Value = new DateTime(2010, 1, 1, 13, 45, 0);
                C<DateTimePicker>(f, "dateTimePickerTimeStart").Value = new DateTime(2010, 1, 1, 8, 15, 0);
                C<DateTimePicker>(f, "dateTimePickerTimeInterval").Value = new DateTime(2010, 1, 1, 0, 45, 0);
                C<RadioButton>(f, "rbtTime").Checked = true;
                Priv.Set(f, "startMessageErrorProhibit", false);
                // expireYear is set directly so the round trip can be checked for a value no
                // control shows.
                Priv.Set(f, "expireYear", 2030);
                C<ToolStripComboBox>(f, "tscBoxName").SelectedIndex = 5;
                Call(f, "tsbtnScheduleReg_Click");
                C<Button>(f, "btnColor").BackColor = Color.FromArgb(200, 10, 30);
                Call(f, "btnReg_Click");
                var files = C<ListBox>(f, "lboxLoadFile");
                files.Items.AddRange(new object[] { "a.maz", "b.maz" });
                files.SelectedIndex = 0;
                Priv.Call(f, "lboxLoadFile_MouseDoubleClick", f, null);
                Priv.Call(f, "FileSave", path);
                // Column 0 is captured before the form is disposed. With start 08:15 and a 45 min
                // interval it reads 08:15, 09:00, 09:45.
                col0 = Col(f, 0);
            }
            using (var f = Open())
            {
                // What lboxOpen_Click does once the file is chosen.
                Priv.Set(f, "startMessageErrorProhibit", true);
                // ListView.Clear removes the columns as well as the items, so the column count
                // checked below must come from the load.
                C<ListView>(f, "listView1").Clear();
                C<ListBox>(f, "lboxLoadFile").Items.Clear();
                Priv.Call(f, "FileLoadAlldata", path);
                Priv.Set(f, "startMessageErrorProhibit", false);

                Assert.Equal(8, C<ListView>(f, "listView1").Columns.Count);
                Assert.Equal(new[] { "08:15", "09:00", "09:45" }, col0);
                Assert.Equal(col0, Col(f, 0));
                Assert.Equal(Color.FromArgb(200, 10, 30).ToArgb(), C<ListView>(f, "listView1").Items[1].BackColor.ToArgb());
                Assert.Equal(2030, C<int>(f, "expireYear"));
                Priv.Call(f, "FileSave", path2);
            }
            // Identical text from both saves shows that loading restores everything the save
            // writes.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(path2));
        }

        [Fact]
        public void AddRow_RefusedAtMaximum()
        {
            using (var f = Open())
            {
                // The limit is read from the form rather than fixed in the test.
                int max = C<int>(f, "maxScheduleNum");
                for (int i = 0; i < max; i++) Call(f, "tsbtnScheduleReg_Click");
                // The row after the maximum is refused with a message, and the row count stays at
                // max.
                string text = Message(() => Call(f, "btnReg_Click"));
                Assert.Equal("최대 " + max + "개까지 가능합니다.", text);
                Assert.Equal(max, C<ListView>(f, "listView1").Items.Count);
            }
        }

        [Fact]
        public void PatternHover_PlaysVideoToTheEnd()
        {
            // The window comes first: OpenCV's GTK 3 must load after WinForms' GTK 2 (so no
            // OpenCvSharp static field in this method, which Mono would initialise on entry).
            using (var f = Open())
            {
                // The fixed Windows path is a plain file name in the working folder here.
                string avi = Path.Combine(Directory.GetCurrentDirectory(), @"C:\Program Files (x86)\DrasaNex\DrasaNex schedule\video\02_패턴02.avi");
                // Writes five 32×24 MJPG frames at 10 fps. The grey levels are i × 40, so 0 to
                // 160.
                using (var w = new OpenCvSharp.VideoWriter(avi, OpenCvSharp.VideoWriter.FourCC('M', 'J', 'P', 'G'), 10, new OpenCvSharp.Size(32, 24)))
                    for (int i = 0; i < 5; i++)
                        using (var m = new OpenCvSharp.Mat(24, 32, OpenCvSharp.MatType.CV_8UC3, OpenCvSharp.Scalar.All(i * 40)))
                            w.Write(m);
                var timer = C<Timer>(f, "timerMoviePlay");
                C<ToolStripComboBox>(f, "tscBoxName").SelectedIndex = -1; // no pattern: nothing plays
                Call(f, "toolStrip1_MouseHover");
                Assert.False(timer.Enabled);
                C<ToolStripComboBox>(f, "tscBoxName").SelectedIndex = 2;
                Call(f, "toolStrip1_MouseHover");
                Assert.True(timer.Enabled);
                // The 100 ms interval matches the file's 10 fps (1000 / 10).
                Assert.Equal(100, timer.Interval);
                // Ticks are run directly, at most ten times. The timer is expected to turn itself
                // off after the last frame.
                for (int i = 0; i < 10 && timer.Enabled; i++) Call(f, "timerMoviePlay_Tick");
                Assert.False(timer.Enabled);
                // frameCount ends at 5, the number of frames written.
                Assert.Equal(5, C<int>(f, "frameCount"));
                Assert.NotNull(C<PictureBox>(f, "pboxIpl").Image);
            }
        }

        [Fact]
        public void ToolsMenu_MissingProgramIsReported()
        {
            using (var f = Open())
                Assert.Equal("파일이 경로가 틀리거나 존재하지 않습니다.", Message(() => Call(f, "그림ToolStripMenuItem_Click")));
        }

        [Fact]
        public void AboutBox_AndHidden512000Switch()
        {
            using (var f = Open())
            {
                Assert.StartsWith("Copyright", Message(() => Call(f, "mimeTorToolStripMenuItem_Click")));
                var baud = C<ComboBox>(f, "cboxBaudrate");
                var comm = C<RadioButton>(f, "rbtCommunication");
                // Five selections of 512000 leave the communication type hidden.
                for (int i = 0; i < 5; i++) baud.SelectedIndex = baud.Items.IndexOf("512000");
                Assert.False(comm.Visible);
                // The sixth selection shows the communication type.
                baud.SelectedIndex = baud.Items.IndexOf("512000");
                Assert.True(comm.Visible);
                // 512000 is item 6 in the baud list.
                Assert.Equal(6, baud.SelectedIndex);
            }
        }
    }
}
