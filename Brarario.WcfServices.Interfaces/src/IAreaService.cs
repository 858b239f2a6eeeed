using System.Collections.Generic;
using System.ServiceModel;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;


namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// This interface provides functions to get Area related information. 
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/Area")]
    [ServiceContract]
    #endregion

    #region ServiceKnownType
    [ServiceKnownType(typeof(AreaObject))]
    #endregion

    public interface IAreaService
    {
        #region Service Operations
        ///Description : This function provides the list of Areas.
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        List<Si.Common.IAreaObject> FetchAreaObjects();
        #endregion
    }
    
}
