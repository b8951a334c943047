using FlyCapture2Managed;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Writes AVI through FlyCapture2. It keeps one frame in every DecimationFactor and shrinks
    /// frames by ReductionFactor.
    /// </summary>
    class FlycapVideoEncoder
    {
        public enum AviType
        {
            Uncompressed,
            Mjpg,
            H264
        }
        private ManagedFlyCapture2Video aviRecorder = null;

        /*
         * The frame-rate decimation  factor (mainly for timelapse video generation).
         */
        public int DecimationFactor = 2;
        private int DecimationCounter = 0;
        /*
         * The spatial image reduction factor.
         */
        public int ReductionFactor = 2;

        /* Create a new file to record an AVI onto.
         * <param name="filename">the filename for the AVI file.</param>
         * <param name="aviType">an enumarted type for the type of avi file to create.</param>
         * <param name="frameRate">the desired frame rate of the created avi file.</param>
         * @return true if the AVI file was started successfully.
         */
        public bool OpenAVI(AviType aviType, String aviFileName, float frameRate)
        {

            // The factors are validated here because AddFrame relies on them: a zero decimation
            // would divide by zero.
            if (DecimationFactor < 1)
                throw new ArgumentOutOfRangeException("DecimationFactor", DecimationFactor, "DecimationFactor factor must be >=1");

            if (ReductionFactor != 1 && ReductionFactor != 2 && ReductionFactor != 4 && ReductionFactor != 8)
                throw new ArgumentOutOfRangeException("ReductionFactor", ReductionFactor, "Reduction factor must be 1, 2, 4 or 8");


            // Create the managed recorder if it doesn't exist.
            if (aviRecorder == null)
            {
                try
                {
                    aviRecorder = new ManagedFlyCapture2Video();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to start AVI :" + ex.Message);
                    return false;
                }

            }

            switch (aviType)
            {

                case AviType.Uncompressed:
                    AviOption aviOpt = new AviOption();
                    // The file rate is divided by decimation so that playback keeps real-time
                    // speed. For example, 30 fps with factor 2 gives 15 fps.
                    aviOpt.frameRate = frameRate / DecimationFactor;
                    aviRecorder.Open(aviFileName, aviOpt);
                    break;

                case AviType.Mjpg:
                    MJPGOption mjpgOpt = new MJPGOption();
                    mjpgOpt.frameRate = frameRate / DecimationFactor;
                    mjpgOpt.quality = 75;

                    // Filename and extension 
                    aviRecorder.Open(aviFileName, mjpgOpt);
                    break;
                case AviType.H264:
                    // Thrown after the recorder is created but before opening, so the recorder
                    // remains reusable.
                    throw new NotImplementedException("H264 Not supported.");
            }
            // Resetting here means the first kept frame of each file is frame number
            // DecimationFactor.
            DecimationCounter = 0;
            return (true);
        }


        /* Add a frame to the AVI.
         * If the AVI was not started succesffuly, this will generate an error.
         * <param name="data"> pointer to the image data</param>
         * @return true if the frame was successfully added to the AVI.
         */
        public unsafe bool AddFrame(int Width, int Pitch, int Height, int BPP, IntPtr data)
        {
            PixelFormat pixelFormat = PixelFormat.PixelFormatBgr;

       
            DecimationCounter++;

            // Just return from the function at this point.
            if ((DecimationCounter % this.DecimationFactor) != 0)
                return (true);

                try
                {
                    ManagedImage managedImage;
                    switch (ReductionFactor)
                    {
                        // Uncompressed, use the same data without changing it.
                        case 1:
                            // Wraps the caller's buffer directly without copying, so data must
                            // stay valid until Append returns.
                            managedImage = new ManagedImage((uint)Height, (uint)Width, (uint)Pitch, (byte*)data, (uint)(Height * Pitch), pixelFormat);

                            break;

                        case 2:
                            // Half-size, only copy every second pixel
                            unsafe
                            {
                                // We just throw away spare pixels
                                int Wndw = (((Width - 1) / 2) / 4) * 4;
                                int Hndw = (Height - 1) / 2;
                                managedImage = new ManagedImage((uint)Hndw, (uint)(Wndw), pixelFormat);


                                byte* pByteSrc = (byte*)data;
                                byte* pByteDst = managedImage.data;
                                for (int y = 0; y < Hndw; y++)
                                {
                                    // Every second source row is read, stepping 2 pixels (6 bytes)
                                    // at a time. This assumes 3 bytes per pixel whatever BPP is
                                    // passed.
                                    byte* pSrc = pByteSrc + 2 * y * Pitch;
                                    byte* pDst = pByteDst + y * managedImage.stride;
                                    for (int x = 0; x < Wndw; x++)
                                    {
                                        *pDst = *(pSrc);
                                        *(pDst + 1) = *(pSrc + 1);
                                        *(pDst + 2) = *(pSrc + 2);

                                        pDst += 3;
                                        pSrc += 6;
                                    }
                                }

                            }
                            break;
                        case 4:
                            // Quarter-size, only copy every fourth pixel
                            unsafe
                            {
                                // We just throw away spare pixels
                                int Wndw = (((Width - 3) / 4) / 4) * 4;
                                int Hndw = (Height - 3) / 4;
                                managedImage = new ManagedImage((uint)Hndw, (uint)(Wndw), pixelFormat);


                                byte* pByteSrc = (byte*)data;
                                byte* pByteDst = managedImage.data;
                                for (int y = 0; y < Hndw; y++)
                                {
                                    byte* pSrc = pByteSrc + 4 * y * Pitch;
                                    byte* pDst = pByteDst + y * managedImage.stride;
                                    for (int x = 0; x < Wndw; x++)
                                    {
                                        *pDst = *(pSrc);
                                        *(pDst + 1) = *(pSrc + 1);
                                        *(pDst + 2) = *(pSrc + 2);

                                        pDst += 3;
                                        pSrc += 12;
                                    }
                                }

                            }
                            break;
                        case 8:
                            // Eighth-size, only copy every eighth pixel
                            unsafe
                            {
                                // We just throw away spare pixels
                                int Wndw = (((Width - 7) / 8) / 4) * 4;
                                int Hndw = (Height - 7) / 8;
                                managedImage = new ManagedImage((uint)Hndw, (uint)(Wndw), pixelFormat);


                                byte* pByteSrc = (byte*)data;
                                byte* pByteDst = managedImage.data;
                                for (int y = 0; y < Hndw; y++)
                                {
                                    byte* pSrc = pByteSrc + 8 * y * Pitch;
                                    byte* pDst = pByteDst + y * managedImage.stride;
                                    for (int x = 0; x < Wndw; x++)
                                    {
                                        *pDst = *(pSrc);
                                        *(pDst + 1) = *(pSrc + 1);
                                        *(pDst + 2) = *(pSrc + 2);

                                        pDst += 3;
                                        pSrc += 24;
                                    }
                                }

                            }
                            break;

                        default:
                            return false;
                    }

                    // The image is disposed whether or not Append throws. If it throws, the
                    // exception is reported and false is returned.
                    using (managedImage)
                        aviRecorder.Append(managedImage);

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("AVI Append Exception:" + ex.Message);
                    return (false);

                }
            return true;
        }

        /* Alternative function for saving bitmaps themselves.
         * Necessary for integration with other bitmap constructions not used elsewhere.
         * <param name="bmp">the Bitmap to save to file</param>
         */
        public bool AddFrame(System.Drawing.Bitmap bmp)
        {
            throw (new NotImplementedException("This function has not been fully implemented"));
        }
  

        /// <summary>
        /// Does nothing before OpenAVI has created aviRecorder.
        /// </summary>
        public void CloseAVI()
        {
           if (aviRecorder != null)
               aviRecorder.Close();
        }

    }
}
