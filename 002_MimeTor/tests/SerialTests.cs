/*
 * Tests Form1's serial link against led_controller.py, a Python process started with two file
 * names. That process first prints its pty name, then prints an "RX " line for each line it
 * receives and a "TX " line for each line it sends. A background thread queues every output line
 * in log and counts TX lines in answered. Rx takes the next RX line, and Replies waits for a given
 * reply count and then runs the form's one-second tick so the form reads those replies. A 50 ms
 * timer closes each message box and records its text in shown. Most tests connect, cause a send,
 * and check both the exact line and the pending ack string ackCheckCompare.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MimeTor.Tests
{
    /// <summary>
    /// 002's serial link against the stand-in controller (stubs/led_controller.py) on a pty; the
    /// pty shim is preloaded into the test host by obj/pty.runsettings.
    /// </summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// This is the message each send handler shows when the port is not open.
        /// </summary>
        const string NotConnected = "RS232연결이 되지 않았습니다.";
        readonly Process device;
        /// <summary>
        /// A BlockingCollection lets the reader thread add lines while the test thread takes them
        /// with a timeout.
        /// </summary>
        readonly BlockingCollection<string> log = new BlockingCollection<string>();
        readonly List<string> shown = new List<string>();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly string pty;
        /// <summary>
        /// The reader thread increments this with Interlocked, and the test reads it with
        /// Volatile.Read.
        /// </summary>
        int answered; // lines the stand-in has sent
        readonly Form1 form;

        public SerialTests()
        {
            Priv.InOutputFolder();
            // These two file names are what the process answers a $FILE: request with.
            device = Process.Start(new ProcessStartInfo("python3", "led_controller.py wave.maz rain.maz")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // The thread is a background thread, so it does not keep the test host alive. Its loop
            // ends when the process closes its standard output.
            new Thread(() => { string l; while ((l = device.StandardOutput.ReadLine()) != null) { if (l.StartsWith("TX ")) Interlocked.Increment(ref answered); log.Add(l); } }) { IsBackground = true }.Start();
            // The first line the process prints is the pty path. If it does not arrive within 5 s,
            // the constructor fails.
            Assert.True(log.TryTake(out pty, 5000));
            // Message boxes are modal under Mono: note their text and close them.
            closer.Tick += (s, e) =>
            {
                // Message boxes are recognised by the type name MessageBoxForm.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            };
            closer.Start();
            // The closer timer is already running here, so boxes shown during load are closed too.
            form = new Form1();
            form.Show(); // Form1_Load fills the settings
            // The connect handler opens the port name typed into this box.
            Ctl<ComboBox>("cboxComPort").Text = pty;
            // Known settings, set without sending.
            Priv.Set(form, "startMessageErrorProhibit", true);
            // The sent lines below encode these values: the 08:30–22:05 window appears as
            // 08302205, and the 03:15 GPS reset appears as 0315.
            Ctl<DateTimePicker>("dateTimePickerTimeStart1").Value = new DateTime(2020, 1, 1, 8, 30, 0);
            Ctl<DateTimePicker>("dateTimePickerTimeEnd1").Value = new DateTime(2020, 1, 1, 22, 5, 0);
            Ctl<DateTimePicker>("dtimeGPSResetTime").Value = new DateTime(2020, 1, 1, 3, 15, 0);
            Ctl<CheckBox>("chboxOnOff").Checked = false;
            Ctl<CheckBox>("chboxGPSResetEn").Checked = false;
            Ctl<ComboBox>("cboxBright").SelectedIndex = 0;
            Priv.Set(form, "startMessageErrorProhibit", false);
        }

        public void Dispose()
        {
            closer.Dispose();
            // The port is closed only if a test left it open, before the form and the process go
            // away.
            if (Port.IsOpen) Port.Close();
            form.Dispose();
            device.Kill();
            device.Dispose();
        }

        T Ctl<T>(string name) => Priv.Get<T>(form, name);
        SerialPort Port => Ctl<SerialPort>("serialPort1");
        string Ack => Ctl<string>("ackCheckCompare");
        void Click(string handler) => Priv.Call(form, handler, form, EventArgs.Empty);

        void Connect()
        {
            Click("btnRs232Connect_Click");
            Assert.True(Port.IsOpen);
        }

        /// <summary>The next line the stand-in received.</summary>
        string Rx()
        {
            string l;
            // Lines that do not start with "RX " are skipped. Each take waits up to 5 s.
            do Assert.True(log.TryTake(out l, 5000), "the stand-in received nothing");
            while (!l.StartsWith("RX "));
            return l.Substring(3);
        }

        /// <summary>Once the stand-in has sent its replies, the running program's clock tick reads them.</summary>
        void Replies(int total)
        {
            // Polls every 50 ms, up to 100 times, which is 5 s in all.
            for (int i = 0; i < 100 && Volatile.Read(ref answered) < total; i++) Thread.Sleep(50);
            Assert.Equal(total, Volatile.Read(ref answered));
            Thread.Sleep(200); // the pty hands written bytes on a moment later
            // The form reads the port only in this tick, so the test calls it directly.
            Click("timer1sec_Tick");
        }

        [Fact]
        public void Connect_OpensTypedPty_LinkColourFollowsPort()
        {
            Connect();
            Assert.Equal(pty, Port.PortName);
            // The port is opened at the baud rate of item 6 in the baud list.
            Assert.Equal(Convert.ToInt32(Ctl<ComboBox>("cboxBaudrate").Items[6]), Port.BaudRate);
            Assert.False(Ctl<ComboBox>("cboxComPort").Enabled);
            // The tick sets the connect button's colour from the port state: LightGreen when open,
            // LightGray when closed.
            Click("timer1sec_Tick");
            Assert.Equal(Color.LightGreen, Ctl<Button>("btnRs232Connect").BackColor);
            Click("btnRs232Cancel_Click");
            Click("timer1sec_Tick");
            Assert.False(Port.IsOpen);
            Assert.Equal(Color.LightGray, Ctl<Button>("btnRs232Connect").BackColor);
            Assert.True(Ctl<ComboBox>("cboxComPort").Enabled);
        }

        [Fact]
        public void FileRequest_ReplyFillsFileList()
        {
            Connect();
            Click("lboxUp_Click");
            Assert.Equal("$FILE:", Rx());
            Replies(1);
            Assert.Equal(new[] { "wave.maz", "rain.maz" }, Ctl<ListBox>("lboxLoadFile").Items.Cast<object>().Select(o => o.ToString()));
            // The process returns two files, and the form reports that count in one message.
            Assert.Equal("2개 파일을 읽었습니다.", shown.Single());
        }

        [Fact]
        public void SendNow_Pattern()
        {
            Connect();
            Ctl<ToolStripComboBox>("tscBoxName").SelectedIndex = 3;
            Ctl<ToolStripComboBox>("tscboxSpeed").SelectedIndex = 0;
            Ctl<ToolStripComboBox>("tscboxNop").SelectedIndex = 170;
            Ctl<ToolStripComboBox>("tscBoxLength").SelectedIndex = 4;
            Ctl<ToolStripComboBox>("tscBoxAP").SelectedIndex = 1;
            Click("tsbtnRightNowDn_Click");
            Assert.Equal("$RIGHT_NOW:031801710510", Rx());
            // The pending ack is set when the command is sent. The process sends no reply here, so
            // the ack stays set.
            Assert.Equal("$OK00", Ack);
        }

        [Fact]
        public void SendNow_Colour()
        {
            Connect();
            Ctl<Button>("btnColor").BackColor = Color.FromArgb(200, 16, 255);
            Click("btnColorSend_Click");
            Assert.Equal("$RIGHT_NOW:42<80010??00", Rx());
            Assert.Equal("$OK00", Ack);
        }

        [Fact]
        public void Schedule_TwoRowSequence_OkClearsPendingAck()
        {
            Connect();
            Ctl<RadioButton>("rbtSequence").Checked = true;
            Ctl<DateTimePicker>("dateTimePickerTimeStart").Value = new DateTime(2020, 1, 1, 13, 5, 0);
            Ctl<DateTimePicker>("dateTimePickerTimeInterval").Value = new DateTime(2020, 1, 1, 0, 30, 0);
            var files = Ctl<ListBox>("lboxLoadFile");
            files.Items.Add("wave.maz");
            files.SelectedIndex = 0;
            // Adds the file row first. The colour row added by btnReg_Click becomes the second
            // row.
            Priv.Call(form, "lboxLoadFile_MouseDoubleClick", files, null);
            Ctl<Button>("btnColor").BackColor = Color.FromArgb(200, 16, 255);
            Ctl<ToolStripComboBox>("tscBoxHold").SelectedIndex = 4; // 5초
            Click("btnReg_Click");
            Click("lboxDn_Click");
            Assert.Equal("$ST:5", Rx());
            // Each unused slot is filled with the 12-character block "990000000000",
            // maxScheduleNum - 2 times, because two slots hold rows.
            string pad = string.Concat(Enumerable.Repeat("990000000000", Ctl<int>("maxScheduleNum") - 2));
            // After the header, the line has one 12-character block per row, in row order, then
            // the padding. The header ends with the constructor's 08302205 window.
            Assert.Equal("$SCHEDULE:=50N08302205" + "430901719901" + "42<80010??04" + pad, Rx());
            Assert.Equal("$OK04", Ack);
            Replies(1);
            // The device's reply clears the pending ack to an empty string.
            Assert.Equal("", Ack);
            Assert.Equal("전송 되었습니다.", shown.Single());
        }

        [Fact]
        public void SetAll_SendsEverySetting()
        {
            Connect();
            Priv.Set(form, "startMessageErrorProhibit", true);
            Ctl<ComboBox>("cboxBright").SelectedIndex = 1;
            Ctl<ComboBox>("cboxSpeed").SelectedIndex = 9;
            Ctl<CheckBox>("chboxOnOff").Checked = true;
            Ctl<CheckBox>("chboxGPSResetEn").Checked = true;
            Ctl<ComboBox>("cboxOutMode").SelectedIndex = 2;
            Ctl<ComboBox>("cboxRGBOrder").SelectedIndex = 1;
            Ctl<ComboBox>("cboxMode").SelectedIndex = 3;
            Priv.Set(form, "startMessageErrorProhibit", false);
            Click("btnSettingSend_Click");
            string line = Rx();
            // The line starts with a 14-digit timestamp. Substring(22) skips "$SETALL:" (8
            // characters) plus those 14 digits.
            Assert.Matches(@"^\$SETALL:\d{14}", line);
            // The rest covers the settings changed above, together with the constructor's on/off
            // window and GPS time.
            Assert.Equal("30" + "09" + "108302205" + "0" + "10315" + "2" + "1" + "3", line.Substring(22));
            Assert.Equal("$OK12", Ack);
        }

        // Each setting's own command on change; several lines when the handler sends several.
        [Theory]
        [InlineData("cboxOutMode", 1, "$OUTMODE:1", "$OK10")]
        [InlineData("cboxRGBOrder", 2, "$ORDER:2", "$OK11")]
        [InlineData("cboxBright", 1, "$RGB_COR:303131|$RGB_COR:303031|$RGB_COR:303030|$BRIGHT:30", "$OK05")]
        [InlineData("cboxSpeed", 3, "$SPEED:15", "$OK06")]
        [InlineData("cboxMode", 2, "$SMODE:02", "$OK13")]
        [InlineData("chboxOnOff", 1, "$TIME:|$ONOFF:108302205", "$OK07")]
        [InlineData("chboxGPSResetEn", 1, "$GPS:10315", "$OK09")]
        [InlineData("rbtModeSensor", 1, "$MODE:1", "$OK08")] // the unchecked one sends nothing
        [InlineData("cboxPatS", 4, "$PAT_SPEED:14", "$OK14")]
        [InlineData("cboxPatN", 7, "$PAT_NOP:007", "$OK15")]
        [InlineData("cboxPatL", 5, "$PAT_LENGTH:05", "$OK16")]
        [InlineData("cboxCorG", 2, "$RGB_COR:310231", "$OK17")]
        [InlineData("chBoxWOff", 1, "$RGBW_W_OFF:1", "$OK18")]
        [InlineData("cBoxPatMode", 3, "$PAT_MODE:03", "$OK19")]
        public void Setting_OnChange_SendsItsCommand(string control, int value, string lines, string ack)
        {
            Connect();
            object c = Priv.Get<object>(form, control);
            // Combo boxes take value as an index. Check boxes and radio buttons are only checked,
            // and value is not used for them.
            if (c is ComboBox box) box.SelectedIndex = value;
            else if (c is CheckBox check) check.Checked = true;
            else ((RadioButton)c).Checked = true;
            string[] sent = lines.Split('|');
            foreach (string expected in sent)
            {
                string got = Rx();
                // The $TIME: line carries the current time, so only its shape is checked.
                if (expected == "$TIME:") Assert.Matches(@"^\$TIME:\d{14}$", got);
                else Assert.Equal(expected, got);
            }
            Assert.Equal(ack, Ack);
            if (control == "cboxOutMode") // the row editor's point list is refilled, not appended to
                Assert.Equal(Ctl<ToolStripComboBox>("tscboxNop").Items.Cast<object>(), Ctl<ToolStripComboBox>("tsc2Nop").Items.Cast<object>());
            // Every reply is read; only the pending command's own $OKnn clears it.
            Replies(sent.Count(l => l != "$TIME:"));
            // The wait counts one reply for each sent line other than $TIME:.
            Assert.Equal("", Ack);
            // Several replies still lead to a single message.
            Assert.Equal("전송 되었습니다.", shown.Single());
        }

        [Fact]
        public void Play_ShowsWhatTheDevicePlays()
        {
            Connect();
            // Makes the process send a PLAY line. The form shows what is playing in
            // labReadFileName.
            device.StandardInput.WriteLine("$PLAY:0503wave.maz");
            Replies(1);
            Assert.Equal("스케줄 순차 3번 wave.maz", Ctl<Label>("labReadFileName").Text);
        }

        [Fact]
        public void PartLine_DoesNotHoldTheForm()
        {
            Connect();
            // Only part of the line is written, with no newline. The rest follows 3 s later from
            // another thread.
            device.StandardInput.Write("$PLAY:0503wa");
            device.StandardInput.Flush();
            new Thread(() => { Thread.Sleep(3000); device.StandardInput.WriteLine("ve.maz"); }) { IsBackground = true }.Start();
            var clock = Stopwatch.StartNew();
            Replies(1); // its tick finds the line without its newline
            // The tick must return within 2 s, which shows it does not wait for the rest of the
            // line.
            Assert.True(clock.ElapsedMilliseconds < 2000, "the tick waited " + clock.ElapsedMilliseconds + " ms for the newline");
        }

        [Fact]
        public void ClosedPort_EachSendSaysNotConnected()
        {
            // There is no Connect call here, so the port stays closed for every send.
            Click("lboxUp_Click");
            Click("btnColorSend_Click");
            Click("tsbtnRightNowDn_Click");
            Click("btnSettingSend_Click");
            // Changing a setting is also a send, and it gets the same message.
            Ctl<ComboBox>("cboxOutMode").SelectedIndex = 1;
            // A row is added directly so the schedule send has something to send.
            Ctl<ListView>("listView1").Items.Add(new ListViewItem(new[] { "1", "43: wave.maz", "0", "-", "-", "-", "-", "1" }));
            Click("lboxDn_Click");
            Assert.Equal(Enumerable.Repeat(NotConnected, 7), shown);
            // Nothing reaches the device within 300 ms.
            Assert.False(log.TryTake(out _, 300));
        }
    }
}
