/*
 * Reads the license for a camera serial number and caches the outcome in static fields.
 * RefreshLicInfo is the one path that fills the licensed, evaluation and module flags and the
 * company and type strings. The Is and Has accessors only return what the last refresh set, so
 * they report false until RefreshLicInfo has run. GetCameraCode builds the machine code a user
 * sends to get a license, LoadLic copies a license file into the registry, and DeleteLic clears
 * the registry license and its evaluation data. Each method makes its own GallafenLic, so only the
 * static fields carry state between calls.
 */
using System.Windows.Forms;

namespace Capture
{
    static class GallafenLicManager
    {
        //Validation key (to be placed into generated license code)
        public const string GallafenValidationKey = "ACAACAC18kBhit9mgwMAAQAB";

        //Evaluation license code
        public const string GallafenEvaluationKey = "YOUR-EVALUATION-LICENSE-CODE";

        /// <summary>
        /// These flags are shared by all callers. No code here sets a module flag back to false, so
        /// once a refresh has set one it stays true for the life of the process.
        /// </summary>
        static bool m_bLicensed = false;
        static bool m_bEvaluation = false;
        static bool m_bImgComparisonModule = false;
        static bool m_bFluorescenceModule = false;
        static bool m_bAnnotationModule = false;
        static bool m_bTimelapseVideoModule = false;
        static bool m_bBackgroundSubtractionModule = false;
        static bool m_bUserProfileModule = false;
        static bool m_bMicroscopeModule = false;
        static bool m_bSessionModule = false;

        /// <summary>
        /// Display strings overwritten by RefreshLicInfo; they are public, so other code can also
        /// assign them.
        /// </summary>
        public static string m_szCompany = "Unregistered";
        public static string m_szLicType = "Unregistered";

        /// <summary>
        /// Each value is cast to byte and passed to IsFeaturePresentEx as a feature number; values
        /// 1 to 3 are never queried in this class.
        /// </summary>
        enum MyFeatures : int
        {
            Standard = 1,
            Professional = 2,
            Enterprise = 3, 
            ImgComparisonModule = 4,
            FluorescenceModule = 5,
            AnnotationModule = 6,
            TimelapseVideoModule = 7,
            BackgroundSubtractionModule = 8,
            UserSettingsModule = 9,
            MicroscopeModule = 10,
            SessionModule = 11,
        };

        //Gets the License code that is communicated to the user.
        //The user must provide this code to the development lab to request that this machine be licensed.
        public static bool GetCameraCode(ref string Code, string szCamSerialNumber)
        {
            // The validation key and camera serial are set before the machine code is read.
            GallafenLic mygallafen = new GallafenLic();
            mygallafen.ValidationKey = GallafenValidationKey;
            mygallafen.SetCamSerial(szCamSerialNumber);
            // The code goes back through the ref parameter; the method returns true on every path.
            Code = string.Copy(mygallafen.GetLocalMachineCodeAsString());
            return true;
        }

        public static bool RefreshLicInfo(string szCamSerialNumber)
        {
            GallafenLic mygallafen = new GallafenLic();
            mygallafen.ValidationKey = GallafenValidationKey;
            mygallafen.SetCamSerial(szCamSerialNumber);
            // Registry storage is chosen before Load, so Load reads the license kept in the
            // registry.
            mygallafen.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;

            // If license is NOT present
            if (mygallafen.Load() != true)
            {
                // With no stored license, the evaluation code is saved to the registry. Execution
                // then goes on to the status check below, so the status reflects that code and not
                // an empty license.
                EventLogger.LogMsg("License not loaded.", EventLogger.EVENTTYPE.INFO);

                m_szCompany = "Unregistered";
                m_szLicType = "Unregistered";

                mygallafen.LicenseCode = GallafenEvaluationKey;
                mygallafen.Save();

                m_bLicensed = false;
                m_bEvaluation = false;
            }
            // The returned machine code is not used here.
            mygallafen.GetLocalMachineCodeAsString();

            //if License is Valid On this Machine
            if (mygallafen.Status == LogicNP.CryptoLicensing.LicenseStatus.Valid)
            {
                // Only a Valid status counts as licensed; evaluation and full licenses both set
                // m_bLicensed.
                EventLogger.LogMsg("License Registered.", EventLogger.EVENTTYPE.INFO);

                m_bLicensed = true;
                //if License is Evaluation
                if (mygallafen.IsEvaluationLicense() == true)
                {
                    EventLogger.LogMsg("License is Evaluation.", EventLogger.EVENTTYPE.INFO);

                    m_szCompany = "Evaluation";
                    // With CurrentUsageDays 3 and MaxUsageDays 30 this gives "Evaluation Day 3 of
                    // 30".
                    m_szLicType = "Evaluation Day " + mygallafen.CurrentUsageDays.ToString() + " of " + mygallafen.MaxUsageDays.ToString();

                    m_bEvaluation = true;
                }
                else
                {
                    // User data is split on "#" and the "Registered User" entry is read; the as
                    // cast gives null if that entry is not a string.
                    m_szCompany = mygallafen.ParseUserData("#")["Registered User"] as string;
                    m_szLicType = "Full";

                    m_bEvaluation = false;
                }


            }
            else
            {
                // Any status other than Valid ends the method here, so the feature checks below
                // run only for a valid license.
                EventLogger.LogMsg("License Unregistered.", EventLogger.EVENTTYPE.INFO);

                m_szCompany = "Unregistered";
                m_szLicType = "Unlicensed";

                m_bLicensed = false;
                m_bEvaluation = false;

                
                mygallafen.Dispose();
                // Even an unlicensed machine returns true; callers must use IsLicensed to learn
                // the result.
                return true;
            }

            // Each feature is tested on its own; a license can carry any mix of modules.
            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.ImgComparisonModule) == true)
            {
                m_bImgComparisonModule = true;
                EventLogger.LogMsg(string.Format("ImgComparisonModule={0}", m_bImgComparisonModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.FluorescenceModule) == true)
            {
                m_bFluorescenceModule = true;
                EventLogger.LogMsg(string.Format("FluorescenceModule={0}", m_bFluorescenceModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.AnnotationModule) == true)
            {
                m_bAnnotationModule = true;
                EventLogger.LogMsg(string.Format("AnnotationModule={0}", m_bAnnotationModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.TimelapseVideoModule) == true)
            {
                m_bTimelapseVideoModule = true;
                EventLogger.LogMsg(string.Format("TimelapseVideoModule={0}", m_bTimelapseVideoModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.BackgroundSubtractionModule) == true)
            {
                m_bBackgroundSubtractionModule = true;
                EventLogger.LogMsg(string.Format("BackgroundSubtractionModule={0}", m_bBackgroundSubtractionModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.UserSettingsModule) == true)
            {
                // The UserSettingsModule feature sets m_bUserProfileModule, which
                // HasUserSettingsModule returns.
                m_bUserProfileModule = true;
                EventLogger.LogMsg(string.Format("UserSettingsModule={0}", m_bUserProfileModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.MicroscopeModule) == true)
            {
                m_bMicroscopeModule = true;
                EventLogger.LogMsg(string.Format("MicroscopeModule={0}", m_bMicroscopeModule), EventLogger.EVENTTYPE.INFO);
            }

            if (mygallafen.IsFeaturePresentEx((byte)MyFeatures.SessionModule) == true)
            {
                m_bSessionModule = true;
                EventLogger.LogMsg(string.Format("SessionModule={0}", m_bSessionModule), EventLogger.EVENTTYPE.INFO);
            }

            mygallafen.Dispose();
            return true;
        }

        /// <summary>
        /// Loads a license from the given file. On success it saves the license to the registry, so
        /// the next RefreshLicInfo finds it there. Returns false if the file does not load.
        /// </summary>
        public static bool LoadLic(string szFileName)
        {
            GallafenLic mygallafen = new GallafenLic();

            mygallafen.ValidationKey = GallafenValidationKey;

            mygallafen.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;
            mygallafen.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToFile;
            // The file path must be set after ToFile is chosen and before Load.
            mygallafen.FileStoragePath = szFileName;

            if (mygallafen.Load() == true)
            {
              // Switching to registry storage before Save writes the license loaded from the file
              // into the registry.
              mygallafen.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;
              mygallafen.Save();

              // Shows a blocking message box, so this method is for interactive use.
              MessageBox.Show("Success: License opened and Saved to Registry");
            }
            else
            {
                return false;
            }

            mygallafen.Dispose();
            return true;
        }


        /// <summary>
        /// Removes the registry license, resets its evaluation information and status, then saves.
        /// The cached static flags are not changed until RefreshLicInfo runs again.
        /// </summary>
        public static void DeleteLic()
        {
            //Setting up license manager
            GallafenLic mygallafen = new GallafenLic();
            mygallafen.ValidationKey = GallafenValidationKey;
            mygallafen.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry;
            mygallafen.Remove();
            mygallafen.ResetEvaluationInfo();
            mygallafen.ResetStatus();
            mygallafen.Save();
        }

        /// <summary>
        /// The accessors from here down return values cached by the last RefreshLicInfo and do no
        /// license checks of their own.
        /// </summary>
        public static bool IsLicensed()
        {
            return m_bLicensed;
        }
        
        public static bool IsEvaluationLicense()
        {
            return m_bEvaluation;
        }

        public static bool HasImageComparisonModule()
        {
            return m_bImgComparisonModule;
        }
        public static bool HasFluorescenceModule()
        {
            return m_bFluorescenceModule;
        }
        public static bool HasAnnotationModule()
        {
            return m_bAnnotationModule;
        }
        public static bool HasTimelapseVideoModule()
        {
            return m_bTimelapseVideoModule;
        }
        public static bool HasBackgroundSubtractionModule()
        {
            return m_bBackgroundSubtractionModule;
        }
        public static bool HasUserSettingsModule()
        {
            return m_bUserProfileModule;
        }
        public static bool HasMicroscopeModule()
        {
            return m_bMicroscopeModule;
        }
        public static bool HasSessionModule()
        {
            return m_bSessionModule;
        }
    }
}
