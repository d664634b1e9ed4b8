/*
 * Fills, copies, checks and saves the numbered points that the form keeps in listPortOrg, a list
 * of channels that each hold Location points in order, and scrolls or zooms the view over
 * originImg. Fill and copy both measure their offset from SpecialPoint, bound new points by
 * originImg's size, clear isSpecialPoint and call undoRedoTotal to record the change. Save paths
 * call mouseReadChannelNumber before they read resultTotalNumber. Pattern files hold a serialized
 * channel list, two marker bytes and appended key=value text lines, and loading reads both parts
 * back. The controller export flattens, numbers and sorts every point into a fixed little-endian
 * byte layout.
 */
using OpenCvSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using OpenCvSharp.Extensions;
using static OpenCvSharp.LineIterator;
using System.Linq;
using Bitmap = System.Drawing.Bitmap;

namespace MimeTor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // 번호채우개 버튼 클릭 시 처리 루틴
        private void btnNumberWrite_Click(object sender, EventArgs e)
        {
            // The fill acts only after a special point has been set; SpecialPoint anchors each
            // fill mode below.
            if (!isSpecialPoint) return;

            int ch = cboxCurrentChannel.SelectedIndex;
            if (ch < 0) return;

            // Only the four arrow characters in the chosen entry are kept, so two arrows select
            // the zigzag fill, one arrow a straight line, and none either the "번호" range copy or
            // no fill at all.
            string dirSymbols = (cboxDirection.SelectedItem?.ToString() ?? "").Trim();

            List<char> dirChars = new List<char>();
            foreach (char c in dirSymbols)
            {
                if (c == '→' || c == '←' || c == '↑' || c == '↓')
                    dirChars.Add(c);
            }

            // Range copy: points from the channel chosen in cboxCopySelectChannel are appended to
            // the current channel, shifted so the first copied point lands on SpecialPoint. The
            // early returns in this branch leave isSpecialPoint set and record no undo step.
            if (dirSymbols == "번호")
            {
                int srcChSel = cboxCopySelectChannel.SelectedIndex;
                if (srcChSel < 0) return;

                var src = listPortOrg[srcChSel];
                var dst = listPortOrg[ch];

                if (src.Count == 0) return;

                // In this mode cboxCopyNum and cboxNumInterval give the first and last point
                // numbers of the range rather than a count and spacing; the swap makes the order
                // of the two choices irrelevant.
                int startNum = cboxCopyNum.SelectedIndex + 1;         // 1-based
                int endNum = cboxNumInterval.SelectedIndex + 1;      // 1-based
                if (endNum < startNum) { int tmp = startNum; startNum = endNum; endNum = tmp; }

                int startIdx = startNum - 1;
                int endIdx = endNum - 1;

                // 범위 확인
                if (startIdx >= src.Count) return;
                // A start past the end of the source has already returned; an end past it is
                // clamped, so with 5 source points a range of 3 to 9 copies points 3, 4 and 5.
                if (endIdx >= src.Count) endIdx = src.Count - 1;

                // 기준 위치 = src[startIdx]
                var start = src[startIdx];
                // Example: range start (10,20) and SpecialPoint (50,60) give offset (40,40), so a
                // source point (12,25) is placed at (52,65).
                int offsetX = SpecialPoint.X - start.X;
                int offsetY = SpecialPoint.Y - start.Y;

                // 채널당 최대 개수 제한
                int maxPerChannelCount = cboxMaxNop.SelectedIndex >= 0 ? cboxMaxNop.SelectedIndex + 1 : int.MaxValue;

                // 지정된 범위 복사
                for (int i = startIdx; i <= endIdx; i++)
                {
                    // The cap counts points already in the destination, so a full channel receives
                    // nothing; with no cboxMaxNop selection the cap is int.MaxValue.
                    if (dst.Count >= maxPerChannelCount) break;

                    int nx = src[i].X + offsetX;
                    int ny = src[i].Y + offsetY;

                    // A point shifted outside the image is skipped on its own and the rest of the
                    // range is still copied.
                    if (nx < 0 || ny < 0 || nx >= originImg.Width || ny >= originImg.Height)
                        continue;

                    dst.Add(new Location(nx, ny));
                }

                // 완료 후 플래그 해제 및 Undo/Redo 기록
                isSpecialPoint = false;
                undoRedoTotal();
                return;
            }

            // For the arrow modes cboxCopyNum is the number of points to place and cboxNumInterval
            // the spacing or row length; with nothing selected either one becomes 0.
            int copyCount = cboxCopyNum.SelectedIndex + 1;
            int interval = cboxNumInterval.SelectedIndex + 1;

            int maxPerChannel = cboxMaxNop.SelectedIndex >= 0 ? cboxMaxNop.SelectedIndex + 1 : int.MaxValue;

            var list = listPortOrg[ch];
            // Zigzag fill: points run one pixel apart along the first arrow, and after each row of
            // interval points one step is taken along the second arrow and the row direction
            // flips.
            if (dirChars.Count == 2)
            {
                char firstDir = dirChars[0];
                char secondDir = dirChars[1];

                Location pos = SpecialPoint;

                // Nothing is added when the count is 0, the channel is already at its cap or the
                // anchor lies outside the image, yet the flag is still cleared and an undo step
                // recorded.
                if (copyCount <= 0 || list.Count >= maxPerChannel || !InRange(pos))
                {
                    isSpecialPoint = false;
                    undoRedoTotal();
                    return;
                }

                list.Add(pos);

                int totalAdded = 1;
                int stepInGroup = 1;

                // Trace for "→↓", count 7, interval 3, anchor (0,0): (0,0), (1,0), (2,0), then
                // down to (2,1) where the row direction becomes ←, (1,1), (0,1), then down to
                // (0,2). The point reached by the second-arrow step counts as the first of the new
                // row.
                while (totalAdded < copyCount && list.Count < maxPerChannel)
                {
                    if (stepInGroup >= interval)
                    {
                        pos = Move(pos, secondDir);
                        // Unlike the straight-line fill, a step that leaves the image ends the
                        // whole fill; points already placed stay.
                        if (!InRange(pos)) break;
                        list.Add(pos);
                        totalAdded++;

                        firstDir = Opp(firstDir);
                        stepInGroup = 1;
                    }
                    else
                    {
                        pos = Move(pos, firstDir);
                        if (!InRange(pos)) break;
                        list.Add(pos);
                        totalAdded++;
                        stepInGroup++;
                    }
                }

                isSpecialPoint = false;
                undoRedoTotal();
                return;
            }
            else if (dirChars.Count == 1)
            {
                char dir = dirChars[0];
                // Point i lies i × interval pixels from the anchor: "→", count 4, interval 5 from
                // (100,50) gives x = 100, 105, 110, 115. A point outside the image is skipped but
                // still uses up one of the count.
                for (int i = 0; i < copyCount; i++)
                {
                    // The cap is checked before each point, so a channel that fills up ends the
                    // loop early.
                    if (list.Count >= maxPerChannel) break;

                    int nx = SpecialPoint.X;
                    int ny = SpecialPoint.Y;
                    if (dir == '→') nx = SpecialPoint.X + i * interval;
                    else if (dir == '←') nx = SpecialPoint.X - i * interval;
                    else if (dir == '↑') ny = SpecialPoint.Y - i * interval;
                    else if (dir == '↓') ny = SpecialPoint.Y + i * interval;

                    if (nx >= 0 && ny >= 0 && nx < originImg.Width && ny < originImg.Height)
                        list.Add(new Location(nx, ny));
                }

                isSpecialPoint = false;
                undoRedoTotal();
                return;
            }
            else
            {
                // 방향 없는 경우는 무시
                isSpecialPoint = false;
                undoRedoTotal();
                return;
            }

            // One-pixel step along an arrow; any other character returns the point unchanged.
            static Location Move(Location point, char direction)
            {
                return direction switch
                {
                    '→' => new Location(point.X + 1, point.Y),
                    '←' => new Location(point.X - 1, point.Y),
                    '↑' => new Location(point.X, point.Y - 1),
                    '↓' => new Location(point.X, point.Y + 1),
                    _ => point,
                };
            }

            // Reverses an arrow so each zigzag row runs back the way the previous one came; any
            // other character is returned unchanged.
            static char Opp(char direction)
            {
                return direction switch
                {
                    '→' => '←',
                    '←' => '→',
                    '↑' => '↓',
                    '↓' => '↑',
                    _ => direction,
                };
            }

            // Not static because it reads originImg; valid coordinates are 0 to Width − 1 and 0 to
            // Height − 1.
            bool InRange(Location point)
            {
                return point.X >= 0 && point.Y >= 0 && point.X < originImg.Width && point.Y < originImg.Height;
            }
        }

        // 채널 복사 버튼 클릭 시 처리 루틴
        private void btnCopyChannel_Click(object sender, EventArgs e)
        {
            int chSel = cboxCopySelectChannel.SelectedIndex;

            int deltaX = 0;
            int deltaY = 0;

            // Repeat i writes into channel cboxCopyDestination.SelectedIndex + i, shifting the
            // source by (i + 1) times its offset. Example: source first point (10,10) and
            // SpecialPoint (30,10) give delta (20,0), so repeat 0 copies 20 pixels right and
            // repeat 1 copies 40 pixels right into the next channel.
            for (int i = 0; i < cboxCopyRepeat.SelectedIndex + 1; i++)
            {
                // i = 0, 채널 내용 복사
                if (cboxCopyDestination.SelectedIndex + i >= Convert.ToInt32(cboxMaxChannel.SelectedItem)) return;

                // Once the destination index reaches the channel count chosen in cboxMaxChannel
                // the method returns, and repeats already done stay recorded.
                for (int j = 0; j < listPortOrg[cboxCopySelectChannel.SelectedIndex].Count; j++)
                {
                    Location locOri = listPortOrg[cboxCopySelectChannel.SelectedIndex][j];

                    // The offset comes from the source channel's first point, so an empty source
                    // channel adds nothing.
                    if (j == 0)
                    {
                        deltaX = SpecialPoint.X - locOri.X;
                        deltaY = SpecialPoint.Y - locOri.Y;
                    }

                    int locOriInX = locOri.X + (deltaX * (i + 1));
                    int locOriInY = locOri.Y + (deltaY * (i + 1));

                    if (locOriInX >= 0 && locOriInX < originImg.Width && locOriInY >= 0 && locOriInY < originImg.Height)
                    {
                        // A point is added only while the destination holds fewer than
                        // cboxMaxNop.SelectedIndex + 1 points; points skipped by the bounds or the
                        // cap do not stop the loop.
                        if (cboxMaxNop.SelectedIndex + 1 > listPortOrg[cboxCopyDestination.SelectedIndex + i].Count)
                        {
                            listPortOrg[cboxCopyDestination.SelectedIndex + i].Add(new Location(locOriInX, locOriInY));
                        }
                    }
                }

                // 특수점 리셋
                isSpecialPoint = false;

                // undo, redo 기능...
                undoRedoTotal();
            }
        }

        /// <summary>
        /// Returns true only if every point whose (channel, index) pair is in
        /// listBlockMoveSelectedChannelModule stays inside the image after moving by (deltaX,
        /// deltaY); it returns false at the first point that would leave, and true when nothing is
        /// selected.
        /// </summary>
        private bool seekEdgeVal(int deltaX, int deltaY)
        {

            for (int i = 0; i < listPortOrg.Count; i++)
            {
                for (int j = 0; j < listPortOrg[i].Count; j++)
                {
                    // 선택된 채널만 옮기기
                    if (listBlockMoveSelectedChannelModule.Contains((i, j)))
                    {
                        var moveInX = listPortOrg[i][j].X + deltaX;
                        var moveInY = listPortOrg[i][j].Y + deltaY;

                        if (0 > moveInX || moveInX >= originImg.Width || 0 > moveInY || moveInY >= originImg.Height)
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Calls Focus on the parent of each option combo box in turn; cboxCopyDestination's parent
        /// is asked twice.
        /// </summary>
        private void cboxFocusAllOff()
        {
            cboxCopyDestination.Parent.Focus();
            cboxCurrentChannel.Parent.Focus();
            cboxMaxNop.Parent.Focus();
            cboxDirection.Parent.Focus();
            cboxCopyNum.Parent.Focus();
            cboxNumInterval.Parent.Focus();
            cboxCopySelectChannel.Parent.Focus();
            cboxCopyDestination.Parent.Focus();
            cboxCopyRepeat.Parent.Focus();
        }

        /// <summary>
        /// The step grows with zoom: a zoomTbl entry of 4 gives deltaX −120 and the bar moves back
        /// by 120; a target below 0 or at or beyond Maximum sets the bar to 0.
        /// </summary>
        private void 왼쪽으로ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int deltaX = -100;

            deltaX -= zoomTbl[zoomCnt] * 5;

            if ((hScrollBar.Value + deltaX) >= 0 && (hScrollBar.Value + deltaX) < hScrollBar.Maximum)
                hScrollBar.Value -= (deltaX - (deltaX * 2));
            else hScrollBar.Value = 0;

            ReInitImage();

        }

        /// <summary>
        /// The step grows with zoom; a target at or beyond Maximum leaves the bar where it was
        /// instead of clamping it.
        /// </summary>
        private void 오른쪽으로ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int deltaX = 100;

            deltaX += zoomTbl[zoomCnt] * 5;

            if ((hScrollBar.Value + deltaX) >= 0 && (hScrollBar.Value + deltaX) < hScrollBar.Maximum)
                hScrollBar.Value += deltaX;

            ReInitImage();
        }

        /// <summary>
        /// Vertical form of the left scroll: the bar moves back by 100 plus five times the zoom
        /// entry and snaps to 0 when the target is out of range.
        /// </summary>
        private void 위로ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int deltaY = -100;

            deltaY -= zoomTbl[zoomCnt] * 5;

            if ((vScrollBar.Value + deltaY) >= 0 && (vScrollBar.Value + deltaY) < vScrollBar.Maximum)
                vScrollBar.Value -= (deltaY - (deltaY * 2));
            else vScrollBar.Value = 0;

            ReInitImage();
        }

        /// <summary>
        /// Vertical form of the right scroll: an out-of-range target leaves the bar unchanged.
        /// </summary>
        private void 아래로SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int deltaY = 100;

            deltaY += zoomTbl[zoomCnt] * 5;

            if ((vScrollBar.Value + deltaY) >= 0 && (vScrollBar.Value + deltaY) < vScrollBar.Maximum)
                vScrollBar.Value += deltaY;

            ReInitImage();
        }

        private void 축소EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnZoomOut_Click(this, null);
        }

        private void 확대QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnZoomIn_Click(this, null);
        }

        /// <summary>
        /// Returns the scroll bars to the origin and zoomCnt to the first zoomTbl entry, then
        /// redraws.
        /// </summary>
        private void 전체보기XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vScrollBar.Value = 0;
            hScrollBar.Value = 0;

            zoomCnt = 0;

            ReInitImage();
        }

        private void 다음작업포트ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves to the next channel without wrapping past the last item.
            if (cboxCurrentChannel.SelectedIndex < cboxCurrentChannel.Items.Count - 1) cboxCurrentChannel.SelectedIndex++;
        }

        private void 작업채널감소CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Moves to the previous channel without wrapping below the first.
            if (cboxCurrentChannel.SelectedIndex > 0) cboxCurrentChannel.SelectedIndex--;
        }

        /// <summary>
        /// Suggested name example: loadFileName "sign", 8 channel items and a maximum of 100 give
        /// "sign_P8_N100". mouseReadChannelNumber runs before resultTotalNumber is written into the
        /// file.
        /// </summary>
        private void btnPatSave_Click(object sender, EventArgs e)
        {
            string nString = "_P" + cboxCurrentChannel.Items.Count.ToString() + "_N" + cboxMaxNop.SelectedItem.ToString();

            saveFileDialog.FileName = loadFileName + nString;
            saveFileDialog.Filter = "패턴 파일(*.pat3) | *.pat3;";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                strFilePath = saveFileDialog.FileName;
                mouseReadChannelNumber();
                SaveDataToFile(strFilePath, listPortOrg, originImg.Width, originImg.Height, Convert.ToInt32(cboxMaxChannel.SelectedItem), cboxMaxNop.SelectedIndex + 1, resultTotalNumber);
            }
        }

        /// <summary>
        /// Rolling autosave into a folder under the user's Personal folder; files are named by
        /// currentFileNumber, so after maxFiles saves the names repeat and FileMode.Create
        /// overwrites the oldest. Its "_P" part is one more than the channel item count.
        /// </summary>
        private void saveLastStatusPAT()
        {
            try
            {
                string directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ez-sign3\";
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                    Console.WriteLine("폴더가 생성되었습니다.");
                }
                else Console.WriteLine("이미 폴더가 존재합니다.");

                // 파일 경로 설정
                string filePath = directoryPath + string.Format("{0}", currentFileNumber);

                // 파일 이름 설정
                string nString = "_P" + (cboxCurrentChannel.Items.Count + 1).ToString() + "_N" + cboxMaxNop.SelectedItem.ToString() + ".pat3";

                // SaveDataToFile catches its own errors, so the counter advances even when writing
                // fails; only exceptions from the steps before it reach the catches below.
                SaveDataToFile(filePath + nString, listPortOrg, originImg.Width, originImg.Height, Convert.ToInt32(cboxMaxChannel.SelectedItem), cboxMaxNop.SelectedIndex + 1, resultTotalNumber);

                // 0, 1, 2, .., 29, 0 ...
                currentFileNumber = (currentFileNumber + 1) % maxFiles;
            }
            catch (DirectoryNotFoundException ex)
            {
                Console.WriteLine("a디렉토리를 찾을 수 없습니다: " + ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                Console.WriteLine("a파일을 찾을 수 없습니다: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("접근 권한이 없습니다: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류 발생: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the file in two phases, each with its own error handling: the serialized channel
        /// list followed by two marker bytes, then key=value text lines appended after them. Errors
        /// only reach the console, so callers cannot tell whether the save worked.
        /// </summary>
        private static void SaveDataToFile(string filePath, List<List<Location>> data, int width, int height, int channelNum, int onePortMaxNum, int totalNum)
        {
            // Binary 파일 생성
            try
            {
                // FileMode.Create truncates an existing file, so text lines from an earlier save
                // do not remain.
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create))
                {
                    BinaryFormatter b = new BinaryFormatter();
                    // The whole nested list is written as one object; LoadDataFromFile reads it
                    // back through PatternFileBinder, which accepts only lists and arrays of
                    // primitives, strings and Location.
                    b.Serialize(fileStream, data);

                    // Save Mark
                    byte[] saveMark = { 0xaa, 0xbb };
                    // The two bytes sit directly after the serialized object, where
                    // LoadDataFromFile reads them.
                    fileStream.Write(saveMark, 0, saveMark.Length);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                Console.WriteLine("a디렉토리를 찾을 수 없습니다: " + ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                Console.WriteLine("a파일을 찾을 수 없습니다: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("접근 권한이 없습니다: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류 발생: " + ex.Message);
            }

            // 텍스트 파일 생성
            try
            {
                // Append mode adds the text after the binary part; this phase runs even if the
                // binary phase failed.
                using (StreamWriter writer = new StreamWriter(filePath, true))
                {
                    // The two dummy lines are ignored on load, which looks only for the five keys
                    // below.
                    writer.WriteLine("DummyData1=123");
                    writer.WriteLine("DummyData2=456");
                    writer.WriteLine($"Width={width}");
                    writer.WriteLine($"Height={height}");
                    writer.WriteLine($"ChannelNum={channelNum}");
                    writer.WriteLine($"OnePortMaxNum={onePortMaxNum}");
                    writer.WriteLine($"TotalNum={totalNum}");
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                Console.WriteLine("b디렉토리를 찾을 수 없습니다: " + ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                Console.WriteLine("c파일을 찾을 수 없습니다: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("접근 권한이 없습니다: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("오류 발생: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads a pattern file and rebuilds the channel setup from it; any exception while loading
        /// shows a message and leaves the current points untouched.
        /// </summary>
        private void btnPatRead_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "pat3 파일 (*.pat3)|*.pat3|모든 파일 (*.*)|*.*",
                Title = "pat3 파일 열기"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var filePath = openFileDialog.FileName;
                // listPortOrg is then replaced entirely by the loaded list. If the file is
                // missing, it becomes an empty list; a file that does not load leaves it as it was.
                List<List<Location>> data;
                int width, height, channelNum, onePortMaxNum, totalNum;
                try
                {
                    LoadDataFromFile(filePath, out data, out width, out height, out channelNum, out onePortMaxNum, out totalNum);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("정상적이지 않는 파일 입니다 " + ex.Message);
                    return;
                }
                // Clearing happens only after a successful load, since a failure has already
                // returned.
                listPortOrg.Clear();
                listPortOrg = data;
                Console.WriteLine("W:" + width.ToString() + " H:" + height.ToString() + " C:" + channelNum.ToString() + " MN:" + onePortMaxNum.ToString() + " T:" + totalNum.ToString());
                // Reverses the +1 applied on save; a file without OnePortMaxNum yields 0 and index
                // −1, which clears the selection.
                cboxMaxNop.SelectedIndex = onePortMaxNum - 1;
                cboxMaxChannelNoMessageFlag = true;
                cboxMaxChannel.SelectedItem = channelNum.ToString();
                currentChannelMake();
                clearListWithoutRegBuf();
                ReInitImage(); // show the loaded numbers now
            }
        }

        /// <summary>
        /// Outputs start empty and zero, so a missing file returns them unchanged; a failed cast, a
        /// blocked type or a bad number throws to the caller.
        /// </summary>
        private static void LoadDataFromFile(string filePath, out List<List<Location>> data, out int width, out int height, out int channelNum, out int onePortMaxNum, out int totalNum)
        {
            data = new List<List<Location>>();
            width = 0;
            height = 0;
            channelNum = 0;
            onePortMaxNum = 0;
            totalNum = 0;
            if (File.Exists(filePath))
            {
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    BinaryFormatter b = new BinaryFormatter();
                    b.Binder = new PatternFileBinder();
                    // Deserialize consumes exactly one object and leaves the stream just after it;
                    // the cast throws if that object is not a List<List<Location>>.
                    data = (List<List<Location>>)b.Deserialize(fileStream);

                    // Check Save Mark
                    byte[] checkSaveMark = new byte[2];
                    // Reads the two bytes that SaveDataToFile writes after the list.
                    fileStream.Read(checkSaveMark, 0, checkSaveMark.Length);
                }

                // The second pass reads the whole file as text from the start, binary part
                // included; only lines beginning with the five keys count, a later duplicate key
                // overrides an earlier one, and a non-numeric value makes int.Parse throw.
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;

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

        // 패턴 파일에 들어 있는 형식만 허용
        internal sealed class PatternFileBinder : SerializationBinder
        {
            /// <summary>
            /// An unresolvable or disallowed type throws SerializationException, which stops
            /// Deserialize and surfaces as the message in btnPatRead_Click.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowed(type)) return type;
                throw new SerializationException("허용되지 않은 형식입니다: " + typeName);
            }

            /// <summary>
            /// Checks recursively: arrays and List&lt;T&gt; pass only if their element type passes,
            /// so List&lt;List&lt;Location&gt;&gt; reduces to Location and passes, while any other
            /// class or generic type fails.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsPrimitive || type == typeof(string)) return true;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsAllowed(type.GetGenericArguments()[0]);
                return type == typeof(Location);
            }
        }

        /// <summary>
        /// Same suggested name as the pattern save; mouseReadChannelNumber refreshes
        /// resultTotalNumber before the export sizes its buffer from it.
        /// </summary>
        private void btnDviSave_Click(object sender, EventArgs e)
        {
            string nString = "_P" + cboxCurrentChannel.Items.Count.ToString() + "_N" + cboxMaxNop.SelectedItem.ToString();

            saveFileDialog.FileName = loadFileName + nString;
            saveFileDialog.Filter = "DVI 파일(*.dvi) | *.dvi;";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {

                strFilePath = saveFileDialog.FileName;
                mouseReadChannelNumber();
                listPortOrgDviConv(strFilePath);

            }
        }


        /// <summary>
        /// Builds the controller file in memory, then writes it: empty channels are found, each is
        /// given one placeholder point, and all points are numbered, flattened and sorted before
        /// being packed as little-endian ints.
        /// </summary>
        private void listPortOrgDviConv(string strFilePath)
        {
            List<int> listMissingChannel = new List<int>();

            FindMissingChannels(listPortOrg, listMissingChannel);

            // Order matters: placeholders are added before numbering, so every channel, empty or
            // not, takes part in the sequence numbers.
            List<LocationAddNumberStartSub> listPortOrgIncludeMissing = GetSortedLocations(AddMissingLocations(listPortOrg, listMissingChannel));

            // 이미지 가로, 세로 크기 그리고 결과 저장할 byte[] 전체 사이즈 계산
            byte[] inbytedataBuf = new byte[((resultTotalNumber + listMissingChannel.Count) * 12) + 16];

            // A 16-byte header of four ints is followed by 12 bytes per point; the size assumes
            // resultTotalNumber equals the stored point count, e.g. 100 points and 2 empty
            // channels give 102 × 12 + 16 = 1240 bytes.
            int cnt = 0;

            // 화면 가로, 세로 크기 설정
            int inData = (1919) + ((originImg.Height) << 16);
            // Low 16 bits hold the constant 1919 and high 16 bits the image height, so height 1080
            // gives 1919 + 1080 × 65536.
            SendData4Byte(ref inbytedataBuf, ref cnt, inData);

            // 총점수
            inData = resultTotalNumber + listMissingChannel.Count;
            // The total includes one placeholder point per empty channel.
            SendData4Byte(ref inbytedataBuf, ref cnt, inData);

            // 채널 수
            inData = listPortOrg.Count;
            // The channel count comes from the list itself, not from cboxMaxChannel.
            SendData4Byte(ref inbytedataBuf, ref cnt, inData);

            // 한 선로당 최대 수
            inData = cboxMaxNop.SelectedIndex + 1;
            SendData4Byte(ref inbytedataBuf, ref cnt, inData);

            // Each point gives its combined position, its channel-start flag and its sequence
            // number, in ascending position order.
            foreach (LocationAddNumberStartSub loc in listPortOrgIncludeMissing)
            {
                SendData4Byte(ref inbytedataBuf, ref cnt, loc.X);
                SendData4Byte(ref inbytedataBuf, ref cnt, loc.startSub);
                SendData4Byte(ref inbytedataBuf, ref cnt, loc.Number);
            }

            // IOException is retried every second, for example while another program holds the
            // file open; the third one, like any other exception, shows a message and stops.
            bool fileCreated = false;
            int ioTries = 0;
            while (!fileCreated)
            {
                try
                {
                    using (FileStream fileStream = new FileStream(strFilePath, FileMode.Create))
                    {
                        fileStream.Write(inbytedataBuf, 0, inbytedataBuf.Length);
                    }
                    fileCreated = true;
                }
                catch (IOException ex) when (++ioTries >= 3)
                {
                    MessageBox.Show("예외가 발생했습니다. 에러 메시지: " + ex.Message, "에러");
                    break;
                }
                catch (IOException)
                {
                    // 예외 처리 코드 (잠시 대기 후 재시도)
                    System.Threading.Thread.Sleep(1000); // 1초 대기
                }
                catch (Exception ex)
                {
                    MessageBox.Show("예외가 발생했습니다. 에러 메시지: " + ex.Message, "에러");
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the int lowest byte first and advances cnt by 4: 0x01020304 becomes 04 03 02 01.
        /// Masking each byte keeps Convert.ToByte in range, negative values included.
        /// </summary>
        private void SendData4Byte(ref byte[] inbytedataBuf, ref int cnt, int intdata)
        {
            inbytedataBuf[cnt++] = Convert.ToByte((intdata) & 0xff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = (intdata >> 8)) & 0xff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = (intdata >> 8)) & 0xff);
            inbytedataBuf[cnt++] = Convert.ToByte((intdata = (intdata >> 8)) & 0xff);
        }

        /// <summary>
        /// Numbers points 0, 1, 2, … in channel order, folds each into one position value X + Y ×
        /// 1920 with Y set to 0, then sorts by that value. The objects are changed in place; they
        /// are the copies made by AddMissingLocations, not listPortOrg's points.
        /// </summary>
        private static List<LocationAddNumberStartSub> GetSortedLocations(List<List<LocationAddNumberStartSub>> listPortOrgIncludeMissing)
        {
            int number = 0;
            List<LocationAddNumberStartSub> locations = new List<LocationAddNumberStartSub>();

            // 빈 채널까지 포함하며 번호 부여
            foreach (var subList in listPortOrgIncludeMissing)
            {
                foreach (var loc in subList)
                {
                    loc.Number = number++;
                    // Example: (5,2) becomes 5 + 2 × 1920 = 3845; with X below 1920 the combined
                    // value orders points row by row, then by X.
                    loc.X = loc.X + (loc.Y * 1920);
                    loc.Y = 0;
                    locations.Add(loc);
                }
            }

            // 화면 위치(X) 순서로 정렬
            locations.Sort((loc1, loc2) =>
           {
               return loc1.X.CompareTo(loc2.X);
           });

            return locations;
        }

        /// <summary>
        /// Copies every channel into LocationAddNumberStartSub objects, marking each channel's
        /// first point with startSub 1, then gives each empty channel one placeholder point.
        /// </summary>
        private static List<List<LocationAddNumberStartSub>> AddMissingLocations(List<List<Location>> source, List<int> missing)
        {
            List<List<LocationAddNumberStartSub>> dest = new List<List<LocationAddNumberStartSub>>();
            {
                int newLocationX = 0;
                int newLocationY = 1079;

                for (int i = 0; i < source.Count; i++)
                {
                    // 원본 데이터 오차 없이 복사
                    dest.Add(new List<LocationAddNumberStartSub>());

                    for (int j = 0; j < source[i].Count; j++)
                    {
                        if (j == 0)
                        {
                            dest[i].Add(new LocationAddNumberStartSub(source[i][j].X, source[i][j].Y, 1));
                        }
                        else
                        {
                            dest[i].Add(new LocationAddNumberStartSub(source[i][j].X, source[i][j].Y, 0));
                        }
                    }
                }

                // The k-th empty channel gets a point at (k, 1079) with startSub 1, so two empty
                // channels receive (0,1079) and (1,1079).
                for (int k = 0; k < missing.Count; k++)
                {
                    int index = missing[k];
                    dest[index].Add(new LocationAddNumberStartSub(newLocationX, newLocationY, 1));
                    dest[index][0].startSub = 1;

                    newLocationX += 1;
                }
            }

            return dest;
        }

        /// <summary>
        /// Appends the indices of empty channels in ascending order; non-empty channels are
        /// ignored.
        /// </summary>
        private static void FindMissingChannels(List<List<Location>> listPortOrg, List<int> listMissingChannel)
        {
            // listPortOrg의 각 항목을 검사합니다.
            for (int i = 0; i < listPortOrg.Count; i++)
            {
                if (listPortOrg[i].Count == 0)
                {
                    // 비어 있는 항목의 인덱스를 litMissingChannel에 추가합니다.
                    listMissingChannel.Add(i);
                }
            }
        }

        /// <summary>
        /// Replaces any earlier result window with a fresh one holding the current points, image
        /// size, limits and a refreshed total count.
        /// </summary>
        private void btnMazSave_Click(object sender, EventArgs e)
        {
            if (mazMake != null)
            {
                mazMake.Dispose();
                mazMake = null;
            }
            mazMake = new MazMake();
            mazMake.ListPortOrg = listPortOrg;

            mazMake.MazWidth = originImg.Width;
            mazMake.MazHeight = originImg.Height;
            mazMake.MazNOP = cboxMaxNop.SelectedIndex + 1;
            mazMake.MazChannelNum = Convert.ToInt32(cboxMaxChannel.SelectedItem);
            mouseReadChannelNumber();
            mazMake.MazTotalNumber = resultTotalNumber;
            mazMake.Show();
        }

        /// <summary>
        /// Loads a background image or the first frame of a video, then resets the view offsets,
        /// reruns Form1_Load, updates the title with path and size, and clears the register
        /// buffers.
        /// </summary>
        private void btnBMP_JPGread_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "Media Files|*.avi;*.mp4;*.mov;*.mkv;*.jpg;*.bmp;*.png|All Files|*.*",
                Title = "배경 이미지 파일 열기"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                loadFileName = Path.GetFileNameWithoutExtension(filePath);
                patDviFilePath = Path.GetFileNameWithoutExtension(filePath);

                // If loading fails originImg keeps the previous image, but the reset and title
                // update below still run.
                LoadFirstFrame(filePath);

                listInX = 0;
                listInY = 0;

                Form1_Load(this, null);

                openFileDialog.Dispose();

                var AppVer = Assembly.GetEntryAssembly().GetName().Version;

                this.Text = $"{"DrasaNex EZ-Sign3"} Ver.{AppVer.Major}.{AppVer.Minor} / Build Time ({GetBuildDateTime(AppVer)})" + " " + filePath + " (" + originImg.Width.ToString() + " x " + originImg.Height.ToString() + ")";

                clearAllRegBuf();

            }
        }

        /// <summary>
        /// Video extensions take their first frame through VideoCapture and image extensions go
        /// through Cv2.ImRead; any other extension leaves originImg as it was.
        /// </summary>
        private void LoadFirstFrame(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLowerInvariant();

            if (extension == ".mp4" || extension == ".avi" || extension == ".mov" || extension == ".mkv")
            {
                using (VideoCapture capture = new VideoCapture(filePath))
                using (OpenCvSharp.Mat frame = new OpenCvSharp.Mat())
                {
                    // Only the first frame is read; an empty frame returns without a message,
                    // unlike the still-image path.
                    capture.Read(frame);

                    if (frame.Empty()) return; // 이미지 로드 실패시

                    Bitmap bitmapImage = BitmapConverter.ToBitmap(frame);

                    // The old image is disposed only after the new bitmap has been converted.
                    if (originImg != null) originImg.Dispose(); originImg = bitmapImage;
                }
            }
            else if (extension == ".jpg" || extension == ".bmp" || extension == ".png")
            {
                using (OpenCvSharp.Mat image = Cv2.ImRead(filePath, ImreadModes.Color))
                {
                    if (image == null || image.Empty())
                    {
                        MessageBox.Show("이미지가 정상이 아닙니다");
                        return; // 이미지 로드 실패시
                    }

                    Bitmap bitmapImage = BitmapConverter.ToBitmap(image);

                    if (originImg != null) originImg.Dispose(); originImg = bitmapImage;
                }
            }
        }

        /// <summary>
        /// Replaces any earlier preview window with a new one given the current points, size,
        /// limits and a refreshed total.
        /// </summary>
        private void btnPreView_Click(object sender, EventArgs e)
        {
            if (preview != null)
            {
                preview.Dispose();
                preview = null;
            }
            preview = new Preview();
            preview.ListPortOrg = listPortOrg;

            preview.PreviewWidth = originImg.Width;
            preview.PreviewHeight = originImg.Height;
            preview.PreviewChannelNum = Convert.ToInt32(cboxMaxChannel.SelectedItem);
            preview.PreviewNOP = cboxMaxNop.SelectedIndex + 1;
            mouseReadChannelNumber();
            preview.PreviewTotalNum = resultTotalNumber;
            preview.Show();
        }

        /// <summary>
        /// Disposes any open video player window and opens a new one.
        /// </summary>
        private void btnMoviePlay_Click(object sender, EventArgs e)
        {
            if (_videoPlayer != null)
            {
                _videoPlayer.Dispose();
                _videoPlayer = null;
            }
            _videoPlayer = new videoPlayer();
            _videoPlayer.Show();
        }

        private void 패턴열기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPatRead_Click(this, null);
        }

        private void 패턴저장ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPatSave_Click(this, null);
        }
        private void 결과저장ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnMazSave_Click(this, null);
        }

        private void 광제어기데이타저장ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnDviSave_Click(this, null);
        }

        /// <summary>
        /// Opens a fresh new-image dialog each time; its DataSent event delivers the chosen image
        /// to fileNew_DataSent.
        /// </summary>
        private void 새로만들기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fileNew != null)
            {
                fileNew.Dispose();
                fileNew = null;
            }
            fileNew = new fileNewSize();
            fileNew.DataSent += fileNew_DataSent;


            mouseReadChannelNumber();
            fileNew.Show();
        }

        /// <summary>
        /// Takes the new image, disposes the old one, sets the title and working name, resets the
        /// view offsets, reruns Form1_Load, clears the register buffers and closes the dialog.
        /// </summary>
        private void fileNew_DataSent(object sender, fileNewSize.DataSentEventArgs e)
        {
            if (originImg != null) originImg.Dispose(); originImg = e.ImageData;

            var AppVer = Assembly.GetEntryAssembly().GetName().Version;
            this.Text = $"{"DrasaNex EZ-Sign3"} Ver.{AppVer.Major}.{AppVer.Minor} / Build Time ({GetBuildDateTime(AppVer)})" + " " + "편집파일" + " (" + originImg.Width.ToString() + " x " + originImg.Height.ToString() + ")";
            loadFileName = "editFile";
            listInX = 0;
            listInY = 0;

            Form1_Load(this, null);

            clearAllRegBuf();
            fileNew.Close();
        }

        private void lbtBackGroundEdit_Click(object sender, EventArgs e)
        {
            새로만들기ToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Finds coordinates used by more than one point across all channels: each distinct
        /// duplicated coordinate is listed once and counted once, so three points at (5,5) give one
        /// entry and a count of 1. Comparing every pair makes the cost grow with the square of the
        /// point count.
        /// </summary>
        private void overlap()
        {
            List<Location> listPortOrgFlat = listPortOrg.SelectMany(subList => subList).ToList();
            List<Location> resultList = new List<Location>();
            int overlapCnt = 0;
            string strNumber;

            for (int i = 0; i < listPortOrgFlat.Count; i++)
            {
                Location loc1 = listPortOrgFlat[i];
                overlapCnt = OverlapInner(listPortOrgFlat, ref resultList, loc1, i + 1, overlapCnt);
            }
            cboxOverlap.Items.Clear();
            foreach (var loc in resultList)
            {
                cboxOverlap.Items.Add(string.Format("({0}x{1})", loc.X, loc.Y));
            }
            strNumber = overlapCnt == 0 ? "없음" : overlapCnt.ToString() + "개";
            if (cboxOverlap.Items.Count > 0) cboxOverlap.SelectedIndex = 0;
            labOverLapNum.Text = "오버랩:" + strNumber;
        }

        /// <summary>
        /// Compares loc only with later points from startCnt on, so each pair is checked once; loc
        /// is added to resultList and cnt raised only the first time a match is found for that
        /// coordinate.
        /// </summary>
        private int OverlapInner(List<Location> flatList, ref List<Location> resultList, Location loc, int startCnt, int cnt)
        {
            for (int j = startCnt; j < flatList.Count; j++)
            {
                Location loc2 = flatList[j];
                if (loc.X == loc2.X && loc.Y == loc2.Y)
                {
                    Console.WriteLine(string.Format("1.LOC:({0} {1}) FlatList:({2} {3})", loc.X, loc.Y, loc2.X, loc2.Y));
                    if (resultList.All(result => result.X != loc.X || result.Y != loc.Y))
                    {
                        cnt++;
                        resultList.Add(loc);
                        Console.WriteLine(string.Format("3.LOC:({0} {1})", loc.X, loc.Y));
                    }
                }
            }
            return cnt;
        }
        private void btnOverlap_Click(object sender, EventArgs e)
        {
            overlap();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets mouseSpecialPoint so that a special point can be chosen with the mouse.
        /// </summary>
        private void btnSpecialPoint_Click(object sender, EventArgs e)
        {
            mouseSpecialPoint = true;
        }

        /// <summary>
        /// Scrolls up by 100 plus three times the zoom entry, snapping to 0 when the target is out
        /// of range.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int deltaY = -100;

            deltaY -= zoomTbl[zoomCnt] * 3;

            if ((vScrollBar.Value + deltaY) >= 0 && (vScrollBar.Value + deltaY) < vScrollBar.Maximum)
                vScrollBar.Value -= (deltaY - (deltaY * 2));
            else vScrollBar.Value = 0;

            // The scroll value changes on every call, but the image is redrawn only when
            // timerMouseWheelKeyTimeDelayFlag is set, and the flag is cleared after the redraw.
            if (timerMouseWheelKeyTimeDelayFlag)
            {
                ReInitImage();
                timerMouseWheelKeyTimeDelayFlag = false;
            }
        }
    }
}
