/*
 * Declares a WCF service contract, reached at the relative path "/SiPass/AreaServer", for reading
 * and saving areas, clusters, Accs, workgroups and cardholders, and for registering observers.
 * Every operation declares ErrorInfo as its fault type, so a client sees server-side failures as
 * FaultException<ErrorInfo> rather than as other exceptions. Most reads return untyped DataTable
 * or ArrayList results, so their rows and columns are set only by the implementing service.
 * NameIndexObject is registered as a known type so that instances of it can be deserialized inside
 * these loosely typed results.
 */
using System.Collections;
using System.Data;
using System.ServiceModel;
using Brarario.WcfServices.Interfaces.Attributes;
using Siemens.EvraVik.AreaInterface;
using Siemens.EvraVik.LegacyInterface;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This interface provides functions to manage areas, clusters and their points.
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/AreaServer")]
    [ServiceContract]
    [ServiceKnownType(typeof(NameIndexObject))]
    public interface IAreaServerService
    {
        #region Observer
        /// <summary>
        /// The contract declares no callback channel, so the observer argument is serialized and
        /// sent like any other parameter rather than being called back over the connection.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Attach(IObserver observer);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Detach(IObserver observer);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool Notify(BussNotifyObject obj);
        #endregion Observer


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetAreaList();


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ArrayList GetAreaAlarmClassList();


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AreaDetails GetAreaDetails(int iPtId);


        /// <summary>
        /// Takes the area details together with two tables, one for its points and one for its
        /// workgroups, so the area and both of its memberships are saved in a single call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveArea(AreaDetails details, DataTable dtAreaPoints, DataTable dtAreaWorkgroups);


        /// <summary>
        /// Gathers every filter for the point search into one call: the point type, the area, a
        /// mode, the controller type, iBussId and the cluster.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAvailablePoints(
            AreaPointType nType,
            int iPtId,
            int iMode,
            short iControllerType,
            int iBussId,
            int iClusterId
            );


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSelectedPoints(int iPtId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsPointUsedByOtherAreas(int iItemId, int iPtId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAreaCardholders(short iController, int iPtId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetSubAreaParentName(int iPtId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckPointBeingUsed(int iPtId, short nType);


        /// <summary>
        /// Takes a controller type, so the next free area number is looked up separately for each
        /// controller type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        short GetNextAvailableAreaNo(short nControllerType);


        /// <summary>
        /// Resets the count for one area within one cluster; ResetAllCardholderCount below takes no
        /// arguments and applies to all of them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ResetCardholderCount(int iPtId, int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ResetAllCardholderCount();


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void ForgiveAll();


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckNameDuplicate(string sName, int iPtId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsAreaUsedInTimeAndAttendanceInterface(short nPtNo);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetClusters();


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetTopAreas(int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetNestedAreas(int iAreaId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAvailableAccs(int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSelectedAccs(int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetPointsUsedInCluster(int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAccPoints(int iUnitId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckClusterNameDuplicate(string sName, int iClusterId);


        /// <summary>
        /// Like SaveArea, it sends the cluster details and its selected Accs as a table in one call
        /// and returns an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        int SaveCluster(ClusterDetails clusterDetails, DataTable selectedAccs);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAvailableWorkgroups(int iAreaId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetSelectedWorkgroups(int iAreaId);

        /// <summary>
        /// Takes only a cluster id and answers with a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool CheckClusterEmpty(int iClusterId);


        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetOwnerClusters(int iUnitId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        DataTable GetAreasForPoint(int iPointId);
    }
}
