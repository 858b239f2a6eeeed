#define CODE_ANALYSIS

namespace Siemens.EvraVik.Infrastructure.Certificate
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Provides information about certificate expiry.
	/// </summary>
	public interface ICertificateExpiryProvider
	{
		/// <summary>
		/// Gets the certificate info
		/// </summary>
		/// <returns>return certificate info</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		CertificateExpiry GetCertificateExpiryInfo();
	}
}
