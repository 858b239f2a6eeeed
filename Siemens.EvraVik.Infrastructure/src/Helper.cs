/*
 * Reads per-request values from HTTP headers: user name, language and the Authorization token; a
 * missing header yields an empty string.
 */
using System;
using System.Linq;
using System.Net.Http;

namespace Siemens.EvraVik.Infrastructure
{
    public static class Helper
    {
        public static string GetUserName(HttpRequestMessage request)
        {
            return GetAttributeValue(request, "UserName");
        }

        public static string GetToken(HttpRequestMessage request)
        {
            return ExtractToken(GetAttributeValue(request, "Authorization"));
        }

        public static string GetLanguage(HttpRequestMessage request)
        {
            return GetAttributeValue(request, "language");
        }

        /// <summary>
        /// Keeps the text before the first colon, so "abc:123" becomes "abc"; a value without a
        /// colon, or null, is returned unchanged.
        /// </summary>
        public static string ExtractToken(string token)
        {
            var returnToken = token;
            if (token != null && token.IndexOf(":", StringComparison.Ordinal) != -1)
            {
                var array = token.Split(':');
                returnToken = array[0];
            }
            return returnToken;
        }


        private static string GetAttributeValue(HttpRequestMessage request, string attribute)
        {
            // When a header appears more than once, only its first value is used.
            return request.Headers.Contains(attribute) ? request.Headers.GetValues(attribute).First() : "";
        }
    }
}
