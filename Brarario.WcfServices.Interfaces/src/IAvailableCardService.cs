using System.Collections.Generic;
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This interface provides service functions to get available card services. 
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/AvailableCards")]
    [ServiceContract]
    #endregion
    public interface IAvailableCardService
    {
        #region Service Operations

        /// <summary>
        ///  Description : This function provides the list of available card numbers.
        /// </summary>
        [OperationContract]
        IList<string> GetAvailableCardNos();

        #endregion
    }
}
