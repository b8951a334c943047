// Stand-in for FLIR/Point Grey FlyCapture2Managed, AVI writing only: a RIFF AVI of 24-bit BGR
// frames, uncompressed (AviOption) or Motion-JPEG through System.Drawing (MJPGOption).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SDI = System.Drawing.Imaging;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Writes an AVI file from raw BGR frame buffers. Open creates the file and keeps the frame
    /// rate and JPEG quality. The first Append writes the RIFF, hdrl and movi headers sized from
    /// that frame. Each Append then adds one chunk, either bottom-up rows padded to four bytes or a
    /// JPEG from System.Drawing, and records its offset from movi and its size. Close writes the
    /// idx1 index from those records and patches the header placeholders with the sizes, the frame
    /// count and the largest chunk. ManagedImage wraps a caller's buffer or allocates and later
    /// frees its own.
    /// </summary>
    public enum PixelFormat { PixelFormatBgr }

    public class AviOption { public float frameRate; }

    public class MJPGOption { public float frameRate; public uint quality; }

    public unsafe class ManagedImage : IDisposable
    {
        internal readonly uint rows, cols;
        bool owned;

        public byte* data { get; private set; }
        public uint stride { get; private set; }

        /// <summary>Wraps the caller's buffer without copying.</summary>
        public ManagedImage(uint rows, uint cols, uint stride, byte* data, uint dataSize, PixelFormat format)
        {
            this.rows = rows; this.cols = cols; this.stride = stride; this.data = data;
        }

        /// <summary>Allocates rows x cols BGR pixels, stride cols*3.</summary>
        public ManagedImage(uint rows, uint cols, PixelFormat format)
            : this(rows, cols, cols * 3, (byte*)Marshal.AllocHGlobal((int)(rows * cols * 3)), rows * cols * 3, format)
        {
            owned = true;
        }

        public void Dispose()
        {
            if (owned)
                Marshal.FreeHGlobal((IntPtr)data);
            owned = false;
            data = null;
        }
    }

    public class ManagedFlyCapture2Video
    {
        BinaryWriter w;
        bool mjpg;
        uint quality;
        float fps;
        long moviPos, framesPos, lengthPos, bufPos1, bufPos2;
        int maxSize;
        readonly List<uint> offsets = new List<uint>(), sizes = new List<uint>();

        public void Open(string fileName, AviOption option) { Open(fileName, option.frameRate, false, 0); }

        public void Open(string fileName, MJPGOption option) { Open(fileName, option.frameRate, true, option.quality); }

        void Open(string fileName, float frameRate, bool jpeg, uint q)
        {
            if (!(frameRate > 0))
                throw new ArgumentOutOfRangeException("frameRate", frameRate, "Frame rate must be > 0");
            w = new BinaryWriter(File.Create(fileName));
            fps = frameRate; mjpg = jpeg; quality = q;
            moviPos = 0; maxSize = 0;
            offsets.Clear(); sizes.Clear();
        }

        /// <summary>Frame size is taken from the first frame.</summary>
        public void Append(ManagedImage image)
        {
            if (moviPos == 0)
                WriteHeaders((int)image.cols, (int)image.rows);
            byte[] frame = mjpg ? Jpeg(image) : Dib(image);
            offsets.Add((uint)(w.BaseStream.Position - moviPos));
            sizes.Add((uint)frame.Length);
            Chunk(ChunkId, frame);
            maxSize = Math.Max(maxSize, frame.Length);
        }

        /// <summary>Writes idx1 and patches the sizes and frame counts.</summary>
        public void Close()
        {
            if (moviPos == 0)
                WriteHeaders(0, 0);
            Patch(moviPos - 4, w.BaseStream.Position - moviPos);
            var idx = new MemoryStream();
            var iw = new BinaryWriter(idx);
            for (int i = 0; i < offsets.Count; i++)
            {
                iw.Write(FourCC(ChunkId)); iw.Write(0x10); iw.Write(offsets[i]); iw.Write(sizes[i]);
            }
            Chunk("idx1", idx.ToArray());
            Patch(4, w.BaseStream.Position - 8);
            Patch(framesPos, offsets.Count);
            Patch(lengthPos, offsets.Count);
            Patch(bufPos1, maxSize);
            Patch(bufPos2, maxSize);
            w.Close();
            w = null;
        }

        string ChunkId { get { return mjpg ? "00dc" : "00db"; } }

        static int FourCC(string s) { return BitConverter.ToInt32(Encoding.ASCII.GetBytes(s), 0); }

        void Chunk(string id, byte[] bytes)
        {
            w.Write(FourCC(id)); w.Write(bytes.Length); w.Write(bytes);
            if ((bytes.Length & 1) != 0)
                w.Write((byte)0);
        }

        void Patch(long pos, long value)
        {
            long end = w.BaseStream.Position;
            w.BaseStream.Position = pos;
            w.Write((uint)value);
            w.BaseStream.Position = end;
        }

        void WriteHeaders(int width, int height)
        {
            int imageSize = ((width * 3 + 3) & ~3) * height;
            w.Write(FourCC("RIFF")); w.Write(0); w.Write(FourCC("AVI "));
            w.Write(FourCC("LIST")); w.Write(192); w.Write(FourCC("hdrl"));
            w.Write(FourCC("avih")); w.Write(56);
            w.Write((int)(1000000 / fps)); w.Write(0); w.Write(0); w.Write(0x10);
            framesPos = w.BaseStream.Position; w.Write(0);
            w.Write(0); w.Write(1);
            bufPos1 = w.BaseStream.Position; w.Write(0);
            w.Write(width); w.Write(height); w.Write(new byte[16]);
            w.Write(FourCC("LIST")); w.Write(116); w.Write(FourCC("strl"));
            w.Write(FourCC("strh")); w.Write(56);
            w.Write(FourCC("vids")); w.Write(FourCC(mjpg ? "MJPG" : "DIB ")); w.Write(0); w.Write(0);
            w.Write(0); w.Write(1000); w.Write((int)Math.Round(fps * 1000)); w.Write(0);
            lengthPos = w.BaseStream.Position; w.Write(0);
            bufPos2 = w.BaseStream.Position; w.Write(0);
            w.Write(-1); w.Write(0);
            w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
            w.Write(FourCC("strf")); w.Write(40);
            w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24);
            w.Write(mjpg ? FourCC("MJPG") : 0); w.Write(imageSize); w.Write(new byte[16]);
            w.Write(FourCC("LIST")); w.Write(0); moviPos = w.BaseStream.Position; w.Write(FourCC("movi"));
        }

        /// <summary>Bottom-up DIB rows, each padded to 4 bytes.</summary>
        static unsafe byte[] Dib(ManagedImage image)
        {
            int row = ((int)image.cols * 3 + 3) & ~3, h = (int)image.rows;
            var buf = new byte[row * h];
            for (int y = 0; y < h; y++)
                Marshal.Copy((IntPtr)(image.data + y * image.stride), buf, (h - 1 - y) * row, (int)image.cols * 3);
            return buf;
        }

        unsafe byte[] Jpeg(ManagedImage image)
        {
            int cols = (int)image.cols, rows = (int)image.rows;
            using (var bmp = new Bitmap(cols, rows, SDI.PixelFormat.Format24bppRgb))
            {
                var bd = bmp.LockBits(new Rectangle(0, 0, cols, rows), SDI.ImageLockMode.WriteOnly, SDI.PixelFormat.Format24bppRgb);
                for (int y = 0; y < rows; y++)
                    Buffer.MemoryCopy(image.data + y * image.stride, (byte*)bd.Scan0 + y * bd.Stride, bd.Stride, cols * 3);
                bmp.UnlockBits(bd);
                var codec = SDI.ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == SDI.ImageFormat.Jpeg.Guid);
                var ps = new SDI.EncoderParameters(1);
                ps.Param[0] = new SDI.EncoderParameter(SDI.Encoder.Quality, (long)quality);
                var ms = new MemoryStream();
                bmp.Save(ms, codec, ps);
                return ms.ToArray();
            }
        }
    }
}
