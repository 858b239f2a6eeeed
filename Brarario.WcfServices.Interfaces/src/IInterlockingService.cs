/*
 * Declares a request/reply WCF contract for interlocking sets. It reads all sets, the sets tied to
 * one device, and the doors, alarm class names and unit names they can use, and it inserts,
 * updates and deletes sets. Every operation declares two typed faults, ErrorInfo and
 * DependencyException, so callers can tell these failure kinds apart.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using WsSiPass;

using InterlockingInterface;

using SiPass.Entities;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [Attributes.WebServiceSingleway(RelativePath = "/SiPass/Interlocking")]
    public interface IInterlockingService
    {
        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        InterlockingSetCollection GetInterlockingSets();

        /// <summary>
        /// Each set is paired with a Boolean. Over the wire the dictionary travels as key/value
        /// pairs, so the client receives new InterlockingSet instances as keys.
        /// </summary>
        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        Dictionary<InterlockingSet, Boolean> GetInterlockingSetsForDeviceID(int nDeviceID);

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        DoorCollection GetAvailableDoors();

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        InterlockingAlarmClassNameCollection GetInterlockingAlarmClassNames();

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        UnitNameCollection GetAllUnitNames();

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        UnitNameCollection GetAvailableUnitNames();

        /// <summary>
        /// Insert returns an int, while Update and Delete return nothing.
        /// </summary>
        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        int Insert(InterlockingSet pInterlockingSet);

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        void Update(InterlockingSet pInterlockingSet);

        [OperationContract, FaultContract(typeof(ErrorInfo)), FaultContract(typeof(DependencyException))]
        void Delete(InterlockingSet pInterlockingSet);
    }
}
