/*
 * Produces colour images from fluorescence frames by tinting each with the RGB colour chosen by
 * CurrentChannel, then either copying it into a destination or adding it onto a composite buffer
 * owned by the instance. A caller sets CurrentChannel, sizes the composite with Create, and calls
 * Composite once per channel. Blend is false for the first frame, which replaces the composite,
 * and true for later frames, which accumulate onto it. CompositeImage exposes the buffer and
 * ClearImage zeroes it.
 */
using CaptureUserSettings;

using ZENNERIO;

/* This class composites multiple fluorescence images together.
 */
namespace Capture
{
    class FlouroCompositor
    {
        /// <summary>
        /// The same object is handed out by CompositeImage, so holders of it see every later
        /// change.
        /// </summary>
        protected ImgDisp _ImgComposite;

        /* Initialise a new compositor
         */
        public FlouroCompositor()
        {
            _ImgComposite = new ImgDisp();
        }

        /// <summary>
        /// Read at call time by both Colorise and Composite, so it must be set before each frame.
        /// </summary>
        public CaptureUserSettings.FLUOR_CHANNEL CurrentChannel { get; set; }

  
        /* Create or resize the compositor buffers. 
         */
 
        public bool Create(int Width, int Height)
        {
            
            // The composite is always three bytes per pixel, and the method always returns true.
            _ImgComposite.Create(Width,Height ,3);

            return true;
        }

        /* Simply colorise the image according to the current channel.
         * accessing the unsafe image buffer.
         */
        public bool Colorise(CaptureDevice.CBDATA mStruct, bool bMirrorX, bool bMirrorY,ImgDisp ImgDst)
        {
  
            // A channel with no case here leaves ImgDst untouched, yet the method still returns
            // true.
            switch (CurrentChannel)
            {
                case CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255, 255, 255);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.BLUE:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0, 0, 255);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.GREEN:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0, 255, 0);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.RED:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255, 0, 0);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.MAGENTA:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255, 0, 255);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.CYAN:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0, 255, 255);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.YELLOW:
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255, 255, 0);
                    break;

                case CaptureUserSettings.FLUOR_CHANNEL.ORANGE:
                    // Orange uses full red, half-intensity green (127) and no blue.
                    ImgDst.CopyColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255, 127, 0);
                    break;

            }

          
            return true;
        }

        /* Colorise this fluorescence image
         * <param name="mStruct">the CoreInterface image</param>
         * <param name="mirror">Apply mirroring to this image</param>
         * <param name="blend">If blend is false the current image replaces the composite.</param>
         */
        public bool Composite(CaptureDevice.CBDATA mStruct, bool bMirrorX, bool bMirrorY,bool Blend)
        {
            // Display the image.
            if( Blend )
            {
                // As in Colorise, a channel with no case adds nothing, and true is still returned.
                switch (CurrentChannel)
                {
                    case CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY,255,255,255);
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.BLUE:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0,0,255);
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.GREEN:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0,255,0); 
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.RED:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255,0,0); 
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.MAGENTA:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255,0, 255);
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.CYAN:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 0,255, 255);
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.YELLOW:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255,255, 0);
                        break;

                    case CaptureUserSettings.FLUOR_CHANNEL.ORANGE:
                        _ImgComposite.AddColoriseEx(ref mStruct, bMirrorX, bMirrorY, 255,127, 0);
                        break;

                }
            }
            else
            {
                // With Blend false the frame is copied into the composite through Colorise,
                // replacing its contents rather than adding to them.
                return Colorise(mStruct, bMirrorX, bMirrorY, _ImgComposite);
            }

            return true;
        }

        /* Access the composite image
         * Usuful for accessing the image buffer for passing onto other operations.
         */
        public ImgDisp CompositeImage
        {
            get
            {
                return _ImgComposite;
            }
        }

        /* Clear the composited image.
         */
        internal void ClearImage()
        {
            // Zeroing lets the next composite start from black when all of its frames are added
            // with Blend true.
            _ImgComposite.ZeroImage();
        }
    }


}
