/*
 * Static helpers test whether a string parses as an int and read the caller's IP address from the
 * OWIN context stored on a Web API request.
 */
namespace Siemens.EvraVik.Infrastructure
{
	using Microsoft.Owin;
	using System.Net.Http;

	public static class ValidationHelper
	{
		public static bool IsNUmeric(string data)
		{
			int num;
			return int.TryParse(data, out num);
		}

		public static string GetIpAddress(HttpRequestMessage request)
		{
			// Stays empty when the request has no OWIN context entry or the entry is null.
			string result = "";
			if (request.Properties.ContainsKey("MS_OwinContext"))
			{
				OwinContext myOwinContext = (OwinContext)request.Properties["MS_OwinContext"];
				if (myOwinContext != null)
				{
					result = myOwinContext.Request.RemoteIpAddress;
				}
			}
			return result;
		}
	}
}
