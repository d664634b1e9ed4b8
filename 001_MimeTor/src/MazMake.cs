/*
 * Turns videos and still images into .maz files by sampling the colour of fixed pixel positions in
 * every frame. A pattern is a list of ports, each holding X,Y points, plus width, height, port
 * count and slots per port. It arrives through ListPortOrg and the Maz properties or is loaded
 * from a .pat3 file, and the files to convert are picked into the list box, whose first entry is
 * previewed. Making the MAZ walks the list in order: each frame is resized to MazWidth ×
 * MazHeight, a 20-byte header is written followed by three colour bytes per slot, and one file is
 * saved next to each input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace MimeTor
{
    public partial class MazMake : Form
    {
        /// <summary>
        /// Pattern handed in by the opener: one inner list per port, each Location a pixel position
        /// read through X and Y. It is copied into listPortOrgMAZ only in MazMake_Load, so it must
        /// be set before the form loads, and loading a pattern file later replaces listPortOrgMAZ
        /// but leaves this property as it was.
        /// </summary>
        public List<List<Form1.Location>> ListPortOrg { get; set; }
        private int _MazWidth;
        /// <summary>
        /// Width, with MazHeight, that every frame is resized to before sampling; pattern
        /// coordinates are read in this space.
        /// </summary>
        public int MazWidth
        {
            get { return _MazWidth; }
            set { _MazWidth = value; }
        }
        private int _MazHeight;
        public int MazHeight
        {
            get { return _MazHeight; }
            set { _MazHeight = value; }
        }

        private int _MazChannelNum;
        /// <summary>
        /// Port count, used to size the output buffer and written into the saved file name as
        /// _P&lt;n&gt;.
        /// </summary>
        public int MazChannelNum
        {
            get { return _MazChannelNum; }
            set { _MazChannelNum = value; }
        }
        private int _MazNOP;
        /// <summary>
        /// Slots per port: each port is padded with zeros up to this many slots, so every frame has
        /// MazChannelNum × MazNOP three-byte entries; it also appears in the file name as
        /// _N&lt;n&gt;.
        /// </summary>
        public int MazNOP
        {
            get { return _MazNOP; }
            set { _MazNOP = value; }
        }
        private int _MazTotalNumber;
        /// <summary>
        /// Only shown in the pattern label; the conversion never reads it.
        /// </summary>
        public int MazTotalNumber
        {
            get { return _MazTotalNumber; }
            set { _MazTotalNumber = value; }
        }


        /// <summary>
        /// Cleared whenever the load button is pressed, even if the dialog is then cancelled, while
        /// the list box keeps its entries until a new selection is confirmed.
        /// </summary>
        private List<String> selectedFiles = new List<string>();
        /// <summary>
        /// Pattern actually sampled; starts as ListPortOrg and is replaced by btnPatload_Click.
        /// </summary>
        List<List<Form1.Location>> listPortOrgMAZ = new List<List<Form1.Location>>();
        /// <summary>
        /// Folder of the last file picked in either dialog; while empty, btnFolderOpen_Click opens
        /// the working directory instead.
        /// </summary>
        private string folderPath = "";
        private bool fileOperationSuccessful;

        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Zoom lets the picture box show any frame size uncropped, and the fixed single border
        /// stops the window from being resized.
        /// </summary>
        public MazMake()
        {
            InitializeComponent();
            pBoxMaz.SizeMode = PictureBoxSizeMode.Zoom;
            FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void MazMake_Load(object sender, EventArgs e)
        {
            // Takes the opener's pattern and shows its Maz values in the label under a fixed
            // caption, as there is no pattern file name yet.
            listPortOrgMAZ = ListPortOrg;

            patAttrDisp("현재 작업 패턴");

            lbtMovieList.Visible = true;

            toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.SetToolTip(lbtMovieList, "불러온 동영상을 표시합니다.");
            toolTip1.SetToolTip(pBoxMaz, "불러온 영상을 보여 줍니다.");
            toolTip1.SetToolTip(btnFileLoad, "동영상파일을 엽니다.");
            toolTip1.SetToolTip(btnPatload, "패턴파일을 엽니다.");
            toolTip1.SetToolTip(btnFolderOpen, "현재 폴더를 엽니다.");
            toolTip1.SetToolTip(btnMakeMaz, "MAZ(결과파일)을 만듭니다.");
        }
        /// <summary>
        /// Previews the first listed file; UpdateFileList calls it only after a confirmed dialog,
        /// so Items[0] exists. An image that fails to convert empties the list box, leaving the MAZ
        /// button nothing to process.
        /// </summary>
        void firstFrameDisp() // first frame display 
        {
            string firstFile = lbtMovieList.Items[0].ToString();
            string extension = Path.GetExtension(firstFile).ToLowerInvariant();

            // The extension is compared in lower case, so ".MP4" is a video too. The same rule
            // applies in btnMakeMaz_Click.
            if (extension == ".mp4" || extension == ".avi" || extension == ".mov"
                    || extension == ".mkv")
            {

                using (var capture = new VideoCapture(firstFile))
                using (Mat frame = new Mat())
                    {
                        capture.Read(frame);

                        // An unreadable or empty video leaves the picture box unchanged and shows
                        // no message.
                        if (frame.Empty())
                        {
                            return;
                        }
                        pBoxMaz.Image = BitmapConverter.ToBitmap(frame);
                    }
                
            }
            else if (extension == ".jpg" || extension == ".bmp" || extension == ".png")
            {
                using (Mat img1 = Cv2.ImRead(firstFile, ImreadModes.Color))
                {
                    if (img1 == null)
                    {
                        MessageBox.Show("이미지가 정상이 아닙니다");
                        return;
                    }

                    try { pBoxMaz.Image = BitmapConverter.ToBitmap(img1); }
                    catch (Exception ex)
                    {
                        MessageBox.Show("정상적이지 않는 파일 입니다 ");
                        lbtMovieList.Items.Clear();
                        System.Console.WriteLine("예외가 발생했습니다: " + ex.Message);
                    }
                }
                
            }
            else
            {
                System.Console.WriteLine("지원하지 않는 파일 형식입니다.");
            }

        }
        private void btnFileLoad_Click(object sender, EventArgs e)
        {
            // Clear the previous selections
            selectedFiles.Clear();

            // Other extensions can still be chosen through the all-files entry; btnMakeMaz_Click
            // skips unknown ones with a console line and also accepts .mov and .mkv.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true; // Enable multi-file selection
            ofd.Filter = "MEDIA 파일 (*.mp4;*.avi;*.jpg;*.png;*.bmp)|*.mp4;*.avi;*.jpg;*.png;*.bmp|모든 파일 (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // With multiselect, FileName is the first selected file; its directory becomes
                // folderPath.
                string path = Path.GetDirectoryName(ofd.FileName);
                folderPath = path;
                // Add selected files to our list
                selectedFiles.AddRange(ofd.FileNames);
                UpdateFileList();

            }
            ofd.Dispose();
        }
        /// <summary>
        /// Mirrors selectedFiles into the list box in order; btnMakeMaz_Click later processes them
        /// in that same order.
        /// </summary>
        private void UpdateFileList()
        {
            lbtMovieList.Items.Clear();

            foreach (string file in selectedFiles)
            {
                lbtMovieList.Items.Add(file);
            }
            firstFrameDisp();
        }

        /// <summary>
        /// Selecting each entry shows which file is in progress. ProcessVideo is async but contains
        /// no await, so each call runs to its end before the next file starts, and the completion
        /// message appears only after every file, with the UI thread busy throughout.
        /// </summary>
        private void btnMakeMaz_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbtMovieList.Items.Count; i++)
            {
                lbtMovieList.SelectedIndex = i;

                string filePath = lbtMovieList.Items[i].ToString();
                string extension = Path.GetExtension(filePath).ToLowerInvariant();

                if (extension == ".mp4" || extension == ".avi" || extension == ".mov"
                    || extension == ".mkv")
                {
                    ProcessVideo(filePath);
                }
                else if (extension == ".jpg" || extension == ".bmp" || extension == ".png")
                {
                    ProcessImage(filePath);
                }
                else
                {
                    System.Console.WriteLine("지원하지 않는 파일 형식입니다.");
                }
            }
            MessageBox.Show("완료되었습니다");
        }
        private async void ProcessVideo(string videoPath)
        {


            using (var capture = new VideoCapture(videoPath))
            {
                // The container's reported count fixes both the buffer size and the frame count in
                // the header.
                int frame_count = capture.FrameCount;
                this.progressBar1.Maximum = capture.FrameCount; // 각 프레임은 작업의 일부로 간주됨
                this.progressBar1.Value = 0;
                // 20 header bytes, then per frame MazChannelNum ports × MazNOP slots × 3 bytes;
                // 100 frames, 4 ports and 10 slots give 100 × 10 × 4 × 3 + 20 = 12020 bytes.
                byte[] send_Data = new byte[frame_count * _MazNOP * _MazChannelNum * 3 + 20];
                var cnt = 0;
                // The header is five little-endian 4-byte words: a fixed first word, frame count,
                // slots per frame, a packed fps/width word and the height.
                SendData4Byte(ref send_Data, ref cnt, 1573280);
                SendData4Byte(ref send_Data, ref cnt, frame_count);
                SendData4Byte(ref send_Data, ref cnt, _MazNOP * _MazChannelNum);
                // Low byte is the frame rate rounded to an int and cut to 8 bits, bit 8 is set
                // here but not in ProcessImage, and width fills the top 16 bits; 30 fps and width
                // 64 give 30 | 0x100 | 0x400000 = 0x0040011E, written 1E 01 40 00.
                var intData = (Convert.ToInt32(capture.Fps) & 0x000000ff) | 0x00000100 |
                      (_MazWidth << 16);
                SendData4Byte(ref send_Data, ref cnt, intData);
                // Only the low 16 bits of the height are kept.
                SendData4Byte(ref send_Data, ref cnt, (_MazHeight & 0xffff));
                int frmCnt = 0;
                while (true)
                {
                    using (Mat frame = new Mat())
                    {
                        capture.Read(frame);
                        // A container can under-report its frame count: the buffer holds frame_count frames.
                        if (frame.Empty() || frmCnt >= frame_count)
                        {
                            break;
                        }

                        Bitmap img1 = BitmapConverter.ToBitmap(frame);
                        Bitmap img = (Bitmap)ResizeImage(img1, _MazWidth, _MazHeight);
                        // The new bitmap is shown before the old one is disposed, so the picture
                        // box never holds a disposed image.
                        Image shown = pBoxMaz.Image;
                        pBoxMaz.Image = img;
                        shown?.Dispose(); // the previous frame's bitmap
                        img1.Dispose();
                        // Ports go out in pattern order, each one's points in list order, then
                        // zero slots up to MazNOP. A point outside the resized frame makes
                        // GetPixel throw, and that slot is written as 0 while the file carries on.
                        for (int j = 0; j < listPortOrgMAZ.Count; j++)
                        {
                            int k = 0;
                            
                            for (k = 0; k < listPortOrgMAZ[j].Count; k++)
                            {
                                int data = 0;
                                try
                                {
                                    Color pixel = img.GetPixel(listPortOrgMAZ[j][k].X, listPortOrgMAZ[j][k].Y);
                                    // Packed as B<<16 | G<<8 | R, so SendData3Byte writes the
                                    // bytes R, G, B.
                                    data = (pixel.B << 16) | (pixel.G << 8) | pixel.R;
                                }
                                catch (Exception)
                                {
                                }
                                
                                SendData3Byte(ref send_Data, ref cnt, data);
                            }
                            // k already equals the point count, and the post-increment test writes
                            // MazNOP − count zeros: 3 points with MazNOP 5 give two zero slots,
                            // while a port with MazNOP or more points gets none.
                            while (k++ < _MazNOP)
                            {
                                SendData3Byte(ref send_Data, ref cnt, 0);
                            }
                        }
                        // Frames 0, 50, 100 and so on force a repaint, since this loop holds the
                        // UI thread and the picture box would not otherwise redraw before the file
                        // ends.
                        if (frmCnt % 50 == 0) 
                        {
                            UpdatePictureBox();
                        }
                        frmCnt++;
                        // progressbar 값 갱신하기
                        if (progressBar1.Value < progressBar1.Maximum)
                        { this.progressBar1.Value = frmCnt; }
                    }
                    
                }
                // The whole buffer is written even if fewer frames decoded than reported; the
                // frames never filled stay zero.
                fileSave(videoPath, send_Data, _MazChannelNum);
            }
        }
        /// <summary>
        /// Repaints the picture box at once; called off the UI thread, the Refresh is marshalled
        /// onto it with Invoke, which waits until it is done.
        /// </summary>
        private void UpdatePictureBox()
        {
            if (pBoxMaz.InvokeRequired)
            {
                pBoxMaz.Invoke((MethodInvoker)(() => 
                {
                    pBoxMaz.Refresh();
                }));
            }
            else
            {
                pBoxMaz.Refresh();
            }
        }
        /// <summary>
        /// Writes a one-frame .maz for a still image in the same layout as ProcessVideo. Here a
        /// point outside the resized image sends the whole file to the catch below, so a message is
        /// shown and nothing is saved, and the progress bar counts ports rather than frames.
        /// </summary>
        private void ProcessImage(string imagePath)
        {
            using (Mat img1 = Cv2.ImRead(imagePath, ImreadModes.Color))
            {
                if (img1 == null)
                {
                    MessageBox.Show("이미지가 정상이 아닙니다");
                    return;
                }
                try {

                    Bitmap img = (Bitmap)ResizeImage(BitmapConverter.ToBitmap(img1), _MazWidth, _MazHeight);

                    pBoxMaz.Image = img;
                    int frame_count = 1;
                    byte[] send_Data = new byte[frame_count * _MazNOP * _MazChannelNum * 3 + 20];
                    var cnt = 0;
                    SendData4Byte(ref send_Data, ref cnt, 1573280);
                    SendData4Byte(ref send_Data, ref cnt, frame_count);
                    SendData4Byte(ref send_Data, ref cnt, _MazNOP * _MazChannelNum);

                    // The frame-rate byte is 1 and bit 8 stays clear; width 64 gives 0x00400001.
                    var intData = (1 & 0x000000ff) |
                        (_MazWidth << 16);
                    SendData4Byte(ref send_Data, ref cnt, intData);
                    SendData4Byte(ref send_Data, ref cnt, (_MazHeight & 0xffff));


                    this.progressBar1.Maximum = listPortOrgMAZ.Count;

                    for (int j = 0; j < listPortOrgMAZ.Count; j++)
                    {
                        int k = 0;
                        for (k = 0; k < listPortOrgMAZ[j].Count; k++)
                        {
                            Color pixel = img.GetPixel(listPortOrgMAZ[j][k].X, listPortOrgMAZ[j][k].Y);
                            int data = (pixel.B << 16) | (pixel.G << 8) | pixel.R;
                            SendData3Byte(ref send_Data, ref cnt, data);
                        }
                        while (k++ < _MazNOP)
                        {
                            SendData3Byte(ref send_Data, ref cnt, 0);
                        }
                        progressBar1.Value = j + 1;
                    }

                    fileSave(imagePath, send_Data, _MazChannelNum);
                }
                

                catch (Exception ex)
                {
                    MessageBox.Show("정상적이지 않는 파일 입니다 ");
                    System.Console.WriteLine("예외가 발생했습니다: " + ex.Message);
                }

            }

        }

        ///////////////////////////////////////////////////////////////////
        private void fileSave(string strFilePath, byte[] send_Data, int channelNum)
        {
            // The output sits beside the input with _P<ports>_N<slots>.maz in place of the
            // extension, so clip.mp4 with 4 ports and 10 slots becomes clip_P4_N10.maz;
            // FileMode.Create overwrites an existing file.
            var strTemp = Path.Combine(Path.GetDirectoryName(strFilePath), Path.GetFileNameWithoutExtension(strFilePath));
            strTemp = strTemp + "_P" + channelNum.ToString() + "_N" + MazNOP.ToString() + ".maz";
            fileOperationSuccessful = false;
            // The filter increments ioTries on each IOException, so the first two wait a second
            // and retry and the third shows a message and stops; any other exception stops at
            // once.
            int ioTries = 0;
            do
            {
                try
                {
                    using (System.IO.FileStream file = new System.IO.FileStream(strTemp, System.IO.FileMode.Create))
                    {
                        file.Write(send_Data, 0, send_Data.Length);
                    }
                    fileOperationSuccessful = true;
                }
                catch (System.IO.IOException e) when (++ioTries >= 3)
                {
                    // 세 번째 실패: 중단
                    MessageBox.Show("예외가 발생했습니다. 에러 메시지: " + e.Message, "에러");
                    break;
                }
                catch (System.IO.IOException)
                {
                    // 파일이 사용 중인 경우의 처리 코드
                    Console.WriteLine("파일을 사용 중입니다. 잠시 대기합니다.");
                    System.Threading.Thread.Sleep(1000); // 1초 대기
                }
                catch (Exception e)
                {
                    // 일반적인 예외 처리 코드
                    Console.WriteLine("예외가 발생했습니다. 에러 메시지: " + e.Message);
                    MessageBox.Show("예외가 발생했습니다. 에러 메시지: " + e.Message, "에러");
                    break; // 작업을 중단하려면 break를 사용합니다.
                }
            }
            while (!fileOperationSuccessful);

            Console.WriteLine("파일 작업이 완료되었습니다.");
        }
        /// <summary>
        /// Appends the low three bytes of intdata, least significant first, and advances cnt by 3;
        /// 0x302010 is written as 10 20 30.
        /// </summary>
        private void SendData3Byte(ref byte[] inbytedataBuf, ref int cnt, int intdata)
        {
            inbytedataBuf[cnt++] = Convert.ToByte(intdata & 0x000000ff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = intdata >> 8) & 0x000000ff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = intdata >> 8) & 0x000000ff);
        }
        /// <summary>
        /// Like SendData3Byte plus a fourth byte, giving a little-endian int; the shift is
        /// arithmetic, but masking each byte keeps it within 0–255, so a negative value is written
        /// as its two's-complement bytes.
        /// </summary>
        private void SendData4Byte(ref byte[] inbytedataBuf, ref int cnt, int intdata)
        {
            inbytedataBuf[cnt++] = Convert.ToByte(intdata & 0x000000ff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = intdata >> 8) & 0x000000ff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = intdata >> 8) & 0x000000ff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = intdata >> 8) & 0x000000ff);
        }


        private System.Drawing.Image ResizeImage(System.Drawing.Image image, int newWidth, int newHeight)
        {
            // Scales to exactly newWidth × newHeight without keeping the aspect ratio, so pattern
            // coordinates are read in MazWidth × Mazheight space.
            return image.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in the designer; the selection changes made by btnMakeMaz_Click land here and do
        /// nothing.
        /// </summary>
        private void lbtMovieList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void MazMake_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        
        ///////////////////////////////
        private void btnPatload_Click(object sender, EventArgs e) // 패턴 파일 불러오기
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "pat3 파일 (*.pat3)|*.pat3|모든 파일 (*.*)|*.*";
            openFileDialog.Title = "pat3 파일 열기";


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                string path = Path.GetDirectoryName(filePath);
                // folderPath changes even if the file then fails to load.
                folderPath = path;
                List<List<Form1.Location>> data;
                int width, height, channelNum, onePortMaxNum, totalNum;

                try
                {
                    LoadDataFromFile(filePath, out data, out width, out height, out channelNum,
                        out onePortMaxNum, out totalNum);
                }
                catch (Exception ex) // not a pattern file: the current pattern stays
                {
                    MessageBox.Show("정상적이지 않는 파일 입니다 ");
                    System.Console.WriteLine("예외가 발생했습니다: " + ex.Message);
                    return;
                }

                // Pattern and all five sizes are replaced together, only after a successful read,
                // so they always come from the same file.
                listPortOrgMAZ = data;
                _MazWidth = width;
                _MazHeight = height;
                _MazChannelNum = channelNum;
                _MazNOP = onePortMaxNum;
                _MazTotalNumber = totalNum;
                patAttrDisp(filePath);
            }

            openFileDialog.Dispose();
        }
        /// <summary>
        /// Path.GetFileName returns a plain caption with no separators unchanged, so MazMake_Load
        /// can pass one in.
        /// </summary>
        void patAttrDisp(string filePath)
        {
            string fileName = Path.GetFileName(filePath); // 파일 명 갱신
            this.lblPatFile.Text = fileName + " - 넓이:" + _MazWidth.ToString() + " 높이:" + _MazHeight.ToString() +
                "  포트:" + _MazChannelNum.ToString() + " 포트최대번호:" + _MazNOP.ToString() + " 총번호수:" + _MazTotalNumber.ToString();
        }
        /// <summary>
        /// Reads the path twice: first the serialized port list from the start of the stream, then
        /// the whole file again as text, where the last line seen for each key wins. A missing key
        /// leaves 0, a missing file gives an empty list and all zeros, and a non-numeric value
        /// makes int.Parse throw to the caller.
        /// </summary>
        private static void LoadDataFromFile(string filePath, out List<List<Form1.Location>> data,
            out int width, out int height, out int channelNum, out int onePortMaxNum, out int totalNum) // 패턴 파일 읽기
        {
            data = new List<List<Form1.Location>>(); 
            width = 0;
            height = 0;
            channelNum = 0;
            onePortMaxNum = 0;
            totalNum = 0;

            if (File.Exists(filePath))
            {
                ///////////////////////////////////
                /// 리스트 패턴 읽기
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Binder = new PatternBinder();
                    // The cast throws if the stream holds another allowed type, such as a single
                    // List<Form1.Location>.
                    data = (List<List<Form1.Location>>)binaryFormatter.Deserialize(fileStream);

                    byte[] data2Bytes = new byte[2];
                    fileStream.Read(data2Bytes, 0, data2Bytes.Length);
                }
                // 텍스트 파일에서 데이터 읽기
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    // Keys match only at the very start of a line; the text after = is trimmed
                    // before parsing.
                    while ((line = reader.ReadLine()) != null)
                    {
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

        // 패턴 파일에 들어 있는 형식만 역직렬화를 허용합니다.
        private sealed class PatternBinder : SerializationBinder
        {
            /// <summary>
            /// An unknown name resolves to null and ends at the exception. Array types are reduced
            /// to their element type first, so Location[] and List&lt;Location&gt;[] are accepted
            /// along with the three pattern types; anything else throws SerializationException,
            /// which btnPatload_Click reports as a bad file.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                Type elementType = type;
                while (elementType != null && elementType.IsArray)
                {
                    elementType = elementType.GetElementType();
                }
                if (elementType != null &&
                    (elementType == typeof(Form1.Location) ||
                     elementType == typeof(List<Form1.Location>) ||
                     elementType == typeof(List<List<Form1.Location>>)))
                {
                    return type;
                }
                throw new SerializationException("허용되지 않는 형식입니다: " + typeName);
            }
        }

        /// <summary>
        /// Opens the folder through the shell with Process.Start.
        /// </summary>
        private void btnFolderOpen_Click(object sender, EventArgs e)
        {
            if(folderPath=="") System.Diagnostics.Process.Start(System.Environment.CurrentDirectory);
            else System.Diagnostics.Process.Start(folderPath);
        }
    }
}
