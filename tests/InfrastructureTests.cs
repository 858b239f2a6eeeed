/*
 * Tests certificate expiry, the request-header helpers and the Unity-based instance factory.
 * MakeCertificate runs the openssl command line to make a self-signed certificate valid for a
 * given number of days. CheckWith places that certificate in the current user's personal store
 * only while the expiry provider runs, so each check sees one certificate or none. The helper
 * tests build an HttpRequestMessage with headers and an OWIN context by hand. The factory tests
 * load a container from configuration or from one they pass in, and unload it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Owin;
using Siemens.EvraVik.Infrastructure;
using Siemens.EvraVik.Infrastructure.Certificate;
using Siemens.EvraVik.Infrastructure.Factory;
using Unity;
using Xunit;

namespace Tests
{
    // Certificate expiry, request helpers and the Unity factory of the Infrastructure library.
    public class InfrastructureTests
    {
        // A self-signed certificate for the subject tests/App.config names as the client certificate.
        private static X509Certificate2 MakeCertificate(int days)
        {
            // The DER certificate goes to a temp file; the private key is written to /dev/null, so
            // only the public certificate is kept.
            var file = Path.GetTempFileName();
            var openssl = Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes -keyout /dev/null " +
                $"-subj /CN=InfrastructureTestsClient -days {days} -outform DER -out {file}") { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to the end before waiting, so openssl cannot block writing to
            // a full pipe.
            openssl.StandardError.ReadToEnd();
            openssl.WaitForExit();
            var certificate = new X509Certificate2(File.ReadAllBytes(file));
            File.Delete(file);
            return certificate;
        }

        // Puts the certificate (if any) in Mono's CurrentUser/My store for the check only.
        private static CertificateExpiry CheckWith(X509Certificate2 certificate)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            // A null certificate leaves the store unchanged, so the provider finds no certificate
            // for that subject.
            if (certificate != null) store.Add(certificate);
            try { return new CertificateExpiryProvider().GetCertificateExpiryInfo(); }
            finally
            {
                // Removing in finally keeps test certificates out of the store even if the
                // provider throws, so later checks only see their own.
                if (certificate != null) store.Remove(certificate);
                store.Close();
            }
        }

        [Fact]
        public void CertificateExpiringWithinTheNotifyDaysIsReported()
        {
            // Three days left falls inside the notify window without being expired; the thirty
            // days in the next test fall outside it.
            var certificate = MakeCertificate(3);
            var expiry = CheckWith(certificate);
            Assert.True(expiry.NotifyBeforeExpire);
            Assert.False(expiry.Expired);
            // The expiry date is the certificate's NotAfter formatted with the current culture.
            Assert.Equal(certificate.NotAfter.ToString(CultureInfo.CurrentCulture), expiry.ExpiryDate);
        }

        [Fact]
        public void CertificateFarFromExpiryOrMissingSetsNoFlag()
        {
            var expiry = CheckWith(MakeCertificate(30));
            Assert.False(expiry.NotifyBeforeExpire || expiry.Expired);
            Assert.NotNull(expiry.ExpiryDate);
            expiry = CheckWith(null);
            Assert.False(expiry.NotifyBeforeExpire || expiry.Expired);
            // With no certificate the date is null, not an empty string.
            Assert.Null(expiry.ExpiryDate);
        }

        [Fact]
        public void HelpersReadHeadersAndTheOwinRemoteAddress()
        {
            var request = new HttpRequestMessage();
            request.Headers.Add("UserName", "ann");
            // TryAddWithoutValidation lets the colon-separated value through unchecked; GetToken
            // returns the part before the colon.
            request.Headers.TryAddWithoutValidation("Authorization", "abc:xyz");
            request.Headers.Add("language", "de");
            // ValidationHelper reads the address from the OWIN context stored under
            // MS_OwinContext, from its server.RemoteIpAddress entry.
            request.Properties["MS_OwinContext"] = new OwinContext(new Dictionary<string, object> { { "server.RemoteIpAddress", "127.0.0.1" } });

            Assert.Equal("ann", Helper.GetUserName(request));
            Assert.Equal("abc", Helper.GetToken(request));
            Assert.Equal("de", Helper.GetLanguage(request));
            Assert.Equal("127.0.0.1", ValidationHelper.GetIpAddress(request));
            Assert.True(ValidationHelper.IsNUmeric("42"));
        }

        [Fact]
        public void MissingHeadersOwinContextOrColonGiveEmptyOrUnchangedValues()
        {
            var request = new HttpRequestMessage();
            Assert.Equal("", Helper.GetUserName(request));
            Assert.Equal("", Helper.GetToken(request));
            Assert.Equal("", ValidationHelper.GetIpAddress(request));
            // A value without a colon comes back whole, and null stays null.
            Assert.Equal("abc", Helper.ExtractToken("abc"));
            Assert.Null(Helper.ExtractToken(null));
            Assert.False(ValidationHelper.IsNUmeric("12.5"));
            // All digits is not enough: 3000000000 still fails, as does a decimal.
            Assert.False(ValidationHelper.IsNUmeric("3000000000"));
        }

        [Fact]
        public void InstanceFactoryResolvesTheMappingOfTheUnitySection()
        {
            // With no argument, Load reads the unity section of the test configuration and reports
            // success.
            Assert.True(InstanceFactory.Load());
            Assert.IsType<CertificateExpiryProvider>(InstanceFactory.ContainerResolve<ICertificateExpiryProvider>());
            InstanceFactory.Unload();
        }

        [Fact]
        public void InstanceFactoryUsesAGivenContainerUntilUnloaded()
        {
            var container = new UnityContainer();
            container.RegisterType<ICertificateExpiryProvider, CertificateExpiryProvider>("named");
            InstanceFactory.Load(container);

            Assert.IsType<CertificateExpiryProvider>(InstanceFactory.ContainerResolve<ICertificateExpiryProvider>("named"));
            // Only the named registration exists, so resolving under the default name fails.
            Assert.Throws<ResolutionFailedException>(() => InstanceFactory.ContainerResolve<ICertificateExpiryProvider>());
            InstanceFactory.Unload();
            // After Unload the container is gone, and resolving throws ArgumentNullException
            // instead of falling back to the configured mapping.
            Assert.Throws<ArgumentNullException>(() => InstanceFactory.ContainerResolve<ICertificateExpiryProvider>("named"));
        }
    }
}
