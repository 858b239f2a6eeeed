using System.ServiceModel;
using EntityModelFoundation;
using SiPass.Common;
using SiPass.Common.Interfaces;
using SiPass.Common.Permission;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;
using Si.Entities;
using Si.Entities.Legacy; // For KnownTypes
using System;
using SiPass.Common.Authorization;
using SiPass.Types;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Description : This interface provides functions to Authorize an operator for performing various actions. 
    /// </summary>
    #region Service Contract
    [WebServiceSingleway(RelativePath = "/SiPass/Authorization")]
    [ServiceContract]
    #endregion
    #region ServiceKnownTypes
    [ServiceKnownType(typeof(PermissionGroupListImpl))]
    [ServiceKnownType(typeof(PermissionGroup))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(ViewPermission))]
    [ServiceKnownType(typeof(CreatePermission))]
    [ServiceKnownType(typeof(UpdatePermission))]
    [ServiceKnownType(typeof(DeletePermission))]
    [ServiceKnownType(typeof(PermissionCheckResultList))]
    [ServiceKnownType(typeof(PermissionCheckResult))]
    [ServiceKnownType(typeof(PermissionCheckList))]
    [ServiceKnownType(typeof(PermissionCheck))]
    [ServiceKnownType(typeof(OperatorPermissionGroup))]

    [ServiceKnownType(typeof(SiLegacyUnitPersistentId))]
    [ServiceKnownType(typeof(SiLegacyOperatorGroupPersistentId))]
    [ServiceKnownType(typeof(SiEntityPersistentId))]
    [ServiceKnownType(typeof(SiLegacyDevicePersistentId))]
    [ServiceKnownType(typeof(SiLegacyFLNPersistentId))]
    [ServiceKnownType(typeof(SiEntityGuidPersistentId))]
    [ServiceKnownType(typeof(SiLegacyPointPersistentId))]
    [ServiceKnownType(typeof(SiLegacyObjectPersistentId))]
    [ServiceKnownType(typeof(SiLegacyTimeSchedulePersistentId))]
    [ServiceKnownType(typeof(SiPassLegacyPointPersistentId))]
    [ServiceKnownType(typeof(SiHostAuthorizationPersistentId))]
    [ServiceKnownType(typeof(SiLegacyDevicePersistentId))]
    [ServiceKnownType(typeof(SiLegacyObjectGroupPersistentId))]
    [ServiceKnownType(typeof(SiLegacyWorkGroupPersistentId))]
    [ServiceKnownType(typeof(SiLegacyVenuePersistentId))]
    #endregion
    public interface IAuthorizationService
    {
        #region Service Operations
        #region Here are the main calls ...


        /// <summary>
        /// This function checks if given permission group (which is part of operator) is authorized for action that user wants to perform.
        /// </summary>
        /// <param name="pPermissionGroups">An IPermissionGroupList instance, which contains series of PermissionGroup for different actions.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IPermissionCheckResultList IsAuthorized(IPermissionGroupList pPermissionGroups);
        
        /// <summary>
        /// This function checks if given entity is authorized for the action that user wants to perform.
        /// </summary>
        /// <param name="pPersistentId">Object of any class derived from EntityPersistentId</param>
        /// <param name="pPermission">Object which describes the action to be performed.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsEntityAuthorizedForPermission(IEntityPersistentId pPersistentId, IPermission pPermission);
        
        /// <summary>
        /// This function check the privilege of current user for given Entity.
        /// </summary>
        /// <param name="pPermissionGroup">Can be of either Create, Update, Delete or View permission.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        IPermissionCheckList IsEntityAuthorized(IPermissionGroup pPermissionGroup);
        
        /// <summary>
        /// This function will check whether operator can be authorized with the given permissions or not.
        /// </summary>
        /// <param name="pOperatorPermissionGroups">This can be of multiple permission group (View, Create, Update, Delete) for different entities.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Authorize(IOperatorPermissionGroupList pOperatorPermissionGroups);
        
        /// <summary>
        /// This function will check whether operator can be authorized with the given entity permission or not.
        /// </summary>
        /// <param name="pOperatorPermissionGroup">This can be of Create, Update or Delete for a particular entity.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void AuthorizeEntity(IOperatorPermissionGroup pOperatorPermissionGroup);

        /// <summary>
        /// This function remove the authorization of privilege of given entity.
        /// </summary>
        /// <param name="pOperatorPermissionGroups">This describes the Entity and Privilege (View, Create, Update, delete) to be unauthorized.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Unauthorize(IOperatorPermissionGroupList pOperatorPermissionGroups);

        /// <summary>
        /// This function remove the authorization of privilege of given entity.
        /// </summary>
        /// <param name="pOperatorPermissionGroup">This describes the Entity and Privilege (Create, Update, delete) to be unauthorized.
        /// View will not be Unauthorized.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void UnauthorizeEntity(IOperatorPermissionGroup pOperatorPermissionGroup);
        #endregion
        #endregion
    }
}
