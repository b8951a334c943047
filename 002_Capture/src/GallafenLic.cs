/*
 * A CryptoLicense subclass reports an eight-byte camera serial buffer as the local machine code,
 * and SetCamSerial fills that buffer from a string.
 */
using LogicNP.CryptoLicensing;

namespace Capture
{
    class GallafenLic : CryptoLicense
    {
        public byte[] m_szCamSerial = new byte[8];

        public override byte[] GetLocalMachineCode()
        {
            return this.m_szCamSerial;
        }

        public void SetCamSerial(string szSerial)
        {
            if (szSerial == null)
                return;
            // Longer serials keep only their last eight characters, reversed: "ABCDEFGHIJ" gives
            // J,I,H,G,F,E,D,C. Shorter ones are copied in order, and their remaining bytes keep
            // earlier values.
            if (szSerial.Length > 8)
            {
                int szIndex = szSerial.Length - 1;
                for (int i = 0; i < 8; i++)
                {
                    this.m_szCamSerial[i] = (byte)szSerial[szIndex--];
                }
            }
            else
            {
                for (int i = 0; i < szSerial.Length; i++)
                {
                    this.m_szCamSerial[i] = (byte)szSerial[i];
                }
            }

        }
    }
}
