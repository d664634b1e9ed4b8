using System;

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
    }
}
