/*
 * Lets the user enter a license key and activate it; the form closes only after activation
 * succeeds and stays open after either warning.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsAppConverter
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            this.InitializeComponent();
            btnActivate.Click += BtnActivate_Click;
        }

        private void BtnActivate_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are trimmed first, so a key of only spaces counts as empty and
            // triggers the warning.
            string licenseKey = txtLicenseKey.Text.Trim();
            if (licenseKey.Length == 0)
            {
                MessageBox.Show("Please enter a license key.", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!TLLIntegration.LicensingInterface.ActivateLicense(licenseKey))
            {
                MessageBox.Show("The license key was not accepted.", "Activate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Close();
        }
    }
}
