using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using System.Collections.Generic;

namespace Siemens.EvraVik.HR.API.Communication.Services
{
    /// <summary>
    /// Base service class open for inheritance which contains svc client
    /// </summary>
    public class BaseService
    {
        internal readonly IClientApiReqestService ClientService;

        /// <summary>
        /// Constructor to intialize the HTTP Client service API reqauest service
        /// </summary>
        /// <param name="apiReqestService">Service object to handle all API calls</param>
        public BaseService(IClientApiReqestService apiReqestService)
        {
            this.ClientService = apiReqestService;
        }

        //Getresource path
        internal virtual string GetresourceUri(string resourceName)
        {
            // The base address and the resource are joined with one slash, so a base ending in "/"
            // gives a double slash.
            return ClientService.BaseAddress + "/" + resourceName;
        }

        // Application common helper method to frame request URI by providing preference for paging. Below method is used by views requiring page to be displayed as default or intiially. 
        internal virtual string AppendStartEndIndex(string requestUrl, int startIndex, int endIndex, string searchString)
        {
            // UriBuilder requires an absolute URI; a relative requestUrl throws
            // UriFormatException.
            UriBuilder builder = new UriBuilder(requestUrl);
            NameValueCollection collection = HttpUtility.ParseQueryString(builder.Query);
            collection["startIndex"] = startIndex.ToString(CultureInfo.InvariantCulture);
            collection["endIndex"] = endIndex.ToString(CultureInfo.InvariantCulture);
            // A null search string removes nothing; ParseQueryString's ToString simply leaves out
            // the null value.
            collection["searchString"] = searchString;
            builder.Query = collection.ToString();
            return builder.ToString();
        }

        ///<summary>
        /// This method set the query parameters
        ///</summary>
        ///<param name="requestUrl"></param>
        ///<param name="startIndex"></param>
        ///<param name="endIndex"></param>
        ///<param name="sortingOrder"></param>
        ///<param name="searchString"></param>
        ///<return></return>
        internal virtual string SetQueryParameter(string requestUrl, int startIndex, int endIndex, string sortingOrder, string searchString)
        {            
            UriBuilder builder = new UriBuilder(requestUrl);
            NameValueCollection collection = HttpUtility.ParseQueryString(builder.Query);
            collection["startIndex"] = startIndex.ToString(CultureInfo.InvariantCulture);
            collection["endIndex"] = endIndex.ToString(CultureInfo.InvariantCulture);
            collection["sortingOrder"] = sortingOrder;
            collection["searchString"] = searchString;
            builder.Query = collection.ToString();
            return builder.ToString();            
        }

        ///<summary>
        /// This method set the query parameters
        ///</summary>
        ///<param name="requestUrl"></param>
        ///<param name="queryParameter"></param>
        ///<param name="value"></param>
        ///<return></return>
        internal virtual string SetQueryParameter(string requestUrl, string queryParameter, string value)
        {            
            UriBuilder builder = new UriBuilder(requestUrl);
            NameValueCollection collection = HttpUtility.ParseQueryString(builder.Query);
            // Setting a key replaces any value already in the query, so repeated calls with the
            // same key never duplicate it.
            collection[queryParameter] = value;
            builder.Query = collection.ToString();
            return builder.ToString();            
        }

        ///<summary>
        /// This method set the query parameters for GetAll Cardholder
        ///</summary>
        ///<param name="dicQryParm"></param>
        ///<return></return>
        internal virtual string SetQueryParameterForGellAllCardholder(IReadOnlyDictionary<string,string> dicQryParm)
        {
            // Every key read here must be present; a missing one throws KeyNotFoundException.
            UriBuilder builder = new UriBuilder(dicQryParm["requestUrl"]);
            NameValueCollection collection = HttpUtility.ParseQueryString(builder.Query);
            collection["startIndex"]            = dicQryParm["startIndex"];
            collection["endIndex"]              = dicQryParm["endIndex"];
            collection["filterExpression"]      = dicQryParm["filterExpression"];
            collection["sortingOrder"]          = dicQryParm["sortingOrder"];
            collection["searchString"]          = dicQryParm["searchString"];
            collection["appId"]                 = dicQryParm["appId"];
            collection["fields"]                = dicQryParm["fields"];
            builder.Query = collection.ToString();
            return builder.ToString();
        }

        ///<summary>
        /// This method set the query parameters for GetAll Cardholder Count
        ///</summary>
        ///<param name="requestUrl"></param>
        ///<param name="searchString"></param>
        ///<param name="filterExpression"></param>
        ///<param name="fields"></param>
        ///<param name="appId"></param>
        ///<return></return>
        internal virtual string SetQueryParameterForGellAllCardholdersCount(string requestUrl, string searchString, string filterExpression, string fields, string appId)
        {
            UriBuilder builder = new UriBuilder(requestUrl);
            NameValueCollection collection = HttpUtility.ParseQueryString(builder.Query);
            collection["searchString"]          = searchString;
            collection["filterExpression"]      = filterExpression;
            collection["appId"]                 = appId;
            collection["fields"]                = fields;
            builder.Query = collection.ToString();
            return builder.ToString();
        }
    }
}
