/*
 * Declares the duplex WCF contract for reporting. Each one-way call carries a requestId Guid, and
 * results come back through IReportingCallback. The client needs that id to match each callback to
 * its request, because several reports can be in progress at once. Calls fetch stored reports,
 * reports sent in serialized form, pages, time attendance results and per-entity listings.
 */
using System;
using System.ServiceModel;
using EntityModelFoundation;
using DALBEREN.Data.Interface;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Field and TimeStamp are known types so that report data can carry them polymorphically.
    /// </summary>
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(Field))]
    [ServiceKnownType(typeof(EntityModelFoundation.TimeStamp))]
    [ServiceContract(CallbackContract = typeof(IReportingCallback))]
    [WebServiceDuplex(RelativePath = "/SiPass/Duplex/Reporting")]
    public interface IDuplexReportingService
    {
        /// <summary>
        /// Picks a stored report by pReportId, while the overload below sends the report itself as
        /// bytes.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AsyncGetData(Guid requestId, Guid pReportId);

        /// <summary>
        /// WCF needs a unique name for each operation, so this overload is exposed as
        /// AsyncGetDataFullArgs. Renaming it changes the wire contract that clients call.
        /// </summary>
        [OperationContract(IsOneWay = true, Name = "AsyncGetDataFullArgs")]
        void AsyncGetData(Guid requestId, byte[] reportBinary, DateTime[] dateRange, SortKey[] sortKeys, int startRow, int pageSize);

        /// <summary>
        /// It has the same parameters as AsyncGetDataFullArgs, but it is a separate operation under
        /// its own name.
        /// </summary>
        [OperationContract(IsOneWay = true, Name = "AsyncGetDataForEmbedReport")]
        void AsyncGetDataEmbedReport(Guid requestId, byte[] reportBinary, DateTime[] dateRange, SortKey[] sortKeys, int startRow, int pageSize);

        /// <summary>
        /// Asks for one page of a serialized report by page number and page size, unlike
        /// AsyncGetDataFullArgs, which takes a start row.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AsyncGetPage(Guid requestId, byte[] reportBinary, int pageNumber, int pageSize);

        /// <summary>
        /// Takes a TimeAttendenceConfig in place of a serialized report.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetCalcReport(Guid requestId, TimeAttendenceConfig pConfigItem);

        [OperationContract(IsOneWay = true)]
        void FetchUnitsReport(Guid requestId);

        [OperationContract(IsOneWay = true)]
        void FetchInputPointsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchOutputPointsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchAccessPointsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchApbAreasReport(Guid requestId);

        /// <summary>
        /// The listing is scoped by an APB area point id, not by a unit id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void FetchApbAreaWorkgroupsReport(Guid requestId, int pApbAreaPtId);

        [OperationContract(IsOneWay = true)]
        void FetchIntrusionAreasReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchDoorInterlockingsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchFloorsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchVirtualFlagsReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchVirtualCountersReport(Guid requestId, int pUnitId);

        [OperationContract(IsOneWay = true)]
        void FetchVirtualTimersReport(Guid requestId, int pUnitId);

        /// <summary>
        /// The cardholder, credential, profile, workgroup and venue listings take only a requestId,
        /// so they have no unit scope.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void FetchValidCardholdersReport(Guid requestId);

        [OperationContract(IsOneWay = true)]
        void FetchCredentialsReport(Guid requestId);

        [OperationContract(IsOneWay = true)]
        void FetchCredentialProfilesReport(Guid requestId);

        [OperationContract(IsOneWay = true)]
        void FetchWorkgroupsReport(Guid requestId);

        [OperationContract(IsOneWay = true)]
        void FetchVenuesReport(Guid requestId);
    }
}
