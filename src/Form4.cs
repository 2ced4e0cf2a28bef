/*
 * Shows the product version and the license state, treating a missing licensing interface or
 * missing license the same as a demo.
 */
using System.Windows.Forms;

namespace WindowsFormsAppConverter
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            this.InitializeComponent();

            bool isDemo = TLLIntegration.LicensingInterface?.MyLicense == null || TLLIntegration.LicensingInterface.MyLicense.IsDemo;
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblLicense.Text = isDemo ? "Demo version" : "Licensed version";
        }
    }
}
