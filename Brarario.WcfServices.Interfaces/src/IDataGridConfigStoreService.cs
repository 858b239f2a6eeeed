/*
 * Declares the WCF contract for storing data grid configurations, with add, update, get, remove,
 * existence and dependency operations, each keyed by a Guid.
 */
using System;
using System.ServiceModel;
using DALBEREN.Data.Interface;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// None of these operations declares a FaultContract, so unlike the other services here, no
    /// typed ErrorInfo fault is part of this contract.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/DataGridConfigStore")]
    public interface IDataGridConfigStoreService
    {
        /// <summary>
        /// Add and Update both take the whole DataGridConfig object, while the other operations
        /// take only its Guid.
        /// </summary>
        [OperationContract]
        void Add(DataGridConfig dataGridConfig);

        [OperationContract]
        void Remove(Guid dataGridConfigId);

        [OperationContract]
        void Update(DataGridConfig dataGridConfig);

        [OperationContract]
        DataGridConfig Get(Guid dataGridConfigId);

        [OperationContract]
        bool Exists(Guid dataGridConfigId);

        /// <summary>
        /// Returns a bool for a single configuration id, just as Exists does.
        /// </summary>
        [OperationContract]
        bool DependencyCheck(Guid dataGridConfigId);
    }
}
