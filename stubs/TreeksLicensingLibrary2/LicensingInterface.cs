// Stand-in for Treek's licensing library (TreeksLicensingLibrary2), which no registry serves.
// It never licenses: the licence is always the demo and every activation key is refused.
namespace TreeksLicensingLibrary2
{
    public class LicensingInterface
    {
        public License MyLicense { get; } = new License();

        public bool ActivateLicense(string licenseKey)
        {
            return false;
        }
    }

    public class License
    {
        public bool IsDemo
        {
            get { return true; }
        }
    }
}
