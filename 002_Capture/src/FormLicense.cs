/*
 * Shows the code computed from the given camera serial plus the licensed company and type, and
 * imports a licence file the user picks. The labels read shared static fields of the licence
 * manager, so after a successful load the info is refreshed for the stored serial before the
 * labels are read again.
 */
using System;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Shows the camera code to send for a licence and the current licence state, and imports a
    /// licence file.
    /// </summary>
    public partial class FormLicense : Form
    {
        private string m_szCamSerial;

        public FormLicense(string camSerial)
        {
            InitializeComponent();
            m_szCamSerial = camSerial;
            string code = "";
            GallafenLicManager.GetCameraCode(ref code, camSerial);
            txtCameraCode.Text = code;
            UpdateLicenseLabels();
        }

        private void UpdateLicenseLabels()
        {
            lblCompany.Text = GallafenLicManager.m_szCompany;
            lblLicType.Text = GallafenLicManager.m_szLicType;
        }

        private void btnOpenLicense_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "License files (*.lic)|*.lic|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!GallafenLicManager.LoadLic(dlg.FileName))
                {
                    MessageBox.Show("No license was loaded from " + dlg.FileName);
                    return;
                }
                // Must run before the label update, or the labels would still show the previous
                // licence.
                GallafenLicManager.RefreshLicInfo(m_szCamSerial);
                UpdateLicenseLabels();
            }
        }
    }
}
