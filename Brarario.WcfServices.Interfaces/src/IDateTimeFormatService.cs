/*
 * Declares the WCF contract for reading date and time format data, which reports server errors as
 * ErrorInfo faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Entities.SiShell;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/DateTimeFormatService")]
    public interface IDateTimeFormatService
    {
        /// <summary>
        /// The result maps each string key to a list of strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Dictionary<string, List<string>> RetrieveSimpleListDateTimeColumns();

        /// <summary>
        /// Returns DateTimeFormat entities as a sequence, not a keyed lookup.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<DateTimeFormat> FetchLanguageCodeFromDb();
    }
}
