/*
 * Declares the WCF contract clients query for the caller's rights. It covers view, update and
 * create checks on system functions and cardholder fields, privilege levels for points, devices,
 * units and point groups, and licence and validity data. Every operation declares an ErrorInfo
 * fault contract, so server failures reach the client as typed faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Si.Common;
using Si.Common.Permissions;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;


namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/Permission")]
    public interface IPermissionService
    {        
        /// <summary>
        /// The view, update and create checks are separate calls, so a client that needs all three
        /// rights for one function makes three round trips.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsViewable(SystemFunctionIds pId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsUpdatable(SystemFunctionIds pId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsCreatable(SystemFunctionIds pId);        
        
        /// <summary>
        /// Cardholder field checks mirror the system-function ones but are keyed by
        /// CardholderFields.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsCardholderFieldViewable(CardholderFields pFieldId);
       
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsCardholderFieldUpdatable(CardholderFields pFieldId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsCardholderFieldCreatable(CardholderFields pFieldId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean IsImagingPageViewable();
        
        /// <summary>
        /// Returns the ids of the DALBEREN nodes the caller may see.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IList<Guid> GetDALBERENNodeIds();
        
        /// <summary>
        /// Returns no value; WCF sends the three out parameters back in the reply, so the caller
        /// gets site, facility and module in one call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void GetValidityInfo(out Int32 site, out Int32 facility, out UInt32 module);
        
        /// <summary>
        /// Point, device, unit and point-group permissions each take a plain Int32 id and answer
        /// with a PrivilegeLevel.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        PrivilegeLevel GetPointPermission(Int32 pointId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        PrivilegeLevel GetDevicePermission(Int32 deviceId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        PrivilegeLevel GetUnitPermission(Int32 unitId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        PrivilegeLevel GetPointGroupPermission(Int32 pointGroupId);
        
        /// <summary>
        /// The IEnumerable&lt;string&gt; result is serialized as a collection, so the client
        /// receives the names already gathered, not a lazy sequence.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<string> GetApbAreasByPoint(Int32 pointId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<string> GetCountersByPoint(Int32 pointId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IEnumerable<string> GetTimersByPoint(Int32 pointId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Boolean HasLicense(Int32 pOptionalModule);
        
        /// <summary>
        /// Void but not IsOneWay, so the caller blocks until the server replies and can see an
        /// ErrorInfo fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void OnImageVerificationCompleted(Int32 cmd, Int32 pointId);
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        LicenseInfo GetLicenseDetail();
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Int64 GetAllowedUnitType();
        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        AuditTrailDisplayPrivileges GetAuditTrailDisplayPrivilegesMask();
    }
}
