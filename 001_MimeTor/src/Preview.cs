/*
 * Plays back a MAZ frame file in a separate PlayMaz window, with a pattern file supplying the port
 * layout. fileHeaderRead opens the file, checks a 20-byte little-endian header and resizes the
 * shared buffer to one frame of mazOneFrameNum*3 bytes. While timerStart is set, each tick of the
 * WinForms timer hands that buffer to PlayMaz and reads the next frame into it. The flags
 * timerStart, playStatus and pauseStatus together encode stopped, playing and paused, and the
 * progress bar serves as both frame counter and seek control. The speed and zoom buttons rescale
 * the timer interval and the PlayMaz window size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace MimeTor
{
    public class Preview : System.Windows.Forms.Form
    {
        public Preview()
        {

            InitializeComponent();

        }
        /// <summary>
        /// Size of the fixed MAZ header, so frame data starts at this byte offset. The same value
        /// also caps the speed counter and the zoom factor at 20.
        /// </summary>
        private const int MAZ_HEADER_SIZE = 20;
        private void Preview_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            labPatDisp.Text = "현재 작업 패턴";
            patAttrDisp("");
            // 타이머 초기화
            TimerFrameForSec = new System.Windows.Forms.Timer();
            // The timer ticks every 10 ms from load on, but ticks do nothing until timerStart is
            // set; fileHeaderRead later replaces the interval with 1000/FPS.
            TimerFrameForSec.Interval = 10;
            TimerFrameForSec.Start();
            TimerFrameForSec.Tick += TimerFrameForSec_Tick;

            //SM_CYCAPTION 상수는 시스템 메트릭스에서 캡션 바의 높이를 나타내는 인덱스입니다. 이 상수는 User32 라이브러리를 통해 사용할 수 있으며, GetSystemMetrics 함수의 인덱스로 사용됩니다.
            windowsTitleBarSize = GetSystemMetrics(SM_CYCAPTION)*2;
            //버튼 툴팁
            toolTip1 = new ToolTip();

            toolTip1.SetToolTip(btnMazLoad, "MAZ(결과파일)를 불러옵니다.");
            toolTip1.SetToolTip(btnPatLoad, "패턴 파일을 불러옵니다.");
            toolTip1.SetToolTip(btnPlay,"미리보기를 실행합니다.");
            toolTip1.SetToolTip(btnStop, "정지합니다.");
            toolTip1.SetToolTip(btnPause, "잠시 멈춥니다.");
            toolTip1.SetToolTip(btnSpeedDown, "재생속도를 내립니다.");
            toolTip1.SetToolTip(btnSpeedUp, "재생 속도를 올립니다.");
            toolTip1.SetToolTip(btnScreenSmall, "미리보기 화면을 축소 합니다.");
            toolTip1.SetToolTip(btnScreenBig, "미리보기 화면을 확대 합니다.");

            // Clicking the bar seeks, and the hand cursor shows that it can be clicked.
            progressBar1.MouseDown += progressBar1_MouseDown;
            progressBar1.Cursor = Cursors.Hand;




        }
        /// <summary>
        /// Maps the click's X position linearly onto 0..Maximum, then seeks there. For example,
        /// X=283 on a 567-pixel bar with Maximum 1000 gives round(499.1)=499. The guards skip
        /// clicks before a frame buffer exists or when the bar has no range.
        /// </summary>
        private void progressBar1_MouseDown(object sender, MouseEventArgs e)
        {
            // Guard: need file + buffer + valid max
            if (fs == null || buffer == null || buffer.Length == 0) return;
            if (progressBar1.Maximum <= 0) return;

            // Convert mouse X to value proportionally
            int newValue = (int)Math.Round((double)e.X / progressBar1.ClientSize.Width * progressBar1.Maximum);
            // Clamping keeps ProgressBar.Value inside its range, since an out-of-range value
            // throws ArgumentOutOfRangeException.
            if (newValue < 0) newValue = 0;
            if (newValue > progressBar1.Maximum) newValue = progressBar1.Maximum;

            // Seek and update UI/state
            SeekToFrame(newValue);
        }
        /// <summary>
        /// Frames are stored back to back after the header, so frame N starts at 20 + N * frame
        /// size. With 100 numbers per frame (300 bytes), frame 5 starts at 20 + 1500 = 1520. The
        /// frame is read at once and passed to the player with OneFrameStart set.
        /// </summary>
        private void SeekToFrame(int targetFrameValue)
        {
            long bufferSize = buffer.Length;
            long pos = MAZ_HEADER_SIZE + targetFrameValue * bufferSize;

            if (pos < MAZ_HEADER_SIZE) pos = MAZ_HEADER_SIZE;
            // Clamping to the file length means a seek past the end reads zero bytes instead of
            // failing.
            if (pos > fs.Length) pos = fs.Length;

            // Pause playback while seeking
            bool wasRunning = timerStart;
            timerStart = false;

            // Seek & read current frame into play
            fs.Position = pos;
            progressBar1.Value = targetFrameValue;
            lblProCen.Text = progressBar1.Value.ToString();
            // Holds the number of frames still to play, which the tick handler counts down to
            // decide when playback ends.
            mazAllframe = progressBar1.Maximum - progressBar1.Value;

            bytesRead = fs.Read(buffer, 0, buffer.Length);
            play.buffer = buffer;
            play.OneFrameStart = true;

            // Resume if it was playing
            timerStart = wasRunning;
        }
        private int test = 0;
        /// <summary>
        /// On each tick while playing, this counts down the remaining frames and passes the current
        /// buffer to PlayMaz with OneFrameStart set. It then reads the next frame into the same
        /// buffer and advances the bar by one. Once the count reaches zero, both running flags are
        /// cleared, so later ticks skip the block.
        /// </summary>
        private void TimerFrameForSec_Tick(object sender, EventArgs e)
        {
            if (timerStart)
            {
                if (mazAllframe <= 0)
                {
                    timerStart = false;
                    playStatus = false;

                }
                mazAllframe--;
                play.buffer = buffer;
                play.OneFrameStart = true;
                bytesRead = fs.Read(buffer, 0, buffer.Length);


                // This guard keeps Value within Maximum, because setting it higher throws.
                if (progressBar1.Maximum > progressBar1.Value)
                {

                    progressBar1.Value += 1;
                }
                lblProCen.Text = progressBar1.Value.ToString();

            }



        }
        /// <summary>
        /// timerStart gates the tick handler. playStatus marks that a playback session exists, and
        /// pauseStatus marks a pause made with the Pause button, so that Play resumes instead of
        /// restarting.
        /// </summary>
        bool timerStart = false;
        bool playStatus = false;
        bool pauseStatus = false;
        int cnt = 0;


        /// <summary>
        /// This only reads the header. Playback starts in btnPlay_Click, which reopens the same
        /// path.
        /// </summary>
        private void btnMazLoad_Click(object sender, EventArgs e)
        {
            // OpenFileDialog를 사용하여 .maz 파일 선택
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Maz 파일 (*.maz)|*.maz|모든 파일 (*.*)|*.*";
            openFileDialog.Title = "Maz 파일 열기";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // 선택한 파일 경로
                mazFilePath = openFileDialog.FileName;
                labMazDisp.Text = mazFilePath;
                // 파일 처리
                fileHeaderRead(mazFilePath);



            }
        }
        /// <summary>
        /// Port layout from the last pattern file, passed to each PlayMaz instance; it stays null
        /// unless a pattern is loaded or the property is set from outside.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<Form1.Location>> ListPortOrg { get; set; }
        /// <summary>
        /// Opens the MAZ file, reads the 20-byte header and checks its first four bytes against
        /// mazStartCode. On a mismatch it returns with buffer still 20 bytes long, which is how
        /// btnPlay_Click detects the failure. Otherwise it fills the maz* fields, sets the timer
        /// interval to 1000/FPS (30 FPS gives 33 ms by integer division), sizes buffer for one
        /// frame, and resets the progress bar and labels.
        /// </summary>
        private void fileHeaderRead(string mazFilePath)
        {

            // 파일 스트림 열기 (the previous file is closed first)
            fs?.Close();
            fs = new FileStream(mazFilePath, FileMode.Open, FileAccess.Read);

            // 헤더 크기의 버퍼 생성
            int bufferSize = MAZ_HEADER_SIZE;
            buffer = new byte[bufferSize];

            // 파일에서 데이터를 버퍼로 읽기
            bytesRead = fs.Read(buffer, 0, buffer.Length);

            if (mazStartCode != byte_to_int(0, 1, 2, 3, buffer))
            {
                MessageBox.Show("정상적이지 않는 MAZ파일 인 것 같습니다.");
                return;
            }
            // Header layout, little-endian: bytes 0-3 start code, 4-7 frame count, 8-11 numbers
            // per frame, 12 FPS, 13 mazMovieImage, 14-15 width, 16-17 height, 18-19 reserved.
            mazAllframe = byte_to_int(4, 5, 6, 7, this.buffer);
            mazOneFrameNum = byte_to_int(8, 9, 10, 11, this.buffer);
            mazFramePerSec = byte_to_int(12, this.buffer);
            mazMovieImage = byte_to_int(13, this.buffer);
            mazWidth = byte_to_int(14, 15, this.buffer);
            mazHeight = byte_to_int(16, 17, this.buffer);
            mazReserved = byte_to_int(18, 19, this.buffer);
            // A zero FPS byte makes this integer division throw DivideByZeroException.
            TimerFrameForSec.Interval = 1000 / mazFramePerSec;


            // Three bytes per number per frame. Because this is a multiple of 3, it can never
            // equal MAZ_HEADER_SIZE, which keeps the failure check in btnPlay_Click unambiguous.
            buffer = new byte[mazOneFrameNum * 3];
            Console.WriteLine("bytesRead:" + bytesRead.ToString());//20





            progressBar1.Maximum = mazAllframe;
            progressBar1.Value = 0;
            lblProCen.BackColor = Color.Transparent;
            lblProHigh.Text = progressBar1.Maximum.ToString();
            lblProLow.Text = "0";
            labMazAttr.Text = "X:" + mazWidth.ToString() + " Y:" + mazHeight.ToString();
            labMazAttr.Text = $"넓이:{mazWidth.ToString()} 높이:{mazHeight.ToString()} 총프레임:{mazAllframe.ToString()} FPS:{mazFramePerSec.ToString()} 총번호수:{mazOneFrameNum.ToString()}";
            // Resets the speed counter to 10, the 100% step used by lbldisp.
            fpsValueAdjCnt = 10;
            lbtSpeed.Text = "(FPS:" + mazFramePerSec.ToString() + ")";
        }
        /// <summary>
        /// Expected value of header bytes 0-3 when read little-endian.
        /// </summary>
        int mazStartCode = 0x1801A0;
        /// <summary>
        /// Defaults of 1 keep divisions by mazFramePerSec from failing before any file is loaded.
        /// </summary>
        int mazAllframe = 1;
        int mazOneFrameNum = 1;
        int mazFramePerSec = 1;
        int mazMovieImage = 1;
        int mazWidth = 1;
        int mazHeight = 1;
        int mazReserved = 1;


        private void ProcessData(byte[] buffer, int bytesRead)
        {

        }
        /// <summary>
        /// These overloads assemble 1 to 4 bytes in little-endian order: the first index is the
        /// lowest byte and the last index the highest. For example, 0x34 at start and 0x12 at end
        /// give 0x1234 = 4660.
        /// </summary>
        private int byte_to_int(int start, byte[] byteArray)
        {
            return byteArray[start];
        }
        private int byte_to_int(int start, int end, byte[] byteArray)
        {
            return byteArray[end] << 8 | byteArray[start];
        }
        private int byte_to_int(int start, int m1, int end, byte[] byteArray)
        {
            return (byteArray[end] << 8 | byteArray[m1]) << 8 | byteArray[start];
        }
        /// <summary>
        /// A top byte of 0x80 or more sets bit 31, so the four-byte result becomes negative.
        /// </summary>
        private int byte_to_int(int start, int m1, int m2, int end, byte[] byteArray)
        {
            // 바이트 배열의 네 요소를 32비트 정수로 변환
            return ((byteArray[end] << 8 | byteArray[m2]) << 8 | byteArray[m1]) << 8 | byteArray[start];
        }


        /// <summary>
        /// The pattern is read into locals and copied into the fields only after LoadDataFromFile
        /// returns, so a failed load leaves the current pattern and its attributes unchanged. A
        /// successful load also pushes the new layout to the existing PlayMaz instance.
        /// </summary>
        private void btnPatLoad_Click(object sender, EventArgs e)
        {



            // OpenFileDialog를 사용하여 .pat3 파일 선택
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "pat3 파일 (*.pat3)|*.pat3|모든 파일 (*.*)|*.*";
            openFileDialog.Title = "pat3 파일 열기";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // 파일 경로 얻기
                string filePath = openFileDialog.FileName;
                labPatDisp.Text = filePath;
                // 파일 로드
                List<List<Form1.Location>> data;
                int width, height, channelNum, onePortMaxNum, totalNum;
                try
                {
                    LoadDataFromFile(filePath, out data, out width, out height, out channelNum, out onePortMaxNum, out totalNum);
                }
                catch (Exception ex) // not a pattern file: the current pattern stays
                {
                    MessageBox.Show("정상적이지 않는 파일 입니다 " + ex.Message);
                    return;
                }
                ListPortOrg = data;
                _PatWidth = width;
                _PatHeight = height;
                _PatChannelNum = channelNum;
                _PatNOP = onePortMaxNum;
                _PatTotalNumber = totalNum;
                play.ListPortOrgDat = ListPortOrg;
                patAttrDisp(filePath);

            }
        }
        /// <summary>
        /// Public accessors for the pattern dimensions. Setting them from outside changes the
        /// bounds that btnPlay_Click checks against the MAZ header.
        /// </summary>
        public int PreviewWidth
        {
            get => this._PatWidth;
            set => this._PatWidth = value;
        }

        public int PreviewHeight
        {
            get => this._PatHeight;
            set => this._PatHeight = value;
        }

        public int PreviewChannelNum
        {
            get => this._PatChannelNum;
            set => this._PatChannelNum = value;
        }

        public int PreviewNOP
        {
            get => this._PatNOP;
            set => this._PatNOP = value;
        }

        public int PreviewTotalNum
        {
            get => this._PatTotalNumber;
            set => this._PatTotalNumber = value;
        }
        int _PatWidth = 0;
        int _PatHeight = 0;
        int _PatChannelNum = 0;
        int _PatNOP = 0;
        int _PatTotalNumber = 0;
        /// <summary>
        /// Reads the pattern file twice: first as a BinaryFormatter graph that yields the port
        /// lists, then as text, scanning each line for Width=, Height=, ChannelNum=, OnePortMaxNum=
        /// and TotalNum=. A missing file yields an empty list with zero attributes, while a
        /// deserialization error or a non-numeric value throws to the caller. Keys absent from the
        /// text stay 0, and a repeated key keeps its last value.
        /// </summary>
        private static void LoadDataFromFile(string filePath, out List<List<Form1.Location>> data, out int width, out int height, out int channelNum, out int onePortMaxNum, out int totalNum)
        {
            data = new List<List<Form1.Location>>();
            width = 0;
            height = 0;
            channelNum = 0;
            onePortMaxNum = 0;
            totalNum = 0;
            if (File.Exists(filePath))
            {
                using (var fileStream = new FileStream(filePath, FileMode.Open))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Binder = new Form1.PatternFileBinder(); // only the pattern's own types
                    data = (List<List<Form1.Location>>)formatter.Deserialize(fileStream);
                    //  255 더미 처리
                    byte[] dummyBuffer = new byte[2];
                    // The two bytes read here are not checked, and the text pass below reopens the
                    // file from its start anyway.
                    fileStream.Read(dummyBuffer, 0, dummyBuffer.Length);

                }
                // A fresh reader starts at offset 0, so the binary section is scanned as well;
                // only lines that begin with one of the keys count.
                using (StreamReader reader1 = new StreamReader(filePath))
                {
                    string line;
                    while ((line = reader1.ReadLine()) != null)
                    {
                        // 각 줄을 읽어서 필요한 작업 수행
                        if (line.StartsWith("Width="))
                        {
                            width = int.Parse(line.Substring("Width=".Length).Trim());
                        }
                        else if (line.StartsWith("Height="))
                        {
                            height = int.Parse(line.Substring("Height=".Length).Trim());
                        }
                        else if (line.StartsWith("ChannelNum="))
                        {
                            channelNum = int.Parse(line.Substring("ChannelNum=".Length).Trim());
                        }
                        else if (line.StartsWith("OnePortMaxNum="))
                        {
                            onePortMaxNum = int.Parse(line.Substring("OnePortMaxNum=".Length).Trim());
                        }
                        else if (line.StartsWith("TotalNum="))
                        {
                            totalNum = int.Parse(line.Substring("TotalNum=".Length).Trim());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The argument is ignored and the stored _Pat* fields are shown, so the call from
        /// Preview_Load with "" displays all zeros.
        /// </summary>
        private void patAttrDisp(string filePath)
        {
            labPatAttr.Text = "넓이:" + _PatWidth.ToString() + " 높이:" + _PatHeight.ToString() + "  포트:" + _PatChannelNum.ToString() + " 포트최대번호:" + _PatNOP.ToString() + " 총번호수:" + _PatTotalNumber;
        }
        /// <summary>
        /// Deserializes only the port lists, using the same binder, without reading the text
        /// attributes.
        /// </summary>
        private List<List<Form1.Location>> LoadFromFile(string filePath)
        {
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                var formatter = new BinaryFormatter();
                formatter.Binder = new Form1.PatternFileBinder();
                return (List<List<Form1.Location>>)formatter.Deserialize(fileStream);
            }
        }
        bool frameForSecFlag = false;
        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops the ticks and releases the timer, the MAZ stream and the player window together.
        /// </summary>
        private void Preview_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerStart = false;
            TimerFrameForSec.Dispose(); // the form is gone: its frame timer goes too
            if (fs != null)
            {
                fs.Close();
            }
            if (br != null)
            {
                br.Close();
            }
            play.Dispose();
        }
        /// <summary>
        /// After a pause this only resumes. Otherwise it restarts from frame 0: it closes the
        /// stream, rereads the header of the chosen file, and refuses a pattern that is wider or
        /// taller than the frame or whose _PatNOP exceeds mazOneFrameNum. It then replaces PlayMaz
        /// with a new window, sized to the frame times the zoom factor.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (pauseStatus)
            {
                pauseStatus = false;
                timerStart = true;
                return;
            }

            timerStart = false;
            if (fs != null)
            {
                fs.Close();
            }
            if (br != null)
            {
                br.Close();
            }
            if (mazFilePath == "")
            {
                MessageBox.Show("파일을 선택하지 않았습니다.");
                return;
            }
            //기존 파일 핸들링
            fileHeaderRead(mazFilePath);
            if (buffer.Length == MAZ_HEADER_SIZE) return; // start code refused: buffer is still the header

            // With no pattern loaded, all three values are 0, so this check passes.
            if (_PatWidth > mazWidth || _PatHeight > mazHeight || _PatNOP > mazOneFrameNum)
            {
                MessageBox.Show("화면이 크거나 포트의 번호개수가 많습니다.");
                return;
            }

            if (play != null)
            {
                play.Dispose();
                play = null;
            }
            play = new PlayMaz();

            //폼의 위치를 타이틀바의 좌측에 설정
            int x = this.Right;
            play.StartPosition = FormStartPosition.Manual;
            play.Location = new Point(x, Top);



            play.OneFrameStart = false;
            play.ListPortOrgDat = ListPortOrg;
            play.zoomPlay = zoomPlay;
            play.nop = _PatNOP;
            play.Show();
            // Width and height scale by zoomPlay, so a 64x32 frame at zoom 3 gives 192 by 96 plus
            // windowsTitleBarSize.
            play.Size = new Size(mazWidth*zoomPlay, mazHeight * zoomPlay + windowsTitleBarSize);




            timerStart = true;
            playStatus = true;

            lbtZoom.Text = "(" + zoomPlay.ToString()+"배)";



        }
        private double minValue = 10; // 최소 값을 설정합니다.
        private double maxValue = 100; // 최대 값을 설정합니다.
        private double currentValue = 10; // 현재 값
        /// <summary>
        /// Clears all three flags and disposes the player. The open stream stays, so a later Play
        /// rereads the header and starts over.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            playStatus = false;
            progressBar1.Value = 0;
            timerStart = false;
            pauseStatus = false;
            play.Dispose();
        }

        /// <summary>
        /// Toggles only while a session is active: a stopped timer resumes, and a running one
        /// pauses and sets pauseStatus.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (playStatus)
            {
                if (!timerStart)
                {
                    pauseStatus = false;
                    timerStart = true;
                    return;
                }
                pauseStatus = true;
                timerStart = false;

            }

        }

        private void lblProHigh_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Raising the counter lengthens the interval, which slows playback.
        /// </summary>
        private void btnSpeedDown_Click(object sender, EventArgs e)
        {
            if (fpsValueAdjCnt < MAZ_HEADER_SIZE) fpsValueAdjCnt++;
            lbldisp();

        }
        /// <summary>
        /// Speed step in tenths of the base interval: 10 plays at the file's FPS, 20 doubles the
        /// interval and 5 halves it, within the range 5..20.
        /// </summary>
        int fpsValueAdjCnt = 10;
        /// <summary>
        /// Sets the interval to (1000/FPS) × count/10, with 1000/FPS done in integer division. At
        /// 30 FPS, count 10 gives 33 ms and shows FPS 30, 100%. Count 20 gives 66 ms, FPS 15, 50%.
        /// Count 5 gives 16 ms, FPS 62, about 207%, because 1000/Interval is also integer division.
        /// </summary>
        private void lbldisp()
        {
            double sValue = (1000 / mazFramePerSec) * (fpsValueAdjCnt*10 / 100.0);
            TimerFrameForSec.Interval = (int)sValue;//mazFramePerSec
            double cValue = 1000 / TimerFrameForSec.Interval;
            double dValue = (cValue / mazFramePerSec) * 100;

            lbtSpeed.Text = "(FPS:" + cValue + " " + dValue + "%)";

        }

        private void btnSpeedUp_Click(object sender, EventArgs e)
        {
            if (fpsValueAdjCnt > 5) fpsValueAdjCnt--;
            lbldisp();
        }


        /// <summary>
        /// zoomPlay ranges from 1 to 20. The player window is resized at once and told the new
        /// factor.
        /// </summary>
        private void btnScreenBig_Click(object sender, EventArgs e)
        {

            if (zoomPlay < MAZ_HEADER_SIZE) zoomPlay++;

            lbtZoom.Text = "(" + zoomPlay.ToString() + "배)";


            play.Size = new Size(mazWidth * zoomPlay, mazHeight * zoomPlay + windowsTitleBarSize);

            play.zoomPlay = zoomPlay;
            Console.WriteLine(windowsTitleBarSize);

        }

        private void btnScreenSmall_Click(object sender, EventArgs e)
        {
            if (zoomPlay > 1) zoomPlay--;

            lbtZoom.Text = "(" + zoomPlay.ToString() + "배)";


            play.Size = new Size((mazWidth) * zoomPlay, mazHeight * zoomPlay + windowsTitleBarSize);
            play.zoomPlay = zoomPlay;
            Console.WriteLine(windowsTitleBarSize);
        }

        private void ChildForm_DataSent(object sender, string data)
        {
            MessageBox.Show("Received data in ParentForm: " + data);
        }
        #region 전역변수
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnMazLoad;
        private System.Windows.Forms.Button btnPlay;        
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnPatLoad;
        /// <summary>
        /// Created at construction, so handlers that touch play have an instance before the first
        /// Play click; btnPlay_Click replaces it.
        /// </summary>
        private PlayMaz play = new PlayMaz();
        private System.Windows.Forms.Label labMazDisp;
        private System.Windows.Forms.Label labPatDisp;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnSpeedDown;
        private System.Windows.Forms.Button btnSpeedUp;
        private System.Windows.Forms.Button btnScreenBig;
        private System.Windows.Forms.Button btnScreenSmall;
        private System.Windows.Forms.Label labMazAttr;
        private System.Windows.Forms.Label lbtSpeed;        
        private System.Windows.Forms.Label lbtZoom;
        private System.Windows.Forms.Label lblProCen;
        private System.Windows.Forms.Label lblProHigh;
        private System.Windows.Forms.Label lblProLow;
        private System.Windows.Forms.Label labPatAttr;
        private System.Windows.Forms.Timer TimerFrameForSec;
        /// <summary>
        /// Empty until a MAZ file is chosen, and btnPlay_Click refuses to start while it is empty.
        /// </summary>
        private string mazFilePath = "";
        /// <summary>
        /// Twice the caption height from GetSystemMetrics, added to the player window height.
        /// </summary>
        private int windowsTitleBarSize;

        // Stream
        private FileStream fs;
        private BinaryReader br;
        /// <summary>
        /// Win32 GetSystemMetrics index for the caption bar height.
        /// </summary>
        private const int SM_CYCAPTION = 4;
        int zoomPlay = 1;
        private int bytesRead;
        /// <summary>
        /// Holds the 20-byte header after fileHeaderRead, then one frame at a time; it reaches
        /// PlayMaz through play.buffer.
        /// </summary>
        byte[] buffer;
        ToolTip toolTip1;
        #region 타이틀바 높이

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetrics(int nIndex);
        #endregion
        #endregion
        /// <summary>
        /// Releases the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preview));
            this.btnMazLoad = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnPatLoad = new System.Windows.Forms.Button();
            this.labMazDisp = new System.Windows.Forms.Label();
            this.labPatDisp = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnSpeedDown = new System.Windows.Forms.Button();
            this.btnSpeedUp = new System.Windows.Forms.Button();
            this.btnScreenBig = new System.Windows.Forms.Button();
            this.btnScreenSmall = new System.Windows.Forms.Button();
            this.labMazAttr = new System.Windows.Forms.Label();
            this.lbtSpeed = new System.Windows.Forms.Label();
            this.lbtZoom = new System.Windows.Forms.Label();
            this.lblProCen = new System.Windows.Forms.Label();
            this.lblProHigh = new System.Windows.Forms.Label();
            this.lblProLow = new System.Windows.Forms.Label();
            this.labPatAttr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnMazLoad
            // 
            this.btnMazLoad.Image = global::MimeTor.Properties.Resources.MAZLOAD;
            this.btnMazLoad.Location = new System.Drawing.Point(13, 61);
            this.btnMazLoad.Name = "btnMazLoad";
            this.btnMazLoad.Size = new System.Drawing.Size(46, 43);
            this.btnMazLoad.TabIndex = 1;
            this.btnMazLoad.UseVisualStyleBackColor = true;
            this.btnMazLoad.Click += new System.EventHandler(this.btnMazLoad_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.Location = new System.Drawing.Point(13, 202);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 39);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(13, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(567, 20);
            this.progressBar1.TabIndex = 3;
            // 
            // btnPatLoad
            // 
            this.btnPatLoad.Image = global::MimeTor.Properties.Resources.PATLOAD;
            this.btnPatLoad.Location = new System.Drawing.Point(13, 122);
            this.btnPatLoad.Name = "btnPatLoad";
            this.btnPatLoad.Size = new System.Drawing.Size(46, 42);
            this.btnPatLoad.TabIndex = 4;
            this.btnPatLoad.UseVisualStyleBackColor = true;
            this.btnPatLoad.Click += new System.EventHandler(this.btnPatLoad_Click);
            // 
            // labMazDisp
            // 
            this.labMazDisp.Location = new System.Drawing.Point(65, 66);
            this.labMazDisp.Name = "labMazDisp";
            this.labMazDisp.Size = new System.Drawing.Size(520, 12);
            this.labMazDisp.TabIndex = 5;
            this.labMazDisp.Text = "-";
            this.labMazDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPatDisp
            // 
            this.labPatDisp.Location = new System.Drawing.Point(65, 127);
            this.labPatDisp.Name = "labPatDisp";
            this.labPatDisp.Size = new System.Drawing.Size(520, 12);
            this.labPatDisp.TabIndex = 6;
            this.labPatDisp.Text = "-";
            this.labPatDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStop
            // 
            this.btnStop.Image = global::MimeTor.Properties.Resources.ic_stop_black_36dp1;
            this.btnStop.Location = new System.Drawing.Point(94, 202);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(76, 39);
            this.btnStop.TabIndex = 7;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Image = global::MimeTor.Properties.Resources.ic_pause_black_36dp1;
            this.btnPause.Location = new System.Drawing.Point(176, 202);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(76, 39);
            this.btnPause.TabIndex = 8;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnSpeedDown
            // 
            this.btnSpeedDown.Image = global::MimeTor.Properties.Resources.SSSDN;
            this.btnSpeedDown.Location = new System.Drawing.Point(258, 202);
            this.btnSpeedDown.Name = "btnSpeedDown";
            this.btnSpeedDown.Size = new System.Drawing.Size(77, 39);
            this.btnSpeedDown.TabIndex = 9;
            this.btnSpeedDown.UseVisualStyleBackColor = true;
            this.btnSpeedDown.Click += new System.EventHandler(this.btnSpeedDown_Click);
            // 
            // btnSpeedUp
            // 
            this.btnSpeedUp.Image = global::MimeTor.Properties.Resources.SSSUP;
            this.btnSpeedUp.Location = new System.Drawing.Point(341, 202);
            this.btnSpeedUp.Name = "btnSpeedUp";
            this.btnSpeedUp.Size = new System.Drawing.Size(75, 39);
            this.btnSpeedUp.TabIndex = 10;
            this.btnSpeedUp.UseVisualStyleBackColor = true;
            this.btnSpeedUp.Click += new System.EventHandler(this.btnSpeedUp_Click);
            // 
            // btnScreenBig
            // 
            this.btnScreenBig.Image = global::MimeTor.Properties.Resources.크게;
            this.btnScreenBig.Location = new System.Drawing.Point(502, 202);
            this.btnScreenBig.Name = "btnScreenBig";
            this.btnScreenBig.Size = new System.Drawing.Size(78, 39);
            this.btnScreenBig.TabIndex = 11;
            this.btnScreenBig.UseVisualStyleBackColor = true;
            this.btnScreenBig.Click += new System.EventHandler(this.btnScreenBig_Click);
            // 
            // btnScreenSmall
            // 
            this.btnScreenSmall.Image = global::MimeTor.Properties.Resources.작게;
            this.btnScreenSmall.Location = new System.Drawing.Point(422, 202);
            this.btnScreenSmall.Name = "btnScreenSmall";
            this.btnScreenSmall.Size = new System.Drawing.Size(74, 39);
            this.btnScreenSmall.TabIndex = 12;
            this.btnScreenSmall.UseVisualStyleBackColor = true;
            this.btnScreenSmall.Click += new System.EventHandler(this.btnScreenSmall_Click);
            // 
            // labMazAttr
            // 
            this.labMazAttr.Location = new System.Drawing.Point(65, 89);
            this.labMazAttr.Name = "labMazAttr";
            this.labMazAttr.Size = new System.Drawing.Size(520, 12);
            this.labMazAttr.TabIndex = 13;
            this.labMazAttr.Text = "-";
            this.labMazAttr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbtSpeed
            // 
            this.lbtSpeed.Location = new System.Drawing.Point(239, 182);
            this.lbtSpeed.Name = "lbtSpeed";
            this.lbtSpeed.Size = new System.Drawing.Size(200, 12);
            this.lbtSpeed.TabIndex = 14;
            this.lbtSpeed.Text = "-";
            this.lbtSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbtZoom
            // 
            this.lbtZoom.Location = new System.Drawing.Point(429, 182);
            this.lbtZoom.Name = "lbtZoom";
            this.lbtZoom.Size = new System.Drawing.Size(150, 12);
            this.lbtZoom.TabIndex = 15;
            this.lbtZoom.Text = "-";
            this.lbtZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProCen
            // 
            this.lblProCen.BackColor = System.Drawing.Color.Transparent;
            this.lblProCen.Location = new System.Drawing.Point(246, 35);
            this.lblProCen.Name = "lblProCen";
            this.lblProCen.Size = new System.Drawing.Size(100, 12);
            this.lblProCen.TabIndex = 16;
            this.lblProCen.Text = "-";
            this.lblProCen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProHigh
            // 
            this.lblProHigh.Location = new System.Drawing.Point(478, 35);
            this.lblProHigh.Name = "lblProHigh";
            this.lblProHigh.Size = new System.Drawing.Size(100, 12);
            this.lblProHigh.TabIndex = 17;
            this.lblProHigh.Text = "-";
            this.lblProHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProHigh.Click += new System.EventHandler(this.lblProHigh_Click);
            // 
            // lblProLow
            // 
            this.lblProLow.AutoSize = true;
            this.lblProLow.Location = new System.Drawing.Point(12, 35);
            this.lblProLow.Name = "lblProLow";
            this.lblProLow.Size = new System.Drawing.Size(11, 12);
            this.lblProLow.TabIndex = 18;
            this.lblProLow.Text = "-";
            this.lblProLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPatAttr
            // 
            this.labPatAttr.Location = new System.Drawing.Point(65, 147);
            this.labPatAttr.Name = "labPatAttr";
            this.labPatAttr.Size = new System.Drawing.Size(520, 12);
            this.labPatAttr.TabIndex = 19;
            this.labPatAttr.Text = "-";
            this.labPatAttr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 278);
            this.Controls.Add(this.labPatAttr);
            this.Controls.Add(this.lblProLow);
            this.Controls.Add(this.lblProHigh);
            this.Controls.Add(this.lblProCen);
            this.Controls.Add(this.lbtZoom);
            this.Controls.Add(this.lbtSpeed);
            this.Controls.Add(this.labMazAttr);
            this.Controls.Add(this.btnScreenSmall);
            this.Controls.Add(this.btnScreenBig);
            this.Controls.Add(this.btnSpeedUp);
            this.Controls.Add(this.btnSpeedDown);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.labPatDisp);
            this.Controls.Add(this.labMazDisp);
            this.Controls.Add(this.btnPatLoad);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnMazLoad);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Preview";
            this.Text = "Preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Preview_FormClosing);
            this.Load += new System.EventHandler(this.Preview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




    }

}
