using System;
using System.Linq;
using ZENNERIO;
using CaptureUserSettings;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace Capture
{
    /// <summary>
    /// Gains are clamped to [MIN, MAX] before smoothing. LPF_alpha is the weight given to the
    /// neighbour in the smoothing filter.
    /// </summary>
    public class FlatFieldOptions
    {  
        public float LPF_alpha = 0.9f;

        public float MAXIMAGEGAINCORRECTION = 10.0f;
        public float MINIMAGEGAINCORRECTION = 0.1f;
        /*
         * Copy constructor
         */
        public FlatFieldOptions() { }
        public FlatFieldOptions(FlatFieldOptions src)
        {
            LPF_alpha = src.LPF_alpha;
            MAXIMAGEGAINCORRECTION = src.MAXIMAGEGAINCORRECTION;
            MINIMAGEGAINCORRECTION = src.MINIMAGEGAINCORRECTION;
        }
    }
   
    /// <summary>
    /// Holds a captured flat-field frame and the per-pixel gain map derived from it. The map is
    /// valid only for frames of the same size.
    /// </summary>
    class FlatFieldCorrectionProcessing
    {
        private ImgDisp _ImgFlatField = null;

        /// <summary>
        /// Neutral mid-grey default used until a flat field has been captured.
        /// </summary>
        private float[] _FlatFieldAverage = {127,127,127 };

        public FlatFieldOptions _Options = new FlatFieldOptions();

        private float[]      _imgGainMap = null;
        private int     _imgGainMapWidth=0;
        private int     _imgGainMapHeight = 0;

        /// <summary>
        /// Always returns true. Reallocates only when the size changes, and keeps the gain-map
        /// dimensions in step with the stored frame.
        /// </summary>
        public bool CaptureFlatField(ImgDisp BG)
        {
            if (_ImgFlatField == null)
            {
                _ImgFlatField = new ImgDisp();
                _ImgFlatField.Create(BG.Width(), BG.Height() , BG.BytePerPix());
                
            }
            else if (_ImgFlatField.Width() != BG.Width() || _ImgFlatField.Height() != BG.Height() )
            {    // If the size changes then reallocate buffers.
                _ImgFlatField = new ImgDisp();
                _ImgFlatField.Create(BG.Width(), BG.Height(), BG.BytePerPix());
                
            }
            lock (_ImgFlatField)
            {
                _ImgFlatField.Copy(BG);
            // Get the average 
        
            // Decimate the image for faster running of the averager
                int decimate = 1;

                // Picks the smallest step that samples at most about 512x512 pixels. For example,
                // 2048x1536 needs decimate 4.
                while ((_ImgFlatField.Width() * _ImgFlatField.Height()) > (512 * 512) * decimate * decimate)
                {
                    decimate++;

                }
                _FlatFieldAverage = ImageAverage(_ImgFlatField, decimate);

          
                // Now the gain map
                _imgGainMap = ComputeGainMap(_ImgFlatField);
                // Set only once the new map is in place, so a correction running meanwhile on
                // another thread never pairs the new size with the old map.
                _imgGainMapWidth = _ImgFlatField.Width();
                _imgGainMapHeight = _ImgFlatField.Height();

            }
            return true;
        }
      
        /// <summary>
        /// Supports only 3 bytes per pixel; other formats throw. A null image returns a one-element
        /// array, so indexing [1] or [2] would fail.
        /// </summary>
        public unsafe float[] ImageAverage(ImgDisp imgInput, int decimate = 2)
        {
            float[] Average= new float[3];

            if (imgInput == null)
            {
                return new float[1] {  127};
            }

            if (imgInput.BytePerPix() == 3)
            {
                int  H = imgInput.Height();
                int  W = imgInput.Width();

                long[] mAvRGB = new long[3];
                long mPixCtr=0;
                int y;                
                for (y = 0; y < H; y += decimate)
                {
                    byte* pSrc = imgInput.GetDataPtr(y);
                    for (int x = 0; x < W; x += decimate)
                    {
                        mAvRGB[0] += *pSrc++;
                        mAvRGB[1] += *pSrc++;
                        mAvRGB[2] += *pSrc++;
                        pSrc += 3 * (decimate - 1);

                        mPixCtr++;
                    }
                }
                Average = new float[3];
                Average[0] = (float)mAvRGB[0] / (float)mPixCtr;
                Average[1] = (float)mAvRGB[1] / (float)mPixCtr;
                Average[2] = (float)mAvRGB[2] / (float)mPixCtr;

            }
            else
            {
                throw new NotImplementedException("Unsupported image datat type for FFC");
            }
            return Average;
        }

        /* Computes the gain maps from the current stored background used for flat field corretion
         * on each image, using the current defined flat field options.
         * @returns the computed gain map.
         */
        private unsafe float[] ComputeGainMap(ImgDisp imgFlatField)
        {
            if (imgFlatField == null)
                throw new ArgumentNullException("Input image cannot be null");

            float[] gainMap = new float[imgFlatField.Width() * imgFlatField.Height()];

            double fMin = 1;
            int H = imgFlatField.Height();
            int W = imgFlatField.Width();
            lock (imgFlatField)
            {
                if (imgFlatField.BytePerPix() == 3)
                {
                    // Luma is approximated as (R+2G+B)/4. For example, (100,200,100) gives 150.
                    float Ymean = (_FlatFieldAverage[0]+2*_FlatFieldAverage[1]+_FlatFieldAverage[2])/4.0f;
            
                    for (int y = 0; y < H; y++)
                    {
                        byte* pPxl = imgFlatField.GetDataPtr(y);

                        for (int x = 0; x < W; x++)
                        {
                            float Y = 0.25f * (pPxl[0] + 2 * pPxl[1] + pPxl[2]);
                        
                            // The +0.1 avoids division by zero on black pixels. Gain is
                            // mean/local, so dark regions are brightened.
                            float G = Ymean / (Y+0.1f);

                            gainMap[y * W + x] = Math.Max(_Options.MINIMAGEGAINCORRECTION, Math.Min(G, _Options.MAXIMAGEGAINCORRECTION));
                            
                            pPxl += 3;
                        }

                    }
                }
                else
                {
                    throw new NotImplementedException("Unsupported image datat type for FFC");
                }
            }
            /// Filter the zero order approximation.
            /// Filter it in two orthogonal directions.
            float alpha = _Options.LPF_alpha;
            float mal = 1.0f - alpha;
            // Forward and backward passes of a first-order IIR in each direction cancel the phase
            // shift. Two rounds widen the blur.
            for (int i = 0; i < 2; i++)
            {

                for (int y = 0; y < H; y++)
                {
                    for (int x = 1; x < W; x++)
                    {
                        gainMap[y * W + x] = alpha * gainMap[y * W + x - 1] + mal * gainMap[y * W + x];
                    }
                    for (int x = W - 2; x >= 0; x--)
                    {
                        gainMap[y * W + x] = alpha * gainMap[y * W + x + 1] + mal * gainMap[y * W + x];
                    }

                }
                for (int x = 0; x < W; x++)
                {
                    for (int y = 1; y < H; y++)
                    {
                        gainMap[y * W + x] = alpha * gainMap[(y - 1) * W + x] + mal * gainMap[y * W + x];
                    }
                    for (int y = H - 2; y >= 0; y--)
                    {
                        gainMap[y * W + x] = alpha * gainMap[(y + 1) * W + x] + mal * gainMap[y * W + x];
                    }
                }
            }
   
         

            // Find the minimum of the map.
            // For extra safety, lets not use values from the edges.
            for (int y = 2; y < H-2; y += 2)
            {
                for (int x = 2; x < W-2; x += 2)
                {
                    fMin = System.Math.Min(fMin, gainMap[y * W + x]);
                }
            }
            // Now normalise the gain values.
            float norm = (float)(1.0 / (fMin));
            for (int y = 0; y < H; y++)
            {
                for (int x = 0; x < W; x++)
                {
                    gainMap[y * W + x] *= norm;
                }
            }

            return gainMap;
        }

        /* Apply flat-field-correction on a Bitmap.
         <param name="bmpIn">the Bitmap to correct</param>
         @return true if the correction was successful.
         */
     
        public bool ApplyFlatFieldCorrection(System.Drawing.Bitmap bmpIn)
        {
   
            // Only 24bpp bitmaps are accepted. Any other format throws, after unlocking the
            // bitmap.
            BitmapData bmpData = bmpIn.LockBits(new Rectangle(0, 0, bmpIn.Width, bmpIn.Height),
                ImageLockMode.ReadWrite, bmpIn.PixelFormat);
            bool bRes = false;
            switch (bmpIn.PixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                    bRes = ApplyFlatFieldCorrection(bmpData.Scan0, bmpData.Width, bmpData.Stride, bmpIn.Height, 3);
                   break;
              default:
                    bmpIn.UnlockBits(bmpData);
                    throw new System.ArgumentException("Only 24bit Bitmaps are supported for flat-field correction.");

            }
            bmpIn.UnlockBits(bmpData);
            return (bRes);


        }


        /* apply the flat-field correction on the given byte array
         * using the stored gain map.
         * <param name="W">byte buffer for input image - width in pixels</param>
         * <param name="P">byte buffer for input image - pitch in bytes</param>
         * <param name="H">byte buffer for input image - height in pixels</param>
         * <param name="C">byte buffer for input image - number if colour channels</param>
         * @return true if the correction was applied.
         */
        public unsafe bool ApplyFlatFieldCorrection(
            IntPtr pData, int W,int P,int H,int C)
        {
            // Check if there is a flat field to correct with.
            if (_ImgFlatField == null)
                return false;

            // Any size mismatch with the stored flat field or gain map skips correction and
            // returns false instead of indexing out of range.
            if (!_ImgFlatField.IsSameSize( W,H))
                return false;

            if (_imgGainMap == null)
                return false;

            if (_imgGainMapWidth != W || _imgGainMapHeight != H)
                return false;

            lock (_ImgFlatField)
            {
                if (C == 3)
                {
                    for (int y = 0; y < H; y++)
                    {
                        byte* pPxl = (byte*)pData + y * P;

                        for (int x = 0; x < W; x++)
                        {
                            for (int c = 0; c < 3; c++)
                                pPxl[c] = (byte)(Math.Min(255.0f, pPxl[c] * _imgGainMap[y * W + x]));

                            pPxl += 3;
                        }
                    }
                }
                else
                {
                    throw new NotImplementedException("Unsupported image datat type for FFC");
                }


            }
            return true;
        }


        /*
         * Save the current gain correction settings to a file.
         */
        public bool SaveFlatFieldOptions()
        {
            return SaveFlatFieldOptions(_Options);
        }
        /*
         * Load a new set of gain correction settings from a file.
         */
        public bool LoadFlatFieldOptions()
        {
            return LoadFlatFieldOptions(ref _Options);
        }
        /*
         * Save the given gain correction settings to a file.
         * @return true if the save was successfull.
         */
        public bool SaveFlatFieldOptions(FlatFieldOptions FFOptions)
        {
            try
            {
        
                XmlSerializer xs = new XmlSerializer(typeof(FlatFieldOptions));
                // Options are kept in one shared XML file under CommonApplicationData, so they are
                // the same for every user on the machine.
                string szPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.
                  CommonApplicationData) + "\\Allatec";
                if (!Directory.Exists(szPath))
                {
                    Directory.CreateDirectory(szPath);
                }


                StreamWriter sw = new StreamWriter(szPath  + "\\FlatFieldSettings.xml");         
                xs.Serialize(sw, FFOptions);
                sw.Close();
           
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("A problem occured whilst attempting to save the flat field settings:" + ex.Message);
                    return false;

                }

                return(true);
 
        }

        /*
         * Load the given gain correction settings from a file.
         * @return true if the load was successfull.
         */
        public bool LoadFlatFieldOptions(ref FlatFieldOptions FFOptions)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(FlatFieldOptions));
                string szPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.
                  CommonApplicationData) + "\\Allatec";
                if (!Directory.Exists(szPath))
                {
                    // A missing folder or file, or a bad file, returns false and leaves FFOptions
                    // unchanged.
                    return false;
                }
                using (StreamReader reader = new StreamReader(szPath +"\\FlatFieldSettings.xml"))
                {
                    FlatFieldOptions ffoLoad = (FlatFieldOptions)xs.Deserialize(reader);

                    FFOptions = ffoLoad;
                }
                   
            }
            catch
            {
                return (false);
            }

            return true;
 
        }
    }
}
