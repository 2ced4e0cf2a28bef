/*
 * Exposes one shared licensing interface, created once, for the whole program.
 */
using TreeksLicensingLibrary2;

namespace WindowsFormsAppConverter
{
    internal static class TLLIntegration
    {
        public static LicensingInterface LicensingInterface { get; } = new LicensingInterface();
    }
}
