/*
 * Drives Form1's view through a shown window. Each test builds the form with Shown, edits its
 * private point lists and fields through Priv, and then checks pixels of CurrentViewImage, label
 * texts or scroll state. Drawing that the form puts off is forced by calling the 200 ms timer
 * handler directly, so a test can compare state before and after that call. Points live in
 * listPortOrg, one list of Location values per port. Tests change these lists in place before
 * asking the form to redraw or record undo state. Zoom is the number of screen pixels per image
 * pixel at the current step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Loc = MimeTor.Form1.Location;

namespace MimeTor.Tests
{
    /// <summary>The view: picture, zoom, scrolling, labels and overlays.</summary>
    public class ViewTests
    {
        /// <summary>
        /// The working folder is set before the constructor so the files the form loads are found
        /// beside the assembly; Show plus DoEvents lets Load and the first layout run before the
        /// test touches anything.
        /// </summary>
        static Form1 Shown()
        {
            Priv.InOutputFolder();
            var f = new Form1();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T Get<T>(Form1 f, string name) => Priv.Get<T>(f, name);
        static List<List<Loc>> Ports(Form1 f) => Get<List<List<Loc>>>(f, "listPortOrg");
        /// <summary>
        /// For example, with ZoomTbl[ZoomCnt] equal to 4 and the view starting at (0, 0), image
        /// pixel (10, 10) covers screen pixels 40 to 43 on each axis.
        /// </summary>
        static int Zoom(Form1 f) => f.ZoomTbl[f.ZoomCnt];

        // Colour of image pixel (x, y)'s cell, one screen pixel in from its top-left corner.
        static Color Cell(Form1 f, int x, int y)
        {
            int z = Zoom(f);
            // The +1 steps one screen pixel inside the cell; at zoom 4 with StartCutZoomX 0, x =
            // 12 reads screen column 49.
            return ((Bitmap)f.CurrentViewImage).GetPixel((x - f.StartCutZoomX) * z + 1, (y - f.StartCutZoomY) * z + 1);
        }

        /// <summary>
        /// Calling the tick handler directly, instead of waiting for the timer, makes deferred
        /// drawing happen at a known point in the test.
        /// </summary>
        static void Tick(Form1 f) => Priv.Call(f, "TimerTime200ms_Tick", f, EventArgs.Empty);

        /// <summary>
        /// Each row gives a zoom step, a view centre and a target pixel; the last row uses the
        /// lowest step, centred at the origin.
        /// </summary>
        [Theory]
        [InlineData(3, 700, 400, 713, 409)]
        [InlineData(6, 1500, 900, 1511, 893)]
        [InlineData(0, 0, 0, 1234, 777)]
        public void CursorNamesThePixelDrawnUnderIt(int zoomCnt, int cx, int cy, int px, int py)
        {
            using (var f = Shown())
            {
                // ReInitImage rebuilds the view at the new zoomCnt before the view is moved.
                Priv.Set(f, "zoomCnt", zoomCnt);
                Priv.Call(f, "ReInitImage");
                f.MoveViewTo(cx, cy);
                // Only port index 1 keeps points, two of them, and the target pixel is the second,
                // so the label should report port 2, number 2.
                foreach (var port in Ports(f)) port.Clear();
                Ports(f)[1].AddRange(new[] { new Loc(px - 1, py), new Loc(px, py) });
                var pBox = Get<PictureBox>(f, "pBox");
                var label = Get<Label>(f, "mousePositionLabel");
                int z = Zoom(f);
                // A screen point inside the cell, off its centre.
                Cursor.Position = pBox.PointToScreen(new Point((px - f.StartCutZoomX) * z + z / 3, (py - f.StartCutZoomY) * z + z - 1));
                // DoEvents lets the new cursor position take effect, since the move handler is
                // called with no event arguments.
                Application.DoEvents();
                Priv.Call(f, "pBox_MouseMove", f, null);
                // The screen point sits z/3 across and z-1 down inside the cell, so a rounding
                // slip toward either edge would name a neighbouring pixel.
                Assert.Equal((px, py), (Get<int>(f, "listInX"), Get<int>(f, "listInY")));
                Assert.EndsWith(" 검출: 포트 2 (1.2), 번호 2", label.Text); // the number under the cursor
                // One pixel to the right, (px + 1, py), holds no point, so the label must lose its
                // detection text.
                Cursor.Position = pBox.PointToScreen(new Point((px + 1 - f.StartCutZoomX) * z + z / 3, (py - f.StartCutZoomY) * z + z - 1));
                Application.DoEvents();
                Priv.Call(f, "pBox_MouseMove", f, null);
                Assert.DoesNotContain("검출", label.Text); // an empty pixel
            }
        }

        [Fact]
        public void ZoomStopsAtBothEndsOfTheTable()
        {
            using (var f = Shown())
            {
                // Twelve clicks are more than the table has steps, so ZoomCnt stops at 9 and the
                // label shows the top factor; twelve zoom-out clicks then stop at 0.
                for (int i = 0; i < 12; i++) Priv.Call(f, "btnZoomIn_Click", f, EventArgs.Empty);
                Assert.Equal(9, f.ZoomCnt);
                Assert.Equal("배율:80", Get<Label>(f, "lbtzoom").Text);
                for (int i = 0; i < 12; i++) Priv.Call(f, "btnZoomOut_Click", f, EventArgs.Empty);
                Assert.Equal(0, f.ZoomCnt);
            }
        }

        [Fact]
        public void ZoomCentresOnThePixelUnderTheCursorAndMoveViewToCentres()
        {
            using (var f = Shown())
            {
                // listInX/listInY stand for the pixel last under the cursor, which zoom-in centres
                // on.
                Priv.Set(f, "listInX", 800);
                Priv.Set(f, "listInY", 300);
                Priv.Call(f, "btnZoomIn_Click", f, EventArgs.Empty);
                int z = Zoom(f);
                // The view centre is StartCutZoomX + ViewWidth / z / 2; the ±1 range allows for
                // integer division.
                Assert.InRange(f.StartCutZoomX + f.ViewWidth / z / 2 - 800, -1, 1);
                Assert.InRange(f.StartCutZoomY + f.ViewHeight / z / 2 - 300, -1, 1);

                f.MoveViewTo(1000, 500);
                Assert.InRange(f.StartCutZoomX + f.ViewWidth / z / 2 - 1000, -1, 1);
                Assert.InRange(f.StartCutZoomY + f.ViewHeight / z / 2 - 500, -1, 1);

                // At the corner the view stops at the image's edge.
                f.MoveViewTo(1919, 1079);
                // Clamped at the corner, the view's right and bottom edges land on 1920 and 1080.
                Assert.Equal(1920, f.StartCutZoomX + f.ViewWidth / z);
                Assert.Equal(1080, f.StartCutZoomY + f.ViewHeight / z);
            }
        }

        [Fact]
        public void KeyScrollHeldBackByTheThrottleIsDrawnOnTheTick()
        {
            using (var f = Shown())
            {
                // With this flag false the D key press is held back: StartCutZoomX stays 0 until
                // the tick, which then sets it to the scroll value divided by the zoom.
                Priv.Set(f, "timerMouseWheelKeyTimeDelayFlag", false);
                Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.D));
                Assert.Equal(0, f.StartCutZoomX);
                Tick(f);
                Assert.Equal(Get<HScrollBar>(f, "hScrollBar").Value / Zoom(f), f.StartCutZoomX);
                Assert.True(f.StartCutZoomX > 0);
            }
        }

        [Fact]
        public void PlacedNumberShowsInItsPortColourAndTheLabelsCount()
        {
            using (var f = Shown())
            {
                Tick(f);
                // Channel index 1 is selected, so the three saved pixels go to port index 1, which
                // the tick draws in its own colour (port 0 uses another).
                Get<ComboBox>(f, "cboxCurrentChannel").SelectedIndex = 1;
                foreach (var (x, y) in new[] { (10, 10), (12, 10), (14, 10) })
                {
                    Priv.Set(f, "listInX", x);
                    Priv.Set(f, "listInY", y);
                    Priv.Call(f, "mouseLocationSaveListPort");
                }
                Ports(f)[0].Add(new Loc(20, 20));
                // The undo record is taken, but the cell stays black until the tick redraws.
                Priv.Call(f, "undoRedoTotal");
                Assert.Equal(Color.Black.ToArgb(), Cell(f, 12, 10).ToArgb());
                Tick(f);

                Assert.Equal(Color.FromArgb(153, 204, 255).ToArgb(), Cell(f, 12, 10).ToArgb());
                Assert.Equal(Color.FromArgb(204, 153, 255).ToArgb(), Cell(f, 20, 20).ToArgb());
                // (11, 14) holds no point and stays black.
                Assert.Equal(Color.Black.ToArgb(), Cell(f, 11, 14).ToArgb());
                // One label counts the three points of the current port; the other counts all four
                // points across every port.
                Assert.Equal("최종번호:3", Get<Label>(f, "lblNOP").Text);
                Assert.Equal("전체번호:4", Get<Label>(f, "lbtTotalNumber").Text);
            }
        }

        [Fact]
        public void KeyboardBlockMoveIsDrawnAndRecordedOnTheTick()
        {
            using (var f = Shown())
            {
                // One point at (10, 10) in port 0; InitUndoRedo takes the starting snapshot and
                // the tick draws it.
                Ports(f)[0].Add(new Loc(10, 10));
                Priv.Call(f, "InitUndoRedo");
                Tick(f);
                // Selects module 0 of port 0 for block moves; each KeyboardMove(1, 0) shifts it
                // one pixel right, ending at (12, 10).
                Get<List<(int, int)>>(f, "listBlockMoveSelectedChannelModule").Add((0, 0));
                Priv.Call(f, "KeyboardMove", 1, 0);
                Priv.Call(f, "KeyboardMove", 1, 0);
                Tick(f);

                // The stack is checked only after the tick, holding two entries; the old cell is
                // black and the moved point is drawn two cells right.
                Assert.Equal(2, Get<Stack<List<List<Loc>>>>(f, "undoStack").Count);
                Assert.Equal(Color.Black.ToArgb(), Cell(f, 10, 10).ToArgb());
                Assert.Equal(Color.FromArgb(204, 153, 255).ToArgb(), Cell(f, 12, 10).ToArgb());
            }
        }

        [Fact]
        public void UndoWidensTheMaximumNumberToTheLongestPort()
        {
            using (var f = Shown())
            {
                // Five points are recorded, then max-number index 2 trims port 0 to three.
                for (int i = 0; i < 5; i++) Ports(f)[0].Add(new Loc(i, 0));
                Priv.Call(f, "undoRedoTotal");
                var maxNop = Get<ComboBox>(f, "cboxMaxNop");
                maxNop.SelectedIndex = 2;
                Assert.Equal(3, Ports(f)[0].Count);

                // Undo brings back five points, and the maximum-number box is widened to "5" so it
                // covers the longest port.
                Priv.Call(f, "Undo");
                Assert.Equal(5, Ports(f)[0].Count);
                Assert.Equal("5", maxNop.SelectedItem);
            }
        }

        [Fact]
        public void OverlaysShowCopyPointAndMovedNumberAndBlink()
        {
            using (var f = Shown())
            {
                // The port index 2 point at (30, 30), previewed with an offset of (4, -2), is
                // drawn at (34, 28); the copy point (5, 5) is drawn red at its cell centre.
                Ports(f)[2].Add(new Loc(30, 30));
                Priv.Set(f, "isSpecialPoint", true);
                Priv.Set(f, "SpecialPoint", new Loc(5, 5));
                Priv.Set(f, "isNumberMove", true);
                Priv.Set(f, "numMoveChannel", 2);
                Priv.Set(f, "numMoveModule", 0);
                Priv.Set(f, "numberPreviewDx", 4);
                Priv.Set(f, "numberPreviewDy", -2);
                int z = Zoom(f);
                using (var bmp = new Bitmap(f.ViewWidth, f.ViewHeight))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    // pBox_Paint draws onto the test's own black bitmap, so only the overlays
                    // change pixels.
                    Priv.Call(f, "pBox_Paint", f, new PaintEventArgs(g, new Rectangle(0, 0, bmp.Width, bmp.Height)));
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(5 * z + z / 2, 5 * z + z / 2).ToArgb());
                    Assert.Equal(Color.FromArgb(255, 204, 153).ToArgb(), bmp.GetPixel(34 * z + 1, 28 * z + 1).ToArgb());
                }

                // SetMoveTarget starts blinking; each TimerBlink_Tick flips blinkHighlight.
                f.SetMoveTarget(30, 30);
                bool before = Get<bool>(f, "blinkHighlight");
                Priv.Call(f, "TimerBlink_Tick", f, EventArgs.Empty);
                Assert.NotEqual(before, Get<bool>(f, "blinkHighlight"));
            }
        }
    }
}
