/*
 * Tests Form1's editing tools by calling its private handlers. Covered are copy-point placement
 * with number fills, port copies with repeats, same-port copy, block selection moved by drag and
 * arrow keys, and moving a single number. Each test starts from Form1MainTests.Start, seeds points
 * into listPortOrg and resets undo. It then drives input by writing the image pixel into
 * listInX/listInY and calling the handlers in the order the picture box raises them. Results are
 * compared as per-port strings of "x,y" pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Loc = MimeTor.Form1.Location;

namespace MimeTor.Tests
{
    /// <summary>Copy point and fills, block move and number move.</summary>
    public class EditTests
    {
        /// <summary>
        /// Left button with one click at control position 0,0; the pixel the handlers use comes
        /// from listInX/listInY instead.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        static Form1 NewForm(params (int port, int x, int y)[] points)
        {
            var f = Form1MainTests.Start();
            var ports = Ports(f);
            foreach (var (port, x, y) in points) ports[port].Add(new Loc(x, y));
            // Undo history is reset after seeding, so Undo in a test stops at the seeded points
            // rather than at empty ports.
            Priv.Call(f, "InitUndoRedo");
            return f;
        }

        static List<List<Loc>> Ports(Form1 f) => Priv.Get<List<List<Loc>>>(f, "listPortOrg");

        static string Port(Form1 f, int port) => string.Join(" ", Ports(f)[port].Select(p => p.X + "," + p.Y));

        static ComboBox Combo(Form1 f, string name) => Priv.Get<ComboBox>(f, name);

        // Mouse at image pixel (x, y): what pBox_MouseMove leaves in listInX/Y.
        static void At(Form1 f, int x, int y)
        {
            Priv.Set(f, "listInX", x);
            Priv.Set(f, "listInY", y);
        }

        // A left click at pixel (x, y) as pBox raises it (down, then click), with a modifier key
        // held (0x11 Ctrl, 0x12 Alt) in the key table that Mono's Control.ModifierKeys reads.
        static void LeftClick(Form1 f, int x, int y, int vk = 0)
        {
            At(f, x, y);
            var keys = Priv.KeyState();
            // 0x80 marks the key as down; the finally clears it, so a failing handler leaves no
            // modifier held for later calls.
            keys[vk] = 0x80;
            try
            {
                Priv.Call(f, "pBox_MouseDown", f, Left);
                Priv.Call(f, "pBox_MouseClick", f, Left);
            }
            finally { keys[vk] = 0; }
        }

        // Copy point button, then a left click on the pixel.
        static void CopyPoint(Form1 f, int x, int y)
        {
            Priv.Call(f, "btnSpecialPoint_Click", f, EventArgs.Empty);
            LeftClick(f, x, y);
            // The mouse-up completes the click, which is what clears mouseSpecialPoint in
            // CopyPointThenNumberFill.
            Priv.Call(f, "pBox_MouseUp", f, Left);
        }

        /// <summary>
        /// The combo boxes take indexes, not counts: in CopyPointThenNumberFill, cboxCopyNum index
        /// 2 gives 3 numbers and cboxNumInterval index 1 gives a step of 2 pixels.
        /// </summary>
        static void Fill(Form1 f, string dir, int numIndex, int intervalIndex)
        {
            Combo(f, "cboxDirection").SelectedItem = dir;
            Combo(f, "cboxCopyNum").SelectedIndex = numIndex;
            Combo(f, "cboxNumInterval").SelectedIndex = intervalIndex;
            Priv.Call(f, "btnNumberWrite_Click", f, EventArgs.Empty);
        }

        [Fact]
        public void CopyPointThenNumberFill()
        {
            using (var f = NewForm((0, 1, 1), (0, 2, 1), (0, 3, 1)))
            {
                CopyPoint(f, 10, 10);
                Assert.True(Priv.Get<bool>(f, "isSpecialPoint"));
                Assert.False(Priv.Get<bool>(f, "mouseSpecialPoint"));
                Assert.Equal("1,1 2,1 3,1", Port(f, 0)); // the click placed nothing

                Combo(f, "cboxCurrentChannel").SelectedIndex = 1;
                Fill(f, "→", 2, 1); // 3 numbers, 2 apart
                Assert.Equal("10,10 12,10 14,10", Port(f, 1));
                Assert.False(Priv.Get<bool>(f, "isSpecialPoint"));

                Combo(f, "cboxCurrentChannel").SelectedIndex = 2;
                LeftClick(f, 20, 20, 0x12); // Alt+left sets the copy point too
                Assert.Equal(20, Priv.Get<Loc>(f, "SpecialPoint").Y);
                Fill(f, "→↓", 4, 1); // 5 numbers, rows of 2
                // With rows of 2 the fill snakes: right along row 20, down, then left on row 21,
                // then down to row 22.
                Assert.Equal("20,20 21,20 21,21 20,21 20,22", Port(f, 2));

                // "번호": numbers 2..3 of port 1 so that number 2 sits on the copy point
                Combo(f, "cboxCurrentChannel").SelectedIndex = 3;
                Combo(f, "cboxCopySelectChannel").SelectedIndex = 0;
                CopyPoint(f, 50, 5);
                // Number 2 (2,1) lands on the copy point (50,5), an offset of (48,4), so number 3
                // (3,1) follows at 51,5.
                Fill(f, "번호", 1, 2);
                Assert.Equal("50,5 51,5", Port(f, 3));
            }
        }

        [Fact]
        public void CopyPortWithRepeats()
        {
            using (var f = NewForm((0, 1, 1), (0, 2, 1)))
            {
                CopyPoint(f, 5, 1);
                Combo(f, "cboxCopySelectChannel").SelectedIndex = 0;
                // The expected result puts the first copy at the copy point in port 1 and the
                // repeat 4 pixels further right in port 2, with port 3 left empty.
                Combo(f, "cboxCopyDestination").SelectedIndex = 1;
                Combo(f, "cboxCopyRepeat").SelectedIndex = 1;
                Priv.Call(f, "btnCopyChannel_Click", f, EventArgs.Empty);
                Assert.Equal("5,1 6,1", Port(f, 1));
                Assert.Equal("9,1 10,1", Port(f, 2));
                Assert.Equal("", Port(f, 3));
            }
        }

        [Fact]
        public void SamePortCopy()
        {
            using (var f = NewForm((0, 1, 1), (0, 2, 1)))
            {
                CopyPoint(f, 5, 5);
                Priv.Call(f, "btnSamePort_Click", f, EventArgs.Empty);
                // The copy is appended after the originals: (1,1) goes to the copy point (5,5), an
                // offset of (4,4), so (2,1) becomes (6,5).
                Assert.Equal("1,1 2,1 5,5 6,5", Port(f, 0));
            }
        }

        [Fact]
        public void BlockSelectDragAndArrowKeys()
        {
            using (var f = NewForm((0, 0, 0), (0, 3, 3), (1, 9, 9), (1, 4, 1)))
            {
                // Ctrl+left pressed at (4,3), released at (0,0)
                LeftClick(f, 4, 3, 0x11);
                // isBlockMoveArea counts the selection stages: 1 after the Ctrl press and 2 once
                // the release fixes the rectangle.
                Assert.Equal(1, Priv.Get<int>(f, "isBlockMoveArea"));
                Assert.Equal("0,0 3,3", Port(f, 0));
                At(f, 0, 0);
                Priv.Call(f, "pBox_MouseUp", f, Left);
                Assert.Equal(2, Priv.Get<int>(f, "isBlockMoveArea"));
                // The rectangle (0,0)-(4,3) is taken whatever the drag direction. Entries are
                // (port, index) pairs: 0,0 and 3,3 of port 0 and 4,1 of port 1, while 9,9 lies
                // outside.
                Assert.Equal(new[] { (0, 0), (0, 1), (1, 1) }, Priv.Get<List<(int, int)>>(f, "listBlockMoveSelectedChannelModule"));

                // A left press in stage 2 adds nothing; the drag offset moves the block on release.
                LeftClick(f, 2, 2);
                Assert.True(Priv.Get<bool>(f, "isBlockMoveStep2MouseLeftClick"));
                // An offset of (2,1) moves each selected point: (0,0) to (2,1), (3,3) to (5,4) and
                // (4,1) to (6,2).
                Priv.Set(f, "previewDx", 2);
                Priv.Set(f, "previewDy", 1);
                Priv.Call(f, "pBox_MouseUp", f, Left);
                Assert.Equal("2,1 5,4", Port(f, 0));
                Assert.Equal("9,9 6,2", Port(f, 1));
                Assert.Equal(0, Priv.Get<int>(f, "previewDx"));

                // A drag that would leave the image moves nothing.
                Priv.Call(f, "pBox_MouseDown", f, Left);
                // A dy of -2 would take (2,1) to y -1, outside the image, so the whole block stays
                // where it is.
                Priv.Set(f, "previewDy", -2);
                Priv.Call(f, "pBox_MouseUp", f, Left);
                Assert.Equal("2,1 5,4", Port(f, 0));

                Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Up));
                Assert.Equal("2,0 5,3", Port(f, 0));
                Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Up)); // refused at the top
                Assert.Equal("2,0 5,3", Port(f, 0));
                Assert.Equal("9,9 6,1", Port(f, 1));

                // The view's timer records the key moves as one undo step.
                Priv.Call(f, "TimerTime200ms_Tick", f, EventArgs.Empty);
                Priv.Call(f, "Undo");
                Assert.Equal("2,1 5,4", Port(f, 0));
                // The second Undo reverts the drag, which was recorded as its own step.
                Priv.Call(f, "Undo");
                Assert.Equal("0,0 3,3", Port(f, 0));
                Assert.Equal("9,9 4,1", Port(f, 1));

                // Once the selection is cleared, arrow keys no longer move points.
                Priv.Call(f, "blockMoveClear");
                Priv.Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Right));
                Assert.Equal("0,0 3,3", Port(f, 0));
            }
        }

        [Fact]
        public void NumberMoveToFreePixelOnly()
        {
            using (var f = NewForm((0, 1, 1), (0, 2, 2), (1, 7, 7)))
            {
                // A press on a used pixel (2,2) starts a number move, and the release on a free
                // pixel carries that number there while it keeps its index.
                At(f, 2, 2);
                Priv.Call(f, "pBox_MouseDown", f, Left);
                Assert.True(Priv.Get<bool>(f, "isNumberMove"));
                At(f, 8, 3);
                Priv.Call(f, "pBox_MouseClick", f, Left);
                Priv.Call(f, "pBox_MouseUp", f, Left);
                Assert.False(Priv.Get<bool>(f, "isNumberMove"));
                Assert.Equal("1,1 8,3", Port(f, 0));

                // Onto a used pixel: refused.
                At(f, 8, 3);
                Priv.Call(f, "pBox_MouseDown", f, Left);
                // 7,7 belongs to port 1; the move is refused because the target pixel is used by
                // another port.
                At(f, 7, 7);
                Priv.Call(f, "pBox_MouseUp", f, Left);
                Assert.Equal("1,1 8,3", Port(f, 0));
                Assert.Equal("7,7", Port(f, 1));

                Priv.Call(f, "Undo");
                Assert.Equal("1,1 2,2", Port(f, 0));
            }
        }
    }
}
