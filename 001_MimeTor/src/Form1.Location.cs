using System;
using System.Windows.Forms;

namespace MimeTor
{
    public partial class Form1
    {
        /// <summary>
        /// One numbered point (image pixel). Stored in .pat3 files, so only primitive fields.
        /// </summary>
        [Serializable]
        public class Location
        {
            public int X { get; set; }
            public int Y { get; set; }

            public Location(int x, int y)
            {
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// A point for the .dvi export with its port start offset and its running number.
        /// </summary>
        public class LocationAddNumberStartSub
        {
            public int X { get; set; }
            public int Y { get; set; }
            public int startSub { get; set; }
            public int Number { get; set; }

            public LocationAddNumberStartSub(int x, int y, int startSub)
            {
                X = x;
                Y = y;
                this.startSub = startSub;
            }
        }

        // 닫을 때 현재 패턴을 자동 저장 (다음 시작 때 readLastStatusPAT가 읽음)
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            saveLastStatusPAT();
        }
    }
}
