/*
 * WCF service contract for reading and changing visitor records. Each operation declares ErrorInfo
 * as its typed fault, and the contract carries a custom web-service attribute giving its relative
 * path.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [ServiceKnownType(typeof(ExpectedVisitorInfo))]
    [WebServiceSingleway(RelativePath = "/SiPass/Visitor")]
    public interface IVisitorService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<ExpectedVisitorInfo> GetExpectedVisitors();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<ExpectedVisitorInfo> GetVisitors();

        /// <summary>
        /// Add, update and remove each take a whole visitor record and return nothing, so any
        /// result other than success reaches the caller as an ErrorInfo fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void AddVisitor(ExpectedVisitorInfo visitor);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UpdateVisitor(ExpectedVisitorInfo visitor);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RemoveVisitor(ExpectedVisitorInfo visitor);
    }
}
