/*
 * Sets up Form1 at startup and restores saved state. Form1_Load fills each combo box with its
 * fixed choices and default selections. FileLoadAlldata then sets those selections from a .lhc
 * file, so it relies on Load having run first. scheduleProc rewrites only column 0 of each
 * schedule row for the active schedule type. The movie timer shows frames from a capture, one read
 * ahead.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenCvSharp;

namespace MimeTor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private string ackCheckCompare = "";
        private int ackCheckCompareRstCnt = 0;
        private bool comportOneTime = false;
        private int comm_disp_cnt = 0;
        private bool comm_disp_flag = false;
        private string configPath = Application.StartupPath;
        /// <summary>
        /// The schedule file sits beside the executable.
        /// </summary>
        private string strFilePath = Path.Combine(Application.StartupPath, "schedule.lhc");
        /// <summary>
        /// Filled by FileLoadAlldata from one "year,month,day" line.
        /// </summary>
        private int expireYear, expireMonth, expireDate;
        private int frameCount, movie_num, prev_movie_num = -1, movieCurrentNum;
        private int maxScheduleNum = 30;
        private Color pColor = Color.Red;
        // One entry per tscBoxName item (enumDisableOption: 0 hold, 1 +speed, 2 +length, 3 +AP).
        private int[] patternStatus = { 0, 1, 1, 2, 2, 3, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2,
                                       3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 0, 0 };
        /// <summary>
        /// Set by FileLoadAlldata to the position of the first "True" among the five schedule-type
        /// flags, and read by scheduleProc.
        /// </summary>
        private int ScheduleMode = 0;
        /// <summary>
        /// Read by schedule_retime as the seconds between rows.
        /// </summary>
        private int scheduleIntervalSec;
        private DateTime scheduleTimeInterval;
        private bool startMessageErrorProhibit = false;
        private CvCapture capture;
        /// <summary>
        /// The frame read ahead of the one on screen; null ends playback.
        /// </summary>
        private Mat src;

        private void Form1_Load(object sender, EventArgs e)
        {
            // Kept true during comportInit and the default selections below, and cleared at the
            // end of Load.
            startMessageErrorProhibit = true;
            comportInit();

            // 19 speed steps; index 9 is "0", the default used for every speed box.
            string[] speed = { "H(최고)", "+8", "+7", "+6", "+5", "+4", "+3", "+2", "+1", "0", "-1", "-2", "-3", "-4", "-5", "-6", "-7", "-8", "L(최소)" };
            string[] hold = { "1초", "2초", "3초", "4초", "5초", "6초", "7초", "8초", "9초", "10초", "15초", "20초", "30초", "40초", "50초",
                              "1분", "2분", "5분", "10분", "20분", "30분", "1시간", "2시간", "5시간" };
            string[] ap = { "One", "All" };
            foreach (var c in new ToolStripComboBox[] { tscboxSpeed, tsc2Speed }) c.Items.AddRange(speed);
            foreach (var c in new ComboBox[] { cboxSpeed, cboxPatS }) c.Items.AddRange(speed);
            tscBoxHold.Items.AddRange(hold); tsc2Hold.Items.AddRange(hold);
            tscBoxAP.Items.AddRange(ap); tsc2AO.Items.AddRange(ap);
            cboxOutMode.Items.AddRange(new object[] { "DMXRGB512", "DMXRGB1024", "DMXRGBW512", "DMXRGBW1024", "WS28XX", "LDT8Bit", "LDT12Bit" });
            cboxRGBOrder.Items.AddRange(new object[] { "RGB", "RBG", "GRB", "GBR", "BRG", "BGR" });
            cboxBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "115200", "230400", "512000" });
            // 42 pattern names, one for each patternStatus entry.
            for (int i = 0; i < 42; i++)
            {
                tscBoxName.Items.Add(i.ToString("D2") + ":패턴" + i.ToString("D2"));
                cBoxPatMode.Items.Add(i.ToString("D2") + ":패턴" + i.ToString("D2"));
            }
            for (int i = 0; i < 32; i++)
            {
                // The brightness list runs downward, so index 0 is "31".
                cboxBright.Items.Add((31 - i).ToString("D2"));
                cboxCorR.Items.Add(i.ToString("D2")); cboxCorG.Items.Add(i.ToString("D2")); cboxCorB.Items.Add(i.ToString("D2"));
            }
            for (int i = 1; i <= 20; i++)
            {
                tscBoxLength.Items.Add(i.ToString()); tsc2Length.Items.Add(i.ToString()); cboxPatL.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 9; i++) { tscBoxRepeat.Items.Add(i.ToString()); tsc2Repeat.Items.Add(i.ToString()); }
            for (int i = 0; i < 10; i++) cboxMode.Items.Add(i.ToString());
            // Numbers 1 to 512; index 170 selects "171".
            for (int i = 1; i <= 512; i++) cboxPatN.Items.Add(i.ToString());

            tscBoxName.SelectedIndex = 0; tscboxSpeed.SelectedIndex = 9; tscBoxLength.SelectedIndex = 0;
            tscBoxAP.SelectedIndex = 0; tscBoxHold.SelectedIndex = 0; tscBoxRepeat.SelectedIndex = 0;
            cboxOutMode.SelectedIndex = 0;  // fills the point lists (reNop)
            cboxRGBOrder.SelectedIndex = 0; cboxBright.SelectedIndex = 0; cboxSpeed.SelectedIndex = 9;
            // Baud index 6 is "115200".
            cboxMode.SelectedIndex = 0; cboxBaudrate.SelectedIndex = 6;
            cboxPatS.SelectedIndex = 9; cboxPatN.SelectedIndex = 170; cboxPatL.SelectedIndex = 0; cBoxPatMode.SelectedIndex = 0;
            btnColor.BackColor = pColor;
            // Runs the interval picker's change handler once by hand, with null event arguments,
            // since no change event has fired yet.
            dateTimePickerTimeInterval_ValueChanged(this, null);
            startMessageErrorProhibit = false;
        }

        /// <summary>
        /// Reads a .lhc file line by line in the order FileSave writes it.
        /// </summary>
        private void FileLoadAlldata(string strPathName)
        {
            // Each value sits at a fixed line position and n moves past it; a file with fewer
            // lines makes l[n] throw IndexOutOfRangeException.
            string[] l = File.ReadAllLines(strPathName);
            int n = 0;
            tscBoxName.SelectedIndex = Convert.ToInt32(l[n++]);
            tscboxSpeed.SelectedIndex = Convert.ToInt32(l[n++]);
            cboxOutMode.SelectedIndex = Convert.ToInt32(l[n++]);
            tscBoxLength.SelectedIndex = Convert.ToInt32(l[n++]);
            tscBoxAP.SelectedIndex = Convert.ToInt32(l[n++]);
            tscBoxHold.SelectedIndex = Convert.ToInt32(l[n++]);
            tscBoxRepeat.SelectedIndex = Convert.ToInt32(l[n++]);
            // The colour is stored as one ARGB integer.
            pColor = Color.FromArgb(Convert.ToInt32(l[n++]));
            btnColor.BackColor = pColor;
            tscboxNop.SelectedIndex = Convert.ToInt32(l[n++]);
            cboxRGBOrder.SelectedIndex = Convert.ToInt32(l[n++]);

            chboxGPSResetEn.Checked = Convert.ToBoolean(l[n++]);
            dtimeGPSResetTime.Value = DateTime.Parse(l[n++]);

            dateTimePickerTimeStart1.Value = DateTime.Parse(l[n++]);
            dateTimePickerTimeEnd1.Value = DateTime.Parse(l[n++]);
            cboxBright.SelectedIndex = Convert.ToInt32(l[n++]);
            cboxSpeed.SelectedIndex = Convert.ToInt32(l[n++]);
            n++;    // " "
            cboxBaudrate.SelectedIndex = Convert.ToInt32(l[n++]);
            int port = Convert.ToInt32(l[n++]);
            // The saved port index is applied only if that many ports are listed now; otherwise
            // the current choice stays.
            if (port < cboxComPort.Items.Count) cboxComPort.SelectedIndex = port;
            n++;    // "False"

            // Only the first fileCount names of the comma line are added; any extra names are
            // ignored.
            int fileCount = Convert.ToInt32(l[n++]);
            string[] expire = l[n++].Split(',');
            expireYear = Convert.ToInt32(expire[0]);
            expireMonth = Convert.ToInt32(expire[1]);
            expireDate = Convert.ToInt32(expire[2]);
            string[] files = l[n++].Split(',');
            for (int i = 0; i < fileCount; i++)
                lboxLoadFile.Items.Add(files[i]);

            // Five booleans, one per schedule-type radio button, in the order assigned below.
            string[] szKind = l[n++].Split(',');
            rbtSequence.Checked = Convert.ToBoolean(szKind[0]);
            rbtTime.Checked = Convert.ToBoolean(szKind[1]);
            rbtDayOfWeek.Checked = Convert.ToBoolean(szKind[2]);
            rbtMonth.Checked = Convert.ToBoolean(szKind[3]);
            rbtCommunication.Checked = Convert.ToBoolean(szKind[4]);
            dateTimePickerTimeStart.Value = DateTime.Parse(l[n++]);
            dateTimePickerTimeInterval.Value = DateTime.Parse(l[n++]);
            chboxOnOff.Checked = Convert.ToBoolean(l[n++]);
            comm_disp_flag = Convert.ToBoolean(l[n++]);
            rbtCommunication.Visible = comm_disp_flag;
            cboxMode.SelectedIndex = Convert.ToInt32(l[n++]);

            // colors holds one ARGB value per row; the next seven lines hold columns 1 to 7, each
            // a comma list indexed by row, so cols[0] stays null.
            string[] colors = l[n++].Split(',');
            int count = Convert.ToInt32(l[n++]);
            string[][] cols = new string[8][];
            for (int c = 1; c < 8; c++)
                cols[c] = l[n++].Split(',');

            // listView1.Clear() also removed the columns.
            if (listView1.Columns.Count == 0)
                listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4,
                                                                columnHeader5, columnHeader6, columnHeader7, columnHeader8 });
            // Row j takes the j-th entry of every column line, with "-" in column 0.
            for (int j = 0; j < count; j++)
            {
                ListViewItem item = new ListViewItem(new string[] { "-", cols[1][j], cols[2][j], cols[3][j], cols[4][j], cols[5][j], cols[6][j], cols[7][j] });
                item.BackColor = Color.FromArgb(Convert.ToInt32(colors[j]));
                listView1.Items.Add(item);
            }

            // Column 0 is not stored: it is rebuilt for the restored schedule type.
            ScheduleMode = Array.IndexOf(szKind, "True");
            // If no flag is "True", IndexOf gives -1, no case matches, and column 0 keeps "-".
            scheduleProc();
        }

        private void scheduleProc()
        {
            switch ((enumDispSchedule)ScheduleMode)
            {
                case enumDispSchedule.srbtSquence: schedule_renumber(); break;
                case enumDispSchedule.srbtTime: schedule_retime(); break;
                case enumDispSchedule.srbtDayOfWeek: schedule_reDayOfWeek(); break;
                case enumDispSchedule.srbtMonth: schedule_remonth(); break;
                case enumDispSchedule.srbtRs232: schedule_srbtRs232(); break;
            }
        }

        private void schedule_renumber()
        {
            // Numbers the rows 1, 2, 3 and so on.
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].SubItems[0].Text = (i + 1).ToString();
        }

        // Row i starts at the start time plus i intervals.
        private void schedule_retime()
        {
            // For example, a start of 08:00 and an interval of 1800 seconds give row 2 the time
            // 09:00.
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].SubItems[0].Text = dateTimePickerTimeStart.Value.AddSeconds(i * scheduleIntervalSec).ToString("HH:mm");
        }

        private void schedule_reDayOfWeek()
        {
            string[] strDayofWeek = new string[7] { "월요일", "화요일", "수요일", "목요일", "금요일", "토요일", "일요일" };
            // Only the first seven rows get a weekday name; later rows show "-".
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].SubItems[0].Text = i < 7 ? strDayofWeek[i] : "-";
        }

        private void schedule_remonth()
        {
            // Rows 1 to 12 get month numbers; later rows show "-".
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].SubItems[0].Text = i < 12 ? (i + 1).ToString() + "월" : "-";
        }

        private void schedule_srbtRs232()
        {
            // Rows are numbered on from movieCurrentNum.
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].SubItems[0].Text = (movieCurrentNum + i).ToString();
        }

        // Shows the frame read ahead and reads the next; stops at the end of the video.
        private void timerMoviePlay_Tick(object sender, EventArgs e)
        {
            // A null frame means reading has ended: the timer stops and the capture is released.
            if (src == null)
            {
                timerMoviePlay.Stop();
                capture.Dispose();
                return;
            }
            pboxIpl.ImageIpl = src;
            frameCount++;
            // Reads the next frame now so the next tick can show it or stop.
            src = capture.QueryFrame();
        }
    }
}
