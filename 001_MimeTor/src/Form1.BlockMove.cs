/*
 * Handles mouse presses and releases on the picture that set the copy point, move a single number,
 * or select and drag a block of numbers. MouseDown chooses a mode from the button and modifier
 * keys and records where it began. MouseUp finishes whichever mode is active. Block moving is a
 * staged state in isBlockMoveArea: 0 is idle, 1 is drawing the rectangle, and 2 holds a selection
 * of (channel, module) index pairs ready to drag. Each committed change to listPortOrg is followed
 * by undoRedoTotal and a redraw through ReInitImage.
 */
using System;
using System.Windows.Forms;

namespace MimeTor
{
    public partial class Form1 : Form
    {
        // The clicked pixel becomes the copy point (red dot).
        void specialProcess()
        {
            SpecialPoint = new Location(listInX, listInY);
            isSpecialPoint = true;
            // Left presses in MouseDown are ignored while mouseSpecialPoint is set, so clearing it
            // here lets them through again.
            mouseSpecialPoint = false;

            pBox.Invalidate();
        }

        /// <summary>
        /// Drops the block selection and any pending drag offsets, which returns the block move to
        /// stage 0. The redraw erases the old rectangle.
        /// </summary>
        void blockMoveClear()
        {
            listBlockMoveSelectedChannelModule.Clear();
            isBlockMoveArea = 0;
            isBlockMoveStep2MouseLeftClick = false;
            previewDx = 0;
            previewDy = 0;
            CalculationDeltaX = 0;
            CalculationDeltaY = 0;

            pBox.Invalidate();
        }

        /// <summary>
        /// Runs before pBox_MouseClick. Alt+left sets the copy point, Ctrl+left starts a block
        /// selection, a left press in block stage 2 starts the drag, and a plain left press on a
        /// number starts the number move (the click then adds nothing).
        /// </summary>
        private void pBox_MouseDown(object sender, MouseEventArgs e)
        {
            cboxFocusAllOff(); // keys go to the picture, not to a combo box
            if (e.Button == MouseButtons.Middle)
            {
                isMouseWheelButtonDown = true;
            }
            else if (e.Button == MouseButtons.Left && !mouseSpecialPoint)
            {
                if (ModifierKeys == Keys.Alt)
                {
                    specialProcess();
                }
                else if (ModifierKeys == Keys.Control)
                {
                    // Clearing first makes a new Ctrl press discard any earlier selection. Start
                    // and end share the pressed pixel until MouseUp orders them.
                    blockMoveClear();
                    isBlockMoveArea = 1;
                    BlockMoveAreaStart = new Location(listInX, listInY);
                    BlockMoveAreaEnd = new Location(listInX, listInY);
                }
                else if (isBlockMoveArea == 2)
                {
                    // A drag starts only from a press while a selection exists, and MouseUp
                    // commits a block move only when this flag is set.
                    isBlockMoveStep2MouseLeftClick = true;
                    lastDragX = listInX;
                    lastDragY = listInY;
                }
                else if (isBlockMoveArea == 0 && ModifierKeys == Keys.None)
                {
                    // The number under the cursor comes back in resultReadChannel and
                    // resultReadModule, with -1 meaning none, so a press on an empty pixel starts
                    // nothing.
                    mouseReadChannelNumber();

                    if (resultReadChannel != -1)
                    {
                        isNumberMove = true;
                        numMoveChannel = resultReadChannel;
                        numMoveModule = resultReadModule;
                        numberLastX = listInX;
                        numberLastY = listInY;
                        numberPreviewDx = 0;
                        numberPreviewDy = 0;
                    }
                }
            }
        }

        private void pBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                isMouseWheelButtonDown = false;
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (isNumberMove)
                {
                    // 빈 픽셀에만 번호 이동
                    mouseReadChannelNumber();

                    // Besides being empty, the target must lie inside originImg. On a rejected
                    // drop the number keeps its old place, but the move state below is still
                    // cleared.
                    if (resultReadChannel == -1 && listInX >= 0 && listInY >= 0 && listInX < originImg.Width && listInY < originImg.Height)
                    {
                        listPortOrg[numMoveChannel][numMoveModule] = new Location(listInX, listInY);
                        undoRedoTotal();
                    }

                    isNumberMove = false;
                    numberPreviewDx = 0;
                    numberPreviewDy = 0;
                    ReInitImage();
                }
                else if (isBlockMoveArea == 1)
                {
                    // Area corners are stored as top-left / bottom-right.
                    BlockMoveAreaEnd = new Location(Math.Max(BlockMoveAreaStart.X, listInX), Math.Max(BlockMoveAreaStart.Y, listInY));
                    // End is computed before Start because it needs the unordered Start. For
                    // example, a start of (10,5) and a release at (4,8) give End (10,8) and then
                    // Start (4,5).
                    BlockMoveAreaStart = new Location(Math.Min(BlockMoveAreaStart.X, listInX), Math.Min(BlockMoveAreaStart.Y, listInY));

                    for (int a = 0; a < listPortOrg.Count; a++)
                    {
                        for (int b = 0; b < listPortOrg[a].Count; b++)
                        {
                            var p = listPortOrg[a][b];
                            // Bounds are inclusive, so points on the rectangle's edge are
                            // selected. A zero-size rectangle selects only numbers on that one
                            // pixel.
                            if (p.X >= BlockMoveAreaStart.X && p.X <= BlockMoveAreaEnd.X && p.Y >= BlockMoveAreaStart.Y && p.Y <= BlockMoveAreaEnd.Y)
                                listBlockMoveSelectedChannelModule.Add((a, b));
                        }
                    }

                    isBlockMoveArea = 2;
                    pBox.Invalidate();
                }
                else if (isBlockMoveArea == 2 && isBlockMoveStep2MouseLeftClick)
                {
                    isBlockMoveStep2MouseLeftClick = false;

                    // The drag preview checks each step alone, so the whole offset is checked here.
                    if (seekEdgeVal(previewDx, previewDy))
                    {
                        foreach (var (a, b) in listBlockMoveSelectedChannelModule)
                        {
                            listPortOrg[a][b].X += previewDx;
                            listPortOrg[a][b].Y += previewDy;
                        }

                        // The rectangle moves with its points so that it still frames the same
                        // selection for a later drag.
                        BlockMoveAreaStart = new Location(BlockMoveAreaStart.X + previewDx, BlockMoveAreaStart.Y + previewDy);
                        BlockMoveAreaEnd = new Location(BlockMoveAreaEnd.X + previewDx, BlockMoveAreaEnd.Y + previewDy);
                        undoRedoTotal();
                    }

                    // Offsets reset even when the check fails, so ReInitImage redraws the points
                    // at their unchanged places.
                    previewDx = 0;
                    previewDy = 0;
                    ReInitImage();
                }
            }
        }
    }
}
