/*
 * Holds a certificate check result: expired and notify flags plus the formatted expiry date.
 */
namespace Siemens.EvraVik.Infrastructure.Certificate
{
    public class CertificateExpiry
    {
        public bool Expired { get; set; }

        public bool NotifyBeforeExpire { get; set; }

        public string ExpiryDate { get; set; }
    }
}
