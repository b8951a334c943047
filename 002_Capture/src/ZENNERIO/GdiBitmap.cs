using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ZENNERIO
{
    /// <summary>
    /// Mono's GDI+ (libgdiplus) reads a 24-bit bitmap over outside memory, as ImgDisp makes them,
    /// as if it had 4 bytes a pixel, so it can neither draw nor save one. Drawing and saving go
    /// through a 32-bit copy made from the ImgDisp buffer itself (the bitmap's Tag).
    /// </summary>
    public static class GdiBitmap
    {
        static readonly bool s_Mono = Type.GetType("Mono.Runtime") != null;

        /// <summary>Returns bmp itself unless, under Mono, it is a 24-bit ImgDisp bitmap, else a 32-bit copy.</summary>
        public static Bitmap ToArgb(Bitmap bmp)
        {
            if (!s_Mono || !(bmp.Tag is ImgDisp img) || img.BytePerPix() != 3)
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

        /// <summary>
        /// Saves bmp in its own format with its property items. libgdiplus writes none, so under
        /// Mono a JPEG gets them here in an EXIF segment: IFD0 points to an EXIF IFD holding them.
        /// </summary>
        public static void Save(Bitmap bmp, string file)
        {
            bmp.Save(file);
            PropertyItem[] items = bmp.PropertyItems;
            if (!s_Mono || items.Length == 0 || !bmp.RawFormat.Equals(ImageFormat.Jpeg))
                return;
            Array.Sort(items, (a, b) => a.Id.CompareTo(b.Id));
            int[] size = { 1, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8 };
            var t = new MemoryStream();
            var w = new BinaryWriter(t);
            w.Write(0x002A4949); w.Write(8);    // "II*", IFD0 at 8
            w.Write((short)1); w.Write((ushort)0x8769); w.Write((short)4); w.Write(1); w.Write(26); w.Write(0);
            w.Write((short)items.Length);
            int data = 26 + 2 + 12 * items.Length + 4;
            foreach (PropertyItem p in items)
            {
                w.Write((ushort)p.Id); w.Write(p.Type); w.Write(p.Len / size[p.Type % 11]);
                if (p.Len > 4) { w.Write(data); data += p.Len + (p.Len & 1); }
                else { w.Write(p.Value, 0, p.Len); w.Write(new byte[4 - p.Len]); }
            }
            w.Write(0);
            foreach (PropertyItem p in items)
                if (p.Len > 4) { w.Write(p.Value, 0, p.Len); if ((p.Len & 1) != 0) w.Write((byte)0); }
            byte[] jpg = File.ReadAllBytes(file), exif = t.ToArray();
            using (var f = File.Create(file))
            {
                int len = 2 + 6 + exif.Length;
                f.Write(jpg, 0, 2);
                f.Write(new byte[] { 0xFF, 0xE1, (byte)(len >> 8), (byte)len, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0 }, 0, 10);
                f.Write(exif, 0, exif.Length);
                f.Write(jpg, 2, jpg.Length - 2);
            }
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
