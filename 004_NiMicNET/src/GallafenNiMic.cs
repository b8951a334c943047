using System;
using System.Runtime.InteropServices;

namespace NiMicNET
{
    /// <summary>
    /// Each mask selects one device setting in vxMicSetData and vxMicGetData. Every value except
    /// MIC_DATA_MASK_FULL is a single bit, so masks can be combined with bitwise OR.
    /// </summary>
    static public class MIC_DATA_MASKS
    {
        public const UInt64 MIC_DATA_MASK_ZPOSITION             = 0x00000001;     // z-position of objective 0.01µm
        public const UInt64 MIC_DATA_MASK_XPOSITION             = 0x00000002;     // x-position of xy-stage 0.1µm
        public const UInt64 MIC_DATA_MASK_YPOSITION             = 0x00000004;     // y-position of xy-stage 0.1µm
        public const UInt64 MIC_DATA_MASK_ZPIEZOPOSITION        = 0x00000010;     // current z-piezo position 0.01µm
        public const UInt64 MIC_DATA_MASK_NOSEPIECE             = 0x00000020;     // nosepiece position  1..6
        public const UInt64 MIC_DATA_MASK_TURRET1POS            = 0x00000040;     // turret 1 position   1..6   exc. wheel for Reflection, 1..3 exc. wheel for gallafen
        public const UInt64 MIC_DATA_MASK_TURRET1SHUTTER        = 0x00000080;     // shutter for excitation filter (only gallafen)
        public const UInt64 MIC_DATA_MASK_TURRET2POS            = 0x00000100;     // turret 2 position   1..6   bar wheel for Reflection, exc. wheel for gallafen
        public const UInt64 MIC_DATA_MASK_TURRET2SHUTTER        = 0x00000200;     // shutter for excitation filter (only gallafen)
        public const UInt64 MIC_DATA_MASK_CONDENSER             = 0x00000400;     // condenser position (1..3) for reflection and only manual for gallafen
        public const UInt64 MIC_DATA_MASK_FILTERWHEEL_EXC       = 0x00000800;     // filter wheel (excitation side): 1..6 ; not supported for gallafen
        public const UInt64 MIC_DATA_MASK_FILTERWHEEL_BARRIER   = 0x00001000;     // filter wheel (emission side): 1..6 ; not supported for gallafen
        public const UInt64 MIC_DATA_MASK_LIGHTPATH             = 0x00002000;     // light path: 0=binoculars, 1=100%cam, 2=50/50cam, 100=eyepieces only, 101=cam only
        public const UInt64 MIC_DATA_MASK_ANALYZER              = 0x00004000;     // analyzer (reflection only): 0=off, 1,2,3: depending on model
        public const UInt64 MIC_DATA_MASK_SHUTTER_EPI           = 0x00008000;     // epi shutter: 0=closed, 1=open
        public const UInt64 MIC_DATA_MASK_SHUTTER_DIA           = 0x00010000;     // diaillumination shutter: 0=closed, 1=open
        public const UInt64 MIC_DATA_MASK_SHUTTER_AUX           = 0x00020000;     // auxiliary shutter: 0=closed, 1=open
        public const UInt64 MIC_DATA_MASK_DIALAMP_VOLTAGE       = 0x00040000;     // dialamp/condensor lamp voltage
        public const UInt64 MIC_DATA_MASK_DIALAMP_SWITCH        = 0x00080000;     // dialamp/condensor lamp switch
        public const UInt64 MIC_DATA_MASK_DIALAMP_CTRLMODE      = 0x00100000;     // dialamp/condensor lamp control mode TLCTRL_CTRLMODE_MAN or TLCTRL_CTRLMODE_AUTO
        public const UInt64 MIC_DATA_MASK_INTENSILIGHT_POS      = 0x00200000;     // intensilight position: 0=hot, 1=excmirror, 2=emisfilter exc
        public const UInt64 MIC_DATA_MASK_INTENSILIGHT_SHUTTER  = 0x00400000;     // intensilight shutter setting: 0=closed, 1=open
        public const UInt64 MIC_DATA_MASK_PFS_SWITCH            = 0x00800000;     // Perfect Focus System: 0=off, 1=on
        public const UInt64 MIC_DATA_MASK_PFS_OFFSET            = 0x01000000;     // Perfect Focus System focus offset
        public const UInt64 MIC_DATA_MASK_PFS_STATUS            = 0x02000000;     // Perfect Focus System status: 0=aquiring, 1=tracking, 2=errorneous, 3=disabled, 4=out of range, 5=aquiring, 6=searching, 7=warning
        public const UInt64 MIC_DATA_MASK_TIRF_MIRROR           = 0x04000000;     // TIRF mirror position
        public const UInt64 MIC_DATA_MASK_TIRF_ANGLE            = 0x10000000;     // TIRF mirror angle
        public const UInt64 MIC_DATA_MASK_OPTZOOM               = 0x20000000;     // optivar setting; Reflection only
        public const UInt64 MIC_DATA_MASK_DIAFIELDSTOP          = 0x40000000;     // diaillumination field stop setting: manual MARCO 0=closed..80=open; MARCO+RCM 0...13 (0=open)
        public const UInt64 MIC_DATA_MASK_APERTURESTOP          = 0x80000000;     // change condensor, (reflection only); 
        /// <summary>
        /// From here on the bits lie above 32 bits, which is why the masks are UInt64 and not
        /// UInt32.
        /// </summary>
        public const UInt64 MIC_DATA_MASK_NDFILTER              = 0x100000000;    // neutral density filter value (reflection only);  0, 6, 12, 25, 50 
        public const UInt64 MIC_DATA_MASK_ZESCAPE               = 0x200000000;    // z-escape motion, microns to move down before move to new objective position
        public const UInt64 MIC_DATA_MASK_XYESCAPE              = 0x400000000;    // x- and y-escape motion, microms to move down before move to new objective position
        /// <summary>
        /// All 64 bits set, which selects every setting at once.
        /// </summary>
        public const UInt64 MIC_DATA_MASK_FULL                  = 0xFFFFFFFFFFFFFFFF;
    }

    /// <summary>
    /// Static wrapper around one process-wide driver connection. Every Set/Get call first checks
    /// IsOpen, so nothing reaches the driver before Open succeeds or after Close.
    /// </summary>
    static public class GallafenNiMic
    {

        /// <summary>
        /// Values passed to SetFilterShutter and SetLamp. They match the 0=closed, 1=open
        /// convention of the shutter masks.
        /// </summary>
        public const ulong LampStateClosed = 0;
        public const ulong LampStateOpen = 1;

        [DllImport("vxGallafenNiMic.dll", CallingConvention = CallingConvention.StdCall)]
        static extern UInt64 vxMicGetVersionNumber();

        [DllImport("vxGallafenNiMic.dll", CallingConvention = CallingConvention.StdCall)]
        static extern UInt64 vxMicOpen();

        [DllImport("vxGallafenNiMic.dll", CallingConvention = CallingConvention.StdCall)]
        static extern void vxMicClose();

        [DllImport("vxGallafenNiMic.dll", CallingConvention = CallingConvention.StdCall)]
        static extern UInt64 vxMicSetData(UInt64 uiDataUsageMask, UInt64 newValue);

        [DllImport("vxGallafenNiMic.dll", CallingConvention = CallingConvention.StdCall)]
        static extern UInt64 vxMicGetData(UInt64 uiDataUsageMask);

        /// <summary>
        /// Only Open and Close change this, so it shows whether this wrapper opened the connection.
        /// It does not show the state of the hardware.
        /// </summary>
        static public bool IsOpen { get; private set; }

        static public bool Open()
        {
            // A second Open while already connected returns false without touching the driver, so
            // false here does not always mean the microscope is disconnected.
            if (IsOpen)
                return false;
            // Version() doubles as a load probe: it returns -1 when the native DLL cannot be
            // found, so Open fails quietly instead of throwing DllNotFoundException to the caller.
            if (Version() <= 0)
                return false;
            // try to open
            try
            {
                // The driver reports success as 0; any other return leaves IsOpen false.
                if (vxMicOpen() == 0)
                    IsOpen = true;
                else
                    IsOpen = false;
            }
            catch
            {
                IsOpen = false;
            }
            return IsOpen;
        }

        static public void Close()
        {
            // Close always resets IsOpen, even if the connection was never opened, so a later Open
            // can try again.
            if (IsOpen)
                vxMicClose();
            IsOpen = false;
        }

        static public int Version()
        {
            try
            {
                 // The 64-bit driver version is narrowed to int. Only a missing DLL is caught, so
                 // other load failures still reach the caller.
                 return (int)vxMicGetVersionNumber();
            }
            catch(DllNotFoundException)
            {
                return -1;
            }
        }

        static public bool SetObjective(ulong ObjectiveNumber)
        {
            if(!IsOpen)
                return false;
            if(ObjectiveNumber < 0)
                return false;
            // Positions above 6 are refused before the driver is called, which matches the 1..6
            // nosepiece range.
            if(ObjectiveNumber > 6)
                return false;

            if(vxMicSetData(MIC_DATA_MASKS.MIC_DATA_MASK_NOSEPIECE, ObjectiveNumber) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns 0 when not open. Callers cannot tell that apart from a 0 reported by the driver.
        /// </summary>
        static public ulong GetObjective()
        {
            if(!IsOpen)
                return 0;

            return vxMicGetData(MIC_DATA_MASKS.MIC_DATA_MASK_NOSEPIECE);
        }

        /// <summary>
        /// Moves turret 1, which the mask comments describe as the gallafen excitation wheel with
        /// positions 1..3.
        /// </summary>
        static public bool SetFilterWheel(ulong FilterPositionNumber)
        {
            if(!IsOpen)
                return false;
            if(FilterPositionNumber < 0)
                return false;
            // The upper bound here is 6 even though turret 1 on gallafen has positions 1..3.
            if(FilterPositionNumber > 6)
                return false;

            if(vxMicSetData(MIC_DATA_MASKS.MIC_DATA_MASK_TURRET1POS, FilterPositionNumber) != 0)
                return false;

            return true;
        }

        static public ulong GetFilterWheel()
        {
            if(!IsOpen)
                return 0;

            return vxMicGetData(MIC_DATA_MASKS.MIC_DATA_MASK_TURRET1POS);
        }

        /// <summary>
        /// Switches the shutter of turret 1. Only LampStateClosed (0) and LampStateOpen (1) get
        /// through the checks below.
        /// </summary>
        static public bool SetFilterShutter(ulong LampState)
        { 
            if(!IsOpen)
                return false;
            if(LampState < 0)
                return false;
            if(LampState > LampStateOpen)
                return false;

            if(vxMicSetData(MIC_DATA_MASKS.MIC_DATA_MASK_TURRET1SHUTTER, LampState) != 0)
                return false;

            return true;
        }

        static public ulong GetFilterShutter()
        {
            if(!IsOpen)
                return 0;
            
            return vxMicGetData(MIC_DATA_MASKS.MIC_DATA_MASK_TURRET1SHUTTER);
        }

        /// <summary>
        /// Switches the transmitted-light (dia) lamp on or off. Only 0 and 1 are accepted, and lamp
        /// voltage is not changed here.
        /// </summary>
        static public bool SetLamp(ulong LampState)
        { 
            if(!IsOpen)
                return false;
            if(LampState < 0)
                return false;
            if(LampState > LampStateOpen)
                return false;

            if(vxMicSetData(MIC_DATA_MASKS.MIC_DATA_MASK_DIALAMP_SWITCH, LampState) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Returns 0 when not open, which reads the same as a switched-off lamp.
        /// </summary>
        static public ulong GetLamp()
        {
            if(!IsOpen)
                return 0;

            return vxMicGetData(MIC_DATA_MASKS.MIC_DATA_MASK_DIALAMP_SWITCH);
        }
    }

}
