/*
 * Keeps the settings and schedule list of a lighting-controller window in a text file, launches
 * helper programs, and talks to the controller over a serial port. Each control change builds an
 * ASCII command starting with "$", writes it as one line while the port is open, and stores the
 * expected "$OKnn" reply in ackCheckCompare. MySerialReceived matches that reply or handles
 * "$FILE:" and "$PLAY:" reports, and timer1sec_Tick clears an unanswered ack after a few ticks.
 * While startMessageErrorProhibit is true, the change handlers send nothing and show no "not
 * connected" message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using OpenCvSharp.UserInterface;
using OpenCvSharp;
using OpenCvSharp.Extensions;  //  Bitmap

using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Media;
namespace MimeTor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes one value per line in a fixed sequence, and that sequence is the file layout:
        /// inserting or removing a line moves every value after it. Combo boxes are stored as
        /// SelectedIndex, so a box with nothing selected is written as "-1".
        /// </summary>
        private void FileSave(string strPathName)
        {
            if ( File.Exists( strFilePath ) )
                File.Delete( strPathName );

            // StreamWriter(path) creates the file, or overwrites it if it exists, and writes
            // UTF-8; nothing reaches disk reliably until Close below flushes it.
            StreamWriter cFile = new StreamWriter(strPathName);

            string c = ",";

            cFile.WriteLine(tscBoxName.SelectedIndex.ToString());
            cFile.WriteLine(tscboxSpeed.SelectedIndex.ToString());
            cFile.WriteLine(cboxOutMode.SelectedIndex.ToString());
            cFile.WriteLine(tscBoxLength.SelectedIndex.ToString());
            cFile.WriteLine(tscBoxAP.SelectedIndex.ToString());
            cFile.WriteLine(tscBoxHold.SelectedIndex.ToString());
            cFile.WriteLine(tscBoxRepeat.SelectedIndex.ToString());
            // The colour is stored as a signed 32-bit ARGB value; opaque red (0xFFFF0000), for
            // example, is written as -65536.
            cFile.WriteLine(pColor.ToArgb().ToString());
            cFile.WriteLine(tscboxNop.SelectedIndex.ToString());
            cFile.WriteLine(cboxRGBOrder.SelectedIndex.ToString());

            cFile.WriteLine(chboxGPSResetEn.Checked.ToString());
            // DateTime.ToString() without a format uses the current culture's date pattern, so
            // reading these lines back depends on parsing in a matching culture.
            cFile.WriteLine( dtimeGPSResetTime.Value.ToString());

            cFile.WriteLine(dateTimePickerTimeStart1.Value.ToString());
            cFile.WriteLine(dateTimePickerTimeEnd1.Value.ToString());
            cFile.WriteLine(cboxBright.SelectedIndex.ToString());
            cFile.WriteLine(cboxSpeed.SelectedIndex.ToString());
            // This line holds a single space, and the line after the port index holds "False";
            // they keep their places in the line sequence so later values stay on the same line
            // numbers.
            cFile.WriteLine(" ");
            cFile.WriteLine(cboxBaudrate.SelectedIndex.ToString());
            cFile.WriteLine(cboxComPort.SelectedIndex.ToString());
            cFile.WriteLine("False");

            //파일 저장
            cFile.WriteLine(lboxLoadFile.Items.Count);
            // Expiry year, month and day are written on one line as three numbers separated by
            // commas, for example "Y,M,D".
            cFile.WriteLine(expireYear.ToString() + c + expireMonth.ToString() + c + expireDate.ToString());
            // Each file name is followed by a comma, so two names a and b give "a,b," with a
            // trailing comma. Line breaks are removed so the whole list stays on one line of the
            // file.
            for (int i = 0; i < lboxLoadFile.Items.Count; i++)
            {
                string temp = lboxLoadFile.Items[i].ToString();
                temp = temp.Replace("\r", "");
                temp = temp.Replace("\n", "");
                temp = temp.Replace("\r\n", "");
                cFile.Write(temp + c);
            }
            cFile.WriteLine();

            // The five schedule-mode radio states are written as True/False words, for example
            // "False,True,False,False,False" when the time mode is checked.
            cFile.WriteLine(rbtSequence.Checked.ToString() + c + rbtTime.Checked.ToString() + c + rbtDayOfWeek.Checked.ToString() + c + rbtMonth.Checked.ToString() + c + rbtCommunication.Checked.ToString());
            cFile.WriteLine(dateTimePickerTimeStart.Value.ToString());
            cFile.WriteLine(dateTimePickerTimeInterval.Value.ToString());
            cFile.WriteLine(chboxOnOff.Checked.ToString());
            cFile.WriteLine(comm_disp_flag.ToString());
            cFile.WriteLine(cboxMode.SelectedIndex.ToString());

            // One ARGB back colour per list row, comma-terminated, written in the same row order
            // as the columns below.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                cFile.Write(listView1.Items[i].BackColor.ToArgb().ToString() + c);
            }
            cFile.WriteLine("");

            // The row count comes first, then columns 1 to 7, one column per line and one row
            // value per comma. Column 0 is not written. Cell text is not escaped, so a text
            // containing a comma would add an extra value to that line.
            cFile.WriteLine(listView1.Items.Count);
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[1].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[2].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[3].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[4].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[5].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[6].Text + c);
            }
            cFile.WriteLine("");
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                cFile.Write(listView1.Items[j].SubItems[7].Text + c);
            }
            cFile.WriteLine("");


            cFile.Close();

        }
        /// <summary>
        /// The chosen .lhc file replaces the current schedule: the list and loaded-file names are
        /// emptied, and then FileLoadAlldata refills them.
        /// </summary>
        private void lboxOpen_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = configPath;
            openFileDialog.FileName = "*.lhc";
            openFileDialog.Filter = "스케쥴 파일(*.lhc) | *.lhc ;";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string szFilePath = openFileDialog.FileName;

                // The flag stays set for the whole load, so any change handler that runs meanwhile
                // sends no command and shows no connection message. It is cleared only after
                // FileLoadAlldata returns.
                startMessageErrorProhibit = true;
                // ListView.Clear removes the columns as well as the items, not just the rows.
                listView1.Clear();
                lboxLoadFile.Items.Clear();
                FileLoadAlldata( szFilePath );
                startMessageErrorProhibit = false;
            }
        }

        /// <summary>
        /// Saves straight to strFilePath when that file already exists and confirms with a message.
        /// Otherwise it runs the Save As handler, which asks for a path.
        /// </summary>
        private void lboxSave_Click(object sender, EventArgs e)
        {
            if (new FileInfo(strFilePath).Exists == true)
            {
                FileSave( strFilePath );
                System.Windows.MessageBox.Show("파일이 저장완료되었습니다.", "DrasaNex Schedule");
            }
            else
                다른이름으로저장AToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// The chosen path becomes strFilePath, so later plain saves from lboxSave_Click write to
        /// it without asking again.
        /// </summary>
        private void 다른이름으로저장AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog.InitialDirectory = strFilePath;
            saveFileDialog.FileName = "*.lhc";
            saveFileDialog.Filter = "스케쥴 파일(*.lhc) | *.lhc ;";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                strFilePath = saveFileDialog.FileName;

                FileSave( strFilePath );
            }
        }

        private void mimeTorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.MessageBox.Show("Copyright 2020 DrasaNex co.ltd all rights reserved", "DrasaNex Schedule");
        }

        /// <summary>
        /// Each launcher menu item passes a fixed executable path to fileLoadComProc with a new
        /// Process object.
        /// </summary>
        private void 그림ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFile = @"C:\WINDOWS\system32\mspaint.exe";
            Process p = new Process();
            fileLoadComProc(p, strFile);
        }

        private void 워드WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFile = @"C:\Program Files\Microsoft Office\root\Office16\WINWORD.EXE";
            Process p = new Process();
            fileLoadComProc(p, strFile);
        }

        private void drasaNexProgrammerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFile = @"C:\Program Files (x86)\DrasaNex\DrasaNex schedule\maz sender\maz_sender.exe";
            Process p = new Process();
            fileLoadComProc(p, strFile);
        }
        private void mazeCFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFile = @"C:\Program Files (x86)\DrasaNex\DrasaNex schedule\mazeCF\mazeCF.exe";
            Process p = new Process();
            fileLoadComProc(p, strFile);
        }

        private void 파워포인트ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFile = @"C:\Program Files\Microsoft Office\root\Office16\POWERPNT.EXE";
            Process p = new Process();
            fileLoadComProc(p, strFile);
        }

        /// <summary>
        /// Starts the program only when the file exists at the given path; a missing file shows a
        /// message instead of throwing from Process.Start.
        /// </summary>
        private void fileLoadComProc(Process ps, string strFile)
        {
            ps.StartInfo.FileName = strFile;
            if (new FileInfo(strFile).Exists == true)
            {
                ps.Start();
            }
            else
                System.Windows.MessageBox.Show("파일이 경로가 틀리거나 존재하지 않습니다.", "DrasaNex Schedule");
        }


        /// <summary>
        /// Refreshes the clock label on every tick, tracks the serial port's open state and ages
        /// the pending ack. comportOneTime remembers the state seen on the previous tick, so the
        /// colour change and the port-list refresh run once per change rather than on every tick.
        /// </summary>
        private void timer1sec_Tick(object sender, EventArgs e)
        {
            labCurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            if (serialPort1 != null)
            {
                if (serialPort1.IsOpen)
                {
                    if ( comportOneTime == false )
                        btnRs232Connect.BackColor = Color.LightGreen;

                    comportOneTime = true;
                    // Mono never raises DataReceived: hand each waiting line to the handler here.
                    if (System.Type.GetType("Mono.Runtime") != null)
                        while (serialPort1.BytesToRead > 0) MySerialReceived(this, null);
                }
                else
                {
                    // A port found closed after being open is closed explicitly, and the port box
                    // is re-enabled and refilled so the user can pick a port again.
                    if ( comportOneTime == true)
                    {
                        btnRs232Connect.BackColor = Color.LightGray;
                        serialPort1.Close();
                        cboxComPort.Enabled = true;
                        cboxComPort.DataSource = SerialPort.GetPortNames();
                    }
                    comportOneTime = false;
                }
            }

            // A pending ack expires on the sixth tick after it was set: the counter reaches 1 to 5
            // on the next five ticks, and the pre-increment makes it 6 (> 5) on the sixth, which
            // empties ackCheckCompare. While nothing is pending the counter is held at 0, so each
            // new wait starts from zero.
            if (ackCheckCompare != "")
            {
                if (++ackCheckCompareRstCnt > 5)
                {
                    ackCheckCompareRstCnt = 0;
                    ackCheckCompare = "";
                }
            }
            else
                ackCheckCompareRstCnt = 0;

        }

        /// <summary>
        /// Each schedule radio button stores its mode in ScheduleMode and lets scheduleProc act on
        /// it.
        /// </summary>
        private void rbtSequence_MouseClick(object sender, MouseEventArgs e)
        {
            ScheduleMode = (int)enumDispSchedule.srbtSquence;
            
            scheduleProc();
        }

        private void rbtTime_MouseClick(object sender, MouseEventArgs e)
        {          
            ScheduleMode = (int)enumDispSchedule.srbtTime;
            
            scheduleProc();
        }

        private void rbtDayOfWeek_MouseClick(object sender, MouseEventArgs e)
        {
            ScheduleMode = (int)enumDispSchedule.srbtDayOfWeek;

            scheduleProc();
        }

        private void rbtMonth_MouseClick(object sender, MouseEventArgs e)
        {
            ScheduleMode = (int)enumDispSchedule.srbtMonth;

            scheduleProc();
        }

        private void rbtCommunication_MouseClick(object sender, MouseEventArgs e)
        {
            // The communication mode also resets movieCurrentNum to 0 before the mode is applied.
            movieCurrentNum = 0;
            
            ScheduleMode = (int)enumDispSchedule.srbtRs232;

            scheduleProc();
        }

        /// <summary>
        /// A new start time only re-times the list when the time schedule is active; other modes
        /// ignore it.
        /// </summary>
        private void dateTimePickerTimeStart_ValueChanged(object sender, EventArgs e)
        {
            if (rbtTime.Checked)
                schedule_retime();
        }

        private void dateTimePickerTimeInterval_ValueChanged(object sender, EventArgs e)
        {
            scheduleTimeInterval = dateTimePickerTimeInterval.Value;
            // The picker's time part is turned into seconds, for example 01:30:15 gives 3600 +
            // 1800 + 15 = 5415.
            scheduleIntervalSec = scheduleTimeInterval.Hour * 3600 + scheduleTimeInterval.Minute * 60 + scheduleTimeInterval.Second;
            // Anything over 7200 s is pulled back to 2:00:00. Only the time part of that DateTime
            // matters. Setting Value raises this handler again, which recomputes 7200 and re-times
            // the list before this call continues.
            if (scheduleIntervalSec > (2 * 60 * 60))	// 최대설정시간 2시간 .
                dateTimePickerTimeInterval.Value = new DateTime(2010, 1, 1, 2, 0, 0);

            if (rbtTime.Checked)
                schedule_retime();
        }

        private void comportInit()
        {
            cboxComPort.DataSource = SerialPort.GetPortNames();
        }

        /// <summary>
        /// Always closes, disposes and replaces serialPort1 before opening, so the DataReceived
        /// handler is attached once to the new object. The old port object is never subscribed
        /// twice.
        /// </summary>
        private void btnRs232Connect_Click(object sender, EventArgs e)
        {

            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }
            serialPort1.Dispose();
            serialPort1 = null;
            serialPort1 = new SerialPort();

            if (serialPort1.IsOpen == false)
            {
                try
                {
                    serialPort1.PortName = cboxComPort.Text;
                    // With nothing selected, Convert.ToInt32(null) gives 0, and BaudRate rejects 0
                    // with an exception that the catch below turns into a message.
                    serialPort1.BaudRate = Convert.ToInt32(cboxBaudrate.SelectedItem);
                    serialPort1.DataBits = 8;
                    serialPort1.StopBits = StopBits.One;
                    serialPort1.Parity = Parity.None;
                    serialPort1.ReadTimeout = 500; // a line still on its way does not hold the form
                    serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                    serialPort1.Open();
                    // The port box stays disabled while the port is open; timer1sec_Tick enables
                    // it again once it finds the port closed.
                    cboxComPort.Enabled = false;
                }
                catch (Exception)
                {
                    System.Windows.MessageBox.Show("포트가 비정상적 이거나 없습니다.", "DrasaNex Schedule");
                }

            }
            else
            {
                System.Windows.MessageBox.Show("포트 이미 열려 있음.", "DrasaNex Schedule");
            }
        }
        //시리얼 데이터가 수신되면 호출되는 부분
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //멀티 스레딩 문제로 인해서 이벤트 핸들러가 폼 스레드와 동기화가 필요함.
            try
            {
                // Invoke blocks this serial thread until MySerialReceived has finished on the
                // form's thread.
                this.Invoke(new EventHandler(MySerialReceived));
            }
            catch (Exception)
            {
                // If Invoke fails, for example because the form's handle no longer exists, the
                // handler runs directly on the serial thread.
                MySerialReceived(this, null);
            }
        }
        /// <summary>
        /// Reads one line (up to the port's NewLine) and handles three kinds of reply: "$OKnn"
        /// acks, "$FILE:" lists and "$PLAY:" reports. If the device ends lines with CR LF, the CR
        /// stays at the end of str and of its last field.
        /// </summary>
        private void MySerialReceived(object s, EventArgs e)
        {
            //시리얼 포트 데이터 읽기
            string str;
            try { str = serialPort1.ReadLine(); }
            catch (TimeoutException) { return; } // no newline yet
            int l;
            //PC 프로그램으로 데이터를 받아옴.
            l = str.LastIndexOf("$OK");
            if ( l >= 0 )
            {
                try
                {
                    // The two characters after "$OK" are the code; for "$OK12" this gives "12". A
                    // line that ends right after "$OK" makes Substring throw, and the reply is
                    // dropped.
                    string ackCode = str.Substring(l+3, 2);
                    // The two-digit code after "$OK" is compared with the code of the command
                    // still waiting for an ack ("$OKnn"). When nothing is pending, ackCheckCompare
                    // is empty and Substring throws. The empty catch below then drops the reply
                    // without a message.
                    string pendingAckCode = ackCheckCompare.Substring(3, 2);
                    if (ackCode == pendingAckCode)
                    {
                        System.Windows.MessageBox.Show("전송 되었습니다.", "DrasaNex Schedule");
                        ackCheckCompare = "";
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The first six characters choose the reply type; a line shorter than six
                    // characters throws and is ignored by the outer catch.
                    string replyHead = str.Substring(0, 6);

                    if (replyHead == "$FILE:")
                    {
                        int fileCount = 0;
                        l = str.LastIndexOf("$FILE:");
                        if (l >= 0)
                        {
                            // The two digits after "$FILE:" must be numeric, or Convert throws and
                            // the outer catch leaves the list unchanged.
                            int iNumRcv = Convert.ToInt32(str.Substring(l+6, 2));
                            // fields[0] is the header, and each later field becomes one list
                            // entry. "$FILE:02,x,y" fills x and y and reports 2, a trailing comma
                            // adds one empty entry, and a line without names reports 0.
                            string[] fields = str.Split(',');
                            lboxLoadFile.Items.Clear();
                            for (int i = 1; i < fields.Length; i++)
                            {
                                lboxLoadFile.Items.Add(fields[i]);
                                fileCount = i;
                            }
                        }

                        System.Windows.MessageBox.Show(fileCount.ToString() + "개 파일을 읽었습니다.",
                                       "DrasaNex Schedule");
                    }
                    else if (replyHead == "$PLAY:")  // $Play:스케줄모드 파일번호
                    {
                        try
                        {
                            // Layout after "$PLAY:" is two mode digits, two number digits, then
                            // the clip text. "$PLAY:0103abc", for example, gives mode "01", number
                            // "03" and text "abc".
                            string strPlayData = str.Remove(0, 6);
                            string strRcvMode = strPlayData.Substring(0, 2);  // 스케줄모드
                            string strRcvNum = strPlayData.Substring(2, 2);    // 파일번호
                            strPlayData = strPlayData.Remove(0, 4);

                            if (strRcvMode == "05")
                            {
                                strRcvMode = "스케줄 순차 ";
                                int iRcvNum = Convert.ToInt32(strRcvNum);
                                strRcvNum = iRcvNum.ToString() + "번";
                            }
                            else if (strRcvMode == "01")
                            {
                                strRcvMode = "스케쥴 시간 ";
                                int iRcvNum = Convert.ToInt32(strRcvNum);
                                // In time mode the number indexes listView1, and the label adds
                                // that row's column 0. A number past the last row throws, and the
                                // inner catch leaves the label as it was.
                                strRcvNum = iRcvNum.ToString() + "번" +  " " + listView1.Items[iRcvNum].SubItems[0].Text;
                            }
                            else if (strRcvMode == "02")
                            {
                                strRcvMode = "스케쥴 요일 ";
                                int iRcvNum = Convert.ToInt32(strRcvNum);
                                string[] strDayofWeek = new string[7] { "월요일", "화요일", "수요일", "목요일", "금요일", "토요일", "일요일" };
                                // In day-of-week mode the number is a 0-based index into the seven
                                // day names; a value outside 0 to 6 throws, and the label is not
                                // changed.
                                strRcvNum = strDayofWeek[iRcvNum];
                            }
                            else if (strRcvMode == "03")
                            {
                                strRcvMode = "스케쥴 달 ";
                                // Months arrive 0-based and are shown 1-based, so "00" is shown as
                                // 1.
                                int iRcvNum = Convert.ToInt32(strRcvNum)+1;
                                strRcvNum = iRcvNum.ToString() + "월";
                            }
                            else if (strRcvMode == "06")
                            {
                                strRcvMode = "스케줄 통신 ";
                                int iRcvNum = Convert.ToInt32(strRcvNum);
                                strRcvNum = iRcvNum.ToString() + "번";
                            }
                            else if (strRcvMode == "04")
                            {
                                strRcvMode = "즉시전송 ";
                                int iRcvNum = Convert.ToInt32(strRcvNum);
                                // In immediate-send mode the number is parsed but not shown.
                                strRcvNum = "";
                            }

                            // A mode code matched by none of the branches is shown as its raw two
                            // digits, followed by the raw number digits.
                            if (strPlayData.StartsWith("No data"))
                            {
                                labReadFileName.Text = strRcvMode + strRcvNum + " 영상이 없습니다.";
                            }
                            else
                            {
                                labReadFileName.Text = strRcvMode + strRcvNum + " " + strPlayData;
                            }
                        }
                        catch
                        {

                        }

                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Closes only an open port; timer1sec_Tick then notices the closed port and restores the
        /// button colour and the port box.
        /// </summary>
        private void btnRs232Cancel_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Close();
            }
        }

        /// <summary>
        /// The port list is refilled on every click, so ports added since start-up appear.
        /// </summary>
        private void cboxComPort_MouseClick(object sender, MouseEventArgs e)
        {
            cboxComPort.DataSource = SerialPort.GetPortNames();
        }

        private void 취소ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            serialPort1.Close();
        }

        private void 연결ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRs232Connect_Click(this, null);
        }

        /// <summary>
        /// The dialog opens on the current pColor. On OK both pColor and the button colour change,
        /// and btnColorSend_Click reads the button's colour.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = pColor;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pColor = dlg.Color;
                btnColor.BackColor = dlg.Color;
            }
        }

        private void lboxUp_Click(object sender, EventArgs e)
        {
            // Asks the device for its file list; the answer arrives as a "$FILE:" line in
            // MySerialReceived. No ack is registered for this request.
            string strCommand = "$FILE:";

            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
            }
            else
                System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");

        }
        /// <summary>
        /// Turns a byte into two characters by adding 0x30 ('0') to each nibble, so 10 to 15 become
        /// ':' to '?'. For example, 90 (0x5A) gives "5:". The callers pass colour components, which
        /// are 0 to 255.
        /// </summary>
        private string int2ascii(int data)
        {
            int Mb = (data >> 4) + 0x30;
            int Lb = (data & 0xf) + 0x30;
            byte u8Mb = (byte)Mb;
            byte u8Lb = (byte)Lb;

            string printString;
            printString = System.Text.Encoding.ASCII.GetString(new byte[] { u8Mb });
            printString += System.Text.Encoding.ASCII.GetString(new byte[] { u8Lb });

            return printString;
        }

        /// <summary>
        /// Builds the 12-character pattern field: index (2), speed (2), points (4), length (2), AP
        /// and a trailing "0". Index 3, speed index 0, points index 170, length index 4 and AP 1
        /// give "03" + "18" + "0171" + "05" + "1" + "0".
        /// </summary>
        private string scheduleConvert(int index, int inSpeed, int inNop, int inLength, int inAP)
        {

            string convIndex = Convert.ToString(index, 10);
            int iConvIndex = int.Parse(convIndex);
            // The Convert/Parse round trip keeps the same number; only the D2 padding matters, so
            // 3 becomes "03".
            convIndex = iConvIndex.ToString("D2");

            string[] szspeed = new string[19] { "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };
            // The speed table runs backwards, so index 0 sends "18" and index 18 sends "00". An
            // index outside 0 to 18 throws IndexOutOfRangeException.
            string convSpeed = szspeed[inSpeed];

            string convNop = Convert.ToString(inNop + 1, 10);
            int iConvNop = int.Parse(convNop);
            // Point indexes are 0-based in the box, so index 170 is sent as count 171, padded to
            // "0171".
            convNop = iConvNop.ToString("D4");

            string convLength = Convert.ToString(inLength + 1, 10);
            int iConvLength = int.Parse(convLength);
            convLength = iConvLength.ToString("D2");

            // AP is written without padding: one digit for 0 to 9, so a larger index would shift
            // the field widths.
            string convAP = Convert.ToString(inAP, 10);

            return convIndex + convSpeed + convNop + convLength + convAP + "0";   //delay
        }

        //현재 색 전송.
        private void btnColorSend_Click(object sender, EventArgs e)
        {

            // Sends the colour as "$RIGHT_NOW:42", then R, "00", G, B and "00", each colour
            // written as two int2ascii characters. White (255,255,255) becomes "??" for each
            // component.
            string strCommand = "$RIGHT_NOW:42" + int2ascii(btnColor.BackColor.R) + "00" + int2ascii(btnColor.BackColor.G) + int2ascii(btnColor.BackColor.B) + "00";
            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK00";
            }
            else
                System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");

        }
        private void tsbtnRightNowDn_Click(object sender, EventArgs e)
        {
            try
            {
                //패턴 데이터를 가지고 있다가 바로 전송.

                string strCommand;

                // Any unselected or out-of-table index makes scheduleConvert throw, and the catch
                // below reports it as a bad setting.
                string scheduleParam = scheduleConvert(tscBoxName.SelectedIndex, tscboxSpeed.SelectedIndex, tscboxNop.SelectedIndex,
                                                tscBoxLength.SelectedIndex, tscBoxAP.SelectedIndex);


                strCommand = "$RIGHT_NOW:" + scheduleParam;

                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK00";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");

            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("초기값 세팅이 잘못되었습니다.", "DrasaNex Schedule");
            }
        }

        private void btnSettingSend_Click(object sender, EventArgs e)
        {
            // Sends every device setting as a single "$SETALL:" line and waits for "$OK12".
            string[] szspeed = new string[19] { "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };
            string[] szBrightness = new string[] { "31", "30", "29", "28", "27", "26", "25", "24", "23", "22", "21", "20", "19", "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };

            string strCommand;

            // The "D2" format only pads short values, so the year stays four digits and the
            // timestamp is 14 characters (yyyyMMddHHmmss).
            strCommand = "$SETALL:" + DateTime.Now.Year.ToString("D2") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") +
                                        DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2");
            // Brightness and speed use the reversed tables: brightness index 0 sends "31" and
            // speed index 0 sends "18".
            strCommand += szBrightness[cboxBright.SelectedIndex];
            strCommand += szspeed[cboxSpeed.SelectedIndex];

            DateTime dtOnTime = dateTimePickerTimeStart1.Value;
            DateTime dtOffTime = dateTimePickerTimeEnd1.Value;
            string szOnOff = "";
            if (chboxOnOff.Checked == true)
                szOnOff = "1";
            else
                szOnOff = "0";
            // On/off block: the flag, then on-time HHmm and off-time HHmm. Enabled, 18:30 on and
            // 06:00 off give "118300600".
            strCommand += szOnOff + dtOnTime.Hour.ToString("D2") + dtOnTime.Minute.ToString("D2") + dtOffTime.Hour.ToString("D2") + dtOffTime.Minute.ToString("D2");
            strCommand += "0";   //rfu


            string szGpsEn = "";
            if (chboxGPSResetEn.Checked == true)
                szGpsEn = "1";
            else
                szGpsEn = "0";

            DateTime dtGPSresetTime = dtimeGPSResetTime.Value;

            strCommand += szGpsEn + dtGPSresetTime.Hour.ToString("D2") + dtGPSresetTime.Minute.ToString("D2");


            // These three indexes are appended as plain numbers, one digit each for indexes 0 to
            // 9.
            strCommand += cboxOutMode.SelectedIndex.ToString();
            strCommand += cboxRGBOrder.SelectedIndex.ToString();
            strCommand += cboxMode.SelectedIndex.ToString();

            if (serialPort1.IsOpen == true)
            {
                serialPort1.WriteLine(strCommand);
                ackCheckCompare = "$OK12";
            }
            else
                System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
        }

        /// <summary>
        /// Maps the output-mode text to the largest point count offered; any text not listed,
        /// including an empty one, gets 171, the same as DMXRGB512.
        /// </summary>
        private int nopNumCalculation()
        {
            int nopNum = 0;
            if (cboxOutMode.Text == "DMXRGB512")
            {
                nopNum = 171;
            }
            else if (cboxOutMode.Text == "DMXRGB1024")
            {
                nopNum = 340;
            }
            else if (cboxOutMode.Text == "DMXRGBW512")
            {
                nopNum = 128;
            }
            else if (cboxOutMode.Text == "DMXRGBW1024")
            {
                nopNum = 256;
            }
            else if (cboxOutMode.Text == "WS28XX")
            {
                nopNum = 512;
            }
            else if (cboxOutMode.Text == "LDT8Bit")
            {
                nopNum = 512;
            }
            else if (cboxOutMode.Text == "LDT12Bit")
            {
                nopNum = 512;
            }
            else
            {
                nopNum = 171;
            }
            return nopNum;
        }
        /// <summary>
        /// Refills both point boxes with "1" up to the mode's maximum and selects the maximum only
        /// in tscboxNop. WS28XX, for example, gives 512 entries with "512" selected.
        /// </summary>
        private void reNop()
        {
            tscboxNop.Items.Clear();
            tsc2Nop.Items.Clear();
            int nopNum = nopNumCalculation();

            for (int i = 1; i < nopNum + 1; i++)
            {
                tscboxNop.Items.Add(i.ToString());
                tsc2Nop.Items.Add(i.ToString());
            }

            tscboxNop.SelectedIndex = nopNum - 1;

        }
        private void cboxOutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The point list is rebuilt before the send check, so it follows the new mode even
            // while sending is suppressed during a file load.
            reNop();
            
            string strCommand = "$OUTMODE:" + cboxOutMode.SelectedIndex.ToString();
            if ( startMessageErrorProhibit == false ) { 
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK10";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxRGBOrder_SelectedIndexChanged(object sender, EventArgs e)
        {

            string strCommand = "$ORDER:" + cboxRGBOrder.SelectedIndex.ToString();
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK11";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxBright_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] szBrightness = new string[] { "31", "30", "29", "28", "27", "26", "25", "24", "23", "22", "21", "20", "19", "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };

            // The three colour-correction boxes follow brightness in the opposite direction:
            // brightness index 0 (sent as "31") selects index 31 in each of them.
            cboxCorR.SelectedIndex = 31 - cboxBright.SelectedIndex;
            cboxCorG.SelectedIndex = 31 - cboxBright.SelectedIndex;
            cboxCorB.SelectedIndex = 31 - cboxBright.SelectedIndex;

            Console.WriteLine(31 - cboxBright.SelectedIndex);

            string strCommand;
            strCommand = "$BRIGHT:" + szBrightness[cboxBright.SelectedIndex];

            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK05";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] szspeed = new string[19] { "18", "17", "16", "15", "14", "13", "12", "11", "10", "09", "08", "07", "06", "05", "04", "03", "02", "01", "00" };


            string strCommand = "$SPEED:" + szspeed[cboxSpeed.SelectedIndex];
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK06";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void cboxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode indexes 0 to 9 are sent as two digits; any other index throws on the array
            // lookup.
            string[] szMode = new string[10] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09" };

            string strCommand = "$SMODE:" + szMode[cboxMode.SelectedIndex];

            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK13";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        /// <summary>
        /// Changing the on or off time, the on/off check box, or pressing the time button each
        /// resends the clock and the on/off window.
        /// </summary>
        private void dateTimePickerTimeEnd1_ValueChanged(object sender, EventArgs e)
        {
            currentTimeOnOffTimeSend();
        }

        private void dateTimePickerTimeStart1_ValueChanged(object sender, EventArgs e)
        {
            currentTimeOnOffTimeSend();
        }

        private void chboxOnOff_CheckedChanged(object sender, EventArgs e)
        {
            currentTimeOnOffTimeSend();
        }

        private void btnTimeSend_Click(object sender, EventArgs e)
        {
            currentTimeOnOffTimeSend();
        }

        private void dtimeGPSResetTime_ValueChanged(object sender, EventArgs e)
        {
            string szGpsEn = "";
            if (chboxGPSResetEn.Checked == true)
                szGpsEn = "1";
            else
                szGpsEn = "0";

            DateTime dtGPSresetTime = dtimeGPSResetTime.Value;

            // For example, enabled with reset at 03:05 sends "$GPS:10305".
            string strCommand = "$GPS:" + szGpsEn + dtGPSresetTime.Hour.ToString("D2") + dtGPSresetTime.Minute.ToString("D2"); //GPS:1/0+12:00(시간) 0~23, 0~59 

            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK09";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        /// <summary>
        /// Sends the same "$GPS:" command as the time picker, so the flag and the time always
        /// travel together.
        /// </summary>
        private void chboxGPSResetEn_CheckedChanged(object sender, EventArgs e)
        {
            string szGpsEn = "";
            if (chboxGPSResetEn.Checked == true)
                szGpsEn = "1";
            else
                szGpsEn = "0";

            DateTime dtGPSresetTime = dtimeGPSResetTime.Value;

            string strCommand = "$GPS:" + szGpsEn + dtGPSresetTime.Hour.ToString("D2") + dtGPSresetTime.Minute.ToString("D2"); //GPS:1/0+12:00(시간) 0~23, 0~59

            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK09";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void rbtModeNormal_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being cleared and the one being checked;
            // this guard lets only the newly checked button send.
            if (!rbtModeNormal.Checked) return; // the other button sends the new mode

            string strCommand = "$MODE:0";
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK08";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void rbtModeSensor_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbtModeSensor.Checked) return; // the other button sends the new mode

            string strCommand = "$MODE:1";
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK08";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void rbtModeWireless_CheckedChanged(object sender, EventArgs e)
        {

            // All three mode buttons wait for the same ack code, "$OK08".
            string strCommand = "$MODE:2";
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                    ackCheckCompare = "$OK08";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }
        /// <summary>
        /// Sends two lines back to back, the current time as "$TIME:yyyyMMddHHmmss" and then
        /// "$ONOFF:" with the flag and both HHmm times. Only the second line's ack, "$OK07", is
        /// awaited, and no ack is registered for the time line.
        /// </summary>
        private void currentTimeOnOffTimeSend()
        {
            string strCommand = "$TIME:" + DateTime.Now.Year.ToString("D2") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") +
                                        DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2");


            string szOnOff = "";
            if (chboxOnOff.Checked == true)
                szOnOff = "1";
            else
                szOnOff = "0";


            DateTime dtOnTime = dateTimePickerTimeStart1.Value;
            DateTime dtOffTime = dateTimePickerTimeEnd1.Value;
            string strCommand2 = "$ONOFF:" + szOnOff + dtOnTime.Hour.ToString("D2") + dtOnTime.Minute.ToString("D2") + dtOffTime.Hour.ToString("D2") + dtOffTime.Minute.ToString("D2");
            if (startMessageErrorProhibit == false)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand);
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");

                if (serialPort1.IsOpen == true)
                {
                    serialPort1.WriteLine(strCommand2);
                    ackCheckCompare = "$OK07";
                }
                else
                    System.Windows.MessageBox.Show("RS232연결이 되지 않았습니다.", "DrasaNex Schedule");
            }
        }

        private void tsbtnScheduleReg_Click(object sender, EventArgs e)
        {
            // The entry is refused once the list reaches maxScheduleNum.
            if (listView1.Items.Count >= maxScheduleNum)
            {
                System.Windows.MessageBox.Show("최대 " + maxScheduleNum.ToString() + "개까지 가능합니다.", "DrasaNex Schedule");
                return;
            }

            // patternStatus decides which parameters this pattern uses. Status 0 keeps only name,
            // points and hold, and each higher status adds speed, then length, then AP. Unused
            // columns hold "-".
            if (patternStatus[tscBoxName.SelectedIndex] == (int)enumDisableOption.nopHold)
            {
                // Columns are: 0 (filled in later), name, speed, points, length, AP, hold, and a
                // last "-". FileSave stores columns 1 to 7 in this same order.
                ListViewItem item = new ListViewItem(new string[] { "-", tscBoxName.Text, "-", tscboxNop.Text, "-", "-", tscBoxHold.Text, "-" });
                listView1.Items.Add(item);
            }
            else if (patternStatus[tscBoxName.SelectedIndex] == (int)enumDisableOption.nopSpeedRepeat)
            {
                ListViewItem item = new ListViewItem(new string[] { "-", tscBoxName.Text, tscboxSpeed.Text, tscboxNop.Text, "-", "-", tscBoxHold.Text, "-" });
                listView1.Items.Add(item);
            }
            else if (patternStatus[tscBoxName.SelectedIndex] == (int)enumDisableOption.nopSpeedLengthRepeat)
            {
                ListViewItem item = new ListViewItem(new string[] { "-", tscBoxName.Text, tscboxSpeed.Text, tscboxNop.Text, tscBoxLength.Text, "-", tscBoxHold.Text, "-" }); 
                listView1.Items.Add(item);
            }
            else if (patternStatus[tscBoxName.SelectedIndex] == (int)enumDisableOption.nopSpeedLengthAPReaepat)
            {
                ListViewItem item = new ListViewItem(new string[] { "-", tscBoxName.Text, tscboxSpeed.Text, tscboxNop.Text, tscBoxLength.Text, tscBoxAP.Text, tscBoxHold.Text, "-" });
                listView1.Items.Add(item);
            }


            // After a row is added, the routine for the checked schedule mode recomputes the list.
            // With no mode checked, the new row keeps "-" in column 0.
            if (rbtSequence.Checked)
                schedule_renumber();
            else if (rbtTime.Checked)
                schedule_retime();
            else if (rbtDayOfWeek.Checked)
                schedule_reDayOfWeek();
            else if (rbtMonth.Checked)
                schedule_remonth();
            else if (rbtCommunication.Checked)
                schedule_srbtRs232();


        }

    }
}
