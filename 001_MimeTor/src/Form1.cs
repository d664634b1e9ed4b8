/*
 * Runs the main editing window: a background bitmap is shown in a picture box with its own scroll
 * bars, and each port (channel) keeps an ordered list of Location points in listPortOrg. The
 * constructor loads the bitmap, sizes the scroll ranges as image size times the current zoom
 * factor, and starts the UI timers. Load then sets a default channel count and tries to restore
 * the newest pattern file from the user's documents subfolder; if that fails, it falls back to one
 * empty list per port. A minimap window reads the points through GetAllNumberPoints and drives the
 * view back through SetMiniMapClickTarget and MoveViewTo, which turn image coordinates into scroll
 * bar values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MimeTor
{
    public partial class Form1 : Form
    {
        Point[] ptCircle;
        int nCount;
        const float OnePixelCentimetre = 37.79f;
        const int VerticalLineHeight = 50;
        readonly Pen gridLineColor = new Pen(Color.Gray);
        /// <summary>
        /// Unscaled background image loaded in the constructor; its width and height, multiplied by
        /// the zoom factor, give the scroll bar maximums, and MoveViewTo clamps its targets to
        /// these dimensions.
        /// </summary>
        Image originImg;
        Image zoomedImage;
        Label mousePositionLabel;
        int listUndoCnt;
        int listRedoCnt;
        const int LIST_INDEX_MAX = 20;
        int listInX;
        int listInY;
        VScrollBar vScrollBar;
        HScrollBar hScrollBar;
        int vScrollVal;
        int hScrollVal;
        Point previousMousePosition;
        int hScrollBarRealValue;
        int vScrollBarRealValue;
        int NOP;
        PropertyItem[] originalPropertyItems;
        Bitmap drawImage;
        Graphics drawGraphics;
        Brush[] portBrush;
        Brush[] textBrush;
        bool blinkHighlight;
        int timercnt;
        bool blockMoveTimeAdj;
        int timercnt1;
        bool timerMouseWheelKeyTimeDelayFlag;
        int startCutZoomX;
        int startCutZoomY;
        int widthCutZoom;
        int heightCutZoom;
        bool zoomClick;
        int syncScroll_H;
        int syncScroll_V;
        int screenDispChannel;
        int mouseEnterClickErrorCnt;
        bool isNumberMove;
        int numMoveChannel;
        int numMoveModule;
        int isBlockMoveArea;
        bool isBlockMoveStep2MouseLeftClick;
        int CalculationDeltaX;
        int CalculationDeltaY;
        bool isSpecialPoint;
        int lastDragX;
        int lastDragY;
        int previewDx;
        int previewDy;
        int numberPreviewDx;
        int numberPreviewDy;
        int numberLastX;
        int numberLastY;
        int resultTotalNumber;
        Location shiftLocation;
        bool shiftStartOne;
        bool isMouseWheelButtonDown;
        bool cboxMaxChannelNoMessageFlag;
        int panBoxDispWidth;
        int panBoxDispHeight;
        int keyBoardMoveX;
        int keyBoardMoveY;
        const int maxFiles = 30;
        int currentFileNumber;
        bool mouseSpecialPoint;
        bool cboxMaxChannelAllowOneChange;
        int cboxMaxChannelLastIndex;
        int moveTargetX;
        int moveTargetY;
        bool showMoveTarget;
        bool isFindOnlyMode;
        /// <summary>
        /// Move, Resize, SetMoveTarget and SetMiniMapClickTarget check this for both null and
        /// IsDisposed before using it, so the main form works with no minimap open.
        /// </summary>
        MiniMapForm miniMapForm;
        partDelete _partDelete;

        /// <summary>
        /// The constructor uses pBox, panBox and the combo boxes right after InitializeComponent
        /// returns, so these controls must be assigned by that call.
        /// </summary>
        IContainer components;
        ToolTip toolTip1;
        OpenFileDialog openFileDialog;
        SaveFileDialog saveFileDialog;
        BackgroundWorker backgroundWorker1;
        BackgroundWorker backgroundWorker2;
        BackgroundWorker backgroundWorker3;
        ColorDialog colorDialog1;
        FontDialog fontDialog1;
        SerialPort serialPort1;
        MenuStrip menuStrip1;
        ToolStripMenuItem 파일ToolStripMenuItem;
        ToolStripMenuItem 단축키ToolStripMenuItem;
        ToolStripMenuItem 편집ToolStripMenuItem;
        ToolStripMenuItem 되돌리기ToolStripMenuItem;
        ToolStripMenuItem 다시실행ToolStripMenuItem;
        ToolStripMenuItem 왼쪽으로ToolStripMenuItem;
        ToolStripMenuItem 오른쪽으로ToolStripMenuItem;
        ToolStripMenuItem 위로ToolStripMenuItem;
        ToolStripMenuItem 언어LangAToolStripMenuItem;
        ToolStripMenuItem 한국어ToolStripMenuItem;
        ToolStripMenuItem 도움말EToolStripMenuItem;
        ToolStripMenuItem mimeTorToolStripMenuItem;
        TableLayoutPanel tableLayoutPanel1;
        Panel panBox;
        PictureBox pBox;
        Button btnRight;
        Button btnLeft;
        Button btnMazSave;
        Button btnDviSave;
        Button btnPatSave;
        Button btnPatRead;
        Panel panel1;
        ComboBox cboxCopySelectChannel;
        Label labBase;
        Button btnCopyChannel;
        Button btnBMP_JPGread;
        ComboBox cboxCopyDestination;
        Label lblDestinationPort;
        Button btnZoomOut;
        Label label14;
        Button btnZoomIn;
        Button btnNumberWrite;
        Label label13;
        ComboBox cboxNumInterval;
        Label labNumDistance;
        Label labnumQtity;
        ComboBox cboxCopyNum;
        Label label10;
        ComboBox cboxDirection;
        Label label7;
        Label lbtTotalNumber;
        Label lbtReadLoc;
        Label lblCurrentPort;
        ComboBox cboxCurrentChannel;
        Label label2;
        ComboBox cboxMaxChannel;
        Button btnPixelLine;
        Label labLocClu;
        Label label23;
        Label label1;
        Label label5;
        Label lblNOP;
        Label label17;
        Label label8;
        Button btnAllClear;
        Button btnRedo;
        Button btnUndo;
        ToolStripMenuItem controlZUNDOToolStripMenuItem;
        ToolStripMenuItem controlShiftZREDOToolStripMenuItem;
        ToolStripMenuItem qZoomInToolStripMenuItem;
        ToolStripMenuItem eZoomOutToolStripMenuItem;
        ToolStripMenuItem wUPToolStripMenuItem;
        ToolStripMenuItem aleftToolStripMenuItem;
        ToolStripMenuItem dRightToolStripMenuItem;
        ToolStripMenuItem sDownToolStripMenuItem;
        ToolStripMenuItem xZoomAllToolStripMenuItem;
        ToolStripMenuItem controlMouseRightDeleteToolStripMenuItem;
        ToolStripMenuItem mouseRightDeleteToolStripMenuItem;
        ToolStripMenuItem shifToolStripMenuItem;
        ToolStripMenuItem controlMouseLeftSpToolStripMenuItem;
        ToolStripMenuItem shiftMouseWheelHorizontalMoveToolStripMenuItem;
        Label label9;
        ComboBox cboxMaxNop;
        ComboBox cboxCopyRepeat;
        Label lblRepeatCount;
        ToolStripMenuItem 아래로SToolStripMenuItem;
        ToolStripMenuItem 축소EToolStripMenuItem;
        ToolStripMenuItem 확대QToolStripMenuItem;
        ToolStripMenuItem 전체보기XToolStripMenuItem;
        ToolStripMenuItem 다음작업포트ZToolStripMenuItem;
        ToolStripMenuItem 작업채널감소CToolStripMenuItem;
        ToolStripMenuItem 번호이동ToolStripMenuItem;
        ToolStripMenuItem blockMoveControlMouseLeftToolStripMenuItem;
        ToolStripMenuItem 블록이동ConToolStripMenuItem;
        ToolStripMenuItem 복사지점AltMouseLeftToolStripMenuItem;
        ToolStripMenuItem 패턴열기ToolStripMenuItem;
        ToolStripMenuItem 패턴저장ToolStripMenuItem;
        ToolStripMenuItem 결과저장ToolStripMenuItem;
        ToolStripMenuItem 광제어기데이타저장ToolStripMenuItem;
        ToolStripMenuItem 삭제ToolStripMenuItem;
        ToolStripMenuItem 특정번호삭제ToolStripMenuItem;
        Button btnPreView;
        Label lbtzoom;
        Button btnMoviePlay;
        ToolStripMenuItem 도구ToolStripMenuItem;
        ToolStripMenuItem 워드ToolStripMenuItem;
        ToolStripMenuItem 파워포인트ToolStripMenuItem;
        ToolStripMenuItem drasaNexMediaFasadePlayerToolStripMenuItem;
        ToolStripMenuItem drasaNexProgrmmerToolStripMenuItem;
        ToolStripMenuItem drasaNexScheduleToolStripMenuItem;
        ToolStripMenuItem mAZToolStripMenuItem;
        ToolStripMenuItem mAZToolStripMenuItem1;
        Label labOrgSize;
        ToolStripMenuItem 새로만들기ToolStripMenuItem;
        Button lbtBackGroundEdit;
        Button btnOverlap;
        Label label21;
        Label labOverLapNum;
        ComboBox cboxOverlap;
        Button btnSpecialPoint;
        Button btnAllDisp;
        Button btnBottom;
        Button btnUp;
        Label label18;
        Label label3;
        Label label20;
        Label label22;
        Label lblSub;
        Button btnSamePort;
        Label label6;
        Label lblB;
        Label lblA;
        Label lblC;
        ToolStripMenuItem 이동ToolStripMenuItem;
        ToolStripMenuItem 미니맵ToolStripMenuItem;
        ToolStripMenuItem 보기ToolStripMenuItem;
        ToolStripMenuItem 미리보기ToolStripMenuItem;
        ToolStripMenuItem 동영상플레이어ToolStripMenuItem;
        ToolStripMenuItem 미니맵ToolStripMenuItem1;
        ToolStripMenuItem 포트유니버스번호찾기ToolStripMenuItem;
        ToolStripMenuItem 전체지우기ToolStripMenuItem;
        ToolStripMenuItem 포트유니버스지우기ToolStripMenuItem;

        /// <summary>
        /// Resolves to the same per-user local application data subfolder as strFilePath below.
        /// </summary>
        string configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DrasaNex Player");
        string strConfigPathFile = "";


        /// <summary>
        /// Created disabled; the constructor sets a 5 ms interval and attaches TimerMoviePlay_Tick,
        /// and ticks start only once the timer is enabled.
        /// </summary>
        Timer timerMoviePlay = new Timer();
        Timer timerTextScroll = new Timer();

        string strFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DrasaNex Player");
        /// <summary>
        /// Outer list has one entry per port and each inner list holds that port's points in the
        /// order they were added. InitPortList sizes the outer list from the channel combo (index +
        /// 1), while a loaded pattern file supplies its own lists.
        /// </summary>
        List<List<Location>> listPortOrg = new List<List<Location>>();
        /// <summary>
        /// Undo and redo store whole port-list structures, so each entry describes every port at
        /// once rather than a single point change.
        /// </summary>
        Stack<List<List<Location>>> undoStack = new Stack<List<List<Location>>>();
        Stack<List<List<Location>>> redoStack = new Stack<List<List<Location>>>();
        List<(int, int)> listBlockMoveSelectedChannelModule = new List<(int, int)>();
        string testStr = "";
        int fontSize = 12;
        /// <summary>
        /// Indexes both zoomTbl and fontSizeTbl; the starting value 3 selects zoom factor 20 and
        /// font size 8.
        /// </summary>
        int zoomCnt = 3;
        int DATA_DISPLAY_X = 3840;
        int DATA_DISPLAY_Y = 2160;
        string loadFileName = "";
        Font numberFont = new Font("Arial", 8f, FontStyle.Bold);
        bool showNumber = true;
        /// <summary>
        /// Zoom factors by zoom step. Scroll bar values are measured in source pixels times this
        /// factor, so MoveViewTo multiplies and the scroll ranges scale with it.
        /// </summary>
        int[] zoomTbl = new int[] { 1, 5, 10, 20, 30, 40, 50, 60, 70, 80 };
        /// <summary>
        /// Parallel to zoomTbl (10 entries each), so the same zoomCnt picks the number font size
        /// for each zoom step.
        /// </summary>
        int[] fontSizeTbl = new int[] { 5, 6, 7, 8, 11, 13, 16, 18, 20, 24 };
        Location screenDispLocation = new Location(0, 0);
        /// <summary>
        /// Eight light fill colours; Form1_Load turns them into portBrush, where index i pairs with
        /// the same index of the dark colours below in textBrush.
        /// </summary>
        Color[] pastelColors = new Color[]
        {
            Color.FromArgb(204, 153, 255),
            Color.FromArgb(153, 204, 255),
            Color.FromArgb(255, 204, 153),
            Color.FromArgb(204, 255, 153),
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(153, 255, 204),
            Color.FromArgb(255, 204, 204),
            Color.FromArgb(204, 255, 255)
        };
        Color[] complementaryPastelColors = new Color[]
        {
            Color.FromArgb(102, 102, 0),
            Color.FromArgb(102, 51, 0),
            Color.FromArgb(0, 51, 102),
            Color.FromArgb(102, 0, 102),
            Color.FromArgb(0, 102, 51),
            Color.FromArgb(51, 0, 51),
            Color.FromArgb(0, 51, 51),
            Color.FromArgb(51, 0, 0)
        };
        /// <summary>
        /// Caches rendered number bitmaps under a key of four integers; _lastZoomCntForNumberCache
        /// records which zoom step the cached bitmaps belong to.
        /// </summary>
        Dictionary<(int, int, int, int), Bitmap> numberCache = new Dictionary<(int, int, int, int), Bitmap>();
        /// <summary>
        /// -1 lies outside zoomTbl's index range, so no zoom step can match it.
        /// </summary>
        int _lastZoomCntForNumberCache = -1;
        Location BlockMoveAreaStart = new Location(0, 0);
        Location BlockMoveAreaEnd = new Location(0, 0);
        Location SpecialPoint = new Location(0, 0);
        /// <summary>
        /// -1 in both fields means no port/module result is currently held.
        /// </summary>
        int resultReadChannel = -1;
        int resultReadModule = -1;
        bool picturePaintOneDraw = true;
        bool pixelLineOn = true;
        MazMake mazMake = new MazMake();
        string patDviFilePath = "";
        Preview preview = new Preview();
        videoPlayer _videoPlayer = new videoPlayer();
        fileNewSize fileNew = new fileNewSize();
        bool cboxMaxChannelLocked = true;

        /// <summary>
        /// Order matters in the constructor: controls must exist before pBox, panBox and the labels
        /// are configured, and the design-time return must come before any file access or timer
        /// start.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // 런타임에서만 true (디자이너 깨짐 방지)
            if (!LicenseManager.UsageMode.Equals(LicenseUsageMode.Runtime))
                return;

            // ✅ 창 안 깜빡이고, 앞 Pattern 흔적 안 보이게
            this.DoubleBuffered = true;
            // DoubleBuffered is protected on Control, so reflection is used to turn it on for the
            // picture box; the null-conditional call simply skips this if the property cannot be
            // found.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                ?.SetValue(pBox, true, null);

            // 폼 위치 및 크기 설정
            this.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(0, 0);
            this.ClientSize = new Size(1920, 1080);
            // KeyPreview lets the form see key presses before the focused control, so keyboard
            // shortcuts work wherever focus is.
            this.KeyPreview = true;

            string filePath = "1920x1080.bmp";

            // ✅ 맵 파일명 저장
            loadFileName = Path.GetFileNameWithoutExtension(filePath);

            // The path is relative and resolves against the process's current directory;
            // Image.FromFile throws if the file is missing and keeps the file open for as long as
            // the image lives.
            originImg = Image.FromFile(filePath);

            mousePositionLabel = new Label();
            mousePositionLabel.AutoSize = true;
            mousePositionLabel.BackColor = Color.Black;
            mousePositionLabel.ForeColor = Color.Yellow;
            mousePositionLabel.Font = new Font("Arial",12,FontStyle.Bold);
            mousePositionLabel.BringToFront();
            // Adding the label as a child of pBox places it over the picture, so the position
            // readout follows the image area rather than the form.
            pBox.Controls.Add(mousePositionLabel);
            Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            this.Text = "DrasaNex EZ-Sign3" + " Ver." + version.Major + "." + version.Minor + " / Build Time (" + GetBuildDateTime(version).ToString()+")" +" " + filePath +" ("+originImg.Width.ToString() +" x "+ originImg.Height.ToString()+")";
            
            // Starting these timers before attaching their handlers is fine because WinForms
            // timers deliver Tick through the message loop, which only runs after the constructor
            // returns.
            Timer timer1 = new Timer() { Interval = 200 };
            timer1.Start();
            timer1.Tick += TimerTime200ms_Tick;

            Timer timer2 = new Timer() { Interval = 250 };
            timer2.Start();
            timer2.Tick += TimerBlink_Tick;


            timerMoviePlay.Interval = 5; // 프레임을 조절하세요
            timerMoviePlay.Enabled = false;
            timerMoviePlay.Tick += TimerMoviePlay_Tick;

            pBox.MouseWheel += pBox_MouseWheel;

            // Panel 속성 설정
            panBox.AutoScroll = true; // AutoScroll 활성화

            // VScrollBar 생성 및 설정
            vScrollBar = new VScrollBar
            {
                Dock = DockStyle.Right,
                Minimum = 0
            };
            vScrollBar.Scroll += VScrollBar_Scroll;

            // HScrollBar 생성 및 설정
            hScrollBar = new HScrollBar
            {
                Dock = DockStyle.Bottom,
                Minimum = 0

            };
            hScrollBar.Scroll += HScrollBar_Scroll;

            // Panel에 ScrollBar 추가
            panBox.Controls.Add(vScrollBar);
            panBox.Controls.Add(hScrollBar);

            // ScrollBar의 최대치 설정

            vScrollBar.Maximum = originImg.Height * zoomTbl[zoomCnt];
            hScrollBar.Maximum = originImg.Width * zoomTbl[zoomCnt];

            previousMousePosition = Cursor.Position;

            lblNOP.Text = "최종번호:" + "0"; //넘버링 초기화
            // Index and number differ by one (index 169 is 170); readLastStatusPAT keeps the same
            // mapping by selecting maxNop - 1.
            cboxMaxNop.SelectedIndex = 169; //max Nop:170

            cboxDirection.SelectedIndex = 0;
            cboxCopyNum.SelectedIndex = 0;//+1횟수
            cboxNumInterval.SelectedIndex = 0;
            cboxCopySelectChannel.SelectedIndex = 0;
            cboxCopyDestination.SelectedIndex = 0;
            cboxCopyRepeat.SelectedIndex = 0; //반복횟수

            //x,y 현재 번호 이동에 따른 위치 
            lblA.Visible = false;
            lblB.Visible = false;
            lblC.Visible = false;

            // Also repositions an open minimap when the main form moves or resizes, keeping it
            // aligned with its default place.
            Shown += Form1_Shown;

            //mainform 크기변경시에 미니맵도 정렬 하려면
            this.Move += (s, e) =>
            {
                if (miniMapForm != null && !miniMapForm.IsDisposed)
                    ShowMiniMapAtDefaultPosition();
            };
            this.Resize += (s, e) =>
            {
                if (miniMapForm != null && !miniMapForm.IsDisposed)
                    ShowMiniMapAtDefaultPosition();
            };
        }

        /// <summary>
        /// Restores the last session from the newest pattern file in the ez-sign3 folder under the
        /// user's documents. Every path that does not restore ports (no folder, no match, any
        /// exception) ends in InitPortList, so listPortOrg is never left without port lists.
        /// </summary>
        private void readLastStatusPAT()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ez-sign3\\";
            if (Directory.Exists(folderPath))
            {
                // "*.pat*" matches any extension starting with pat; sorting newest creation time
                // first makes files[0] the most recently created match.
                string[] files = Directory.GetFiles(folderPath, "*.pat*")
                    .OrderByDescending(f => new FileInfo(f).CreationTime)
                    .ToArray();
                if (files.Length != 0)
                {
                    string latestFile = files[0];
                    Console.WriteLine("가장 최근에 만들어진 파일: " + latestFile);
                    try
                    {
                        // LoadDataFromFile assigns listPortOrg through its out parameter, so the
                        // cleared list is replaced by the loaded one rather than filled.
                        listPortOrg.Clear();
                        int width, height, channel, maxNop, total;
                        LoadDataFromFile(latestFile, out listPortOrg, out width, out height, out channel, out maxNop, out total);
                        Console.WriteLine("W:" + width.ToString() + " H:" + height.ToString() + " C:" + channel.ToString() + " MN:" + maxNop.ToString() + " T:" + total.ToString());
                        // A file maxNop of 170 selects index 169; a value outside the combo's
                        // range throws and drops into the catch below.
                        cboxMaxNop.SelectedIndex = maxNop - 1;
                        // Set just before the channel selection changes, so the flag is already in
                        // place when that assignment raises the combo's change event.
                        cboxMaxChannelNoMessageFlag = true;
                        cboxMaxChannel.SelectedItem = channel.ToString();
                        currentChannelMake();
                        clearListWithoutRegBuf();
                    }
                    catch
                    {
                        // Any failure while loading or applying the file restores the default
                        // maximum number and empty port lists sized by the channel combo.
                        cboxMaxNop.SelectedIndex = 169;
                        InitPortList(); // the failed load left no ports
                    }
                }
                else
                {
                    Console.WriteLine("해당 확장자를 가진 파일이 없습니다.");
                    // Without a matching file the ports start empty; with the combo at index 3 set
                    // by Form1_Load, that is four empty lists.
                    InitPortList();
                }
            }
            else
            {
                InitPortList();
            }
        }

        /// <summary>
        /// The default channel count is set before readLastStatusPAT, so a failed or missing
        /// restore still builds port lists of that size.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            pBox.Image = originImg;
            cboxMaxChannel.SelectedIndex = 3;
            // Called directly so its work runs even when the assignment left the index unchanged
            // and raised no event.
            cboxMaxChannel_SelectedIndexChanged(this, null);
            currentChannelMake();
            clearListWithoutRegBuf();
            zoomClick = true;
            ReInitImage();
            labOrgSize.Text = "이미지:" + originImg.Width.ToString() + " x " + originImg.Height.ToString();
            readLastStatusPAT();
            // Both brush arrays have eight entries, built from the colour tables in the same
            // order, so one index gives a matching fill and text colour.
            portBrush = pastelColors.Select<Color, Brush>(c => new SolidBrush(c)).ToArray();
            textBrush = complementaryPastelColors.Select<Color, Brush>(c => new SolidBrush(c)).ToArray();
        }

        #region 선택한 순서대로 숫자를 화면에 표출한다.***************************************************************************************************************************************

        /// <summary>
        /// Lazily yields every point as (X, Y), port by port and in each port's stored order,
        /// skipping null ports and null points; a null listPortOrg yields nothing.
        /// </summary>
        public IEnumerable<(int, int)> GetAllNumberPoints()
        {
            if (listPortOrg == null)
                yield break;

            // The loop reads listPortOrg, its Count and items by index on every step instead of
            // using a list enumerator, so changes made between yields are picked up rather than
            // raising an exception.
            for (int i = 0; i < listPortOrg.Count; i++)
            {
                var port = listPortOrg[i];
                if (port == null) continue;

                for (int j = 0; j < port.Count; j++)
                {
                    var p = port[j];
                    if (p == null) continue;

                    yield return (p.X, p.Y);
                }
            }
        }

        /// <summary>
        /// Stores the target and visibility flag and only repaints the minimap; the main picture
        /// box is left untouched.
        /// </summary>
        public void SetMoveTarget(int x, int y, bool show = true)
        {
            moveTargetX = x;
            moveTargetY = y;
            showMoveTarget = show;

            // 미니맵 갱신
            if (miniMapForm != null && !miniMapForm.IsDisposed)
                miniMapForm.Invalidate();
        }
        /// <summary>
        /// Unlike SetMoveTarget, this always turns the marker on and repaints both the main picture
        /// box and the minimap.
        /// </summary>
        public void SetMiniMapClickTarget(int x, int y)
        {
            // 미니맵에서 클릭한 목표 위치 저장
            moveTargetX = x;
            moveTargetY = y;
            showMoveTarget = true;   // ⭐ 클릭 위치에만 목표 표시 ON

            // Form1의 디스플레이도 같이 리프레시
            pBox.Invalidate();
            // 미니맵도 다시 그리고 싶으면
            if (miniMapForm != null && !miniMapForm.IsDisposed)
                miniMapForm.Invalidate();
        }
        /// <summary>
        /// Centres the view on an image coordinate. Example at zoom 20 with a 1600-pixel-wide view:
        /// viewW is 80 source pixels, so centreX 50 gives targetX 10, which lies within 0..1840 for
        /// a 1920-wide image and becomes a horizontal scroll value of 200.
        /// </summary>
        public void MoveViewTo(int centerX, int centerY)
        {
            if (originImg == null)
                return;

            int zoom = zoomTbl[zoomCnt];
            // Integer division can give 0 when the view is narrower than one zoomed pixel;
            // Math.Max keeps the visible span at least one pixel.
            int viewW = Math.Max(1, ViewWidth / zoom);
            int viewH = Math.Max(1, ViewHeight / zoom);

            int targetX = centerX - viewW / 2;
            int targetY = centerY - viewH / 2;

            // Clamping keeps the view inside the image; if the image is smaller than the view,
            // maxX is 0 and the view stays at the left or top edge.
            int maxX = Math.Max(0, originImg.Width - viewW);
            int maxY = Math.Max(0, originImg.Height - viewH);

            if (targetX < 0) targetX = 0;
            if (targetY < 0) targetY = 0;
            if (targetX > maxX) targetX = maxX;
            if (targetY > maxY) targetY = maxY;

            int newH = targetX * zoom;
            int newV = targetY * zoom;

            // ScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so both
            // values are clamped before they are assigned.
            if (newH < hScrollBar.Minimum) newH = hScrollBar.Minimum;
            if (newV < vScrollBar.Minimum) newV = vScrollBar.Minimum;
            if (newH > hScrollBar.Maximum) newH = hScrollBar.Maximum;
            if (newV > vScrollBar.Maximum) newV = vScrollBar.Maximum;

            // Setting Value in code does not raise the Scroll event, so the scroll handlers do not
            // run and the redraw below is called directly.
            hScrollBar.Value = newH;
            vScrollBar.Value = newV;

            zoomClick = false;
            ReInitImage();
            DrawBitmap();

            // The null-conditional call skips the repaint when no minimap has been created.
            miniMapForm?.Invalidate();
        }

        #endregion

        /// <summary>
        /// Builds a fresh outer list with one empty port list per channel, counted as the channel
        /// combo's index plus one (index 3 gives 4 ports); any existing points are discarded.
        /// </summary>
        private void InitPortList()
        {
            int ch = cboxMaxChannel.SelectedIndex + 1;
            listPortOrg = new List<List<Location>>();
            for (int i = 0; i< ch;i++)
            {
                listPortOrg.Add(new List<Location>());
            }
        }

        /// <summary>
        /// When Windows asks whether the session may end, the closing handler runs first; the
        /// message is still passed to the base afterward so its default handling and reply are
        /// kept.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERYENDSESSION)
            {
                // 저장하기
                Form1_FormClosed(this, null);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads the file to the end only to count its lines; an empty file shows the warning box,
        /// while a missing path makes StreamReader throw before any counting.
        /// </summary>
        private void FileLoadAlldata(string strFilePath)
        {
            int lineCnt = 0;
            StreamReader sr = new StreamReader(strFilePath);
            string a;
            TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
            while ((a = sr.ReadLine()) != null)
            {
                lineCnt++;
            }
            sr.Close();
            if (lineCnt == 0)
                System.Windows.MessageBox.Show("File이 없거나 정상적이지 않는 파일 입니다.", "DrasaNex Player");
        }

        /// <summary>
        /// Splits on every comma with no trimming and keeps empty fields: "a,,b" gives three items,
        /// the middle one empty.
        /// </summary>
        string[] stringToArray(string readConfig)
        {
            string [] splitWords = readConfig.Split(',');
            return splitWords;
        }

        public DateTime GetBuildDateTime(Version oVersion)
        {

            var v = oVersion.ToString();
            // Indexes 2 and 3 need a four-part version string; with fewer parts the Split lookup
            // throws IndexOutOfRangeException.
            int build_day = Convert.ToInt32(v.Split('.')[2]);
            int build_timespan = Convert.ToInt32(v.Split('.')[3]);
            DateTime buildDateTime = new DateTime(2000, 1, 1);
            buildDateTime = buildDateTime.AddDays(build_day);
            // The revision counts two-second steps, so it is doubled before being added as
            // seconds.
            build_timespan = build_timespan * 2;
            buildDateTime = buildDateTime.AddSeconds(build_timespan);


            // Daylight rules are taken for the build year; if the computed time falls within that
            // year's daylight period, the daylight offset is added.
            DaylightTime d = TimeZone.CurrentTimeZone.GetDaylightChanges(buildDateTime.Year);
            if (TimeZone.IsDaylightSavingTime(buildDateTime, d))
                buildDateTime = buildDateTime.Add(d.Delta);//버드 시간에 써머타임을 적용시킴

            return buildDateTime;
        }

        //기능 실행 ***********************************************************************************************************************************************************
        #region event check 및 Zoom기능 ***********************************************************************

        private void event_screen_stop_hover(object sender, EventArgs e)
        {
            Properties.Resources.ic_stop_screen_share_white_36pt.GetType();
        }

        private void event_screen_stop_leave(object sender, EventArgs e)
        {
            Properties.Resources.ic_stop_screen_share_black_36dp.GetType();
        }

        private void lboxPause_hover(object sender, EventArgs e)
        {
            Properties.Resources.ic_pause_circle_filled_white_36dp.GetType();
        }

        private void lboxPause_leave(object sender, EventArgs e)
        {
            Properties.Resources.ic_pause_black_36dp.GetType();
        }
        private void lboxStop_hover(object sender, EventArgs e)
        {
            Properties.Resources.ic_stop_white_36dp.GetType();
        }

        private void lboxStop_leave(object sender, EventArgs e)
        {
            Properties.Resources.ic_stop_black_36dp.GetType();
        }

        private void lboxPlay_hover(object sender, EventArgs e)
        {
            Properties.Resources.ic_play_circle_filled_white_36dp.GetType();
        }

        private void lboxPlay_leave(object sender, EventArgs e)
        {
            Properties.Resources.ic_play_circle_filled_36pt.GetType();
        }
        #endregion
    }

}
