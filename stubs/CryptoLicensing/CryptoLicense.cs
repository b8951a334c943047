// Stand-in for the LogicNP CryptoLicensing library (licence service, not rebuilt).
// It always refuses: no licence ever loads, Status is never Valid and no feature is present.
using System;
using System.Collections;

namespace LogicNP.CryptoLicensing
{
    public enum LicenseStorageMode { ToRegistry, ToFile }

    public enum LicenseStatus { Valid, NotValidated, Invalid }

    public class CryptoLicense : IDisposable
    {
        public string ValidationKey { get; set; }
        public LicenseStorageMode StorageMode { get; set; }
        public string FileStoragePath { get; set; }
        public string LicenseCode { get; set; }
        public LicenseStatus Status { get { return LicenseStatus.NotValidated; } }
        public int CurrentUsageDays { get { return 0; } }
        public int MaxUsageDays { get { return 0; } }

        /// <summary>
        /// The bytes that identify this machine; subclasses supply their own.
        /// </summary>
        public virtual byte[] GetLocalMachineCode()
        {
            return new byte[0];
        }

        /// <summary>
        /// The code the user sends to obtain a licence: the machine code in Base64.
        /// </summary>
        public string GetLocalMachineCodeAsString()
        {
            return Convert.ToBase64String(GetLocalMachineCode() ?? new byte[0]);
        }

        public bool Load() { return false; }
        public void Save() { }
        public void Remove() { }
        public void ResetEvaluationInfo() { }
        public void ResetStatus() { }
        public bool IsEvaluationLicense() { return false; }
        public bool IsFeaturePresentEx(int feature) { return false; }
        public Hashtable ParseUserData(string separator) { return new Hashtable(); }
        public void Dispose() { }
    }
}
