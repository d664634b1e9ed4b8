// Stand-in for the OpenCvSharp 2.x CvCapture that 002's pattern preview calls,
// handed on to OpenCvSharp4's VideoCapture. QueryFrame returns a Mat (2.x returned an IplImage).
namespace OpenCvSharp
{
    public class CvCapture : System.IDisposable
    {
        private readonly VideoCapture video;

        private CvCapture(VideoCapture video)
        {
            this.video = video;
        }

        public static CvCapture FromFile(string fileName)
        {
            // FFmpeg reads a leading "C:" as a protocol and the MJPEG fallback's libjpeg clashes
            // with libgdiplus in a WinForms process, so a relative name is opened by full path.
            if (!System.IO.Path.IsPathRooted(fileName))
                fileName = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), fileName);
            var video = new VideoCapture(fileName);
            if (!video.IsOpened())
            {
                video.Dispose();
                throw new System.IO.FileNotFoundException("cannot open video", fileName);
            }
            return new CvCapture(video);
        }

        public double Fps => video.Fps;

        /// <summary>The next frame, or null at the end of the video.</summary>
        public Mat QueryFrame()
        {
            var frame = new Mat();
            if (video.Read(frame) && !frame.Empty())
                return frame;
            frame.Dispose();
            return null;
        }

        public void Dispose()
        {
            video.Dispose();
        }
    }
}
