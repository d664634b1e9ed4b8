/*
 * Declares the private enums and static fields that the Form1 partial class shares: option sets
 * for disabling, display scheduling, screen mode, and a three-state stop/play/pause movie status.
 */
using System.Windows.Forms;
using OpenCvSharp.UserInterface;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;
using Path = System.IO.Path;

namespace MimeTor
{
    public partial class Form1 : Form
    {
        private enum enumDisableOption
        {
            /// <summary>
            /// Pinning this member to 0 makes the later members 1, 2 and 3 in declaration order.
            /// </summary>
            nopHold = 0,
            nopSpeedRepeat,
            nopSpeedLengthRepeat,
            nopSpeedLengthAPReaepat
        }

        private enum enumDispSchedule
        {
            srbtSquence,
            srbtTime,
            srbtDayOfWeek,
            srbtMonth,
            srbtRs232
        }

        private enum enumScreenMode
        {
            rbtnNormal,
            rbtnStretchImage,
            rbtnCenterImage,
            rbtnZoom
        }

        private enum statusMovie
        {
            stop,
            play,
            pause
        }

        /// <summary>
        /// Static, so one flag serves every Form1 instance; it starts true.
        /// </summary>
        private static bool isDispOn = true;

        /// <summary>
        /// Holds the Windows WM_QUERYENDSESSION message id (0x0011).
        /// </summary>
        private static int WM_QUERYENDSESSION = 0x0011;
    }
}
