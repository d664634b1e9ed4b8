/*
 * Mouse, wheel and keyboard editing for a zoomable image on which numbered points are placed into
 * per-port lists (listPortOrg, one inner list per port). pBox_MouseMove turns the cursor into an
 * image pixel (listInX, listInY). mouseReadChannelNumber, mouseLocationSaveListPort and the click
 * handlers read that pixel, so they act on wherever the last move left it. That is why the scroll
 * and zoom handlers call pBox_MouseMove(this, null) afterwards. Each edit of listPortOrg ends in
 * undoRedoTotal, which pushes a deep-copied snapshot onto undoStack when the state changed; Undo
 * and Redo swap whole snapshots and resync the port-count and max-points combos.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MimeTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Tracks the cursor and does four jobs on each move: it updates the pixel readout and
        /// hover label, keeps adding points while the left button is held, drags a selected block,
        /// and pans while the wheel button is held. It is also called with a null e after scrolling
        /// or zooming, so only the button-dependent block below is skipped then.
        /// </summary>
        private void pBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (pBox.Image != null)
            {
                System.Drawing.Point cursorPosition = Cursor.Position;
                // Screen-space deltas since the previous event, used only by the wheel-button
                // panning further down.
                int mouseDx = cursorPosition.X - previousMousePosition.X;
                int mouseDy = cursorPosition.Y - previousMousePosition.Y;
                previousMousePosition.X = cursorPosition.X;
                previousMousePosition.Y = cursorPosition.Y;

                System.Drawing.Point clientPoint = this.PointToClient(Cursor.Position);

                // The same 65-pixel vertical offset is subtracted again when Y is converted below,
                // so both checks agree on where the image starts.
                if (pBox.Image.Width > clientPoint.X && pBox.Image.Height + 65 > clientPoint.Y)
                {
                    mousePositionLabel.Visible = true;

                    int zoom = zoomTbl[zoomCnt];

                    // Integer division rounds the synced scroll down to a multiple of the zoom
                    // factor, e.g. syncScroll_H 37 with zoom 4 gives 36.
                    hScrollBarRealValue = syncScroll_H / zoom * zoom;
                    vScrollBarRealValue = syncScroll_V / zoom * zoom;

                    System.Drawing.Point scrollOffset = new System.Drawing.Point(panBox.HorizontalScroll.Value + hScrollBarRealValue, panBox.VerticalScroll.Value + vScrollBarRealValue);

                    // Client position plus scroll offset, divided by zoom, gives the image pixel;
                    // e.g. clientX 100, offset 36, zoom 4 gives listInX 34.
                    listInX = (clientPoint.X + scrollOffset.X) / zoom;
                    listInY = (clientPoint.Y - 65 + scrollOffset.Y) / zoom;

                    // Only the upper edge is clamped, to the last column or row of originImg.
                    if (listInX >= originImg.Width)
                    {
                        listInX = originImg.Width - 1;
                    }
                    if (listInY >= originImg.Height)
                    {
                        listInY = originImg.Height - 1;
                    }

                    labLocClu.Text = "X:" + listInX.ToString() + " Y:" + listInY.ToString();
                    mouseReadChannelNumber(); // the number under the cursor, for the label below

                    // While a number is being moved, the preview offset follows the cursor
                    // relative to numberLastX/numberLastY.
                    if (isNumberMove)
                    {
                        numberPreviewDx = listInX - numberLastX;
                        numberPreviewDy = listInY - numberLastY;
                        pBox.Invalidate();
                    }

                    int currentChannel = Convert.ToInt32(cboxCurrentChannel.SelectedItem);

                    try
                    {
                        // Eight ports per module, one-based: channel 10 gives module 2, port 2;
                        // channel 8 gives module 1, port 8.
                        int module = (currentChannel - 1) / 8 + 1;
                        int port = (currentChannel - 1) % 8 + 1;
                        // The next number shown is one past the current count of the selected
                        // port, since points are numbered by their list position.
                        string nextNumber = (listPortOrg[currentChannel - 1].Count + 1).ToString();
                        string detected = "";

                        // resultReadChannel and resultReadModule are zero-based indices from
                        // mouseReadChannelNumber; they are shown one-based.
                        if (resultReadChannel != -1)
                        {
                            int readChannel = resultReadChannel + 1;
                            int readChannelModule = (readChannel - 1) / 8 + 1;
                            int readChannelPort = (readChannel - 1) % 8 + 1;
                            int readNumber = resultReadModule + 1;
                            detected = string.Format(" 검출: 포트 {0} ({1}.{2}), 번호 {3}", readChannel, readChannelModule, readChannelPort, readNumber);
                        }

                        mousePositionLabel.Text = string.Format("작업포트:{0}({1}.{2}) ", currentChannel, module, port) + "다음번호:" + nextNumber + " " + string.Format("현재좌표(X:{0} Y:{1})", listInX, listInY) + detected;
                        mousePositionLabel.Location = new System.Drawing.Point(clientPoint.X + 15, clientPoint.Y - 60);
                    }
                    catch (Exception)
                    {
                        // If the selected channel has no list in listPortOrg, the indexer throws
                        // and the label keeps its old text; only the channel and list count are
                        // logged.
                        Console.WriteLine("현재:" + currentChannel.ToString() + " L:" + listPortOrg.Count.ToString());
                    }
                }
                else
                {
                    mousePositionLabel.Visible = false;
                }

                if (e != null)
                {
                    // Left-drag keeps adding points at each new pixel while no number move,
                    // special point or block-move mode is active; the duplicate check in
                    // mouseLocationSaveListPort stops repeats at the same pixel.
                    if (e.Button == MouseButtons.Left && !isNumberMove && !mouseSpecialPoint && !isSpecialPoint && isBlockMoveArea == 0)
                    {
                        // The first move with Shift held records shiftLocation once; Form1_KeyUp
                        // clears shiftStartOne when Shift is released so the next press records
                        // again.
                        if ((ModifierKeys & Keys.Shift) == Keys.Shift && !shiftStartOne)
                        {
                            shiftStartOne = true;
                            shiftLocation = new Location(listInX, listInY);
                        }

                        mouseLocationSaveListPort();
                    }

                    if (isNumberMove && (MouseButtons & MouseButtons.Left) != 0)
                    {
                        numberPreviewDx = listInX - numberLastX;
                        numberPreviewDy = listInY - numberLastY;
                        pBox.Invalidate();
                    }
                }

                // Block-move step 2: lastDragX/lastDragY hold the previous pixel, so each event
                // applies only the step since then. The preview offset grows only when seekEdgeVal
                // accepts that step.
                if (isBlockMoveArea == 2 && isBlockMoveStep2MouseLeftClick)
                {
                    int dragDx = listInX - lastDragX;
                    int dragDy = listInY - lastDragY;

                    lastDragX = listInX;
                    lastDragY = listInY;

                    if (dragDx != 0 || dragDy != 0)
                    {
                        if (seekEdgeVal(dragDx, dragDy))
                        {
                            previewDx += dragDx;
                            previewDy += dragDy;
                            pBox.Invalidate();
                        }
                    }
                }

                // Wheel-button panning adds the zoom factor to each nonzero mouse delta, so even a
                // 1-pixel move scrolls. For example, mouseDx 3 with zoom 4 scrolls right by 7.
                if (isMouseWheelButtonDown)
                {
                    int delta = mouseDx;

                    if (delta > 0)
                    {
                        delta += zoomTbl[zoomCnt];

                        // A step past Maximum is dropped, leaving the bar where it was.
                        if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                        {
                            hScrollBar.Value += delta;
                        }

                        // The redraw runs only while timerMouseWheelKeyTimeDelayFlag is set;
                        // clearing it makes later moves skip ReInitImage until the flag is set
                        // again.
                        if (timerMouseWheelKeyTimeDelayFlag)
                        {
                            timerMouseWheelKeyTimeDelayFlag = false;
                            ReInitImage();
                        }
                    }
                    else if (delta < 0)
                    {
                        // mouseDx -3 with zoom 4 becomes -7. A step that would go below 0 pins the
                        // bar at 0 instead of being dropped.
                        delta -= zoomTbl[zoomCnt];

                        if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                        {
                            hScrollBar.Value -= -delta;
                        }
                        else
                        {
                            hScrollBar.Value = 0;
                        }

                        if (timerMouseWheelKeyTimeDelayFlag)
                        {
                            timerMouseWheelKeyTimeDelayFlag = false;
                            ReInitImage();
                        }
                    }

                    // The vertical axis repeats the same rules using mouseDy and vScrollBar.
                    delta = mouseDy;

                    if (delta > 0)
                    {
                        delta += zoomTbl[zoomCnt];

                        if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                        {
                            vScrollBar.Value += delta;
                        }

                        if (timerMouseWheelKeyTimeDelayFlag)
                        {
                            timerMouseWheelKeyTimeDelayFlag = false;
                            ReInitImage();
                        }
                    }
                    else if (delta < 0)
                    {
                        delta -= zoomTbl[zoomCnt];

                        if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                        {
                            vScrollBar.Value -= -delta;
                        }
                        else
                        {
                            vScrollBar.Value = 0;
                        }

                        if (timerMouseWheelKeyTimeDelayFlag)
                        {
                            timerMouseWheelKeyTimeDelayFlag = false;
                            ReInitImage();
                        }
                    }

                    previousMousePosition = cursorPosition;
                }
            }
        }

        /// <summary>
        /// Finds which port and which point sit exactly at (listInX, listInY), scanning ports in
        /// parallel. Each worker counts points with Interlocked into resultTotalNumber. A match
        /// writes its port and point index under the lock; when nothing matches, both results stay
        /// -1. If two points share the pixel, whichever worker writes last wins.
        /// </summary>
        void mouseReadChannelNumber()
        {
            int readChannel = -1;
            int readModule = -1;
            int totalNumber = 0;
            object lockObject = new object();

            Parallel.ForEach(listPortOrg, (port, state) =>
            {
                for (int i = 0; i < port.Count; i++)
                {
                    int x = port[i].X;
                    int y = port[i].Y;

                    Interlocked.Increment(ref totalNumber);

                    if (listInX == x && listInY == y)
                    {
                        lock (lockObject)
                        {
                            // IndexOf on the outer list compares the inner lists by reference, so
                            // it returns the position of the very list being scanned.
                            readChannel = listPortOrg.IndexOf(port);
                            readModule = i;
                        }
                    }
                }
            });

            resultTotalNumber = totalNumber;
            resultReadChannel = readChannel;
            resultReadModule = readModule;
        }

        /// <summary>
        /// Flips pixelLineOn and sets picturePaintOneDraw before the redraw so ReInitImage picks
        /// both up.
        /// </summary>
        private void btnPixelLine_Click(object sender, EventArgs e)
        {
            if (pixelLineOn)
            {
                pixelLineOn = false;
            }
            else
            {
                pixelLineOn = true;
            }

            picturePaintOneDraw = true;

            ReInitImage();
        }

        /// <summary>
        /// Resizes listPortOrg to the chosen port count. While locked, the handler only restyles
        /// the combo and returns, leaving the data untouched. When cboxMaxChannelAllowOneChange is
        /// set, exactly one change goes through and the combo locks again.
        /// </summary>
        private async void cboxMaxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxMaxChannelLocked)
            {
                cboxMaxChannel.DropDownStyle = ComboBoxStyle.Simple;
                cboxMaxChannel.BackColor = System.Drawing.Color.Gainsboro;
                cboxMaxChannel.ForeColor = System.Drawing.Color.Black;
                toolTip1.SetToolTip(cboxMaxChannel, "잠금됨: 변경하려면 마우스 오른쪽 버튼을 클릭하세요.");
                return;
            }

            cboxMaxChannelLastIndex = cboxMaxChannel.SelectedIndex;

            if (cboxMaxChannelAllowOneChange)
            {
                cboxMaxChannelLocked = true;
                cboxMaxChannelAllowOneChange = false;
                cboxMaxChannel.DroppedDown = false; // Mono keeps the open list's mouse grab across the style change
                cboxMaxChannel.DropDownStyle = ComboBoxStyle.Simple;
                cboxMaxChannel.BackColor = System.Drawing.Color.Gainsboro;
                cboxMaxChannel.ForeColor = System.Drawing.Color.Black;
                toolTip1.SetToolTip(cboxMaxChannel, "잠금됨: 변경하려면 마우스 오른쪽 버튼을 클릭하세요.");
            }

            string max_chNum = cboxMaxChannel.SelectedItem.ToString();

            int maxChannel = Convert.ToInt32(max_chNum);

            // Shrinking drops whole trailing ports with all their points; growing appends empty
            // ports. Then the current-channel combo is rebuilt and an undo snapshot recorded.
            if (listPortOrg.Count > maxChannel)
            {
                listPortOrg.RemoveRange(maxChannel, listPortOrg.Count - maxChannel);
            }
            else
            {
                for (int i = listPortOrg.Count; i < Convert.ToInt32(max_chNum); i++)
                {
                    listPortOrg.Add(new List<Location>());
                }
            }

            currentChannelMake();
            undoRedoTotal();
        }

        /// <summary>
        /// Makes cboxCurrentChannel list "1" to nop, where nop is the port count from
        /// cboxMaxChannel. It appends missing items or removes extras from the end, then always
        /// selects the first port.
        /// </summary>
        void currentChannelMake()
        {
            int nop = Convert.ToInt32(cboxMaxChannel.SelectedItem);

            if (cboxCurrentChannel.Items.Count < nop)
            {
                for (int i = cboxCurrentChannel.Items.Count; i < nop; i++)
                {
                    cboxCurrentChannel.Items.Add((i + 1).ToString());
                }
            }
            else
            {
                int extraCount = cboxCurrentChannel.Items.Count - nop;

                for (int i = 0; i < extraCount; i++)
                    cboxCurrentChannel.Items.RemoveAt(cboxCurrentChannel.Items.Count - 1);
            }

            cboxCurrentChannel.SelectedIndex = 0;
        }
        /// <summary>
        /// Replaces every port with an empty list, one per entry of the max-channel combo. The loop
        /// starts at 0 because the list was just cleared. It resets the undo history to that empty
        /// state as its base.
        /// </summary>
        void clearAllRegBuf()
        {
            listPortOrg.Clear();

            string max_chNum = cboxMaxChannel.SelectedItem.ToString();


            for (int i = listPortOrg.Count; i < Convert.ToInt32(max_chNum); i++)
            {
                listPortOrg.Add(new List<Location>());
            }

            cboxCurrentChannel.SelectedIndex = 0;

            redoStack.Clear();
            undoStack.Clear();

            blockMoveClear();

            isSpecialPoint = false;
            mouseSpecialPoint = false;

            InitUndoRedo();
        }

        /// <summary>
        /// Resets selection, block-move state, special-point flags and history, but keeps
        /// listPortOrg, so the current points become the new undo base.
        /// </summary>
        void clearListWithoutRegBuf()
        {
            cboxCurrentChannel.SelectedIndex = 0;

            redoStack.Clear();
            undoStack.Clear();

            blockMoveClear();

            isSpecialPoint = false;
            mouseSpecialPoint = false;

            InitUndoRedo();
        }


        /// <summary>
        /// Clicks act on the pixel last set by pBox_MouseMove. Ctrl+Right deletes the one point
        /// there. Plain Right deletes that point and every later point of its port. Left adds a
        /// point; any other click while mouseSpecialPoint is set goes to specialProcess.
        /// </summary>
        private void pBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (e != null && !isNumberMove)
            {
                // ModifierKeys must equal Control exactly, so Ctrl+Shift+Right falls through to
                // the truncating right-click branch.
                if (ModifierKeys == Keys.Control && e.Button == MouseButtons.Right)
                {
                    mouseReadChannelNumber();

                    if (resultReadChannel != -1 && resultReadModule >= 0 && resultReadModule < listPortOrg[resultReadChannel].Count)
                    {
                        listPortOrg[resultReadChannel].RemoveAt(resultReadModule);

                        undoRedoTotal();
                        ReInitImage();
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    blockMoveClear();

                    isSpecialPoint = false;
                    mouseSpecialPoint = false;

                    mouseReadChannelNumber();

                    if (resultReadChannel != -1)
                    {
                        // Truncates from the hit point on: a port with 10 points hit at index 6
                        // loses 4 and keeps indices 0 to 5.
                        int removeCount = listPortOrg[resultReadChannel].Count - resultReadModule;
                        listPortOrg[resultReadChannel].RemoveRange(resultReadModule, removeCount);

                        undoRedoTotal();
                        ReInitImage();
                    }
                }
                else if (e.Button == MouseButtons.Left && isBlockMoveArea == 0 && !mouseSpecialPoint && !isSpecialPoint)
                {
                    mouseLocationSaveListPort();
                }
                else if (mouseSpecialPoint)
                {
                    specialProcess();
                }
            }
        }

        /// <summary>
        /// Adds the current pixel to the port selected in cboxCurrentChannel, whose zero-based
        /// index is the list index. It is rejected if any port already holds that pixel, if the
        /// port is full, or if mouseEnterClickErrorCnt is nonzero.
        /// </summary>
        void mouseLocationSaveListPort()
        {

            int chNum = cboxCurrentChannel.SelectedIndex;

            Location location = new Location(listInX, listInY);
            Location location2 = new Location(0, 0);

            bool alreadyUsed = false;

            for (int i = 0; i < listPortOrg.Count; i++) // scan always
            {
                for (int j = 0; j < listPortOrg[i].Count; j++)
                {
                    if (listPortOrg[i].Count > 0)
                    {
                        location2 = listPortOrg[i][j];
                        if (location.X == location2.X && location.Y == location2.Y)
                        {
                            alreadyUsed = true;
                        }
                    }
                }
            }

            if (alreadyUsed == false)
            {
                // A port may hold cboxMaxNop.SelectedIndex + 1 points: with index 3, a port of 3
                // points takes a fourth, a port of 4 does not.
                if (cboxMaxNop.SelectedIndex >= listPortOrg[chNum].Count)
                {
                    if (mouseEnterClickErrorCnt == 0)
                    {
                        if (shiftStartOne)
                        {
                            listPortOrg[chNum].Add(location);
                        }
                        else
                        {
                            listPortOrg[chNum].Add(location);
                        }


                        StopFindBlink();
                        undoRedoTotal();

                        // Remembers the port and position of the point just added.
                        screenDispChannel = chNum;
                        screenDispLocation = location;
                    }
                }

            }
        }

        /// <summary>
        /// Stores the panel's display width before redrawing so ReInitImage uses the current
        /// layout.
        /// </summary>
        private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            Rectangle sizeRect = this.panBox.DisplayRectangle;

            panBoxDispWidth = sizeRect.Width;

            ReInitImage();
        }

        /// <summary>
        /// Same as the horizontal handler, for the display height.
        /// </summary>
        private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            Rectangle sizeRect = this.panBox.DisplayRectangle;

            panBoxDispHeight = sizeRect.Height;

            ReInitImage();
        }


        /// <summary>
        /// Shift+wheel scrolls horizontally, Ctrl+wheel zooms, a plain wheel scrolls vertically.
        /// The wheel delta is negated so rolling up moves toward 0. Five times the zoom factor is
        /// added to each step; e.g. Delta 120 with zoom 2 becomes -130.
        /// </summary>
        private void pBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta = e.Delta;

            if (ModifierKeys == Keys.Shift)
            {
                delta = -delta;

                if (delta > 0)
                {
                    delta += zoomTbl[zoomCnt] * 5;

                    if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                    {
                        hScrollBar.Value += delta;
                    }

                    // The redraw runs only while timerMouseWheelKeyTimeDelayFlag is set, and
                    // clears it, as in mouse panning.
                    if (timerMouseWheelKeyTimeDelayFlag)
                    {
                        ReInitImage();
                        timerMouseWheelKeyTimeDelayFlag = false;
                    }
                }
                else if (delta < 0)
                {
                    delta -= zoomTbl[zoomCnt] * 5;

                    if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                    {
                        hScrollBar.Value -= -delta;
                    }
                    else
                    {
                        hScrollBar.Value = 0;
                    }

                    if (timerMouseWheelKeyTimeDelayFlag)
                    {
                        ReInitImage();
                        timerMouseWheelKeyTimeDelayFlag = false;
                    }
                }
                pBox_MouseMove(this, null);
            }
            else if (ModifierKeys == Keys.Control)
            {
                // Zooming past either end of zoomTbl clamps zoomCnt and returns without redrawing.
                // zoomClick is set before ReInitImage so the redraw can tell this came from a
                // zoom.
                if (delta > 0)
                {
                    if (zoomCnt >= zoomTbl.Length - 1)
                    {
                        zoomCnt = zoomTbl.Length - 1;
                        return;
                    }

                    zoomCnt++;

                    zoomClick = true;

                    ReInitImage();

                    pBox_MouseMove(this, null);
                }
                else if (delta < 0)
                {
                    // At zoomCnt 0 the decrement gives -1, which is reset to 0 before the early
                    // return.
                    if (--zoomCnt < 0)
                    {
                        zoomCnt = 0;
                        return;
                    }

                    zoomClick = true;

                    ReInitImage();

                    pBox_MouseMove(this, null);
                }
            }
            else
            {
                delta = -delta;

                if (delta > 0)
                {
                    delta += zoomTbl[zoomCnt] * 5;

                    if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                    {
                        vScrollBar.Value += delta;
                    }

                    if (timerMouseWheelKeyTimeDelayFlag)
                    {
                        ReInitImage();
                        timerMouseWheelKeyTimeDelayFlag = false;
                    }
                }
                else if (delta < 0)
                {
                    delta -= zoomTbl[zoomCnt] * 5;

                    if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                    {
                        vScrollBar.Value -= -delta;
                    }
                    else
                    {
                        vScrollBar.Value = 0;
                    }

                    if (timerMouseWheelKeyTimeDelayFlag)
                    {
                        ReInitImage();
                        timerMouseWheelKeyTimeDelayFlag = false;
                    }
                }
                pBox_MouseMove(this, null);
            }
        }

        /// <summary>
        /// Re-arms the Shift anchor capture in pBox_MouseMove.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                shiftStartOne = false;
            }
        }

        /// <summary>
        /// Keyboard shortcuts. M shows the minimap, G opens the move-number dialog, Escape stops
        /// the find blink. Q and E zoom in and out, W, A, S and D scroll by 100 plus three times
        /// the zoom factor, and X resets scroll and zoom. Z and C step the working port; arrows
        /// nudge the selected block by one pixel. The checks are separate ifs, so one key can reach
        /// more than one of them.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.M)
            {
                ShowMiniMapAtDefaultPosition();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.G)
            {
                ShowMoveNumberDialog();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }




            if (e.KeyCode == Keys.Escape)
            {

                if (showMoveTarget == true)
                {
                    StopFindBlink();
                    e.Handled = true;
                }

            }

            if (e.KeyCode == Keys.Q)
            {
                btnZoomIn_Click(this, null);
                pBox_MouseMove(this, null);
            }
            if (e.KeyCode == Keys.E)
            {
                btnZoomOut_Click(this, null);
                pBox_MouseMove(this, null);
            }

            if (e.KeyCode == Keys.A)
            {
                // Moving left: with zoom 2 the step is -106. A step below 0 pins the bar at 0; for
                // D and S, a step past Maximum is dropped.
                int delta = -100;

                delta -= zoomTbl[zoomCnt] * 3;

                if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                {
                    hScrollBar.Value -= -delta;
                }
                else
                {
                    hScrollBar.Value = 0;
                }

                if (timerMouseWheelKeyTimeDelayFlag)
                {
                    ReInitImage();
                    timerMouseWheelKeyTimeDelayFlag = false;
                }
                pBox_MouseMove(this, null);
            }
            if (e.KeyCode == Keys.D)
            {
                int delta = +100;

                delta += zoomTbl[zoomCnt] * 3;

                if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
                {
                    hScrollBar.Value += delta;
                }

                if (timerMouseWheelKeyTimeDelayFlag)
                {
                    ReInitImage();
                    timerMouseWheelKeyTimeDelayFlag = false;
                }
                pBox_MouseMove(this, null);
            }

            if (e.KeyCode == Keys.W)
            {
                int delta = -100;

                delta -= zoomTbl[zoomCnt] * 3;

                if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                {
                    vScrollBar.Value -= -delta;
                }
                else
                {
                    vScrollBar.Value = 0;
                }

                if (timerMouseWheelKeyTimeDelayFlag)
                {
                    ReInitImage();
                    timerMouseWheelKeyTimeDelayFlag = false;
                }
                pBox_MouseMove(this, null);
            }
            if (e.KeyCode == Keys.S)
            {
                int delta = +100;

                delta += zoomTbl[zoomCnt] * 3;

                if (vScrollBar.Value + delta >= 0 && vScrollBar.Value + delta < (vScrollBar.Maximum))
                {
                    vScrollBar.Value += delta;
                }

                if (timerMouseWheelKeyTimeDelayFlag)
                {
                    ReInitImage();
                    timerMouseWheelKeyTimeDelayFlag = false;
                }
                pBox_MouseMove(this, null);
            }

            // Returns to the top-left corner at the first zoom level; pBox_MouseMove(this, null)
            // then refreshes the readout for the new view.
            if (e.KeyCode == Keys.X)
            {
                vScrollBar.Value = 0;
                hScrollBar.Value = 0;
                zoomCnt = 0;

                ReInitImage();

                pBox_MouseMove(this, null);
            }




			// Ctrl+Shift+Z is tested before Ctrl+Z, which would also match it. Each undo and redo
			// shortcut returns, so Z with Ctrl never reaches the port stepping below.
			if (e.Control && e.Shift && e.KeyCode == Keys.Z)
			{
				Redo();
				return;
			}

			if (e.Control && e.KeyCode == Keys.Z)
			{
				Undo();
				return;
			}
			if (e.Control && e.KeyCode == Keys.Y)
			{
				Redo();
				return;
			}


			// Z moves to the next port and C to the previous one, stopping at either end of the
			// list.
			if (e.KeyCode == Keys.Z)
            {
                if (cboxCurrentChannel.SelectedIndex < cboxCurrentChannel.Items.Count - 1)
                {
                    cboxCurrentChannel.SelectedIndex = cboxCurrentChannel.SelectedIndex + 1;
                }
            }
            else if (e.KeyCode == Keys.C)
            {
                if (cboxCurrentChannel.SelectedIndex > 0)
                {
                    cboxCurrentChannel.SelectedIndex = cboxCurrentChannel.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                keyBoardMoveX = -1;
                keyBoardMoveY = 0;

                KeyboardMove(keyBoardMoveX, keyBoardMoveY);
            }
            else if (e.KeyCode == Keys.Right)
            {
                keyBoardMoveX = 1;
                keyBoardMoveY = 0;

                KeyboardMove(keyBoardMoveX, keyBoardMoveY);
            }
            else if (e.KeyCode == Keys.Up)
            {
                keyBoardMoveX = 0;
                keyBoardMoveY = -1;

                KeyboardMove(keyBoardMoveX, keyBoardMoveY);
            }
            else if (e.KeyCode == Keys.Down)
            {
                keyBoardMoveX = 0;
                keyBoardMoveY = 1;

                KeyboardMove(keyBoardMoveX, keyBoardMoveY);
            }

        }


        /// <summary>
        /// Nudges every point whose (port index, point index) pair is in
        /// listBlockMoveSelectedChannelModule. The move happens only when seekEdgeVal accepts the
        /// step; CalculationDeltaX/Y accumulate it either way.
        /// </summary>
        private void KeyboardMove(int deltaX, int deltaY)
        {
            blockMoveTimeAdj = false;

            CalculationDeltaX += deltaX;
            CalculationDeltaY += deltaY;

            if (seekEdgeVal(deltaX, deltaY))
            {
                for (int a = 0; a < listPortOrg.Count; a++)
                {
                    for (int b = 0; b < listPortOrg[a].Count; b++)
                    {
                        // ✅ 선택된 목록에 포함되어 있는지 확인
                        if (listBlockMoveSelectedChannelModule.Contains((a, b)))
                        {
                            // Location is changed in place through the list indexer, which
                            // compiles only because Location is a class; this is also why undo
                            // snapshots must hold copies.
                            listPortOrg[a][b].X += deltaX;
                            listPortOrg[a][b].Y += deltaY;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Scrolls left by 100 plus five times the zoom factor; a step below 0 pins the bar at 0.
        /// It redraws every time, without the delay flag.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            int delta = -100;

            delta -= zoomTbl[zoomCnt] * 5;

            if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
            {
                hScrollBar.Value -= -delta;
            }
            else
            {
                hScrollBar.Value = 0;
            }

            ReInitImage();
        }

        /// <summary>
        /// Scrolls right by the same step; a step past Maximum is dropped, but the view is still
        /// redrawn.
        /// </summary>
        private void btnRight_Click_1(object sender, EventArgs e)
        {
            int delta = +100;

            delta += zoomTbl[zoomCnt] * 5;

            if (hScrollBar.Value + delta >= 0 && hScrollBar.Value + delta < (hScrollBar.Maximum))
            {
                hScrollBar.Value += delta;
            }

            ReInitImage();
        }

        /// <summary>
        /// After confirmation, rebuilds the port combo, then empties every port and resets the
        /// history.
        /// </summary>
        private void btnAllClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("모든 번호가 다 지워 집니다. 계속 진행하시겠습니까?", "질문", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                currentChannelMake();
                clearAllRegBuf();
            }
        }

        /// <summary>
        /// Resets history with one deep copy of the current points as the base that Undo never
        /// pops.
        /// </summary>
        private void InitUndoRedo()
        {
            undoStack.Clear();
            redoStack.Clear();
            undoStack.Push(CloneList(listPortOrg));
        }

        /// <summary>
        /// Records a snapshot only when listPortOrg differs from the top of undoStack, so no-op
        /// edits add no history. A new state clears redoStack. With an empty stack, the first call
        /// just sets the baseline, since the pushed copy then equals the current state.
        /// </summary>
        private void undoRedoTotal()
        {
            if (undoStack.Count == 0)
            {
                undoStack.Push(CloneList(listPortOrg));
            }

            // 변경이 없으면 아무 것도 하지 않음
            if (StatesEqual(undoStack.Peek(), listPortOrg))
                return;

            undoStack.Push(CloneList(listPortOrg));
            redoStack.Clear(); // 새 작업이 들어왔으니 리두 스택 초기화
        }
        /// <summary>
        /// Moves the top snapshot to redoStack and restores a fresh copy of the one beneath it; the
        /// copy keeps later in-place edits out of the stored snapshot. The base snapshot always
        /// stays in the stack.
        /// </summary>
        private void Undo()
        {
            if (undoStack.Count <= 1) return; // 초기 상태는 남겨둠

            redoStack.Push(undoStack.Pop());
            listPortOrg = CloneList(undoStack.Peek());

            // 채널 수 연동 (both ways, so no combo offers a port that is gone)
            if (Convert.ToInt32(cboxMaxChannel.SelectedItem) != listPortOrg.Count)
            {
                cboxMaxChannel.SelectedItem = listPortOrg.Count.ToString();
                currentChannelMake();
            }

            // NOP 연동
            NOP_seek();
            if (NOP > Convert.ToInt32(cboxMaxNop.SelectedItem))
            {
                cboxMaxNop.SelectedItem = NOP.ToString();
            }
        }

        /// <summary>
        /// Pops the newest redo state, pushes one copy back onto undoStack and makes a second copy
        /// the working list, so the two never share Location objects. It then resyncs the combos as
        /// Undo does.
        /// </summary>
        private void Redo()
        {
            if (redoStack.Count == 0) return;

            var state = redoStack.Pop(); // 가장 최근 리두 항목 가져오기
            undoStack.Push(CloneList(state)); // 다시 언두 스택으로 되돌림
            listPortOrg = CloneList(state);

            // 채널 수 연동 (both ways, so no combo offers a port that is gone)
            if (Convert.ToInt32(cboxMaxChannel.SelectedItem) != listPortOrg.Count)
            {
                cboxMaxChannel.SelectedItem = listPortOrg.Count.ToString();
                currentChannelMake();
            }

            // NOP 연동
            NOP_seek();
            if (NOP > Convert.ToInt32(cboxMaxNop.SelectedItem))
            {
                cboxMaxNop.SelectedItem = NOP.ToString();
            }
        }

        /// <summary>
        /// Compares two point sets in full: same port count, same count per port, and equal X and Y
        /// in the same order. Equal references count as equal; exactly one null does not.
        /// </summary>
        private bool StatesEqual(List<List<Location>> a, List<List<Location>> b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a.Count != b.Count) return false;

            for (int i = 0; i < a.Count; i++)
            {
                var listA = a[i];
                var listB = b[i];

                if (listA.Count != listB.Count) return false;

                for (int j = 0; j < listA.Count; j++)
                {
                    if (listA[j].X != listB[j].X || listA[j].Y != listB[j].Y)
                        return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Deep copy down to new Location objects. A shallow copy would let block moves, which
        /// change points in place, alter stored undo snapshots.
        /// </summary>
        private List<List<Location>> CloneList(List<List<Location>> originalList)
        {
            var cloned = new List<List<Location>>(originalList.Count);
            foreach (var list in originalList)
            {
                var clonedInner = new List<Location>(list.Count);
                foreach (var loc in list)
                {
                    clonedInner.Add(new Location(loc.X, loc.Y));
                }
                cloned.Add(clonedInner);
            }
            return cloned;
        }


        private void btnUndo_Click_1(object sender, EventArgs e)
        {
            Undo();
        }

        private void btnRedo_Click_1(object sender, EventArgs e)
        {
            Redo();
        }

        private void 되돌리기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void 다시실행ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// Caps every port at SelectedIndex + 1 points. With index 4, a port of 9 points loses 4
        /// and keeps 5. A port of exactly 5 gets RemoveRange(5, 0), which removes nothing, and
        /// ports of 4 or fewer are skipped. The result is then recorded for undo.
        /// </summary>
        private void cboxMaxNop_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nopGo = cboxMaxNop.SelectedIndex;

            for (int i = 0; i < listPortOrg.Count; i++)
            {
                if (nopGo < listPortOrg[i].Count)
                    listPortOrg[i].RemoveRange(nopGo + 1, listPortOrg[i].Count - nopGo - 1);
            }

            undoRedoTotal();


            ReInitImage();
        }
    }
}
