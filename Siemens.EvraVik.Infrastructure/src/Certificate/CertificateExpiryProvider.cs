/*
 * Checks the client certificate named in the WCF clientCredentials section of the application's
 * config file against the current time. GetCertificate reads that file with LINQ to XML, opens the
 * named store read-only and takes the first match. GetCertificateExpiryInfo then compares the
 * certificate's NotAfter with a warning window taken from the DaysBeforeCertificateExpire setting.
 * When no certificate is found, both flags stay false and ExpiryDate stays null.
 */
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Siemens.EvraVik.Infrastructure.Certificate
{
    public class CertificateExpiryProvider : ICertificateExpiryProvider
    {
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification =
            "API method not require exposed as property")]
        public CertificateExpiry GetCertificateExpiryInfo()
        {
            var certificateExpiry = new CertificateExpiry();
            var certificate = GetCertificate();
            if (certificate != null)
            {
                int daysBeforeExpireNotify;
                // A missing or non-numeric setting falls back to 7 days.
                if (!int.TryParse(ConfigurationManager.AppSettings["DaysBeforeCertificateExpire"],
                                  out daysBeforeExpireNotify))
                {
                    daysBeforeExpireNotify = 7;
                }

                var expireDate = certificate.NotAfter;
                // With a window of zero or less, both flags stay false and only ExpiryDate is
                // filled.
                if (daysBeforeExpireNotify > 0)
                {
                    // Example: with a 7-day window and NotAfter at noon on day 30, notifyDate is
                    // noon on day 23; from then until NotAfter, NotifyBeforeExpire is set, and
                    // after NotAfter, Expired is set instead; the two are never set together.
                    var notifyDate = certificate.NotAfter.AddDays(daysBeforeExpireNotify*-1);
                    if (expireDate < DateTime.Now)
                    {
                        certificateExpiry.Expired = true;
                    }
                    else if (notifyDate <= DateTime.Now)
                    {
                        certificateExpiry.NotifyBeforeExpire = true;
                    }
                }

                certificateExpiry.ExpiryDate = expireDate.ToString(CultureInfo.CurrentCulture);
            }

            return certificateExpiry;
        }

        private static X509Certificate2 GetCertificate()
        {
            // Reads the app domain's config file as raw XML, because the certificate settings are
            // read by XPath, not through ConfigurationManager.
            var configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var path =
                "./configuration/system.serviceModel/behaviors/endpointBehaviors/behavior/clientCredentials/clientCertificate";
            X509Certificate2 result = null;
            var doc = XDocument.Load(configFile, LoadOptions.PreserveWhitespace);
            // Only the first matching clientCertificate element is used; if none exists, xe is
            // null and no certificate is looked up.
            var xe = doc.XPathSelectElement(path);

            StoreLocation storeLocation;
            StoreName storeName;
            X509FindType findType;

            // Enum names are matched ignoring case; if any of the three is missing or fails to
            // parse, or findValue is missing, no store is opened and null is returned.
            if (Enum.TryParse(xe?.Attribute("storeLocation")?.Value, true, out storeLocation)
                && Enum.TryParse(xe.Attribute("storeName")?.Value, true, out storeName)
                && Enum.TryParse(xe.Attribute("x509FindType")?.Value, true, out findType)
                && xe.Attribute("findValue") != null)
            {
                var store = new X509Store(storeName, storeLocation);
                var findValue = xe.Attribute("findValue").Value;

                store.Open(OpenFlags.ReadOnly);
                // With validOnly false, certificates that fail validation are still returned, so
                // an expired certificate is still found and reported as Expired.
                result = store.Certificates.Find(findType, findValue, false).OfType<X509Certificate2>().FirstOrDefault();
                store.Close();
            }

            return result;
        }
    }
}
