// Stand-in for OpenCvSharp 2.x's OpenCvSharp.UserInterface.PictureBoxIpl:
// a PictureBox that shows a Mat given to ImageIpl.
using System.Windows.Forms;
using OpenCvSharp.Extensions;

namespace OpenCvSharp.UserInterface
{
    public class PictureBoxIpl : PictureBox
    {
        private Mat imageIpl;

        public Mat ImageIpl
        {
            get { return imageIpl; }
            set
            {
                imageIpl = value;
                var old = Image;
                Image = (value == null || value.Empty()) ? null : BitmapConverter.ToBitmap(value);
                old?.Dispose();
            }
        }
    }
}
