using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MimeTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Composes what pBox shows: only the part of originImg that the scroll bars select, zoomed,
        /// with the pixel grid and the numbers. Scroll values are zoomed pixels; startCutZoomX/Y are
        /// image pixels, so image pixel x sits at (x - startCutZoomX) * zoom in pBox, which is what
        /// pBox_MouseMove inverts.
        /// </summary>
        void ReInitImage()
        {
            int zoom = zoomTbl[zoomCnt];
            int viewW = Math.Max(1, pBox.Width);
            int viewH = Math.Max(1, pBox.Height);

            hScrollBar.Maximum = originImg.Width * zoom;
            vScrollBar.Maximum = originImg.Height * zoom;
            hScrollBar.LargeChange = viewW;
            vScrollBar.LargeChange = viewH;

            // Same bounds as MoveViewTo: the last full view ends at the image's edge.
            int maxX = Math.Max(0, originImg.Width - Math.Max(1, viewW / zoom));
            int maxY = Math.Max(0, originImg.Height - Math.Max(1, viewH / zoom));

            if (zoomClick)
            {
                zoomClick = false;
                hScrollBar.Value = Math.Max(0, Math.Min(maxX, listInX - viewW / zoom / 2)) * zoom;
                vScrollBar.Value = Math.Max(0, Math.Min(maxY, listInY - viewH / zoom / 2)) * zoom;
            }
            if (hScrollBar.Value / zoom > maxX) hScrollBar.Value = maxX * zoom;
            if (vScrollBar.Value / zoom > maxY) vScrollBar.Value = maxY * zoom;

            syncScroll_H = hScrollBar.Value;
            syncScroll_V = vScrollBar.Value;
            startCutZoomX = syncScroll_H / zoom;
            startCutZoomY = syncScroll_V / zoom;
            // Image pixels cut out, a partly visible last one included.
            widthCutZoom = Math.Min(originImg.Width - startCutZoomX, (viewW + zoom - 1) / zoom);
            heightCutZoom = Math.Min(originImg.Height - startCutZoomY, (viewH + zoom - 1) / zoom);

            int w = Math.Min(viewW, widthCutZoom * zoom);
            int h = Math.Min(viewH, heightCutZoom * zoom);
            if (drawImage == null || drawImage.Width != w || drawImage.Height != h)
            {
                drawGraphics?.Dispose();
                drawImage?.Dispose();
                drawImage = new Bitmap(w, h);
                drawGraphics = Graphics.FromImage(drawImage);
                drawGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                drawGraphics.PixelOffsetMode = PixelOffsetMode.Half;
            }

            drawGraphics.DrawImage(originImg, new Rectangle(0, 0, widthCutZoom * zoom, heightCutZoom * zoom),
                new Rectangle(startCutZoomX, startCutZoomY, widthCutZoom, heightCutZoom), GraphicsUnit.Pixel);

            // At zoom 1 a grid line would cover every pixel.
            if (pixelLineOn && zoom > 1)
            {
                for (int x = 0; x <= widthCutZoom; x++)
                    drawGraphics.DrawLine(gridLineColor, x * zoom, 0, x * zoom, h);
                for (int y = 0; y <= heightCutZoom; y++)
                    drawGraphics.DrawLine(gridLineColor, 0, y * zoom, w, y * zoom);
            }

            if (_lastZoomCntForNumberCache != zoomCnt)
            {
                foreach (Bitmap b in numberCache.Values) b.Dispose();
                numberCache.Clear();
                _lastZoomCntForNumberCache = zoomCnt;
                numberFont = new Font(numberFont.FontFamily, fontSizeTbl[zoomCnt], numberFont.Style);
            }

            int total = 0;
            for (int p = 0; p < listPortOrg.Count; p++)
            {
                total += listPortOrg[p].Count;
                // The brushes are made in Form1_Load after its first redraw.
                if (!showNumber || portBrush == null) continue;
                for (int j = 0; j < listPortOrg[p].Count; j++)
                    DrawNumber(drawGraphics, p, j + 1, listPortOrg[p][j].X, listPortOrg[p][j].Y);
            }

            int cur = cboxCurrentChannel.SelectedIndex;
            lblNOP.Text = "최종번호:" + (cur >= 0 && cur < listPortOrg.Count ? listPortOrg[cur].Count : 0);
            lbtTotalNumber.Text = "전체번호:" + total;
            lbtzoom.Text = "배율:" + zoom;
            labOrgSize.Text = "이미지:" + originImg.Width.ToString() + " x " + originImg.Height.ToString();

            // What the picture shows of the undo history (the timer redraws when it moves on).
            listUndoCnt = undoStack.Count;
            listRedoCnt = redoStack.Count;

            DrawBitmap();
            miniMapForm?.Invalidate();
        }

        /// <summary>
        /// Draws number n of port p centred on image pixel (x, y); the label is cached per colour,
        /// number and zoom.
        /// </summary>
        void DrawNumber(Graphics g, int p, int n, int x, int y)
        {
            int zoom = zoomTbl[zoomCnt];
            int cx = (x - startCutZoomX) * zoom + zoom / 2;
            int cy = (y - startCutZoomY) * zoom + zoom / 2;
            int m = zoom + 30;
            if (cx < -m || cy < -m || cx > drawImage.Width + m || cy > drawImage.Height + m)
                return;

            var key = (p % 8, n, zoom, fontSizeTbl[zoomCnt]);
            if (!numberCache.TryGetValue(key, out Bitmap label))
            {
                string text = n.ToString();
                SizeF s = g.MeasureString(text, numberFont);
                label = new Bitmap(Math.Max(zoom, (int)s.Width), Math.Max(zoom, (int)s.Height));
                using (Graphics lg = Graphics.FromImage(label))
                using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    lg.FillRectangle(portBrush[p % 8], 0, 0, label.Width, label.Height);
                    lg.DrawString(text, numberFont, textBrush[p % 8], new RectangleF(0, 0, label.Width, label.Height), f);
                }
                numberCache[key] = label;
            }
            g.DrawImageUnscaled(label, cx - label.Width / 2, cy - label.Height / 2);
        }

        void DrawBitmap()
        {
            pBox.Image = drawImage;
            pBox.Invalidate();
        }

        /// <summary>
        /// Draws over the composed picture what changes between redraws: the number being moved,
        /// the block-move area with its points, the copy point and the blinking found number.
        /// </summary>
        private void pBox_Paint(object sender, PaintEventArgs e)
        {
            if (drawImage == null) return;

            Graphics g = e.Graphics;
            int zoom = zoomTbl[zoomCnt];

            if (isNumberMove)
            {
                Location n = listPortOrg[numMoveChannel][numMoveModule];
                DrawNumber(g, numMoveChannel, numMoveModule + 1, n.X + numberPreviewDx, n.Y + numberPreviewDy);
            }

            if (isBlockMoveArea != 0)
            {
                // While stage 1 is dragged the area runs to the cursor.
                int endX = isBlockMoveArea == 1 ? listInX : BlockMoveAreaEnd.X;
                int endY = isBlockMoveArea == 1 ? listInY : BlockMoveAreaEnd.Y;
                int x0 = Math.Min(BlockMoveAreaStart.X, endX) + previewDx - startCutZoomX;
                int y0 = Math.Min(BlockMoveAreaStart.Y, endY) + previewDy - startCutZoomY;
                using (Pen pen = new Pen(Color.Red, 2) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, x0 * zoom, y0 * zoom, (Math.Abs(endX - BlockMoveAreaStart.X) + 1) * zoom, (Math.Abs(endY - BlockMoveAreaStart.Y) + 1) * zoom);

                foreach (var (a, b) in listBlockMoveSelectedChannelModule)
                {
                    // Undo can leave a selection that no longer exists.
                    if (a < listPortOrg.Count && b < listPortOrg[a].Count)
                        DrawNumber(g, a, b + 1, listPortOrg[a][b].X + previewDx, listPortOrg[a][b].Y + previewDy);
                }
            }

            if (isSpecialPoint)
            {
                int d = Math.Max(6, zoom / 2);
                g.FillEllipse(Brushes.Red, (SpecialPoint.X - startCutZoomX) * zoom + zoom / 2 - d / 2, (SpecialPoint.Y - startCutZoomY) * zoom + zoom / 2 - d / 2, d, d);
            }

            if (showMoveTarget && blinkHighlight)
            {
                int r = Math.Max(10, zoom);
                using (Pen pen = new Pen(Color.Red, 3))
                    g.DrawEllipse(pen, (moveTargetX - startCutZoomX) * zoom + zoom / 2 - r, (moveTargetY - startCutZoomY) * zoom + zoom / 2 - r, 2 * r, 2 * r);
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (zoomCnt >= zoomTbl.Length - 1) return;

            zoomCnt++;
            zoomClick = true;
            ReInitImage();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (zoomCnt <= 0) return;

            zoomCnt--;
            zoomClick = true;
            ReInitImage();
        }

        // Undo/Redo widen cboxMaxNop to the longest port.
        void NOP_seek()
        {
            NOP = GetMaxNumberInAnyPort();
        }

        private void TimerTime200ms_Tick(object sender, EventArgs e)
        {
            // Lets the next key or wheel scroll redraw.
            timerMouseWheelKeyTimeDelayFlag = true;

            // Keyboard block moves are drawn and recorded here (KeyboardMove does neither).
            if (!blockMoveTimeAdj)
            {
                blockMoveTimeAdj = true;
                undoRedoTotal();
                ReInitImage();
            }
            // A scroll the throttle held back, or an edit that only reached the undo history.
            else if (hScrollBar.Value != syncScroll_H || vScrollBar.Value != syncScroll_V
                || listUndoCnt != undoStack.Count || listRedoCnt != redoStack.Count)
            {
                ReInitImage();
            }
            // The area being selected follows the cursor.
            if (isBlockMoveArea == 1) pBox.Invalidate();
        }

        private void TimerBlink_Tick(object sender, EventArgs e)
        {
            if (showMoveTarget)
            {
                blinkHighlight = !blinkHighlight;
                pBox.Invalidate();
            }
        }

        // timerMoviePlay is never enabled.
        private void TimerMoviePlay_Tick(object sender, EventArgs e)
        {
        }
    }
}
