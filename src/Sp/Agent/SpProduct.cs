/*
 * Holds the vendor, product name and version strings as compile-time constants.
 */
namespace Sp.Agent
{
    internal static class SpProduct
    {
        public const string Vendor = "Contoso Tools";
        public const string Name = "TOOLS 4 BIM";
        public const string Version = "2023";
    }
}
