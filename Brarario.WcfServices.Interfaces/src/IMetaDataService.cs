using System.Collections.Generic;
using System.ServiceModel;
using Si.ClientServices.Interfaces;
using Si.Common;
using WsSiPass;
using Si.Entities.Summary;
using SiPass.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using EntityModelFoundation;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// IMetaDataService Interface
    /// </summary>
    [WebServiceSingleway(RelativePath = "/SiPass/MetaData"),
     ServiceKnownType(typeof(EmployeeFields)),
     ServiceKnownType(typeof(EmployeeField)),
     ServiceKnownType(typeof(EmployeeField.FieldType)),
     ServiceKnownType(typeof(LookupTableSetType)),
     ServiceKnownType(typeof(UniversalPersistentId)),
     ServiceKnownType(typeof(UniversalRevision)),
     ServiceKnownType(typeof(StringPropertyType)),
     ServiceKnownType(typeof(PropertyTypeSummaryCollection)),
     ServiceKnownType(typeof(PropertyTypeSummary)),
     ServiceKnownType(typeof(DatePropertyType)),
     ServiceKnownType(typeof(BoolPropertyType)),
     ServiceKnownType(typeof(EntityPersistentId)),
     ServiceKnownType(typeof(PropertyType)),
     ServiceKnownType(typeof(EntityReference<PropertyType>)),
     ServiceKnownType(typeof(TableSetType)),
     ServiceKnownType(typeof(NumericPropertyType)),
     ServiceKnownType(typeof(CommandPropertyType))]
    [ServiceContract]
    public interface IMetaDataService
    {
        /// <summary>
        /// LoadCustomPagesPropertySet
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        byte[] LoadCustomPagesPropertySet();


        /// <summary>
        /// GetEmployeeFields
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IEmployeeFields GetEmployeeFields();


        /// <summary>
        /// LoadAvailableCustomPagesPropertyTypes
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        PropertyTypeSummary[] LoadAvailableCustomPagesPropertyTypes();


        /// <summary>
        /// LoadPropertySetTypeByStoreName
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        [OperationContract]
        byte[] LoadPropertySetTypeByStoreName(string pName);


        /// <summary>
        /// GetEmployeeCustomFields
        /// </summary>
        /// <param name="includePrivate">true if all fields are to be included including private fields</param>
        /// <returns></returns>
        [OperationContract]
        IEmployeeFields GetEmployeeCustomFields(bool includePrivate = false);


        /// <summary>
        /// savePropertySetType
        /// </summary>
        /// <param name="buffer"></param>
        [OperationContract]
        void savePropertySetType(byte[] buffer);

        /// <summary>
        /// GetPropertyTypesInUse
        /// </summary>
        /// <param name="pPropertyTypes"></param>
        /// <returns></returns>
        [OperationContract]
        IList<KeyValuePair<string, PropertyType>> GetPropertyTypesInUse(ICollection<PropertyType> pPropertyTypes);


        /// <summary>
        /// InsertLookupTableTreeNode
        /// </summary>
        /// <param name="pStoreName"></param>
        /// <param name="pName"></param>
        /// <param name="pIsPredefinedNode"></param> 
        [OperationContract]
        void InsertLookupTableTreeNode(string pStoreName, string  pName, bool pIsPredefinedNode);


        /// <summary>
        /// LoadCustomPagesPropertyTypeSummaries
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        IPropertyTypeSummaryCollection LoadCustomPagesPropertyTypeSummaries();


        /// <summary>
        /// AreFieldValuesUnique
        /// </summary>
        /// <param name="pPropertySetName"></param>
        /// <param name="pPropertyType"></param> 
        /// <returns></returns>
        [OperationContract]
        bool AreFieldValuesUnique(string pPropertySetName, PropertyType pPropertyType);

        /// <summary>
        /// GetPropertySetDependentCount
        /// </summary>
        /// <param name="pStoreName"></param>
        /// <returns></returns>
        [OperationContract]
        int GetPropertySetDependentCount(string pStoreName);

        /// <summary>
        /// DeletePropertySetType
        /// </summary>
        /// <param name="pSetType"></param>
        [OperationContract]
        void DeletePropertySetType(PropertySetType pSetType);
    }
}
