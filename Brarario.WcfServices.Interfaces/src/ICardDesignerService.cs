/*
 * Exposes card template upkeep over WCF: a summary query driven by QueryParam, a full listing,
 * lookup by integer id, create, update and delete. No known types are declared, so CardTemplate
 * and the other payload types must serialize as their declared types.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using WsEvraVik;
using Si.Entities.SiShell;
using Si.Common;
using Si.Entities.Custom;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/EvraVik/CardDesignerService")]
    public interface ICardDesignerService
    {
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetCardDesignerSummaryData(QueryParam pQueryParams);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<CardTemplate> GetAll();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        CardTemplate GetById(int templateId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        CardTemplate Create(CardTemplate template);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        CardTemplate Update(CardTemplate template);

        /// <summary>
        /// Delete reports its outcome as a bool rather than returning the removed template.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool Delete(int templateId);
    }
}
