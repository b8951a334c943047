using System.Drawing;
using System.Drawing.Imaging;

namespace ZENNERIO
{
    /// <summary>
    /// Mono's GDI+ (libgdiplus) reads a 24-bit bitmap over outside memory, as ImgDisp makes them,
    /// as if it had 4 bytes a pixel, so it can neither draw nor save one. Drawing and saving go
    /// through a 32-bit copy made from the ImgDisp buffer itself (the bitmap's Tag).
    /// </summary>
    public static class GdiBitmap
    {
        /// <summary>Returns bmp itself unless it is a 24-bit ImgDisp bitmap, else a 32-bit copy.</summary>
        public static Bitmap ToArgb(Bitmap bmp)
        {
            if (!(bmp.Tag is ImgDisp img) || img.BytePerPix() != 3)
                return bmp;
            Bitmap copy = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            Copy(img, copy, false);
            return copy;
        }

        /// <summary>Writes the pixels of the 32-bit copy back into the ImgDisp buffer.</summary>
        public static void CopyBack(Bitmap argb, Bitmap bmp)
        {
            if (argb != bmp)
                Copy((ImgDisp)bmp.Tag, argb, true);
        }

        static unsafe void Copy(ImgDisp img, Bitmap argb, bool back)
        {
            Rectangle r = new Rectangle(0, 0, argb.Width, argb.Height);
            BitmapData d = argb.LockBits(r, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            for (int y = 0; y < r.Height; y++)
            {
                byte* p = img.GetDataPtr(y), a = (byte*)d.Scan0 + y * d.Stride;
                for (int x = 0; x < r.Width; x++, p += 3, a += 4)
                {
                    if (back) { p[0] = a[0]; p[1] = a[1]; p[2] = a[2]; }
                    else { a[0] = p[0]; a[1] = p[1]; a[2] = p[2]; a[3] = 255; }
                }
            }
            argb.UnlockBits(d);
        }
    }
}
