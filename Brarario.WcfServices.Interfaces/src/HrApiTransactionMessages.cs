/*
 * Messages for the HR API event channel. HrApiTransactionMessage holds only SubscribedType, and
 * each subclass constructor fixes that type and then either stores one HrAdv event info object,
 * for workgroup, access policy, field or credential changes, or marks a keep-alive. Each HrAdv
 * info class is a plain object of public fields that holds an id plus the before and after state,
 * as objects or as arrays; all but the workgroup one also hold an HrEventType. The base class's
 * KnownType list registers the subclasses, the HrAdv credential and access rule types, and the
 * DALBEREN enums for the serializer.
 */
using System;
using Si.Functional.Interfaces;
using System.Runtime.Serialization;
using DALBEREN.Data.Interface;

namespace Brarario.WcfServices.Interfaces
{
    #region Abstracted Data Transfer Object
    [DataContract]
    [KnownType(typeof(HrApiEmployeeFieldsEventMessage))]
    [KnownType(typeof(HrApiEmployeeAccessPolicyEventMessage))]
    [KnownType(typeof(HrApiEmployeeWorkgroupEventMessage))]
    [KnownType(typeof(HrApiEmployeeCredentialEventMessage))]
    [KnownType(typeof(HrApiKeepAliveMessage))]
    [KnownType(typeof(HrAdvEmployeeCredential))]
    [KnownType(typeof(DALBEREN.Data.Interface.HrEventType))]
    [KnownType(typeof(HrAdvAccessRule))]
    [KnownType(typeof(DALBEREN.Data.Interface.HrAccessRuleType))]
    [KnownType(typeof(DALBEREN.Data.Interface.HrControlMode))]
    [KnownType(typeof(DALBEREN.Data.Interface.HrArmingRights))]
    [KnownType(typeof(DALBEREN.Data.Interface.SubscriptionTypes))]
    public class HrApiTransactionMessage
    {       
        /// <summary>
        /// Set by the subclass constructors. DataContractSerializer does not call constructors when
        /// reading, so the receiver sees whatever value was sent.
        /// </summary>
        [DataMember]
        public DALBEREN.Data.Interface.SubscriptionTypes SubscribedType { get; set; }
    }
    #endregion

    [DataContract]
    public class HrApiEmployeeWorkgroupEventMessage : HrApiTransactionMessage
    {
        public HrApiEmployeeWorkgroupEventMessage(HrAdvEmployeeWorkgroupsEventInfo objWorkgroupsEventInfo)
        {
            SubscribedType = SubscriptionTypes.EmployeeWorkgroups;
            EmployeeWorkgroupsEventInfo = objWorkgroupsEventInfo;
        }

        [DataMember]
        public HrAdvEmployeeWorkgroupsEventInfo EmployeeWorkgroupsEventInfo { get; set; }
    }

    [DataContract]
    public class HrApiEmployeeAccessPolicyEventMessage : HrApiTransactionMessage
    {
        public HrApiEmployeeAccessPolicyEventMessage(HrAdvAccessPolicyEventInfo accessPolicyEventInfo)
        {
            SubscribedType = SubscriptionTypes.EmployeeAccessRules;
            AccessPolicyEventInfo = accessPolicyEventInfo;
        }

        [DataMember]
        public HrAdvAccessPolicyEventInfo AccessPolicyEventInfo { get; set; }

    }

    [DataContract]
    public class HrApiEmployeeFieldsEventMessage : HrApiTransactionMessage
    {
        public HrApiEmployeeFieldsEventMessage(HrAdvObjectEventInfo employeeFieldsEventInfo)
        {
            SubscribedType = SubscriptionTypes.EmployeeAllFields;
            EmployeeFieldsEventInfo = employeeFieldsEventInfo;
        }

        [DataMember]
        public HrAdvObjectEventInfo EmployeeFieldsEventInfo { get; set; }
    }

    [DataContract]
    public class HrApiEmployeeCredentialEventMessage : HrApiTransactionMessage
    {
        public HrApiEmployeeCredentialEventMessage(HrAdvEmployeeCredentialEventInfo credentialEventInfo)
        {
            SubscribedType = SubscriptionTypes.EmployeeCardNumbers;
            EmployeeCredentialEventInfo = credentialEventInfo;
        }

        [DataMember]
        public HrAdvEmployeeCredentialEventInfo EmployeeCredentialEventInfo { get; set; }
    }
    [DataContract]
    public class HrApiKeepAliveMessage : HrApiTransactionMessage
    {        
        /// <summary>
        /// Uses the same SubscribedType as HrApiEmployeeCredentialEventMessage, so a receiver can
        /// tell the two apart only by runtime type or by IsKeepAlive.
        /// </summary>
        public HrApiKeepAliveMessage()
        {
            SubscribedType = SubscriptionTypes.EmployeeCardNumbers;
            IsKeepAlive = true;
        }

        /// <summary>
        /// Determines if the message is only to keep the event channel alive
        /// </summary>
        [DataMember]
        public bool IsKeepAlive { get; set; }
    }

    #region DTO Classes

    /// <summary>
    /// These DTOs have no DataContract attribute, so DataContractSerializer treats them as plain
    /// types and serializes all their public fields.
    /// </summary>
    public class HrAdvEmployeeWorkgroupsEventInfo
    {
        public int employeeId = 0;
        /// <summary>
        /// Neither array is initialized here, so either may be null.
        /// </summary>
        public int[] insertedWorkgroupIds;
        public int[] removedWorkgroupIds;
    }

    public class HrAdvEmployeeCredentialEventInfo
    {
        public int employeeId = 0;
        /// <summary>
        /// old and current are independent references, and nothing here requires either to be set,
        /// so readers must allow for null.
        /// </summary>
        public HrAdvEmployeeCredential old;
        public HrAdvEmployeeCredential current;
        public HrEventType type;
    }

    public class HrAdvAccessPolicyEventInfo
    {
        public int objectId = 0;                        //Id of employee, credential, card or group
        public HrAdvAccessRule old;
        public HrAdvAccessRule current;
        public HrEventType type;
    }

    public class HrAdvObjectEventInfo
    {
        /// <summary>
        /// fieldNames, oldValues and newValues are separate arrays, and nothing here ties their
        /// lengths or order together, so code that reads them by index must check bounds.
        /// </summary>
        public int Id = 0;
        public string[] fieldNames;
        public string[] oldValues;
        public string[] newValues;
        public HrEventType type;
    }

    public class HrAdvAccessRule
    {
        public int Id = 0;
        public int resourceId = 0;
        public HrAccessRuleType resourceType;
        public string resourceName;
        public int timeScheduleId = 0;
        public string timeScheduleName;
        /// <summary>
        /// start and end, like the credential's StartDate and EndDate, default to DateTime.MinValue
        /// when left unset, since DateTime is a struct.
        /// </summary>
        public DateTime start;
        public DateTime end;
        public HrControlMode controlMode;
        public HrArmingRights armingRights;
    }

    public class HrAdvEmployeeCredential
    {
        public int credentialProfileId = 0;
        public string CardNumber;
        public int pin = 0;
        public bool voidCard = false;
        public DateTime StartDate;
        public DateTime EndDate;
        public bool PinErrorDisabled = false;
    }

    #endregion
}
