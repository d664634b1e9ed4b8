using System.Linq;

namespace MimeTor
{
    partial class Form1
    {
        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.파일ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.새로만들기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.패턴열기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.패턴저장ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.결과저장ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.광제어기데이타저장ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.편집ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.되돌리기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.다시실행ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.복사지점AltMouseLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.다음작업포트ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.작업채널감소CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.전체지우기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.포트유니버스지우기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.특정번호삭제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.확대QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.축소EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.전체보기XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.위로ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.아래로SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.왼쪽으로ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.오른쪽으로ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.미니맵ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.포트유니버스번호찾기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.미리보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.동영상플레이어ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.이동ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.미니맵ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도구ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.워드ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.파워포인트ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drasaNexMediaFasadePlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drasaNexProgrmmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drasaNexScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mAZToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.단축키ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlZUNDOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlShiftZREDOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qZoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eZoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aleftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xZoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mouseRightDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlMouseRightDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftMouseWheelHorizontalMoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlMouseLeftSpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.번호이동ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMoveControlMouseLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.블록이동ConToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.언어LangAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.한국어ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.도움말EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mimeTorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panBox = new System.Windows.Forms.Panel();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboxMaxChannel = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboxMaxNop = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblNOP = new System.Windows.Forms.Label();
            this.lbtTotalNumber = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labLocClu = new System.Windows.Forms.Label();
            this.labOrgSize = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbtzoom = new System.Windows.Forms.Label();
            this.lbtReadLoc = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblCurrentPort = new System.Windows.Forms.Label();
            this.cboxCurrentChannel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboxDirection = new System.Windows.Forms.ComboBox();
            this.labnumQtity = new System.Windows.Forms.Label();
            this.cboxCopyNum = new System.Windows.Forms.ComboBox();
            this.labNumDistance = new System.Windows.Forms.Label();
            this.cboxNumInterval = new System.Windows.Forms.ComboBox();
            this.lblA = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.btnNumberWrite = new System.Windows.Forms.Button();
            this.labBase = new System.Windows.Forms.Label();
            this.cboxCopySelectChannel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDestinationPort = new System.Windows.Forms.Label();
            this.cboxCopyDestination = new System.Windows.Forms.ComboBox();
            this.lblRepeatCount = new System.Windows.Forms.Label();
            this.cboxCopyRepeat = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnCopyChannel = new System.Windows.Forms.Button();
            this.btnSamePort = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.btnSpecialPoint = new System.Windows.Forms.Button();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnAllDisp = new System.Windows.Forms.Button();
            this.btnPixelLine = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOverlap = new System.Windows.Forms.Button();
            this.cboxOverlap = new System.Windows.Forms.ComboBox();
            this.labOverLapNum = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPatRead = new System.Windows.Forms.Button();
            this.btnPatSave = new System.Windows.Forms.Button();
            this.btnDviSave = new System.Windows.Forms.Button();
            this.btnMazSave = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btnBMP_JPGread = new System.Windows.Forms.Button();
            this.lbtBackGroundEdit = new System.Windows.Forms.Button();
            this.btnPreView = new System.Windows.Forms.Button();
            this.btnMoviePlay = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.lblSub = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.파일ToolStripMenuItem,
            this.편집ToolStripMenuItem,
            this.삭제ToolStripMenuItem,
            this.보기ToolStripMenuItem,
            this.이동ToolStripMenuItem,
            this.미니맵ToolStripMenuItem,
            this.도구ToolStripMenuItem,
            this.단축키ToolStripMenuItem,
            this.언어LangAToolStripMenuItem,
            this.도움말EToolStripMenuItem});
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.Font = new System.Drawing.Font("굴림", 9F);
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1920, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // 파일ToolStripMenuItem
            // 
            this.파일ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.새로만들기ToolStripMenuItem,
            this.패턴열기ToolStripMenuItem,
            this.패턴저장ToolStripMenuItem,
            this.결과저장ToolStripMenuItem,
            this.광제어기데이타저장ToolStripMenuItem});
            this.파일ToolStripMenuItem.Name = "파일ToolStripMenuItem";
            this.파일ToolStripMenuItem.Text = "파일(&F)";
            // 
            // 새로만들기ToolStripMenuItem
            // 
            this.새로만들기ToolStripMenuItem.Name = "새로만들기ToolStripMenuItem";
            this.새로만들기ToolStripMenuItem.Text = "새로 만들기";
            this.새로만들기ToolStripMenuItem.Click += new System.EventHandler(this.새로만들기ToolStripMenuItem_Click);
            // 
            // 패턴열기ToolStripMenuItem
            // 
            this.패턴열기ToolStripMenuItem.Name = "패턴열기ToolStripMenuItem";
            this.패턴열기ToolStripMenuItem.Text = "패턴 열기";
            this.패턴열기ToolStripMenuItem.Click += new System.EventHandler(this.패턴열기ToolStripMenuItem_Click);
            // 
            // 패턴저장ToolStripMenuItem
            // 
            this.패턴저장ToolStripMenuItem.Name = "패턴저장ToolStripMenuItem";
            this.패턴저장ToolStripMenuItem.Text = "패턴 저장";
            this.패턴저장ToolStripMenuItem.Click += new System.EventHandler(this.패턴저장ToolStripMenuItem_Click);
            // 
            // 결과저장ToolStripMenuItem
            // 
            this.결과저장ToolStripMenuItem.Name = "결과저장ToolStripMenuItem";
            this.결과저장ToolStripMenuItem.Text = "MAZ 만들기";
            this.결과저장ToolStripMenuItem.Click += new System.EventHandler(this.결과저장ToolStripMenuItem_Click);
            // 
            // 광제어기데이타저장ToolStripMenuItem
            // 
            this.광제어기데이타저장ToolStripMenuItem.Name = "광제어기데이타저장ToolStripMenuItem";
            this.광제어기데이타저장ToolStripMenuItem.Text = "광제어기 데이타 저장(.dvi)";
            this.광제어기데이타저장ToolStripMenuItem.Click += new System.EventHandler(this.광제어기데이타저장ToolStripMenuItem_Click);
            // 
            // 편집ToolStripMenuItem
            // 
            this.편집ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.되돌리기ToolStripMenuItem,
            this.다시실행ToolStripMenuItem,
            this.복사지점AltMouseLeftToolStripMenuItem,
            this.다음작업포트ZToolStripMenuItem,
            this.작업채널감소CToolStripMenuItem});
            this.편집ToolStripMenuItem.Name = "편집ToolStripMenuItem";
            this.편집ToolStripMenuItem.Text = "편집";
            // 
            // 되돌리기ToolStripMenuItem
            // 
            this.되돌리기ToolStripMenuItem.Name = "되돌리기ToolStripMenuItem";
            this.되돌리기ToolStripMenuItem.Text = "되돌리기 (Ctrl+Z)";
            this.되돌리기ToolStripMenuItem.Click += new System.EventHandler(this.되돌리기ToolStripMenuItem_Click);
            this.되돌리기ToolStripMenuItem.MouseHover += new System.EventHandler(this.lboxPlay_hover);
            this.되돌리기ToolStripMenuItem.MouseLeave += new System.EventHandler(this.lboxPlay_leave);
            // 
            // 다시실행ToolStripMenuItem
            // 
            this.다시실행ToolStripMenuItem.Name = "다시실행ToolStripMenuItem";
            this.다시실행ToolStripMenuItem.Text = "다시실행 (Ctrl+Shift+Z)";
            this.다시실행ToolStripMenuItem.Click += new System.EventHandler(this.다시실행ToolStripMenuItem_Click);
            this.다시실행ToolStripMenuItem.MouseHover += new System.EventHandler(this.lboxStop_hover);
            this.다시실행ToolStripMenuItem.MouseLeave += new System.EventHandler(this.lboxStop_leave);
            // 
            // 복사지점AltMouseLeftToolStripMenuItem
            // 
            this.복사지점AltMouseLeftToolStripMenuItem.Name = "복사지점AltMouseLeftToolStripMenuItem";
            this.복사지점AltMouseLeftToolStripMenuItem.Text = "복사지점 (Alt+마우스 왼쪽)";
            this.복사지점AltMouseLeftToolStripMenuItem.Click += new System.EventHandler(this.복사지점AltMouseLeftToolStripMenuItem_Click);
            // 
            // 다음작업포트ZToolStripMenuItem
            // 
            this.다음작업포트ZToolStripMenuItem.Name = "다음작업포트ZToolStripMenuItem";
            this.다음작업포트ZToolStripMenuItem.Text = "다음 작업포트 (Z)";
            this.다음작업포트ZToolStripMenuItem.Click += new System.EventHandler(this.다음작업포트ZToolStripMenuItem_Click);
            // 
            // 작업채널감소CToolStripMenuItem
            // 
            this.작업채널감소CToolStripMenuItem.Name = "작업채널감소CToolStripMenuItem";
            this.작업채널감소CToolStripMenuItem.Text = "이전 작업포트 (C)";
            this.작업채널감소CToolStripMenuItem.Click += new System.EventHandler(this.작업채널감소CToolStripMenuItem_Click);
            // 
            // 삭제ToolStripMenuItem
            // 
            this.삭제ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체지우기ToolStripMenuItem,
            this.포트유니버스지우기ToolStripMenuItem,
            this.특정번호삭제ToolStripMenuItem});
            this.삭제ToolStripMenuItem.Name = "삭제ToolStripMenuItem";
            this.삭제ToolStripMenuItem.Text = "삭제";
            // 
            // 전체지우기ToolStripMenuItem
            // 
            this.전체지우기ToolStripMenuItem.Name = "전체지우기ToolStripMenuItem";
            this.전체지우기ToolStripMenuItem.Text = "전체 지우기";
            this.전체지우기ToolStripMenuItem.Click += new System.EventHandler(this.전체지우기ToolStripMenuItem_Click);
            // 
            // 포트유니버스지우기ToolStripMenuItem
            // 
            this.포트유니버스지우기ToolStripMenuItem.Name = "포트유니버스지우기ToolStripMenuItem";
            this.포트유니버스지우기ToolStripMenuItem.Text = "포트/번호 범위 지우기";
            this.포트유니버스지우기ToolStripMenuItem.Click += new System.EventHandler(this.포트유니버스지우기ToolStripMenuItem_Click);
            // 
            // 특정번호삭제ToolStripMenuItem
            // 
            this.특정번호삭제ToolStripMenuItem.Name = "특정번호삭제ToolStripMenuItem";
            this.특정번호삭제ToolStripMenuItem.Text = "특정 번호 삭제 : Ctrl+마우스 오른쪽";
            // 
            // 보기ToolStripMenuItem
            // 
            this.보기ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.확대QToolStripMenuItem,
            this.축소EToolStripMenuItem,
            this.전체보기XToolStripMenuItem,
            this.위로ToolStripMenuItem,
            this.아래로SToolStripMenuItem,
            this.왼쪽으로ToolStripMenuItem,
            this.오른쪽으로ToolStripMenuItem,
            this.미니맵ToolStripMenuItem1,
            this.포트유니버스번호찾기ToolStripMenuItem,
            this.미리보기ToolStripMenuItem,
            this.동영상플레이어ToolStripMenuItem});
            this.보기ToolStripMenuItem.Name = "보기ToolStripMenuItem";
            this.보기ToolStripMenuItem.Text = "보기(&V)";
            // 
            // 확대QToolStripMenuItem
            // 
            this.확대QToolStripMenuItem.Name = "확대QToolStripMenuItem";
            this.확대QToolStripMenuItem.Text = "확대 (Q)";
            this.확대QToolStripMenuItem.Click += new System.EventHandler(this.확대QToolStripMenuItem_Click);
            // 
            // 축소EToolStripMenuItem
            // 
            this.축소EToolStripMenuItem.Name = "축소EToolStripMenuItem";
            this.축소EToolStripMenuItem.Text = "축소 (E)";
            this.축소EToolStripMenuItem.Click += new System.EventHandler(this.축소EToolStripMenuItem_Click);
            // 
            // 전체보기XToolStripMenuItem
            // 
            this.전체보기XToolStripMenuItem.Name = "전체보기XToolStripMenuItem";
            this.전체보기XToolStripMenuItem.Text = "전체 보기 (X)";
            this.전체보기XToolStripMenuItem.Click += new System.EventHandler(this.전체보기XToolStripMenuItem_Click);
            // 
            // 위로ToolStripMenuItem
            // 
            this.위로ToolStripMenuItem.Name = "위로ToolStripMenuItem";
            this.위로ToolStripMenuItem.Text = "위로 (W)";
            this.위로ToolStripMenuItem.Click += new System.EventHandler(this.위로ToolStripMenuItem_Click);
            // 
            // 아래로SToolStripMenuItem
            // 
            this.아래로SToolStripMenuItem.Name = "아래로SToolStripMenuItem";
            this.아래로SToolStripMenuItem.Text = "아래로 (S)";
            this.아래로SToolStripMenuItem.Click += new System.EventHandler(this.아래로SToolStripMenuItem_Click);
            // 
            // 왼쪽으로ToolStripMenuItem
            // 
            this.왼쪽으로ToolStripMenuItem.Name = "왼쪽으로ToolStripMenuItem";
            this.왼쪽으로ToolStripMenuItem.Text = "왼쪽으로 (A)";
            this.왼쪽으로ToolStripMenuItem.Click += new System.EventHandler(this.왼쪽으로ToolStripMenuItem_Click);
            this.왼쪽으로ToolStripMenuItem.MouseHover += new System.EventHandler(this.lboxPause_hover);
            this.왼쪽으로ToolStripMenuItem.MouseLeave += new System.EventHandler(this.lboxPause_leave);
            // 
            // 오른쪽으로ToolStripMenuItem
            // 
            this.오른쪽으로ToolStripMenuItem.Name = "오른쪽으로ToolStripMenuItem";
            this.오른쪽으로ToolStripMenuItem.Text = "오른쪽으로 (D)";
            this.오른쪽으로ToolStripMenuItem.Click += new System.EventHandler(this.오른쪽으로ToolStripMenuItem_Click);
            this.오른쪽으로ToolStripMenuItem.MouseHover += new System.EventHandler(this.event_screen_stop_hover);
            this.오른쪽으로ToolStripMenuItem.MouseLeave += new System.EventHandler(this.event_screen_stop_leave);
            // 
            // 미니맵ToolStripMenuItem1
            // 
            this.미니맵ToolStripMenuItem1.Name = "미니맵ToolStripMenuItem1";
            this.미니맵ToolStripMenuItem1.Text = "미니맵 (M)";
            this.미니맵ToolStripMenuItem1.Click += new System.EventHandler(this.미니맵ToolStripMenuItem1_Click);
            // 
            // 포트유니버스번호찾기ToolStripMenuItem
            // 
            this.포트유니버스번호찾기ToolStripMenuItem.Name = "포트유니버스번호찾기ToolStripMenuItem";
            this.포트유니버스번호찾기ToolStripMenuItem.Text = "포트/번호 찾기 (G)";
            this.포트유니버스번호찾기ToolStripMenuItem.Click += new System.EventHandler(this.포트유니버스번호찾기ToolStripMenuItem_Click);
            // 
            // 미리보기ToolStripMenuItem
            // 
            this.미리보기ToolStripMenuItem.Name = "미리보기ToolStripMenuItem";
            this.미리보기ToolStripMenuItem.Text = "미리보기";
            this.미리보기ToolStripMenuItem.Click += new System.EventHandler(this.미리보기ToolStripMenuItem_Click);
            // 
            // 동영상플레이어ToolStripMenuItem
            // 
            this.동영상플레이어ToolStripMenuItem.Name = "동영상플레이어ToolStripMenuItem";
            this.동영상플레이어ToolStripMenuItem.Text = "동영상 플레이어";
            this.동영상플레이어ToolStripMenuItem.Click += new System.EventHandler(this.동영상플레이어ToolStripMenuItem_Click);
            // 
            // 이동ToolStripMenuItem
            // 
            this.이동ToolStripMenuItem.Name = "이동ToolStripMenuItem";
            this.이동ToolStripMenuItem.Text = "번호찾기(G)";
            this.이동ToolStripMenuItem.Click += new System.EventHandler(this.이동ToolStripMenuItem_Click);
            // 
            // 미니맵ToolStripMenuItem
            // 
            this.미니맵ToolStripMenuItem.Name = "미니맵ToolStripMenuItem";
            this.미니맵ToolStripMenuItem.Text = "미니맵(M)";
            this.미니맵ToolStripMenuItem.Click += new System.EventHandler(this.미니맵ToolStripMenuItem_Click);
            // 
            // 도구ToolStripMenuItem
            // 
            this.도구ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.워드ToolStripMenuItem,
            this.파워포인트ToolStripMenuItem,
            this.drasaNexMediaFasadePlayerToolStripMenuItem,
            this.drasaNexProgrmmerToolStripMenuItem,
            this.drasaNexScheduleToolStripMenuItem,
            this.mAZToolStripMenuItem,
            this.mAZToolStripMenuItem1});
            this.도구ToolStripMenuItem.Name = "도구ToolStripMenuItem";
            this.도구ToolStripMenuItem.Text = "도구(&T)";
            // 
            // 워드ToolStripMenuItem
            // 
            this.워드ToolStripMenuItem.Name = "워드ToolStripMenuItem";
            this.워드ToolStripMenuItem.Text = "워드";
            // 
            // 파워포인트ToolStripMenuItem
            // 
            this.파워포인트ToolStripMenuItem.Name = "파워포인트ToolStripMenuItem";
            this.파워포인트ToolStripMenuItem.Text = "파워포인트";
            // 
            // drasaNexMediaFasadePlayerToolStripMenuItem
            // 
            this.drasaNexMediaFasadePlayerToolStripMenuItem.Name = "drasaNexMediaFasadePlayerToolStripMenuItem";
            this.drasaNexMediaFasadePlayerToolStripMenuItem.Text = "미디어 플레이어";
            // 
            // drasaNexProgrmmerToolStripMenuItem
            // 
            this.drasaNexProgrmmerToolStripMenuItem.Name = "drasaNexProgrmmerToolStripMenuItem";
            this.drasaNexProgrmmerToolStripMenuItem.Text = "프로그래머";
            // 
            // drasaNexScheduleToolStripMenuItem
            // 
            this.drasaNexScheduleToolStripMenuItem.Name = "drasaNexScheduleToolStripMenuItem";
            this.drasaNexScheduleToolStripMenuItem.Text = "스케줄";
            // 
            // mAZToolStripMenuItem
            // 
            this.mAZToolStripMenuItem.Name = "mAZToolStripMenuItem";
            this.mAZToolStripMenuItem.Text = "MAZ";
            // 
            // mAZToolStripMenuItem1
            // 
            this.mAZToolStripMenuItem1.Name = "mAZToolStripMenuItem1";
            this.mAZToolStripMenuItem1.Text = "MAZ 미리보기";
            // 
            // 단축키ToolStripMenuItem
            // 
            this.단축키ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlZUNDOToolStripMenuItem,
            this.controlShiftZREDOToolStripMenuItem,
            this.qZoomInToolStripMenuItem,
            this.eZoomOutToolStripMenuItem,
            this.wUPToolStripMenuItem,
            this.aleftToolStripMenuItem,
            this.dRightToolStripMenuItem,
            this.sDownToolStripMenuItem,
            this.xZoomAllToolStripMenuItem,
            this.mouseRightDeleteToolStripMenuItem,
            this.controlMouseRightDeleteToolStripMenuItem,
            this.shifToolStripMenuItem,
            this.shiftMouseWheelHorizontalMoveToolStripMenuItem,
            this.controlMouseLeftSpToolStripMenuItem,
            this.번호이동ToolStripMenuItem,
            this.blockMoveControlMouseLeftToolStripMenuItem,
            this.블록이동ConToolStripMenuItem});
            this.단축키ToolStripMenuItem.Name = "단축키ToolStripMenuItem";
            this.단축키ToolStripMenuItem.Text = "단축키(&K)";
            // 
            // controlZUNDOToolStripMenuItem
            // 
            this.controlZUNDOToolStripMenuItem.Name = "controlZUNDOToolStripMenuItem";
            this.controlZUNDOToolStripMenuItem.Text = "Ctrl+Z : 되돌리기";
            // 
            // controlShiftZREDOToolStripMenuItem
            // 
            this.controlShiftZREDOToolStripMenuItem.Name = "controlShiftZREDOToolStripMenuItem";
            this.controlShiftZREDOToolStripMenuItem.Text = "Ctrl+Shift+Z, Ctrl+Y : 다시실행";
            // 
            // qZoomInToolStripMenuItem
            // 
            this.qZoomInToolStripMenuItem.Name = "qZoomInToolStripMenuItem";
            this.qZoomInToolStripMenuItem.Text = "Q : 확대";
            // 
            // eZoomOutToolStripMenuItem
            // 
            this.eZoomOutToolStripMenuItem.Name = "eZoomOutToolStripMenuItem";
            this.eZoomOutToolStripMenuItem.Text = "E : 축소";
            // 
            // wUPToolStripMenuItem
            // 
            this.wUPToolStripMenuItem.Name = "wUPToolStripMenuItem";
            this.wUPToolStripMenuItem.Text = "W : 위로";
            // 
            // aleftToolStripMenuItem
            // 
            this.aleftToolStripMenuItem.Name = "aleftToolStripMenuItem";
            this.aleftToolStripMenuItem.Text = "A : 왼쪽으로";
            // 
            // dRightToolStripMenuItem
            // 
            this.dRightToolStripMenuItem.Name = "dRightToolStripMenuItem";
            this.dRightToolStripMenuItem.Text = "D : 오른쪽으로";
            // 
            // sDownToolStripMenuItem
            // 
            this.sDownToolStripMenuItem.Name = "sDownToolStripMenuItem";
            this.sDownToolStripMenuItem.Text = "S : 아래로";
            // 
            // xZoomAllToolStripMenuItem
            // 
            this.xZoomAllToolStripMenuItem.Name = "xZoomAllToolStripMenuItem";
            this.xZoomAllToolStripMenuItem.Text = "X : 전체 보기";
            // 
            // mouseRightDeleteToolStripMenuItem
            // 
            this.mouseRightDeleteToolStripMenuItem.Name = "mouseRightDeleteToolStripMenuItem";
            this.mouseRightDeleteToolStripMenuItem.Text = "마우스 오른쪽 : 그 번호부터 끝까지 삭제";
            // 
            // controlMouseRightDeleteToolStripMenuItem
            // 
            this.controlMouseRightDeleteToolStripMenuItem.Name = "controlMouseRightDeleteToolStripMenuItem";
            this.controlMouseRightDeleteToolStripMenuItem.Text = "Ctrl+마우스 오른쪽 : 그 번호만 삭제";
            // 
            // shifToolStripMenuItem
            // 
            this.shifToolStripMenuItem.Name = "shifToolStripMenuItem";
            this.shifToolStripMenuItem.Text = "Shift+마우스 왼쪽 끌기 : 연속 번호 입력";
            // 
            // shiftMouseWheelHorizontalMoveToolStripMenuItem
            // 
            this.shiftMouseWheelHorizontalMoveToolStripMenuItem.Name = "shiftMouseWheelHorizontalMoveToolStripMenuItem";
            this.shiftMouseWheelHorizontalMoveToolStripMenuItem.Text = "Shift+마우스 휠 : 좌우 이동";
            // 
            // controlMouseLeftSpToolStripMenuItem
            // 
            this.controlMouseLeftSpToolStripMenuItem.Name = "controlMouseLeftSpToolStripMenuItem";
            this.controlMouseLeftSpToolStripMenuItem.Text = "Ctrl+마우스 휠 : 확대/축소";
            // 
            // 번호이동ToolStripMenuItem
            // 
            this.번호이동ToolStripMenuItem.Name = "번호이동ToolStripMenuItem";
            this.번호이동ToolStripMenuItem.Text = "번호이동 : 번호 위에서 마우스 왼쪽 끌기";
            // 
            // blockMoveControlMouseLeftToolStripMenuItem
            // 
            this.blockMoveControlMouseLeftToolStripMenuItem.Name = "blockMoveControlMouseLeftToolStripMenuItem";
            this.blockMoveControlMouseLeftToolStripMenuItem.Text = "블록선택 : Ctrl+마우스 왼쪽 끌기";
            // 
            // 블록이동ConToolStripMenuItem
            // 
            this.블록이동ConToolStripMenuItem.Name = "블록이동ConToolStripMenuItem";
            this.블록이동ConToolStripMenuItem.Text = "블록이동 : 선택 영역 끌기 / 방향키";
            // 
            // 언어LangAToolStripMenuItem
            // 
            this.언어LangAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.한국어ToolStripMenuItem});
            this.언어LangAToolStripMenuItem.Name = "언어LangAToolStripMenuItem";
            this.언어LangAToolStripMenuItem.Text = "언어(Lang)";
            // 
            // 한국어ToolStripMenuItem
            // 
            this.한국어ToolStripMenuItem.Checked = true;
            this.한국어ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.한국어ToolStripMenuItem.Name = "한국어ToolStripMenuItem";
            this.한국어ToolStripMenuItem.Text = "한국어";
            // 
            // 도움말EToolStripMenuItem
            // 
            this.도움말EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mimeTorToolStripMenuItem});
            this.도움말EToolStripMenuItem.Name = "도움말EToolStripMenuItem";
            this.도움말EToolStripMenuItem.Text = "도움말(&H)";
            // 
            // mimeTorToolStripMenuItem
            // 
            this.mimeTorToolStripMenuItem.Name = "mimeTorToolStripMenuItem";
            this.mimeTorToolStripMenuItem.Text = "MimeTor 정보";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            // the picture starts 65 pixels below the client top (menu 24 + panel1 41), see pBox_MouseMove
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1920, 1056);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboxMaxChannel);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cboxMaxNop);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lblNOP);
            this.panel1.Controls.Add(this.lbtTotalNumber);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.labLocClu);
            this.panel1.Controls.Add(this.labOrgSize);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.lbtzoom);
            this.panel1.Controls.Add(this.lbtReadLoc);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.lblCurrentPort);
            this.panel1.Controls.Add(this.cboxCurrentChannel);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cboxDirection);
            this.panel1.Controls.Add(this.labnumQtity);
            this.panel1.Controls.Add(this.cboxCopyNum);
            this.panel1.Controls.Add(this.labNumDistance);
            this.panel1.Controls.Add(this.cboxNumInterval);
            this.panel1.Controls.Add(this.lblA);
            this.panel1.Controls.Add(this.lblB);
            this.panel1.Controls.Add(this.lblC);
            this.panel1.Controls.Add(this.btnNumberWrite);
            this.panel1.Controls.Add(this.labBase);
            this.panel1.Controls.Add(this.cboxCopySelectChannel);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblDestinationPort);
            this.panel1.Controls.Add(this.cboxCopyDestination);
            this.panel1.Controls.Add(this.lblRepeatCount);
            this.panel1.Controls.Add(this.cboxCopyRepeat);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.btnCopyChannel);
            this.panel1.Controls.Add(this.btnSamePort);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.btnSpecialPoint);
            this.panel1.Controls.Add(this.btnAllClear);
            this.panel1.Controls.Add(this.btnUndo);
            this.panel1.Controls.Add(this.btnRedo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnLeft);
            this.panel1.Controls.Add(this.btnRight);
            this.panel1.Controls.Add(this.btnUp);
            this.panel1.Controls.Add(this.btnBottom);
            this.panel1.Controls.Add(this.btnAllDisp);
            this.panel1.Controls.Add(this.btnPixelLine);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnZoomIn);
            this.panel1.Controls.Add(this.btnZoomOut);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnOverlap);
            this.panel1.Controls.Add(this.cboxOverlap);
            this.panel1.Controls.Add(this.labOverLapNum);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnPatRead);
            this.panel1.Controls.Add(this.btnPatSave);
            this.panel1.Controls.Add(this.btnDviSave);
            this.panel1.Controls.Add(this.btnMazSave);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.btnBMP_JPGread);
            this.panel1.Controls.Add(this.lbtBackGroundEdit);
            this.panel1.Controls.Add(this.btnPreView);
            this.panel1.Controls.Add(this.btnMoviePlay);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.lblSub);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1920, 41);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Text = "최대포트";
            // 
            // cboxMaxChannel
            // 
            this.cboxMaxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMaxChannel.FormattingEnabled = true;
            this.cboxMaxChannel.Items.AddRange(Enumerable.Range(1, 64).Select(i => i.ToString()).ToArray());
            this.cboxMaxChannel.Location = new System.Drawing.Point(6, 18);
            this.cboxMaxChannel.Name = "cboxMaxChannel";
            this.cboxMaxChannel.Size = new System.Drawing.Size(45, 20);
            this.cboxMaxChannel.TabIndex = 0;
            this.cboxMaxChannel.SelectedIndexChanged += new System.EventHandler(this.cboxMaxChannel_SelectedIndexChanged);
            // unlocked on release: under Mono a style change on the press loses the button's release
            this.cboxMaxChannel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cboxMaxChannel_MouseDown);
            this.cboxMaxChannel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboxMaxChannel_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(56, 2);
            this.label9.Name = "label9";
            this.label9.Text = "최대번호";
            // 
            // cboxMaxNop
            // 
            this.cboxMaxNop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMaxNop.FormattingEnabled = true;
            this.cboxMaxNop.Items.AddRange(Enumerable.Range(1, 1024).Select(i => i.ToString()).ToArray());
            this.cboxMaxNop.Location = new System.Drawing.Point(59, 18);
            this.cboxMaxNop.Name = "cboxMaxNop";
            this.cboxMaxNop.Size = new System.Drawing.Size(55, 20);
            this.cboxMaxNop.TabIndex = 1;
            this.cboxMaxNop.SelectedIndexChanged += new System.EventHandler(this.cboxMaxNop_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(118, 12);
            this.label17.Name = "label17";
            this.label17.Text = "|";
            // 
            // lblNOP
            // 
            this.lblNOP.AutoSize = true;
            this.lblNOP.Location = new System.Drawing.Point(126, 3);
            this.lblNOP.Name = "lblNOP";
            this.lblNOP.Text = "최종번호:0";
            // 
            // lbtTotalNumber
            // 
            this.lbtTotalNumber.AutoSize = true;
            this.lbtTotalNumber.Location = new System.Drawing.Point(126, 22);
            this.lbtTotalNumber.Name = "lbtTotalNumber";
            this.lbtTotalNumber.Text = "전체번호:0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(205, 12);
            this.label18.Name = "label18";
            this.label18.Text = "|";
            // 
            // labLocClu
            // 
            this.labLocClu.AutoSize = true;
            this.labLocClu.Location = new System.Drawing.Point(213, 3);
            this.labLocClu.Name = "labLocClu";
            this.labLocClu.Text = "X:0 Y:0";
            // 
            // labOrgSize
            // 
            this.labOrgSize.AutoSize = true;
            this.labOrgSize.Location = new System.Drawing.Point(213, 22);
            this.labOrgSize.Name = "labOrgSize";
            this.labOrgSize.Text = "이미지:1920 x 1080";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(342, 12);
            this.label20.Name = "label20";
            this.label20.Text = "|";
            // 
            // lbtzoom
            // 
            this.lbtzoom.AutoSize = true;
            this.lbtzoom.Location = new System.Drawing.Point(350, 3);
            this.lbtzoom.Name = "lbtzoom";
            this.lbtzoom.Text = "배율:20";
            // 
            // lbtReadLoc
            // 
            this.lbtReadLoc.AutoSize = true;
            this.lbtReadLoc.Location = new System.Drawing.Point(350, 22);
            this.lbtReadLoc.Name = "lbtReadLoc";
            this.lbtReadLoc.Text = "Ctrl+휠:배율";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(455, 12);
            this.label22.Name = "label22";
            this.label22.Text = "|";
            // 
            // lblCurrentPort
            // 
            this.lblCurrentPort.AutoSize = true;
            this.lblCurrentPort.Location = new System.Drawing.Point(465, 2);
            this.lblCurrentPort.Name = "lblCurrentPort";
            this.lblCurrentPort.Text = "작업포트";
            // 
            // cboxCurrentChannel
            // 
            this.cboxCurrentChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCurrentChannel.FormattingEnabled = true;
            this.cboxCurrentChannel.Location = new System.Drawing.Point(469, 18);
            this.cboxCurrentChannel.Name = "cboxCurrentChannel";
            this.cboxCurrentChannel.Size = new System.Drawing.Size(45, 20);
            this.cboxCurrentChannel.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(520, 2);
            this.label7.Name = "label7";
            this.label7.Text = "방향";
            // 
            // cboxDirection
            // 
            this.cboxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDirection.FormattingEnabled = true;
            this.cboxDirection.Items.AddRange(new object[] {
            "→",
            "←",
            "↑",
            "↓",
            "→↓",
            "→↑",
            "←↓",
            "←↑",
            "↓→",
            "↓←",
            "↑→",
            "↑←",
            "번호"});
            this.cboxDirection.Location = new System.Drawing.Point(523, 18);
            this.cboxDirection.Name = "cboxDirection";
            this.cboxDirection.Size = new System.Drawing.Size(95, 20);
            this.cboxDirection.TabIndex = 3;
            this.cboxDirection.SelectedIndexChanged += new System.EventHandler(this.cboxDirection_SelectedIndexChanged);
            // 
            // labnumQtity
            // 
            this.labnumQtity.AutoSize = true;
            this.labnumQtity.Location = new System.Drawing.Point(625, 2);
            this.labnumQtity.Name = "labnumQtity";
            this.labnumQtity.Text = "번호개수";
            // 
            // cboxCopyNum
            // 
            this.cboxCopyNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCopyNum.FormattingEnabled = true;
            this.cboxCopyNum.Items.AddRange(Enumerable.Range(1, 1024).Select(i => i.ToString()).ToArray());
            this.cboxCopyNum.Location = new System.Drawing.Point(628, 18);
            this.cboxCopyNum.Name = "cboxCopyNum";
            this.cboxCopyNum.Size = new System.Drawing.Size(45, 20);
            this.cboxCopyNum.TabIndex = 4;
            // 
            // labNumDistance
            // 
            this.labNumDistance.AutoSize = true;
            this.labNumDistance.Location = new System.Drawing.Point(676, 2);
            this.labNumDistance.Name = "labNumDistance";
            this.labNumDistance.Text = "번호간격";
            // 
            // cboxNumInterval
            // 
            this.cboxNumInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxNumInterval.FormattingEnabled = true;
            this.cboxNumInterval.Items.AddRange(Enumerable.Range(1, 1024).Select(i => i.ToString()).ToArray());
            this.cboxNumInterval.Location = new System.Drawing.Point(679, 18);
            this.cboxNumInterval.Name = "cboxNumInterval";
            this.cboxNumInterval.Size = new System.Drawing.Size(45, 20);
            this.cboxNumInterval.TabIndex = 5;
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Location = new System.Drawing.Point(687, 18);
            this.lblA.Name = "lblA";
            this.lblA.Text = ":";
            this.lblA.Visible = false;
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(758, 18);
            this.lblB.Name = "lblB";
            this.lblB.Text = "~";
            this.lblB.Visible = false;
            // 
            // lblC
            // 
            this.lblC.AutoSize = true;
            this.lblC.Location = new System.Drawing.Point(831, 18);
            this.lblC.Name = "lblC";
            this.lblC.Text = "→";
            this.lblC.Visible = false;
            // 
            // btnNumberWrite
            // 
            this.btnNumberWrite.Location = new System.Drawing.Point(730, 3);
            this.btnNumberWrite.Name = "btnNumberWrite";
            this.btnNumberWrite.Size = new System.Drawing.Size(90, 35);
            this.btnNumberWrite.TabIndex = 6;
            this.btnNumberWrite.Text = "번호채우기";
            this.btnNumberWrite.UseVisualStyleBackColor = true;
            this.btnNumberWrite.Click += new System.EventHandler(this.btnNumberWrite_Click);
            // 
            // labBase
            // 
            this.labBase.AutoSize = true;
            this.labBase.Location = new System.Drawing.Point(825, 3);
            this.labBase.Name = "labBase";
            this.labBase.Text = "기준포트";
            // 
            // cboxCopySelectChannel
            // 
            this.cboxCopySelectChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCopySelectChannel.FormattingEnabled = true;
            this.cboxCopySelectChannel.Items.AddRange(Enumerable.Range(1, 64).Select(i => i.ToString()).ToArray());
            this.cboxCopySelectChannel.Location = new System.Drawing.Point(829, 18);
            this.cboxCopySelectChannel.Name = "cboxCopySelectChannel";
            this.cboxCopySelectChannel.Size = new System.Drawing.Size(45, 20);
            this.cboxCopySelectChannel.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(877, 21);
            this.label6.Name = "label6";
            this.label6.Text = "→";
            // 
            // lblDestinationPort
            // 
            this.lblDestinationPort.AutoSize = true;
            this.lblDestinationPort.Location = new System.Drawing.Point(893, 2);
            this.lblDestinationPort.Name = "lblDestinationPort";
            this.lblDestinationPort.Text = "대상포트";
            // 
            // cboxCopyDestination
            // 
            this.cboxCopyDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCopyDestination.FormattingEnabled = true;
            this.cboxCopyDestination.Items.AddRange(Enumerable.Range(1, 64).Select(i => i.ToString()).ToArray());
            this.cboxCopyDestination.Location = new System.Drawing.Point(896, 18);
            this.cboxCopyDestination.Name = "cboxCopyDestination";
            this.cboxCopyDestination.Size = new System.Drawing.Size(45, 20);
            this.cboxCopyDestination.TabIndex = 8;
            // 
            // lblRepeatCount
            // 
            this.lblRepeatCount.AutoSize = true;
            this.lblRepeatCount.Location = new System.Drawing.Point(944, 2);
            this.lblRepeatCount.Name = "lblRepeatCount";
            this.lblRepeatCount.Text = "반복";
            // 
            // cboxCopyRepeat
            // 
            this.cboxCopyRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCopyRepeat.FormattingEnabled = true;
            this.cboxCopyRepeat.Items.AddRange(Enumerable.Range(1, 64).Select(i => i.ToString()).ToArray());
            this.cboxCopyRepeat.Location = new System.Drawing.Point(947, 18);
            this.cboxCopyRepeat.Name = "cboxCopyRepeat";
            this.cboxCopyRepeat.Size = new System.Drawing.Size(45, 20);
            this.cboxCopyRepeat.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(994, 21);
            this.label14.Name = "label14";
            this.label14.Text = "회";
            // 
            // btnCopyChannel
            // 
            this.btnCopyChannel.Location = new System.Drawing.Point(1010, 3);
            this.btnCopyChannel.Name = "btnCopyChannel";
            this.btnCopyChannel.Size = new System.Drawing.Size(65, 35);
            this.btnCopyChannel.TabIndex = 10;
            this.btnCopyChannel.Text = "포트복사";
            this.btnCopyChannel.UseVisualStyleBackColor = true;
            this.btnCopyChannel.Click += new System.EventHandler(this.btnCopyChannel_Click);
            // 
            // btnSamePort
            // 
            this.btnSamePort.Location = new System.Drawing.Point(1077, 3);
            this.btnSamePort.Name = "btnSamePort";
            this.btnSamePort.Size = new System.Drawing.Size(65, 35);
            this.btnSamePort.TabIndex = 11;
            this.btnSamePort.Text = "같은포트";
            this.btnSamePort.UseVisualStyleBackColor = true;
            this.btnSamePort.Click += new System.EventHandler(this.btnSamePort_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(1146, 12);
            this.label23.Name = "label23";
            this.label23.Text = "|";
            // 
            // btnSpecialPoint
            // 
            this.btnSpecialPoint.Location = new System.Drawing.Point(1156, 0);
            this.btnSpecialPoint.Name = "btnSpecialPoint";
            this.btnSpecialPoint.Size = new System.Drawing.Size(60, 21);
            this.btnSpecialPoint.TabIndex = 12;
            this.btnSpecialPoint.Text = "복사지점";
            this.btnSpecialPoint.Font = new System.Drawing.Font("굴림", 8F);
            this.btnSpecialPoint.UseVisualStyleBackColor = true;
            this.btnSpecialPoint.Click += new System.EventHandler(this.btnSpecialPoint_Click);
            // 
            // btnAllClear
            // 
            this.btnAllClear.Location = new System.Drawing.Point(1218, 0);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(60, 21);
            this.btnAllClear.TabIndex = 13;
            this.btnAllClear.Text = "전체삭제";
            this.btnAllClear.Font = new System.Drawing.Font("굴림", 8F);
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(1156, 20);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(60, 21);
            this.btnUndo.TabIndex = 14;
            this.btnUndo.Text = "되돌리기";
            this.btnUndo.Font = new System.Drawing.Font("굴림", 8F);
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click_1);
            // 
            // btnRedo
            // 
            this.btnRedo.Location = new System.Drawing.Point(1218, 20);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(60, 21);
            this.btnRedo.TabIndex = 15;
            this.btnRedo.Text = "다시실행";
            this.btnRedo.Font = new System.Drawing.Font("굴림", 8F);
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1280, 12);
            this.label1.Name = "label1";
            this.label1.Text = "|";
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(1290, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(29, 21);
            this.btnLeft.TabIndex = 16;
            this.btnLeft.Text = "◀";
            this.btnLeft.Font = new System.Drawing.Font("굴림", 8F);
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(1321, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(29, 21);
            this.btnRight.TabIndex = 17;
            this.btnRight.Text = "▶";
            this.btnRight.Font = new System.Drawing.Font("굴림", 8F);
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click_1);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(1352, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(29, 21);
            this.btnUp.TabIndex = 18;
            this.btnUp.Text = "▲";
            this.btnUp.Font = new System.Drawing.Font("굴림", 8F);
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.Location = new System.Drawing.Point(1383, 0);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(29, 21);
            this.btnBottom.TabIndex = 19;
            this.btnBottom.Text = "▼";
            this.btnBottom.Font = new System.Drawing.Font("굴림", 8F);
            this.btnBottom.UseVisualStyleBackColor = true;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnAllDisp
            // 
            this.btnAllDisp.Location = new System.Drawing.Point(1290, 20);
            this.btnAllDisp.Name = "btnAllDisp";
            this.btnAllDisp.Size = new System.Drawing.Size(60, 21);
            this.btnAllDisp.TabIndex = 20;
            this.btnAllDisp.Text = "전체보기";
            this.btnAllDisp.Font = new System.Drawing.Font("굴림", 8F);
            this.btnAllDisp.UseVisualStyleBackColor = true;
            this.btnAllDisp.Click += new System.EventHandler(this.btnAllDisp_Click);
            // 
            // btnPixelLine
            // 
            this.btnPixelLine.Location = new System.Drawing.Point(1352, 20);
            this.btnPixelLine.Name = "btnPixelLine";
            this.btnPixelLine.Size = new System.Drawing.Size(60, 21);
            this.btnPixelLine.TabIndex = 21;
            this.btnPixelLine.Text = "격자";
            this.btnPixelLine.Font = new System.Drawing.Font("굴림", 8F);
            this.btnPixelLine.UseVisualStyleBackColor = true;
            this.btnPixelLine.Click += new System.EventHandler(this.btnPixelLine_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1414, 12);
            this.label3.Name = "label3";
            this.label3.Text = "|";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(1424, 0);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(45, 21);
            this.btnZoomIn.TabIndex = 22;
            this.btnZoomIn.Text = "확대";
            this.btnZoomIn.Font = new System.Drawing.Font("굴림", 8F);
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(1424, 20);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(45, 21);
            this.btnZoomOut.TabIndex = 23;
            this.btnZoomOut.Text = "축소";
            this.btnZoomOut.Font = new System.Drawing.Font("굴림", 8F);
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1471, 12);
            this.label5.Name = "label5";
            this.label5.Text = "|";
            // 
            // btnOverlap
            // 
            this.btnOverlap.Location = new System.Drawing.Point(1481, 0);
            this.btnOverlap.Name = "btnOverlap";
            this.btnOverlap.Size = new System.Drawing.Size(75, 21);
            this.btnOverlap.TabIndex = 24;
            this.btnOverlap.Text = "오버랩검사";
            this.btnOverlap.Font = new System.Drawing.Font("굴림", 8F);
            this.btnOverlap.UseVisualStyleBackColor = true;
            this.btnOverlap.Click += new System.EventHandler(this.btnOverlap_Click);
            // 
            // cboxOverlap
            // 
            this.cboxOverlap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxOverlap.FormattingEnabled = true;
            this.cboxOverlap.Location = new System.Drawing.Point(1481, 20);
            this.cboxOverlap.Name = "cboxOverlap";
            this.cboxOverlap.Size = new System.Drawing.Size(75, 20);
            this.cboxOverlap.TabIndex = 25;
            // 
            // labOverLapNum
            // 
            this.labOverLapNum.AutoSize = true;
            this.labOverLapNum.Location = new System.Drawing.Point(1558, 4);
            this.labOverLapNum.Name = "labOverLapNum";
            this.labOverLapNum.Text = "오버랩:-";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(1558, 23);
            this.label21.Name = "label21";
            this.label21.Text = "중복 위치";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1630, 12);
            this.label8.Name = "label8";
            this.label8.Text = "|";
            // 
            // btnPatRead
            // 
            this.btnPatRead.Location = new System.Drawing.Point(1640, 0);
            this.btnPatRead.Name = "btnPatRead";
            this.btnPatRead.Size = new System.Drawing.Size(60, 21);
            this.btnPatRead.TabIndex = 26;
            this.btnPatRead.Text = "패턴열기";
            this.btnPatRead.Font = new System.Drawing.Font("굴림", 8F);
            this.btnPatRead.UseVisualStyleBackColor = true;
            this.btnPatRead.Click += new System.EventHandler(this.btnPatRead_Click);
            // 
            // btnPatSave
            // 
            this.btnPatSave.Location = new System.Drawing.Point(1702, 0);
            this.btnPatSave.Name = "btnPatSave";
            this.btnPatSave.Size = new System.Drawing.Size(60, 21);
            this.btnPatSave.TabIndex = 27;
            this.btnPatSave.Text = "패턴저장";
            this.btnPatSave.Font = new System.Drawing.Font("굴림", 8F);
            this.btnPatSave.UseVisualStyleBackColor = true;
            this.btnPatSave.Click += new System.EventHandler(this.btnPatSave_Click);
            // 
            // btnDviSave
            // 
            this.btnDviSave.Location = new System.Drawing.Point(1640, 20);
            this.btnDviSave.Name = "btnDviSave";
            this.btnDviSave.Size = new System.Drawing.Size(60, 21);
            this.btnDviSave.TabIndex = 28;
            this.btnDviSave.Text = "DVI저장";
            this.btnDviSave.Font = new System.Drawing.Font("굴림", 8F);
            this.btnDviSave.UseVisualStyleBackColor = true;
            this.btnDviSave.Click += new System.EventHandler(this.btnDviSave_Click);
            // 
            // btnMazSave
            // 
            this.btnMazSave.Location = new System.Drawing.Point(1702, 20);
            this.btnMazSave.Name = "btnMazSave";
            this.btnMazSave.Size = new System.Drawing.Size(60, 21);
            this.btnMazSave.TabIndex = 29;
            this.btnMazSave.Text = "MAZ제작";
            this.btnMazSave.Font = new System.Drawing.Font("굴림", 8F);
            this.btnMazSave.UseVisualStyleBackColor = true;
            this.btnMazSave.Click += new System.EventHandler(this.btnMazSave_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1764, 12);
            this.label10.Name = "label10";
            this.label10.Text = "|";
            // 
            // btnBMP_JPGread
            // 
            this.btnBMP_JPGread.Location = new System.Drawing.Point(1774, 0);
            this.btnBMP_JPGread.Name = "btnBMP_JPGread";
            this.btnBMP_JPGread.Size = new System.Drawing.Size(60, 21);
            this.btnBMP_JPGread.TabIndex = 30;
            this.btnBMP_JPGread.Text = "배경열기";
            this.btnBMP_JPGread.Font = new System.Drawing.Font("굴림", 8F);
            this.btnBMP_JPGread.UseVisualStyleBackColor = true;
            this.btnBMP_JPGread.Click += new System.EventHandler(this.btnBMP_JPGread_Click);
            // 
            // lbtBackGroundEdit
            // 
            this.lbtBackGroundEdit.Location = new System.Drawing.Point(1836, 0);
            this.lbtBackGroundEdit.Name = "lbtBackGroundEdit";
            this.lbtBackGroundEdit.Size = new System.Drawing.Size(60, 21);
            this.lbtBackGroundEdit.TabIndex = 31;
            this.lbtBackGroundEdit.Text = "새 배경";
            this.lbtBackGroundEdit.Font = new System.Drawing.Font("굴림", 8F);
            this.lbtBackGroundEdit.UseVisualStyleBackColor = true;
            this.lbtBackGroundEdit.Click += new System.EventHandler(this.lbtBackGroundEdit_Click);
            // 
            // btnPreView
            // 
            this.btnPreView.Location = new System.Drawing.Point(1774, 20);
            this.btnPreView.Name = "btnPreView";
            this.btnPreView.Size = new System.Drawing.Size(60, 21);
            this.btnPreView.TabIndex = 32;
            this.btnPreView.Text = "미리보기";
            this.btnPreView.Font = new System.Drawing.Font("굴림", 8F);
            this.btnPreView.UseVisualStyleBackColor = true;
            this.btnPreView.Click += new System.EventHandler(this.btnPreView_Click);
            // 
            // btnMoviePlay
            // 
            this.btnMoviePlay.Location = new System.Drawing.Point(1836, 20);
            this.btnMoviePlay.Name = "btnMoviePlay";
            this.btnMoviePlay.Size = new System.Drawing.Size(60, 21);
            this.btnMoviePlay.TabIndex = 33;
            this.btnMoviePlay.Text = "동영상";
            this.btnMoviePlay.Font = new System.Drawing.Font("굴림", 8F);
            this.btnMoviePlay.UseVisualStyleBackColor = true;
            this.btnMoviePlay.Click += new System.EventHandler(this.btnMoviePlay_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1898, 12);
            this.label13.Name = "label13";
            this.label13.Text = "|";
            // 
            // lblSub
            // 
            this.lblSub.AutoSize = true;
            this.lblSub.Location = new System.Drawing.Point(1906, 12);
            this.lblSub.Name = "lblSub";
            this.lblSub.Text = "";
            // 
            // panBox
            // 
            this.panBox.Controls.Add(this.pBox);
            this.panBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBox.Location = new System.Drawing.Point(0, 41);
            this.panBox.Margin = new System.Windows.Forms.Padding(0);
            this.panBox.Name = "panBox";
            this.panBox.Size = new System.Drawing.Size(1920, 1015);
            this.panBox.TabIndex = 1;
            // 
            // pBox
            // 
            this.pBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBox.Location = new System.Drawing.Point(0, 0);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(1920, 1015);
            this.pBox.TabIndex = 0;
            this.pBox.TabStop = false;
            this.pBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBox_Paint);
            this.pBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_MouseClick);
            this.pBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_MouseDown);
            this.pBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_MouseMove);
            this.pBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_MouseUp);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "저장";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.ActiveControl = this.panBox; // keys start at the picture, not in a combo box
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MimeTor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            // Mono hands the wheel to the focused control, whence it reaches the form, never pBox.
            if (System.Type.GetType("Mono.Runtime") != null)
                this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pBox_MouseWheel);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
