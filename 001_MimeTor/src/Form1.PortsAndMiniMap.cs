/*
 * Handles the toolbar, combo-box and menu events that work on the per-port number lists and the
 * view, and exposes read-only state to the mini-map, move and part-delete popups. Every edit goes
 * through listPortOrg, a list of ports that each hold Location entries, and is followed by
 * undoRedoTotal and usually ReInitImage so history and picture stay in step. Scroll bars, zoomCnt,
 * listInX/listInY and zoomClick are shared view state, and ReInitImage is called after they
 * change. The MiniMapForm and partDelete popups are each kept as a single instance: their
 * FormClosed handlers null the field so the next request builds a new one.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;


namespace MimeTor
{
    public partial class Form1 : Form
    {
        private void btnBottom_Click(object sender, EventArgs e)
        {
            // The step grows with zoom: if zoomTbl[zoomCnt] is 10, dv is 100 + 30 = 130 pixels.
            int dv = 100;
            dv += zoomTbl[zoomCnt] * 3;

            // A step that would leave the range 0 to Maximum - 1 is skipped rather than clamped,
            // so the bar does not move at all near the end.
            if ((vScrollBar.Value + dv >= 0) && (vScrollBar.Value + dv < vScrollBar.Maximum))
            {
                vScrollBar.Value += dv;
            }

            // The image is rebuilt only when the wheel/key delay flag is set, and the flag is
            // cleared so the rebuild happens once per raised flag.
            if (timerMouseWheelKeyTimeDelayFlag == true)
            {
                ReInitImage();
                timerMouseWheelKeyTimeDelayFlag = false;
            }

        }

        private void btnAllDisp_Click(object sender, EventArgs e)
        {
            // Scroll positions and zoom level are reset together so ReInitImage redraws the whole
            // image from its top-left corner.
            vScrollBar.Value = 0;
            hScrollBar.Value = 0;

            zoomCnt = 0; // 줌인 줌아웃 변수도 0으로 Reset

            ReInitImage();

        }

        // 같은 포트에 숫자 찍는 함수
        private void btnSamePort_Click(object sender, EventArgs e)
        {
            // Copies every point of the working port by the offset between its first point and
            // SpecialPoint and appends the copies to that same port. Example: first point (100,50)
            // and SpecialPoint (300,50) give gap (200,0), so each point moves 200 pixels right.
            int nCurChannel = cboxCurrentChannel.SelectedIndex;
            int gap_x = 0, gap_y = 0;
            // The outer loop runs only for i = 0, so the multiplier gap * (i + 1) is just gap and
            // the target port is the working port itself.
            for (int i = 0; i < 1; i++) // Version 3.0 방향설정에서 '복본수' 없음으로 Version 2 Backup
            {
                // n is read once before the loop, so points appended during the loop are not
                // copied again.
                for (int j = 0, n = listPortOrg[cboxCurrentChannel.SelectedIndex].Count; j < n; j++)
                {
                    var pt = listPortOrg[cboxCurrentChannel.SelectedIndex][j];
                    // The offset comes from the first point only; all later points reuse it.
                    if (j == 0)
                    {
                        gap_x = SpecialPoint.X - pt.X;
                        gap_y = SpecialPoint.Y - pt.Y;
                    }

                    int x = pt.X + gap_x * (i + 1);
                    int y = pt.Y + gap_y * (i + 1);

                    // Copies landing outside originImg are dropped, and a copy is added only while
                    // the port holds fewer entries than cboxMaxNop.SelectedIndex + 1.
                    if (x >= 0 && x < originImg.Width && y >= 0 && y < originImg.Height)
                    {
                        // 작업포트 번호가 설정된 최대포트 번호 보다 작을때만 수행
                        if (cboxMaxNop.SelectedIndex + 1 > listPortOrg[cboxCurrentChannel.SelectedIndex + i].Count)
                            listPortOrg[cboxCurrentChannel.SelectedIndex + i].Add(new Location(x, y));
                    }

                }


                // The special point is used up after one copy, and undoRedoTotal records the new
                // state.
                isSpecialPoint = false; // True 이면 좌측 상단에 붉은 점 표시
                undoRedoTotal();
            }

        }

        /// <summary>
        /// A right-click on the locked box unlocks it and sets cboxMaxChannelAllowOneChange,
        /// restoring normal colours and showing a tooltip that explains the one-time change.
        /// </summary>
        private void cboxMaxChannel_MouseDown(object sender, MouseEventArgs e)
        {
            // 우클릭 시 1회 변경 허용
            if (e.Button == MouseButtons.Right && cboxMaxChannelLocked)
            {
                cboxMaxChannelLocked = false;
                cboxMaxChannelAllowOneChange = true;
                cboxMaxChannel.DropDownStyle = ComboBoxStyle.DropDownList;
                cboxMaxChannel.BackColor = SystemColors.Window;
                cboxMaxChannel.ForeColor = System.Drawing.Color.Black;
                toolTip1.SetToolTip(cboxMaxChannel, "1회 변경 가능: 값 변경 후 자동으로 다시 잠깁니다.");
            }
        }

        private void cboxMaxChannel_KeyDown(object sender, KeyEventArgs e)
        {
            // While locked, every key press is swallowed so the keyboard cannot change the
            // selection.
            if (cboxMaxChannelLocked)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void cboxDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "번호" mode relabels the three inputs as start, end and target port, hides the
            // copy controls and shows lblA, lblB and lblC between the inputs.
            if (cboxDirection.SelectedItem?.ToString() == "번호")
            {
                labnumQtity.Text = "시작번호";
                labNumDistance.Text = "종료번호";
                lblCurrentPort.Text = "대상포트";
                btnSamePort.Visible = false;
                lblDestinationPort.Visible = false;
                cboxCopyDestination.Visible = false;
                lblRepeatCount.Visible = false;
                cboxCopyRepeat.Visible = false;
                btnCopyChannel.Visible = false;


                lblA.Visible = true;
                lblB.Visible = true;
                lblC.Visible = true;


                

                // Every control moves right by x1, and the cWidth values grow by 20 from one
                // column to the next, so the gaps between columns widen. Example: cboxCopyNum sits
                // at 679 + 30 + 15 = 724.
                int x1 = 15;
                int cWidth1 = 10;
                int cWidth2 = 30;
                int cWidth3 = 50;
                int cWidth4 = 70;

                labBase.Location = new Point(625 + cWidth1 + x1, 2);
                cboxCopySelectChannel.Location = new Point(628 + cWidth1 +x1, 18);
                labnumQtity.Location = new Point(676 + cWidth2 +x1, 2);
                cboxCopyNum.Location = new Point(679 + cWidth2 + x1, 18);
                labNumDistance.Location = new Point(727 + cWidth3 + x1, 2);
                cboxNumInterval.Location = new Point(730 + cWidth3 + x1, 18);

                lblCurrentPort.Location = new Point(780 + cWidth4 + x1, 2);
                cboxCurrentChannel.Location = new Point(783 + cWidth4 + x1, 18);

                btnNumberWrite.Location = new Point(920 + x1, 3);

                lblA.Location = new Point(687 + x1, 18);
                lblB.Location = new Point(758 + x1, 18);
                lblC.Location = new Point(831 + x1, 18);

                label6.Visible = false;
                label14.Visible = false;
            }
            else
            {
                // Any other direction restores the copy layout with fixed coordinates; these must
                // be changed together with the "번호" branch so switching back and forth gives the
                // same layout.
                labnumQtity.Text = "번호개수";
                labNumDistance.Text = "번호간격";
                lblCurrentPort.Text = "작업포트";
                btnSamePort.Visible = true;
                lblDestinationPort.Visible = true;
                cboxCopyDestination.Visible = true;
                lblRepeatCount.Visible = true;
                cboxCopyRepeat.Visible = true;
                btnCopyChannel.Visible = true;


                labnumQtity.Location = new Point(625, 2);
                cboxCopyNum.Location = new Point(628, 18);
                labNumDistance.Location = new Point(676, 2);
                cboxNumInterval.Location = new Point(679, 18);
                lblCurrentPort.Location = new Point(465, 2);
                cboxCurrentChannel.Location = new Point(469, 18);

                labBase.Location = new Point(825, 3);
                cboxCopySelectChannel.Location = new Point(829, 18);

                btnNumberWrite.Location = new Point(730, 3);
                label6.Visible = true;
                label14.Visible = true;



                lblA.Visible = false;
                lblB.Visible = false;
                lblC.Visible = false;
                lblA.Location = new Point(687, 18);
                lblB.Location = new Point(758, 18);
                lblC.Location = new Point(831, 18);

            }
        }
        private void 복사지점AltMouseLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only raises the mouseSpecialPoint flag; no point is taken here.
            mouseSpecialPoint = true;
        }

        private void 이동ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new MoveNumberForm(this))
            {
                // Only an OK result moves the view; the dialog's port and number are 0-based
                // indexes.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    MoveNumberToCenter(dlg.SelectedPort, dlg.SelectedNum);
                }
            }
        }

        
        /// <summary>
        /// The checks run in order (port exists, port has numbers, number in range), and each shows
        /// a 1-based message and returns before any state changes. Example: asking for number 7 in
        /// a port of 5 reports the range 1 ~ 5.
        /// </summary>
        private void MoveNumberToCenter(int portIndex, int numberIndex)
        {
            // 범위 체크
            if (portIndex < 0 || portIndex >= listPortOrg.Count)
            {
                MessageBox.Show($"포트 {portIndex + 1} 는 없습니다.");
                return;
            }
            int cnt = listPortOrg[portIndex].Count;
            if (cnt <= 0)
            {
                MessageBox.Show($"포트 {portIndex + 1} 에 등록된 번호가 없습니다.");
                return;
            }
            if (numberIndex < 0 || numberIndex >= cnt)
            {
                MessageBox.Show($"포트 {portIndex + 1} 에 번호 {numberIndex + 1} 이(가) 없습니다.\n(범위: 1 ~ {cnt})");
                return;
            }

            
            // 타겟 번호 위치 저장
            var p = listPortOrg[portIndex][numberIndex];
            // The target coordinates, the blink flags and the numMove indexes are all set before
            // listInX/listInY and zoomClick, and ReInitImage runs after them, followed by a
            // repaint.
            moveTargetX = p.X;
            moveTargetY = p.Y;
            showMoveTarget = true; // 타겟 번호 위치에 두근두근 그리기
            isFindOnlyMode = true;
            isNumberMove = false;

            //숫자 이동 플래그 변수 초기화
            numMoveChannel = portIndex;
            numMoveModule = numberIndex;

            //중앙으로 이동
            listInX = moveTargetX;
            listInY = moveTargetY;
            zoomClick = true;

            ReInitImage();
            pBox.Invalidate();

        }

        private void StopFindBlink()
        {
            // Clears both flags set by MoveNumberToCenter and repaints so the blinking marker
            // disappears.
            showMoveTarget = false;
            isFindOnlyMode = false;
            pBox.Invalidate();
        }


        public int PortCount
        {
            // Returns 0 rather than throwing when the port list has not been built.
            get { return listPortOrg?.Count ?? 0; } // 이슈 방지 코드
        }

        // 포트별 등록된 번호 개수
        public int GetPortNumberCount(int portIndex)
        {
            // Null list, out-of-range index and null port all report 0 numbers, so callers can
            // probe any index.
            if (listPortOrg == null)
                return 0;

            if (portIndex < 0 || portIndex >= listPortOrg.Count)
                return 0;

            // 이슈 방지 코드
            return listPortOrg[portIndex]?.Count ?? 0;
        }

        /// <summary>
        /// Does the same as the move menu, except that the dialog opens centred on this form.
        /// </summary>
        private void ShowMoveNumberDialog()
        {
            using (var dlg = new MoveNumberForm(this))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    MoveNumberToCenter(dlg.SelectedPort, dlg.SelectedNum);
                }
            }
        }


        /// <summary>
        /// Returns whatever the PictureBox currently shows, which is null until an image is
        /// assigned.
        /// </summary>
        public Image CurrentViewImage => pBox.Image;

        // 미니맵 팝업용: 원본
        public Image OriginImg => originImg;


        // 미니맵 팝업용: 배율 계산
        public int StartCutZoomX => startCutZoomX;
        public int StartCutZoomY => startCutZoomY;
        public int[] ZoomTbl => zoomTbl;
        /// <summary>
        /// Together with StartCutZoomX/Y and ZoomTbl, lets the mini-map work out which part of the
        /// original image the view covers.
        /// </summary>
        public int ZoomCnt => zoomCnt;

        // 미니맵 팝업용: 뷰포트 크기 (PictureBox 사이즈)
        public int ViewWidth => pBox.Width;
        public int ViewHeight => pBox.Height;


        // 두근두근 표시 프로퍼티
        public bool ShowMoveTarget => showMoveTarget;
        public int MoveTargetX => moveTargetX;
        public int MoveTargetY => moveTargetY;



        /// <summary>
        /// First creates or moves the mini-map to the top-right default place, then shows it or
        /// brings it to the front.
        /// </summary>
        private void 미니맵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMiniMapAtDefaultPosition();

            if (miniMapForm == null || miniMapForm.IsDisposed)
            {
                miniMapForm = new MiniMapForm(this);
                miniMapForm.FormClosed += (s, args) => miniMapForm = null;
                miniMapForm.Show(this);
            }
            else
            {
                miniMapForm.BringToFront();
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            ShowMiniMapAtDefaultPosition();
        }

        /// <summary>
        /// Creating the form with StartPosition Manual keeps Windows from choosing a place before
        /// Location is set below.
        /// </summary>
        private void ShowMiniMapAtDefaultPosition()
        {
            //우측 상단 기본출력
            if (miniMapForm == null || miniMapForm.IsDisposed)
            {
                miniMapForm = new MiniMapForm(this);
                miniMapForm.FormClosed += (s, e) => miniMapForm = null;
                miniMapForm.StartPosition = FormStartPosition.Manual;
                miniMapForm.Show(this);
            }

            int margin = 12;
            // Aligns the mini-map's right edge 17 pixels inside this form's right edge. Example:
            // Left 100, Width 1200, mini-map width 300 gives x = 983.
            int x = this.Left + this.Width - miniMapForm.Width - margin - 5;
            int y = this.Top + 95; // 타이틀 바 아래
            miniMapForm.Location = new Point(x, y);
            miniMapForm.BringToFront();
        }


        /// <summary>
        /// Gives -1 both when the combo box is missing and when nothing is selected.
        /// </summary>
        public int CurrentWorkPortIndex => cboxCurrentChannel?.SelectedIndex ?? -1;
        private void 미리보기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu wrappers forward to the button handlers with null EventArgs, so those handlers
            // must not read e.
            btnPreView_Click(this, null);
        }

        private void 동영상플레이어ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMoviePlay_Click(this, null);
        }



        // 특정 포트의 모든 숫자들 좌표를 (x, y)로 돌려주는 함수
        public IEnumerable<(int x, int y)> GetPortPoints(int portIndex)
        {
            // As an iterator, none of these checks run until the result is enumerated; a bad index
            // or missing list yields an empty sequence.
            if (listPortOrg == null)
                yield break;

            if (portIndex < 0 || portIndex >= listPortOrg.Count)
                yield break;

            var port = listPortOrg[portIndex];
            if (port == null)
                yield break;

            for (int i = 0; i < port.Count; i++)
            {
                var loc = port[i];
                // Null entries are skipped, so the number of yielded points can be less than
                // port.Count and positions no longer match list indexes.
                if (loc != null)
                    yield return (loc.X, loc.Y);
            }
        }


        // 포트 index + 좌표를 같이 돌려주는 헬퍼
        public IEnumerable<(int portIndex, int x, int y)> GetAllPointsWithPort()
        {
            if (listPortOrg == null)
                yield break;

            // Flattens all ports into one sequence in port order, tagging each point with its
            // 0-based port index and skipping null ports and entries.
            for (int portIndex = 0; portIndex < listPortOrg.Count; portIndex++)
            {
                var port = listPortOrg[portIndex];
                if (port == null) continue;

                for (int i = 0; i < port.Count; i++)
                {
                    var loc = port[i];
                    if (loc == null) continue;

                    yield return (portIndex, loc.X, loc.Y);
                }
            }
        }





        private void 미니맵ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            미니맵ToolStripMenuItem_Click(this, null);
        }

        private void 포트유니버스번호찾기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            이동ToolStripMenuItem_Click(this, null);
        }

        private void 전체지우기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAllClear_Click(this, null);
        }

        private void 포트유니버스지우기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps a single delete window: a live one is activated instead of opening a second.
            if (_partDelete != null && !_partDelete.IsDisposed)
            {
                _partDelete.Activate();
                return;
            }

            _partDelete = new partDelete(this);

        
            // Setting Owner keeps the window above this form and closes it together with this
            // form.
            _partDelete.Owner = this;


            _partDelete.StartPosition = FormStartPosition.CenterParent;
            _partDelete.ShowInTaskbar = false;

            // Clearing the field on close lets the next menu click build a fresh window.
            _partDelete.FormClosed += (s, ev) => _partDelete = null;
            _partDelete.Show(this);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Whenever the main form is activated, the delete window is raised so it does not end
            // up hidden behind it.
            if (_partDelete != null && !_partDelete.IsDisposed)
            {
                _partDelete.BringToFront();
            }
        }

        //목적: 포트 총개수 가져오기
        public int GetPortCount()
        {
            return listPortOrg?.Count ?? 0;
        }

        //목적: 모든 포트 중에서 가장 많은 숫자 개수(최대 포트->최대 숫자개수) 찾기
        public int GetMaxNumberInAnyPort()
        {
            // Returns 0 for a missing list and when all ports are empty or null.
            if (listPortOrg == null) return 0;

            int max = 0;
            foreach (var port in listPortOrg)
            {
                if (port != null && port.Count > max)
                    max = port.Count;
            }


            return max;
        }

        //목적: 지정한 포트 범위의 모든 숫자를 제거
        public void DeletePortAll(int portStart1, int portEnd1)
        {
            if (listPortOrg == null) return;

            // Port numbers are 1-based and may come in either order; they are made 0-based and
            // clamped to existing ports. Example: (5,2) with 3 ports clears indexes 1 and 2.
            int pA = Math.Min(portStart1, portEnd1) - 1;
            int pB = Math.Max(portStart1, portEnd1) - 1;

            int pStart = Math.Max(pA, 0);
            int pEnd = Math.Min(pB, listPortOrg.Count - 1);

            // Clear keeps each port object in place, so the port count and indexes of other ports
            // do not change.
            for (int p = pStart; p <= pEnd; p++)
                listPortOrg[p].Clear();

            undoRedoTotal();
            ReInitImage();
        }


        //목적: 지정한 포트 범위의 숫자도 같이 지움
        public void DeleteNumberRange(int portStart1, int portEnd1, int numStart1, int numEnd1)
        {
            if (listPortOrg == null) return;

            int pA = Math.Min(portStart1, portEnd1) - 1;
            int pB = Math.Max(portStart1, portEnd1) - 1;

            // Number positions are 1-based too, swapped if reversed and clamped per port, since
            // each port can hold a different count.
            int nA = Math.Min(numStart1, numEnd1) - 1;
            int nB = Math.Max(numStart1, numEnd1) - 1;

            int pStart = Math.Max(pA, 0);
            int pEnd = Math.Min(pB, listPortOrg.Count - 1);

            for (int p = pStart; p <= pEnd; p++)
            {
                var list = listPortOrg[p];
                if (list == null || list.Count == 0) continue;

                int nStart = Math.Max(0, nA);
                int nEnd = Math.Min(list.Count - 1, nB);

                // A range starting past the end of this port removes nothing. Example: a port of 4
                // numbers with range 3 to 9 removes positions 3 and 4 only.
                if (nStart > nEnd) continue;

                // Later numbers shift down to fill the gap, so their positions change after
                // removal.
                list.RemoveRange(nStart, (nEnd - nStart) + 1);
            }

            undoRedoTotal();
            ReInitImage();
        }


        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
