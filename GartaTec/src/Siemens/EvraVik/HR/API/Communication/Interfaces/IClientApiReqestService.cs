using System.Collections.Generic;
using System.Net.Http;

namespace Siemens.EvraVik.HR.API.Communication.Interfaces
{
    /// <summary>
    /// Dispatcher Request Service
    /// </summary>
    public interface IClientApiReqestService
    {
        /// <summary>
        /// Base address of the service
        /// </summary>
        string BaseAddress { get; set; }

        /// <summary>
        /// Get web request method to send a get request to the given resource in service
        /// The get content is validated with TResult Type and then returned
        /// Returns HTTPResponse to check if the status of the request is a success or not.
        /// </summary>
        /// <typeparam name="TR">the type of response with which the response should deserialize</typeparam>
        /// <param name="resource">The resource</param>
        /// <param name="suppressDeserialize">Should not deserialize </param>
        /// <returns>deserialized response content</returns>
        TR GetWebRequest<TR>(string resource, bool suppressDeserialize);

        /// <summary>
        /// The post request service with parameter passing
        /// </summary>
        /// <typeparam name="T">T is a generic type for object to post</typeparam>
        /// <param name="resource">Resource to post</param>
        /// <param name="dicReqHeaders">Dictionary of headers for request</param>
        /// <param name="payload">object to post</param>
        /// <returns>Response</returns>
        HttpResponseMessage PostWebRequest<T>(string resource, IReadOnlyDictionary<string, string> dicReqHeaders, T payload);

        /// <summary>
        /// Delete request with id resource and request message
        /// </summary>
        /// <typeparam name="T">T is a generic object type</typeparam>
        /// <param name="resource">resource as a parameter for delete request</param>
        /// <param name="payload">payload contains the object to be deleted</param>
        /// <returns>httpResponse to check the response content</returns>
        HttpResponseMessage DeleteWebRequest<T>(string resource, T payload);

        /// <summary>
        /// Initialize Request service with the given base address and timeout value
        /// </summary>
        /// <param name="baseAddr">Base uri address</param>
        /// <param name="timeout">Timeout value for the service</param>
        /// <param name="headerMediaType">RequestHeaderMediaType in which request should be sent</param>
        void Initialize(string baseAddr, int timeout, string headerMediaType);

        /// <summary>
        /// To post a wcf request method
        /// </summary>
        /// <typeparam name="T"> generic class </typeparam>
        /// <param name="resource">the URI of the request</param>
        /// <param name="payload">object to be posted</param>
        /// <returns>posted object context response</returns>
        HttpResponseMessage PostWebRequest<T>(string resource, T payload);

        /// <summary>
        /// to delete the object
        /// </summary>
        /// <param name="resource">the URI of the request</param>
        /// <returns>deleted object context response</returns>
        HttpResponseMessage DeleteWebRequest(string resource);

        /// <summary>
        /// To Get API request
        /// </summary>
        /// <typeparam name="TR"> generic class with interface only</typeparam>
        /// <param name="resource"> URI of a request</param>
        /// <returns>response object</returns>
        TR GetWebRequest<TR>(string resource);

        /// <summary>
        /// To Get Web Request
        /// </summary>
        /// <param name="resource"> resource URI</param>
        /// <returns>http response object</returns>
        HttpResponseMessage GetWebRequest(string resource);

        /// <summary>
        /// To PUT Request with Get Response
        /// </summary>
        /// <typeparam name="T">generic type for request class</typeparam>
        /// <typeparam name="TR">generic type for response class</typeparam>
        /// <param name="resource">URI</param>
        /// <param name="payload">object to put</param>
        /// <returns>response object for put request</returns>
        TR PutWebRequest<T, TR>(string resource, T payload);

        /// <summary>
        /// To PUT Request without Response
        /// </summary>
        /// <typeparam name="T">generic type for request class</typeparam>
        /// <param name="resource">URI</param>
        /// <param name="payload">object to put</param>
        /// <returns> http response object </returns>
        HttpResponseMessage PutWebRequest<T>(string resource, T payload);
    }
}
