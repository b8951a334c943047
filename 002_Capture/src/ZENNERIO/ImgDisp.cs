/*
 * Keeps one image in a pinned managed byte array that a GDI+ Bitmap wraps directly, so pixels
 * written through raw pointers show up in m_Bitmap with no further copy. Create must run first: it
 * sizes the array with a row pitch aligned to 4 bytes and pins it. Each instance copy method
 * returns early while no buffer exists or while the source width and height differ from the
 * buffer's. After those checks, the instance methods take the two base pointers and hand them to
 * static loops that walk rows by pitch, read the source bottom-up or right-to-left when a flip is
 * asked for, and write the destination top-left forward. Those loops convert between 1, 3 and 4
 * bytes per pixel, overlay one channel, tint by weights or add with clamping at 255. Brightness
 * stretching, grey conversion and window drawing go to native exports of vxImgDisp.dll.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZENNERIO
{
    /// <summary>
    /// Instance state (buffer, pin handle, pointer and geometry) is shared by the instance methods,
    /// while the static routines take only raw pointers and sizes, so they can also work on buffers
    /// this class does not own.
    /// </summary>
    public class ImgDisp
    {

        /// <summary>
        /// Native export bound by its own name. It takes a window handle and an image pointer with
        /// width, pitch, height and channel count, the same geometry this class keeps, and returns
        /// the capture device's code type.
        /// </summary>
        [DllImport(@"vxImgDisp.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern CaptureDevice.VXCAPRETCODE DisplayUpdate(IntPtr hWnd, IntPtr pImgData, int Width, int Pitch, int Height, int Channels);

        /// <summary>
        /// Reached only through the two HistStretch wrappers, which turn brightness and contrast
        /// into the grey range passed here.
        /// </summary>
        [DllImport(@"vxImgDisp.dll", EntryPoint = "vxdispHistStretch", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern CaptureDevice.VXCAPRETCODE _HistStretch(int GreyMin, int GreyMax, IntPtr pData, int Width, int Pitch, int Height, int Channels);

        /// <summary>
        /// Reached only through ConvertToGrey, which filters on channel count before calling.
        /// </summary>
        [DllImport(@"vxImgDisp.dll", EntryPoint = "vxdispConvertToGrey", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern CaptureDevice.VXCAPRETCODE _ConvertToGrey(IntPtr pData, int Width, int Pitch, int Height, int Channels);


        /// <summary>
        /// Create replaces this whenever the requested geometry changes, so a reference held
        /// elsewhere ends up pointing at a disposed object after a resize.
        /// </summary>
        public System.Drawing.Bitmap m_Bitmap; // buffer bitmap referencing data buffer below

        //DATA BUFFER
        private byte[] bits;// raw memory bitmap buffer
        private GCHandle m_MemHandle;// handle to lock raw memory bitmap buffer
        private IntPtr m_pData; // pointer to raw lock memory data

        /// <summary>
        /// Bytes per pixel as passed to Create; CopyData writes destinations of 3 or 4.
        /// </summary>
        private int m_nBytesPerPixel; 
        /// <summary>
        /// Row stride in bytes: width times bytes per pixel, rounded up to a multiple of 4, so it
        /// can be larger than the pixel data in a row.
        /// </summary>
        private int m_nPitch; 
        /// <summary>
        /// Width and height stay 0 until Create reaches its end; the 1-byte path returns before
        /// setting them.
        /// </summary>
        private int m_nWidth; 
        private int m_nHeight; 


        /// <summary>
        /// Starts with no buffer and zero geometry. A zero m_pData is what the copy methods test to
        /// refuse work before Create.
        /// </summary>
        public ImgDisp()
        {
            m_nWidth = 0;
            m_nHeight = 0;
            m_nPitch = 0;
            m_nBytesPerPixel = 0;
            m_pData = IntPtr.Zero;
        }
         


        public int Width() { return m_nWidth; }
        public int Height() { return m_nHeight; }
        public int BytePerPix() { return m_nBytesPerPixel; }
        public int Pitch() { return m_nPitch; }

        /// <summary>
        /// Create uses this to decide whether reallocation can be skipped, and all three values
        /// must match.
        /// </summary>
        public bool IsSameSize(int Width, int Height, int BytesPerPixel)
        {
            if (m_nWidth == Width && m_nHeight == Height && m_nBytesPerPixel == BytesPerPixel)
                return true;
            return false;
        }

        /// <summary>
        /// Ignores bytes per pixel, which lets the copy methods accept a source whose channel count
        /// differs from the buffer's and leave the conversion to CopyData.
        /// </summary>
        public bool IsSameSize(int Width, int Height)
        {
            if (m_nWidth == Width && m_nHeight == Height)
                return true;
            return false;
        }


        /// <summary>
        /// Compares the same three fields as the three-argument IsSameSize and gives the same
        /// result.
        /// </summary>
        public bool IsSameFormat(int Width, int Height, int Bpp)
        {
            if (m_nWidth == Width && m_nHeight == Height && m_nBytesPerPixel == Bpp)
                return true;
            return false;
        }


        // data pointer
        public unsafe byte* GetDataPtr()
        {
            // Base of the pinned array. Before Create this is a null pointer, and once a later
            // Create reallocates, a pointer taken earlier refers to the released array.
            return (byte*)(void*)m_pData;
        }
        public unsafe byte* GetDataPtr(int y)
        {
            // Start of row y; with pitch 304, row 2 begins at byte 608. No bounds check is made.
            return (byte*)(void*)m_pData + y * m_nPitch;
        }
        public unsafe byte* GetDataPtr(int x, int y)
        {
            // Address of pixel (x, y); with pitch 304 and 3 bytes per pixel, (10, 2) is at 2 * 304
            // + 10 * 3 = 638.
            return (byte*)(void*)m_pData + y * m_nPitch + x * m_nBytesPerPixel;
        }




        /// <summary>
        /// Allocates a pinned buffer of Pitch * Height bytes and a bitmap over it. If width, height
        /// and bytes per pixel already match, nothing is reallocated and true is returned. A value
        /// of 4 gives a 32-bit premultiplied ARGB bitmap, and anything other than 1 or 4 gives
        /// 24-bit RGB. The previous bitmap is disposed and its buffer released, so callers rebind
        /// displays to the new m_Bitmap.
        /// </summary>
        public bool Create(int Width, int Height, int BytesPerPixel)
        {
            // A fresh instance holds 0 in every field, so any nonzero request falls through to
            // allocation.
            if (IsSameSize(Width, Height, BytesPerPixel) == true)
                return true; // already exist

            // The old Bitmap is disposed before its backing array is unpinned, because it refers
            // to that memory.
            if (m_Bitmap != null)
                m_Bitmap.Dispose();
            m_Bitmap = null;
            // Freeing the handle lets the garbage collector move or reclaim the old array.
            // IsAllocated guards the first call, when the handle is still default.
            if (m_MemHandle.IsAllocated)
                m_MemHandle.Free();

            m_nBytesPerPixel = BytesPerPixel;
            // GDI+ requires the stride given to the Bitmap constructor to be a multiple of 4, so
            // each row is padded: width 101 at 3 bytes gives 303, which is raised to 304.
            m_nPitch = Width * m_nBytesPerPixel;
            while (m_nPitch % 4 != 0)
                m_nPitch++;
            // Size is pitch times height, so padding sits at the end of each row; for example 304
            // * 480 = 145920 bytes.
            bits = new byte[m_nPitch * Height];
            // Pinning keeps the array at a fixed address, which both the raw pointer and the
            // Bitmap built over it rely on.
            m_MemHandle = GCHandle.Alloc(bits, GCHandleType.Pinned);
            // Address of element 0 of the pinned array, valid only while m_MemHandle stays
            // allocated.
            m_pData = Marshal.UnsafeAddrOfPinnedArrayElement(bits, 0);


            PixelFormat format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
            // For 1 byte per pixel the method returns false after allocating and pinning the
            // buffer. No Bitmap is made, width and height keep their previous values, and bytes
            // per pixel and pitch already hold the new ones.
            if (BytesPerPixel == 1)
            {
                format = PixelFormat.Format8bppIndexed;
                return false;
            }
            else if (BytesPerPixel == 4)
                    format = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;

            // This constructor uses the given memory rather than copying it, so writes through
            // m_pData change what the Bitmap shows, and the array must stay pinned for the
            // Bitmap's lifetime.
            m_Bitmap = new Bitmap(Width, Height, m_nPitch, format, m_pData);
            m_Bitmap.Tag = this; // lets GdiBitmap reach the buffer where Mono cannot read the bitmap


            // Set last, after the Bitmap exists for this geometry.
            m_nWidth = Width;
            m_nHeight = Height;
            return true;


            

        }

        /// <summary>
        /// Clears the whole buffer, row padding included.
        /// </summary>
        public unsafe void ZeroImage()
        {
            // There is nothing to clear before Create.
            if (m_pData == IntPtr.Zero)
                 return;
            byte* Dstptr = (byte*)(void*)m_pData;
            try
            {
                // Width and bytes per pixel are passed along, but the routine clears pitch bytes
                // on each of the height rows. Any exception is caught and discarded.
                ZeroData_RGB24(Dstptr, m_nWidth, m_nHeight, m_nPitch, m_nBytesPerPixel);
            }
            catch { }

            return;
        }

        /// <summary>
        /// Static variant that works directly on a capture frame's buffer and geometry instead of
        /// this instance's buffer.
        /// </summary>
        public static void HistStretch(ref CaptureDevice.CBDATA mStruct, int Brightness, int Contrast)
        {
            // GreyMin is contrast minus brightness, capped at 254. GreyMax is 255 minus both, but
            // at least GreyMin + 1, so the range never collapses. Brightness 10 and contrast 30
            // give 20 and 215; brightness 0 and contrast 200 give 200 and max(201, 55) = 201.
            int GreyMin = Math.Min(254, (Contrast - Brightness));
            int GreyMax = Math.Max(GreyMin + 1, 255 - Contrast - Brightness);
            _HistStretch(GreyMin, GreyMax, mStruct.CapImg.pYData, mStruct.CapImg.nWidth, mStruct.CapImg.nPitch, mStruct.CapImg.nHeight, mStruct.CapImg.nChannels);
        }

        /// <summary>
        /// Same range computation applied to this instance's buffer, with bytes per pixel passed as
        /// the channel count.
        /// </summary>
        public void HistStretch(int Brightness, int Contrast)
        {
            int GreyMin = Math.Min(254, (Contrast - Brightness));
            int GreyMax = Math.Max(GreyMin + 1, 255 - Contrast - Brightness);
            _HistStretch(GreyMin, GreyMax, m_pData, m_nWidth, m_nPitch, m_nHeight, m_nBytesPerPixel);
        }

        /// <summary>
        /// Static: acts on a capture frame's buffer, not on this instance.
        /// </summary>
        public static void ConvertToGrey(ref CaptureDevice.CBDATA mStruct)
        {
            // Only 3-channel frames reach the native routine; other channel counts return without
            // any call.
            if (mStruct.CapImg.nChannels != 3)
                return;

            _ConvertToGrey(mStruct.CapImg.pYData, mStruct.CapImg.nWidth, mStruct.CapImg.nPitch, mStruct.CapImg.nHeight, mStruct.CapImg.nChannels);
        }


        // copy ImgDisp 
        public unsafe void Copy(ImgDisp  src)
        {
            // Checks width and height only. The channel counts may differ, and CopyData reconciles
            // them.
            if (IsSameSize(src.Width(), src.Height()) == false)
                return; // must be same size

            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer


            byte* Dstptr = (byte*)(void*)m_pData;
            // The other instance's buffer pointer is taken as it is. No flip is applied, and both
            // pitches are honoured.
            byte* Srcptr = (byte*)(void*)src.m_pData;
            try
            {
                // Channel pairs CopyData does not handle leave the destination unchanged.
                // Exceptions are caught and discarded.
                CopyData(Srcptr, Dstptr, m_nWidth, m_nHeight, src.m_nPitch, m_nPitch, src.m_nBytesPerPixel, m_nBytesPerPixel, false,false);
            }
            catch { }

            return;
        }
        /// <summary>
        /// Copies from a System.Drawing Bitmap of the same width and height, locking its bits
        /// read-only for the duration.
        /// </summary>
        public unsafe void Copy(Bitmap  src)
        {
            if (IsSameSize(src.Width, src.Height) == false)
                return; // must be same size
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);
            // Locking in the bitmap's own pixel format avoids a conversion by GDI+, so the raw
            // layout has to be recognised below.
            BitmapData SrcData = src.LockBits(rect, ImageLockMode.ReadOnly, src.PixelFormat);

    
            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)SrcData.Scan0;

             // Bytes per source pixel for CopyData; four pixel formats are recognised.
             int SrcBytesPerPixel = 1;
            switch (SrcData.PixelFormat)
            {
                // An 8-bit indexed source has its index bytes copied as grey levels into all three
                // channels of a 3-byte buffer. The palette is not consulted.
                case PixelFormat.Format8bppIndexed:
                    SrcBytesPerPixel = 1;
                    break;
                case PixelFormat.Format24bppRgb:
                    SrcBytesPerPixel = 3;
                    break;
                case PixelFormat.Format32bppRgb:
                    SrcBytesPerPixel = 4;
                    break;
                case PixelFormat.Format32bppArgb:
                    SrcBytesPerPixel = 4;
                    break;
                // Any other format, premultiplied ARGB among them, is unlocked and skipped,
                // leaving the buffer as it was.
                default:
                    src.UnlockBits(SrcData);
                    return;
            }

            try
            {
                // The stride from BitmapData is used as the source pitch because it includes that
                // bitmap's own row padding.
                CopyData(Srcptr, Dstptr, m_nWidth, m_nHeight, SrcData.Stride, m_nPitch, SrcBytesPerPixel, m_nBytesPerPixel, false,false);
            }
            catch { }

            // Unlocked after the try block, so the bitmap is released whether or not the copy
            // threw.
            src.UnlockBits(SrcData);

            return;
        }

        /// <summary>
        /// Copies a capture frame into the buffer with optional mirroring; the frame's channel
        /// count picks the CopyData conversion.
        /// </summary>
        public unsafe void Copy(ref CaptureDevice.CBDATA  mStruct, bool FlipX, bool FlipY)
        {
            if (IsSameSize(mStruct.CapImg.nWidth,mStruct.CapImg.nHeight) == false)
                return; // must be same size
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)mStruct.CapImg.pYData;
            try
            {
                // pYData is read as the base of the frame's pixels, with nPitch bytes per row.
                CopyData(Srcptr, Dstptr, m_nWidth, m_nHeight,mStruct.CapImg.nPitch , m_nPitch,  mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY);
            }
            catch { }

            return;
        }




        // copy image with colorification

        public unsafe void CopyColorise(ref CaptureDevice.CBDATA mStruct, bool FlipX, bool FlipY, int DestChannel)
        {
            // requires destination match the source
            if (IsSameSize(mStruct.CapImg.nWidth, mStruct.CapImg.nHeight) == false)
                return; // must be same size
            // Writes the frame into one channel of each destination pixel and leaves the other two
            // as they were, so frames written to different channels combine in the buffer.
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)mStruct.CapImg.pYData;

            // A negative channel index means a plain full copy instead of an overlay. This call
            // sits outside the try block, so its exceptions reach the caller.
            if (DestChannel < 0)
            {
                CopyData(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY);
                return;
            }

            try
            {
                // With a 3-channel source, a channel index above 2 returns inside the overlay
                // routine without writing.
                CopyDataColorise(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY, DestChannel);
            }
            catch { }

            return;
        }

        /// <summary>
        /// Tints the frame by the R, G and B weights and replaces all three bytes of each
        /// destination pixel, unlike CopyColorise, which touches one channel.
        /// </summary>
        public unsafe void CopyColoriseEx(ref CaptureDevice.CBDATA mStruct, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {
            // requires destination match the source
            if (IsSameSize(mStruct.CapImg.nWidth, mStruct.CapImg.nHeight) == false)
                return; // must be same size
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)mStruct.CapImg.pYData;
             
            try
            {
                // Only 3-byte destinations are written. A source with other than 1 or 3 channels
                // leaves the buffer unchanged.
                CopyDataColoriseEx(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY, R, G, B);
            }
            catch { }

            return;
        }

            

        /// <summary>
        /// Static dispatcher for the single-channel overlay. Each of its routines writes one byte
        /// per destination pixel, at offset DstChannel.
        /// </summary>
        public static unsafe void CopyDataColorise(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                               int SrcPitch, int DstPitch, int nSrcChannels, int nDstChannels, bool FlipX, bool FlipY, int DstChannel)
        {
            // The destination must be 3 bytes per pixel, because the overlay loops step the
            // destination by 3.
            if (nDstChannels != 3)
                return;
            if (nSrcChannels == 3)
                CopyData_24bgr_to_24bgr_Overlay(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY,DstChannel);
            if (nSrcChannels == 1)
                CopyData_8u_to_24bgr_Overlay(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY, DstChannel);
        }

        /// <summary>
        /// Same dispatch for the weighted tint. Both routines write all three bytes of each
        /// destination pixel.
        /// </summary>
        public static unsafe void CopyDataColoriseEx(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                              int SrcPitch, int DstPitch, int nSrcChannels, int nDstChannels, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {
            if (nDstChannels != 3)
                return;
            if (nSrcChannels == 3)
                CopyData_24u_to_24bgr_OverlayWeight(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY,R,G,B);
            if (nSrcChannels == 1)
                CopyData_8u_to_24bgr_OverlayWeight(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY, R, G, B);
        }


  

        /// <summary>
        /// Copies the first byte of each 3-byte source pixel into byte DstChan of the matching
        /// destination pixel. Flips change only where the source is read: with FlipY, destination
        /// row y takes source row Height-1-y (row 0 of 480 reads row 479), and with FlipX each row
        /// starts at source pixel Width-1 and steps backward.
        /// </summary>
        public static unsafe void CopyData_24bgr_to_24bgr_Overlay(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                 int SrcPitch, int DstPitch, bool FlipX, bool FlipY, int DstChan)
        {
            // Byte offsets 0, 1 and 2 are the only positions inside a 3-byte pixel.
            if (DstChan < 0 || DstChan > 2)
                return;

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        // The mirrored row starts at the last pixel, byte offset 3 * (Width - 1);
                        // for width 640 that is 1917.
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = *Src;
                            // The source steps back a whole pixel while the destination moves
                            // forward one, which mirrors the row.
                            Src -= 3;
                             Dst += 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = *Src;
                            Src += 3;
                            Dst += 3;
                        }
                       
                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = *Src;
                            Src -= 3;
                            Dst += 3;
                        }
                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                             *Dst = *Src;
                            Src += 3;
                            Dst += 3;
                        }
                    }
                }
            }
            return;
        }


         /// <summary>
         /// Grey counterpart of the overlay: each source byte goes into byte DstChan of a
         /// destination pixel, and DstChan is added to each row start as given.
         /// </summary>
         public static unsafe void CopyData_8u_to_24bgr_Overlay(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                 int SrcPitch, int DstPitch, bool FlipX, bool FlipY, int DstChan)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch+ DstChan;
                        // With 1-byte source pixels, the last pixel of the row sits at offset
                        // Width - 1.
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                 
                            *Dst = *Src;
                            Src -= 1;
                            Dst += 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                         
                            *Dst = *Src;
                         
                            Src += 1;
                            Dst += 3;
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = *Src;
                            Src -= 1;
                            Dst += 3;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = *Src;
                         
                            Src += 1;
                            Dst += 3;
                        }
                       
                    }
                }
            }
            return;
        }




        /// <summary>
        /// Writes B, G and R as the grey value scaled by each weight over 255, in memory order B,
        /// G, R. Source 200 with B = 128 gives 200 * 128 / 255 = 100 by integer division, and
        /// weight 255 keeps the value unchanged. The arithmetic is done in int, and the result
        /// cannot exceed 255 because both factors are at most 255.
        /// </summary>
        public static unsafe void CopyData_8u_to_24bgr_OverlayWeight(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                             int SrcPitch, int DstPitch, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        // No channel offset here: all three bytes of each destination pixel are
                        // written, so Dst advances by 3 per source byte.
                        byte* Dst = Dstptr + y * DstPitch ;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst++ = (byte)Math.Min(255, (*Src) * B /255);
                          
                            *Dst++ = (byte)Math.Min(255, (*Src) * G /255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * R /255);
                            Src -= 1;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                           

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                          
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src += 1;
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                      
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                       
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src -= 1;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
             

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                      
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                      
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src += 1;
                        }
                       
                    }
                }
            }

            return;
        }



        /// <summary>
        /// Same weighting for a 3-byte source. Only the first byte of each source pixel is read and
        /// scaled into all three destination bytes, and Src then moves a whole pixel forward or
        /// back.
        /// </summary>
        public static unsafe void CopyData_24u_to_24bgr_OverlayWeight(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                 int SrcPitch, int DstPitch, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch ;
                        // The mirrored start is the first byte of the last source pixel.
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                     

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src -= 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                       

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                       
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                        
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src += 3;
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                         

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                          
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                        
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src -= 3;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {

                            

                            *Dst++ = (byte)Math.Min(255, (*Src) * B / 255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * G / 255);
                           
                            *Dst++ = (byte)Math.Min(255, (*Src) * R / 255);
                            Src += 3;
                        }
                      
                    }
                }
            }
            return;
        }

        // add image with sat


        public unsafe void AddColorise(ref CaptureDevice.CBDATA mStruct, bool FlipX, bool FlipY, int DestChannel)
        {
            // requires destination match the source
            if (IsSameSize(mStruct.CapImg.nWidth, mStruct.CapImg.nHeight) == false)
                return; // must be same size
            // Adds the frame into one destination channel, clamped at 255, instead of replacing
            // it, so repeated calls accumulate. As in CopyColorise, the buffer must exist and
            // match the frame's size.
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)mStruct.CapImg.pYData;
           
                // A negative channel falls back to a plain full copy, which replaces rather than
                // adds, and its exceptions are not caught here.
                if (DestChannel < 0)
                {
                    CopyData(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY);
                    return;
                }

                try
                {
                    AddDataColorise(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, mStruct.CapImg.nChannels, m_nBytesPerPixel, FlipX, FlipY, DestChannel);
                }
                catch { }
            

            return;
        }



        /// <summary>
        /// Weighted addition over all three destination bytes, accumulating onto what the buffer
        /// already holds. The frame's channel count picks the 1- or 3-byte routine, and other
        /// counts change nothing.
        /// </summary>
        public unsafe void AddColoriseEx(ref CaptureDevice.CBDATA mStruct, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {
            // requires destination match the source
            if (IsSameSize(mStruct.CapImg.nWidth, mStruct.CapImg.nHeight) == false)
                return; // must be same size
            if (m_pData == IntPtr.Zero)
                return;  // must create data buffer

            byte* Dstptr = (byte*)(void*)m_pData;
            byte* Srcptr = (byte*)(void*)mStruct.CapImg.pYData;

            // Both branches make the same calls. With all weights at 255, each term reduces to the
            // source byte itself; for example 200 * 255 / 255 = 200.
            if (R == 255 && G == 255 && B == 255)
            {
                 
                try
                {
                    if (mStruct.CapImg.nChannels == 3)
                        CopyData_24bgr_to_24bgr_AddWithSatEx(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, FlipX, FlipY, R, G, B);
                    if (mStruct.CapImg.nChannels == 1)
                        CopyData_8u_to_24bgr_AddWithSatEx(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, FlipX, FlipY, R, G, B);
                }
                catch { }
            }
            else
            {
                try
                {
                    if (mStruct.CapImg.nChannels == 3)
                        CopyData_24bgr_to_24bgr_AddWithSatEx(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, FlipX, FlipY, R, G, B);
                    if (mStruct.CapImg.nChannels == 1)
                        CopyData_8u_to_24bgr_AddWithSatEx(Srcptr, Dstptr, m_nWidth, m_nHeight, mStruct.CapImg.nPitch, m_nPitch, FlipX, FlipY, R, G, B);
                }
                catch { }
            }

            return;
        }




        /// <summary>
        /// Dispatcher for channel addition, shaped like CopyDataColorise; only 3-byte destinations
        /// are handled.
        /// </summary>
        public static unsafe void AddDataColorise(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                               int SrcPitch, int DstPitch, int nSrcChannels, int nDstChannels, bool FlipX, bool FlipY, int DstChannel)
        {
            if (nDstChannels != 3)
                return;
            if (nSrcChannels == 3)
                CopyData_24bgr_to_24bgr_AddWithSat(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY, DstChannel);
            if (nSrcChannels == 1)
                CopyData_8u_to_24bgr_AddWithSat(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY, DstChannel);
        }

        

        /// <summary>
        /// Adds each grey byte to byte DstChan of the destination pixel and clamps, so 200 + 100 =
        /// 300 is stored as 255. The sum is formed in int, so it cannot wrap before the clamp.
        /// </summary>
        public static unsafe void CopyData_8u_to_24bgr_AddWithSat(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                   int SrcPitch, int DstPitch, bool FlipX, bool FlipY, int DstChan)
        {
            if (DstChan < 0 || DstChan > 2)
                return;

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        // Each step reads the current destination byte, so what the buffer held
                        // before the call matters here, unlike in the copy routines.
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                     
                            Src -= 1;
                            Dst += 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                            Src += 1;
                            Dst += 3;
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                            Src -= 1;
                            Dst += 3;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
       
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                            Src += 1;
                            Dst += 3;
                        }
                       
                    }
                }
            }
            return;
        }


        /// <summary>
        /// For each grey byte, adds byte * weight / 255 to each of B, G and R and clamps.
        /// Destination 100, source 200 and weight 128 give 100 + 100 = 200, and destination 250
        /// with the same source gives 255. Multiplication and division bind tighter than the
        /// addition, so only the source term is scaled.
        /// </summary>
        public static unsafe void CopyData_8u_to_24bgr_AddWithSatEx(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                  int SrcPitch, int DstPitch, bool FlipX, bool FlipY, byte R, byte G, byte B)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        // Dst advances one byte per channel written, three per source pixel.
                        byte* Dst = Dstptr + y * DstPitch ;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B/255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G/255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R/255);
                            Dst++;
                            Src -= 1;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R / 255);
                            Dst++;
                            Src += 1;
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R / 255);
                            Dst++;
                            Src -= 1;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                        

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R / 255);
                            Dst++;
                            Src += 1;
                        }
                      
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Three-byte counterpart of the grey addition: the first byte of each source pixel is
        /// added to byte DstChan of the destination pixel, clamped at 255.
        /// </summary>
        public static unsafe void CopyData_24bgr_to_24bgr_AddWithSat(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                 int SrcPitch, int DstPitch, bool FlipX, bool FlipY, int DstChan)
        {
            if (DstChan < 0 || DstChan > 2)
                return;

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {

                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                      

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                            Src -= 3;
                            Dst += 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                 

                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                 

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));

                            Src += 3;
                            Dst += 3;
                        }

                        
                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                  

                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {


                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
             
                            Src -= 3;
                            Dst += 3;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch + DstChan;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                          
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src));
                            Src += 3;
                            Dst += 3;
                        }
                       
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Weighted addition from a 3-byte source. As in the weighted overlay, the first byte of
        /// each source pixel supplies all three scaled terms.
        /// </summary>
        public static unsafe void CopyData_24bgr_to_24bgr_AddWithSatEx(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                int SrcPitch, int DstPitch, bool FlipX, bool FlipY,byte R, byte G, byte B)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        // Each destination row starts at its pitch offset, while FlipY chooses the
                        // source row.
                        byte* Dst = Dstptr + y * DstPitch ;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R / 255);
                            Dst++;
                            Src -= 3;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R / 255);
                            Dst++;
                            Src += 3;
                        }
                       

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                        

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) *R / 255);
                            Dst++;
                            Src -= 3;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * B / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * G / 255);
                            Dst++;
                            *Dst = (byte)Math.Min(255, (*Dst) + (*Src) * R/ 255);
                            Dst++;
                            Src += 3;
                        }
                        
                    }
                }
            }
            return;
        }




        /// <summary>
        /// Expands grey to colour by writing the same byte to B, G and R, so a source value of 90
        /// becomes the pixel (90, 90, 90).
        /// </summary>
        public static unsafe void CopyData_8u_to_24bgr(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                 int SrcPitch, int DstPitch, bool FlipX, bool FlipY)
        {
            
            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        // Rows are addressed by pitch on both sides, so padding in either buffer
                        // is skipped and left untouched.
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            Src -= 1;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                   
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                           
                            
                            Src += 1;
                        }
                       

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            Src -= 1;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src;
                            *Dst++ = *Src;
                            *Dst++ = *Src;
  
                            Src += 1;
                        }
                      
                    }
                }
            }

            return;
        }


        /// <summary>
        /// Writes zero to each byte of each row, DstPitch bytes per row, so row padding is cleared
        /// too. Width and BytesPerPix do not affect the result.
        /// </summary>
        public static unsafe void ZeroData_RGB24(byte* Dstptr, int Width, int Height, int DstPitch, int BytesPerPix)
        {
            for (int y = 0; y < Height; y++)
            {
                byte* Dst = Dstptr + y * DstPitch;
                // With pitch 304 and height 480 this clears all 145920 bytes.
                for (int i = 0; i < DstPitch; i++)
                    *Dst++ = 0;
            }
            return;
        }

        /// <summary>
        /// Copies 3-byte pixels with their byte order unchanged. Mirroring reverses the pixel order
        /// but keeps the three bytes of each pixel together.
        /// </summary>
        public static unsafe void CopyData_24bgr_to_24bgr(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                                int SrcPitch, int DstPitch, bool FlipX, bool FlipY)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            // After a pixel is copied, Src is 3 bytes past that pixel's start, so
                            // stepping back 6 lands on the previous pixel: from offset 3*(W-1) it
                            // reaches 3*W, then 3*(W-2).
                            Src -= 6;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        // Without FlipX, a row is a contiguous run of 3 * Width bytes, copied byte
                        // by byte. The padding up to DstPitch is not written.
                        for (int x = 0; x < 3 * Width; x++)
                        {
                            Dst[x] = Src[x];
                        }
                        

                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            Src -= 6;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < 3 * Width; x++)
                        {
                            Dst[x] = Src[x];
                        }
                      
                    }
                }
            }
            return;
        }


        /// <summary>
        /// Widens 3-byte pixels to 4 bytes by copying the three colour bytes and setting the fourth
        /// to 255. Since alpha is fully opaque, the premultiplied format Create picks for 4 bytes
        /// shows the colours unchanged.
        /// </summary>
        public static unsafe void CopyData_24bgr_to_32abgr(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                         int SrcPitch, int DstPitch, bool FlipX, bool FlipY)
        {

            if (FlipY == true)
            {
                if (FlipX == true)
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        // The destination advances 4 bytes per pixel while the source advances 3,
                        // or steps back 3 net under FlipX through the minus-6 adjustment.
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {

                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = 255;
                            Src -= 6;
                        }

                    }
                }
                else
                {
                    int h1 = Height - 1;
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + (h1 - y) * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = 255;
                        }
                     
                    }
                }
            }
            else
            {
                if (FlipX == true)
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch + 3 * (Width - 1);
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = 255;
                            Src -= 6;
                        } 

                    }
                }
                else
                {
                    for (int y = 0; y < Height; y++)
                    {
                        byte* Dst = Dstptr + y * DstPitch;
                        byte* Src = Srcptr + y * SrcPitch;
                        for (int x = 0; x < Width; x++)
                        {
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = *Src++;
                            *Dst++ = 255;
                        }
                      
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Dispatches on source and destination byte counts. Only 1 to 3, 3 to 3, 3 to 4 and 4 to 3 are
        /// handled; any other pair returns without writing.
        /// </summary>
        public static unsafe void CopyData(byte* Srcptr, byte* Dstptr, int Width, int Height,
                                              int SrcPitch, int DstPitch, int nSrcChannels, int nDstChannels, bool FlipX, bool FlipY)
        {
            // Dispatch keys on source bytes per pixel first, then on destination.
            switch (nSrcChannels)
            { 
                case 1 :
                    // A 1-byte source is only expanded to 3 bytes; other destination sizes fall
                    // through without writing.
                    switch (nDstChannels)
                    {
                        case 3:
                            CopyData_8u_to_24bgr(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY);
                         break;
                    }
                    break;
                case 3 :
                    switch (nDstChannels)
                    {
                        case 3:
                            CopyData_24bgr_to_24bgr(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX, FlipY);
                            break;
                        // This is the pair used when Create chose the 32-bit premultiplied ARGB
                        // layout for the buffer.
                        case 4 :
                            CopyData_24bgr_to_32abgr(Srcptr, Dstptr, Width, Height, SrcPitch, DstPitch, FlipX,FlipY );
                            break;
                    }
                    break;
                case 4 : // 32-bit sources, such as TIFF and PNG files that Mono loads as ARGB
                    // Unlike the other cases, this one indexes each pixel directly rather than
                    // walking pointers, with the flips folded into the source row and column.
                    if (nDstChannels == 3)
                        for (int y = 0; y < Height; y++)
                            for (int x = 0; x < Width; x++)
                            {
                                // Each source pixel is 4 bytes and each destination pixel 3. With
                                // FlipX and width 640, x = 0 reads source column 639, at offset 4
                                // * 639 = 2556, and byte 3 of each source pixel is dropped.
                                byte* s = Srcptr + (FlipY ? Height - 1 - y : y) * SrcPitch + 4 * (FlipX ? Width - 1 - x : x), d = Dstptr + y * DstPitch + 3 * x;
                                d[0] = s[0]; d[1] = s[1]; d[2] = s[2];
                            }
                    break;
            }
        }

    }
}
