// Stand-in for OpenCvSharp.Extensions.BitmapConverter (package OpenCvSharp4.Extensions is not served).
// Only ToBitmap for 8-bit, 3-channel BGR Mats, the only kind the callers pass.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Bitmap ToBitmap(Mat src)
        {
            if (src == null || src.Empty())
                throw new ArgumentException("empty Mat", nameof(src));
            // This stub converts only CV_8UC3 and throws for every other type, unlike
            // OpenCvSharp's ToBitmap, which also converts one- and four-channel 8-bit Mats.
            if (src.Type() != MatType.CV_8UC3)
                throw new NotSupportedException("only CV_8UC3 is supported");
            int width = src.Cols, height = src.Rows;
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[width * 3];
                long srcStep = src.Step();
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(new IntPtr(src.Data.ToInt64() + y * srcStep), row, 0, row.Length);
                    Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}
