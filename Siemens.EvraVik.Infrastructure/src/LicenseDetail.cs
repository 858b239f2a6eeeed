/*
 * Process-wide license flags; each stays null until some code assigns it.
 */
namespace Siemens.EvraVik.Infrastructure
{
    public static class LicenseDetail
    {
        public static bool? HasHighLevelElevator { get; set; }
        public static bool? HasSiemensCorporateCard { get; set; }
    }
}
