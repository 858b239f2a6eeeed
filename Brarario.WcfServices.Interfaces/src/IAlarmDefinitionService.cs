/*
 * WCF contract that fetches alarm definitions either by an integer type code or by a
 * SiLegacyAlarmDefinitionType, exposed through WebServiceSingleway under /EvraVik/AlarmDefinition.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Brarario.ClientServices.Interfaces;
using Brarario.Entities;
using Brarario.Entities.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using Brarario.Entities.Legacy;
using WsEvraVik;

namespace Brarario.WcfServices.Interfaces {
    /// <summary>
    /// Results are lists of IAlarmDefinition, so the concrete AlarmDefinition and its enumerator
    /// types are registered for the serializer.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SiLegacyRevision))]
    [ServiceKnownType(typeof(SiLegacyAlarmDefinitionPersistentId))]
    [ServiceKnownType(typeof(IEnumerator<AlarmDefinitionEnumerator>))]
    [ServiceKnownType(typeof(AlarmDefinitionEnumerator))]
    [ServiceKnownType(typeof(AlarmDefinition))]
    [WebServiceSingleway(RelativePath = "/EvraVik/AlarmDefinition")]
    public interface IAlarmDefinitionService {

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<IAlarmDefinition> FetchAlarmDefinitions(int pType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<IAlarmDefinition> FetchAlarmDefinitionList(SiLegacyAlarmDefinitionType pType);

    }
}
