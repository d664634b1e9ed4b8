/*
 * Form handlers that build a schedule in listView1 and drive a device over serialPort1. Rows are
 * added either as colour rows (pattern 42, tinted with btnColor) or as file patterns numbered from
 * 43, each as eight text columns where "-" means unset, and the routine for the checked mode radio
 * button is then run over the list. Selecting a row shows toolstrip editors for its set columns,
 * and each editor writes its value back into that row. lboxDn_Click turns the list, the time
 * pickers and the row colours into one "$SCHEDULE:" line padded to maxScheduleNum records, while
 * the combo and checkbox handlers each send one setting command and hovering the toolstrip
 * previews a pattern's video. All serial writes are skipped while startMessageErrorProhibit is
 * true, and the main write of each sender stores the expected reply in ackCheckCompare.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows;
using OpenCvSharp;
using OpenCvSharp.UserInterface;
using MessageBox = System.Windows.MessageBox;
namespace MimeTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds a colour row. The row's BackColor is what lboxDn_Click later reads back as the R, G
        /// and B values, so the colour shown on btnColor at this moment is the colour that gets
        /// sent.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            
            // Both add paths refuse a row once the list holds maxScheduleNum, which keeps the
            // padding count in lboxDn_Click from going negative.
            if (listView1.Items.Count >= maxScheduleNum)
            {
                MessageBox.Show("최대 " + maxScheduleNum + "개까지 가능합니다.", "DrasaNex Schedule");
                return;
            }

            // Columns by index: 1 pattern, 2 speed, 3 NOP, 4 length, 5 AO, 6 hold, 7 repeat. A "-"
            // cell has no value; the editors hide it and lboxDn_Click replaces it with a default
            // code.
            string[] temp = { "-", "42:ScheduleColor", "-", nopNumCalculation().ToString(),
                    "-", "-", tscBoxHold.Text,"-"};

            var _lbTableItem = new ListViewItem(temp);
            // Items.Add returns the item it inserted, so the styling below applies to the row that
            // is now in the list.
            _lbTableItem = listView1.Items.Add(_lbTableItem);
            // Turned off so each sub-item keeps its own BackColor; with it on, the row's style
            // would be used for every cell.
            _lbTableItem.UseItemStyleForSubItems = false;
            _lbTableItem.BackColor = btnColor.BackColor;
            if (rbtSequence.Checked)
            {
                // Both branches paint all eight cells of the last row with the same colour,
                // whatever the mode.
                for (int i = 0; i < 8; i++)
                {
                    listView1.Items[listView1.Items.Count - 1].SubItems[i].BackColor = btnColor.BackColor;
                }
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    listView1.Items[listView1.Items.Count - 1].SubItems[i].BackColor = btnColor.BackColor;
                }
            }
            // Only the routine for the checked mode runs, and it sees the list with the new row
            // already in it; with no mode checked nothing is recalculated.
            if (rbtSequence.Checked) schedule_renumber();
            else if (rbtTime.Checked) schedule_retime();
            else if (rbtDayOfWeek.Checked) schedule_reDayOfWeek();
            else if (rbtMonth.Checked) schedule_remonth();
            else if (rbtCommunication.Checked) schedule_srbtRs232();

        }


        /// <summary>
        /// Adds a row for the double-clicked file. Its pattern number is the list position plus 43,
        /// so the first entry becomes "43: name" and the third "45: name". Numbers from 43 up are
        /// the ones lboxDn_Click treats as file patterns, which carry a repeat count instead of a
        /// hold time.
        /// </summary>
        private void lboxLoadFile_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.Items.Count >= maxScheduleNum)
            {
                MessageBox.Show("최대 " + maxScheduleNum + "개까지 가능합니다.", "DrasaNex Schedule");
                return;
            }
            string pat = "" + (lboxLoadFile.SelectedIndex + 43) + ": ";
            // Speed starts at "0" and repeat at "1". Unlike colour rows, no BackColor is set here.
            string[] temp = {"-", pat + lboxLoadFile.Text,"0","-",
                    "-","-","-","1"};
            var _lbTableItem = new ListViewItem(temp);
            listView1.Items.Add(_lbTableItem);
            if (rbtSequence.Checked) schedule_renumber();
            else if (rbtTime.Checked) schedule_retime();
            else if (rbtDayOfWeek.Checked) schedule_reDayOfWeek();
            else if (rbtMonth.Checked) schedule_remonth();
            else if (rbtCommunication.Checked) schedule_srbtRs232();
        }

        /// <summary>
        /// Loads the focused row into the toolstrip editors. For each of columns 2 to 7, a value
        /// other than "-" shows the label and combo and copies the text in, while "-" hides them;
        /// columns 0 and 1 fall to default and change nothing.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedIndices.Count > 0)
                {
                    if (listView1.FocusedItem != null)
                    {
                        for (int i = 0; i < listView1.Items[listView1.FocusedItem.Index].SubItems.Count; i++)
                        {
                            if (listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text != "-")
                            {
                                switch (i)
                                {
                                    case 2:
                                        tsl2Speed.Visible = true;
                                        tsc2Speed.Visible = true;
                                        tsc2Speed.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        break;
                                    case 3:
                                        // A colour row's column 3 comes from nopNumCalculation,
                                        // and its NOP editor stays hidden even though the cell
                                        // holds a number.
                                        if (listView1.Items[listView1.FocusedItem.Index].SubItems[1].Text != "42:ScheduleColor")
                                        {
                                            tsl2Nop.Visible = true;
                                            tsc2Nop.Visible = true;
                                            tsc2Nop.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        }
                                        else
                                        {
                                            tsl2Nop.Visible = false;
                                            tsc2Nop.Visible = false;
                                        }
                                        break;
                                    case 4:
                                        tsl2Length.Visible = true;
                                        tsc2Length.Visible = true;
                                        tsc2Length.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        break;
                                    case 5:
                                        tsl2AO.Visible = true;
                                        tsc2AO.Visible = true;
                                        tsc2AO.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        break;
                                    case 6:
                                        // Hold and repeat editors appear only in sequence mode,
                                        // the only mode in which lboxDn_Click sends those columns.
                                        if (rbtSequence.Checked == true)
                                        {
                                            tsl2Hold.Visible = true;
                                            tsc2Hold.Visible = true;
                                            tsc2Hold.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        }
                                        else
                                        {
                                            tsl2Hold.Visible = false;
                                            tsc2Hold.Visible = false;
                                        }
                                        break;
                                    case 7:
                                        if (rbtSequence.Checked == true)
                                        {
                                            tsl2Repeat.Visible = true;
                                            tsc2Repeat.Visible = true;
                                            tsc2Repeat.Text = listView1.Items[listView1.FocusedItem.Index].SubItems[i].Text;
                                        }
                                        else
                                        {
                                            tsl2Repeat.Visible = false;
                                            tsc2Repeat.Visible = false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (i)
                                {
                                    case 2:
                                        tsl2Speed.Visible = false;
                                        tsc2Speed.Visible = false;
                                        break;
                                    case 3:
                                        tsl2Nop.Visible = false;
                                        tsc2Nop.Visible = false;
                                        break;
                                    case 4:
                                        tsl2Length.Visible = false;
                                        tsc2Length.Visible = false;
                                        break;
                                    case 5:
                                        tsl2AO.Visible = false;
                                        tsc2AO.Visible = false;
                                        break;
                                    case 6:
                                        tsl2Hold.Visible = false;
                                        tsc2Hold.Visible = false;
                                        break;
                                    case 7:
                                        tsl2Repeat.Visible = false;
                                        tsc2Repeat.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With nothing selected, every label and combo is hidden.
                    tsl2AO.Visible = false;
                    tsl2Hold.Visible = false;
                    tsl2Length.Visible = false;
                    tsl2Nop.Visible = false;
                    tsl2Repeat.Visible = false;
                    tsl2Speed.Visible = false;
                    tsc2AO.Visible = false;
                    tsc2Hold.Visible = false;
                    tsc2Length.Visible = false;
                    tsc2Nop.Visible = false;
                    tsc2Repeat.Visible = false;
                    tsc2Speed.Visible = false;
                    tsl2AO.Visible = false;
                    tsl2AO.Visible = false;
                    tsl2AO.Visible = false;
                }
            }
            catch(System.NullReferenceException ee)
            {
                MessageBox.Show(ee.ToString());
            }

        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Writes the speed combo's text back into column 2 of the focused row. The handlers below
        /// do the same for columns 3 to 7, and none of them stores anything while
        /// startMessageErrorProhibit is set.
        /// </summary>
        private void tsc2Speed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2Speed.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[2].Text = setdata;
        }

        private void tsc2Nop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2Nop.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[3].Text = setdata;
        }

        private void tsc2Length_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2Length.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[4].Text = setdata;
        }

        private void tsc2AO_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2AO.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[5].Text = setdata;
        }

        private void tsc2Hold_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2Hold.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[6].Text = setdata;
        }

        private void tsc2Repeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (startMessageErrorProhibit == true) return;
            string setdata = tsc2Repeat.Text;
            listView1.Items[listView1.FocusedItem.Index].SubItems[7].Text = setdata;
        }

        private void tb1_TextChanged(object sender, EventArgs e)
        {

        }

        private void tb2_TextChanged(object sender, EventArgs e)
        {

        }

        private void tb3_TextChanged(object sender, EventArgs e)
        {

        }

        private void tb4_TextChanged(object sender, EventArgs e)
        {

        }

        private void tb5_TextChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Sends the schedule as two lines: first "$ST:" plus a digit for the checked mode, then
        /// one "$SCHEDULE:" frame with the times and one record per slot. An empty list stops
        /// before anything is sent.
        /// </summary>
        private void lboxDn_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("스케쥴데이터가 한 개도 없습니다..", "DrasaNex Schedule");
                return;
            }
            // The two tables run in parallel, and a speed label's index picks the code at the same
            // index. The first label sends "18", "+3" (index 6) sends "12", and "0" (index 9)
            // sends "09".
            var speedArray = new string[] { "H(최고)", "+8", "+7", "+6", "+5", "+4", "+3", "+2", "+1", "0", "-1", "-2", "-3", "-4", "-5", "-6", "-7", "-8", "L(최소)" };
            var data_speed_array = new string[] { "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };
            string stx_cmd = "$ST:";
            if (rbtSequence.Checked) stx_cmd += "5";
            else if (rbtTime.Checked) stx_cmd += "1";
            else if (rbtDayOfWeek.Checked) stx_cmd += "2";
            else if (rbtMonth.Checked) stx_cmd += "3";
            else if (rbtCommunication.Checked) stx_cmd += "6";
            else
            {
                MessageBox.Show("항목이 선택되지 않아 전송할 수 없습니다.","DrasaNex Schedule");
                return;
            }
            // While startMessageErrorProhibit is true, nothing is sent and no schedule cell is
            // changed. Here the check comes after the mode check, so a missing mode still shows
            // its message.
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(stx_cmd);
            }
            else
            {
                // With the port closed, the frame below is still built, and the same message
                // appears a second time at the end.
                MessageBox.Show("RS232연결이 되지 않았습니다.","DrasaNex Schedule");
            }
            string sdata = "$SCHEDULE:";
            DateTime dt = dateTimePickerTimeStart.Value;
            int charCode;
            // Converting the hour to a hex string and parsing it back as hex gives the same
            // number. Adding 48 then makes one character counted from '0': hour 9 becomes '9',
            // hour 13 becomes '=' and minute 30 becomes 'N'. The start time therefore always takes
            // exactly two characters.
            int hextodecimal_h = Convert.ToInt32(
                Convert.ToString(dt.Hour, 16), 16);
            int hextodecimal_m = Convert.ToInt32(
                Convert.ToString(dt.Minute, 16), 16);
            charCode = hextodecimal_h + 48;
            byte hourChar = (byte)(charCode);
            charCode = hextodecimal_m + 48;
            byte minuteChar = (byte)(charCode);
            string str = (
                Encoding.ASCII.GetString(new byte[] { hourChar }) +
                Encoding.ASCII.GetString(new byte[] { minuteChar }));
            sdata += str;
            // The interval picker is encoded the same way, in two characters: an interval of 1:15
            // gives '1' and '?'.
            dt = dateTimePickerTimeInterval.Value;
            hextodecimal_h = Convert.ToInt32(
                Convert.ToString(dt.Hour, 16), 16);
            hextodecimal_m = Convert.ToInt32(
                Convert.ToString(dt.Minute, 16), 16);
            charCode = hextodecimal_h + 48;
            hourChar = (byte)(charCode);
            charCode = hextodecimal_m + 48;
            minuteChar = (byte)(charCode);
            string TimeInterval = (
                Encoding.ASCII.GetString(new byte[] { hourChar }) +
                Encoding.ASCII.GetString(new byte[] { minuteChar }));
            sdata += TimeInterval;


            // The second time window uses plain decimal digits instead, four per time, so 08:05 to
            // 17:30 becomes "08051730".
            DateTime dt1 = dateTimePickerTimeStart1.Value;
            DateTime dt2 = dateTimePickerTimeEnd1.Value;
            string str1 = dt1.Hour.ToString("D2") + dt1.Minute.ToString("D2") + 
                dt2.Hour.ToString("D2") + dt2.Minute.ToString("D2"); ;
            sdata += str1;

            // Unused slots are filled later so the frame always carries maxScheduleNum records,
            // whatever the list holds.
            int appendNum = maxScheduleNum - listView1.Items.Count;

            // Each row adds, in order: two pattern characters, speed (2), NOP (4), length (2), AO
            // (1) and a final hold or repeat character (1). Colour rows instead put int2ascii of
            // R, G and B in the speed, NOP and length places, with "00" before G.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // Only the first two characters of column 1 are sent and parsed, so
                // "42:ScheduleColor" gives 42 and "43: name" gives 43.
                var strSubItem = listView1.Items[i].SubItems[1].Text;
                sdata += strSubItem.Substring(0, 2);

                int patternNum = Convert.ToInt32(strSubItem.Substring(0, 2));

                strSubItem = listView1.Items[i].SubItems[2].Text;
                System.Drawing.Color color1 = listView1.Items[i].BackColor;
                if (patternNum == 42)//ScheduleColor
                {
                    sdata += int2ascii(color1.R);
                }//r
                else if (strSubItem == "-")
                {
                    // An empty speed is sent as "09", the same code as the speed label "0".
                    sdata += "09";
                }
                else
                {
                    int _idx = Array.IndexOf(speedArray, strSubItem);
                    sdata += data_speed_array[_idx];
                }
                strSubItem = listView1.Items[i].SubItems[3].Text;
                if (patternNum == 42)//ScheduleColor
                {
                    sdata += "00" + int2ascii(color1.G);
                }//g
                else if (strSubItem == "-")
                {
                    // An empty NOP becomes "0171". A set one is padded to four digits, so "25"
                    // goes out as "0025".
                    sdata += "0171";
                }
                else
                {
                    strSubItem = strSubItem.PadLeft(4, '0');
                    sdata += strSubItem;
                }

                strSubItem = listView1.Items[i].SubItems[4].Text;
                if (patternNum == 42)//ScheduleColor
                {
                    sdata += int2ascii(color1.B);
                }//b
                else if (strSubItem == "-")
                {
                    // An empty length becomes "99". A set one is padded to two digits, so "5" goes
                    // out as "05".
                    sdata += "99";
                }
                else
                {
                    strSubItem = strSubItem.PadLeft(2, '0');
                    sdata += strSubItem;
                }
                strSubItem = listView1.Items[i].SubItems[5].Text;
                // AO is one character: "-" and "One" both give "0", and any other text gives "1".
                if (strSubItem == "-")
                {
                    sdata += "0";
                }
                else if (strSubItem == "One") sdata += "0";
                else sdata += "1";

                if (rbtSequence.Checked)
                {
                    // Patterns below 43, colour rows included, send a hold code. File patterns (43
                    // and up) send their repeat count instead.
                    if (patternNum < 43)
                    {
                        strSubItem = listView1.Items[i].SubItems[6].Text;
                        if (strSubItem == "-")
                        {
                            sdata += "0";
                        }
                        else
                        {
                            string[] holdTimes = {"1초","2초","3초","4초","5초","6초","7초","8초","9초","10초",
                        "15초","20초","30초","40초","50초","1분","2분","5분","10분","20분",
                        "30분","1시간","2시간","5시간"};
                            // The hold code is the label's index plus 48. "1초" gives '0', "10초"
                            // (index 9) gives '9', "15초" (index 10) gives ':', and the last label,
                            // at index 23, gives 'G'.
                            byte holdChar = (byte)(Array.IndexOf(holdTimes, strSubItem) + 48);
                            sdata += (
                                Encoding.ASCII.GetString(new byte[] { holdChar }));
                        }
                    }
                    else
                    {
                        strSubItem = listView1.Items[i].SubItems[7].Text;
                        if (strSubItem == "-")
                        {
                            sdata += "1";
                        }
                        else
                        {
                            // Repeat is encoded the same way, as count plus 48: "3" gives '3' and
                            // "12" gives '<'.
                            byte inttovar = (byte)(Convert.ToInt32(strSubItem) + 48);
                            sdata += (
                                Encoding.ASCII.GetString(new byte[] { inttovar }));
                        }
                    }
                }
                else
                {
                    // Outside sequence mode the last character is always "0", so the hold and
                    // repeat cells are not sent.
                    sdata += "0";
                }
            }
            // Each padding record is twelve characters, pattern "99" followed by zeros, which
            // matches the 2+2+4+2+1+1 width of a non-colour row.
            for(int i=0; i< appendNum; i++)
            {
                sdata += "990000000000";
            }
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(sdata);
                // ackCheckCompare holds the reply expected after this write. Each setting handler
                // below stores its own code, from "$OK14" to "$OK19", and only when the port was
                // open.
                ackCheckCompare = "$OK04";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.","DrasaNex Schedule");
            }
        }

        /// <summary>
        /// Previews the pattern named in tscBoxName as a video file. ':' and ' ' become '_', so
        /// "43: Rain" looks for "43__Rain.avi", and the first two characters are parsed into
        /// movie_num.
        /// </summary>
        private void toolStrip1_MouseHover(object sender, EventArgs e)
        {
            string name = tscBoxName.Text;
            name = name.Replace(":", "_");
            name = name.Replace(" ", "_");
            // A name that does not start with the two-digit pattern number has no video.
            if (name.Length < 2 || !int.TryParse(name.Substring(0, 2), out movie_num)) return;
            // A video is opened only when the number differs from the last one, so hovering again
            // over the same pattern does not restart it. prev_movie_num is updated before the
            // open, so after a failed open the same number is not tried again until another one
            // has been hovered.
            if (prev_movie_num != movie_num)
            {
                prev_movie_num = movie_num;
                string currentPath = @"C:\Program Files (x86)\DrasaNex\DrasaNex schedule\video\" + name + ".avi";
                try
                {
                    capture = CvCapture.FromFile(currentPath);
                    timerMoviePlay.Start();
                    // The interval is one frame in milliseconds: at 30 fps, 1/30*1000 = 33.3,
                    // which Convert.ToInt32 rounds to 33.
                    timerMoviePlay.Interval = Convert.ToInt32(1.0 / capture.Fps * 1000);
                    // The first frame is read into src and frameCount restarts at zero before the
                    // picture box is shown.
                    src = capture.QueryFrame();
                    frameCount = 0;
                    pboxIpl.Visible = true;
                }
                catch (Exception ee)
                {
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Choosing "512000" only counts. On the sixth such choice the counter passes 5, resets,
        /// and flips rbtCommunication between visible and hidden, with comm_disp_flag recording
        /// which state it is in.
        /// </summary>
        private void cboxBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxBaudrate.Text == "512000")
            {
                comm_disp_cnt++;
                if (comm_disp_cnt > 5)
                {
                    comm_disp_cnt = 0;
                    if (comm_disp_flag == true)
                    {
                        comm_disp_flag = false;
                        rbtCommunication.Visible = false;
                    }
                    else
                    {
                        comm_disp_flag = true;
                        rbtCommunication.Visible = true;
                    }
                }
            }
            // The box always returns to entry 6, so the chosen rate is never kept. Assigning
            // SelectedIndex raises this handler again whenever the index actually changes.
            cboxBaudrate.SelectedIndex = 6;
        }

        /// <summary>
        /// Sends "$PAT_SPEED:" plus the code at the combo's index, using the same table as
        /// lboxDn_Click: index 0 gives "18" and index 9 gives "09".
        /// </summary>
        private void cboxPatS_SelectedIndexChanged(object sender, EventArgs e)
        {
            var data_speed_array = new string[] { "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };
            string strCommand = "$PAT_SPEED:" + data_speed_array[cboxPatS.SelectedIndex];
            // The command is written to the console before the startMessageErrorProhibit check, so
            // it is logged even when it is not sent.
            Console.WriteLine(strCommand);
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK14";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.","DrasaNex Schedule");
            }
        }

        /// <summary>
        /// Caps the pattern number by output mode before sending: 170 for DMXRGB512, 339 for
        /// DMXRGB1024, 127 for DMXRGBW512 and 255 for DMXRGBW1024. Any other mode has no cap.
        /// </summary>
        private void cboxPatN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxOutMode.Text == "DMXRGB512")
            {
                // Assigning SelectedIndex here raises this handler again, and that nested call
                // runs with the capped index. The outer call then builds its command from the same
                // capped index.
                if (cboxPatN.SelectedIndex > 170) cboxPatN.SelectedIndex = 170;
            }
            else if (cboxOutMode.Text == "DMXRGB1024")
            {
                if (cboxPatN.SelectedIndex > 339) cboxPatN.SelectedIndex = 339;
            }
            else if (cboxOutMode.Text == "DMXRGBW512")
            {
                if (cboxPatN.SelectedIndex > 127) cboxPatN.SelectedIndex = 127;
            }
            else if (cboxOutMode.Text == "DMXRGBW1024")
            {
                if (cboxPatN.SelectedIndex > 255) cboxPatN.SelectedIndex = 255;
            }
            // The index is sent as three digits, so index 7 becomes "$PAT_NOP:007".
            string strCommand = "$PAT_NOP:" + cboxPatN.SelectedIndex.ToString("D3");
            Console.WriteLine(strCommand);
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK15";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxPatL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is sent as two digits, so index 4 becomes "$PAT_LENGTH:04".
            string strCommand = "$PAT_LENGTH:" + cboxPatL.SelectedIndex.ToString("D2");
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK16";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        /// <summary>
        /// Each of the three colour-correction combos sends all three current texts together, R
        /// then G then B, so the device gets the full triple after any one of them changes.
        /// </summary>
        private void cboxCorR_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCommand = "$RGB_COR:" + cboxCorR.Text + cboxCorG.Text + cboxCorB.Text;
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK17";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxCorG_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCommand = "$RGB_COR:" + cboxCorR.Text + cboxCorG.Text + cboxCorB.Text;
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK17";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxCorB_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCommand = "$RGB_COR:" + cboxCorR.Text + cboxCorG.Text + cboxCorB.Text;
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK17";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }


        private void chBoxWOff_CheckedChanged(object sender, EventArgs e)
        {
            string strCommand = "";
            // A checked box sends 1 and a cleared one sends 0, each with ack code "$OK18".
            if (chBoxWOff.Checked == true)
            {
                strCommand = "$RGBW_W_OFF:1";
            }
            else
            {
                strCommand = "$RGBW_W_OFF:0";
            }
            Console.WriteLine(strCommand);
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK18";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cBoxPatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode index is sent as two digits, so index 2 becomes "$PAT_MODE:02".
            string strCommand = "$PAT_MODE:" + cBoxPatMode.SelectedIndex.ToString("D2");
            Console.WriteLine(strCommand);
            if (startMessageErrorProhibit == true) return;
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK19";
            }
            else
            {
                MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void ezsign3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new Process and this fixed path are handed to fileLoadComProc, which does the
            // launching.
            string fileLoadCom = @"C:\Program Files (x86)\DrasaNex\ez-Sign3\ez-sign3.exe";
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            fileLoadComProc(p, fileLoadCom);
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true, that is, on
        /// an explicit Dispose call. The base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
