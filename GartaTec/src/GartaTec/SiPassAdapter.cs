/*
 * Runs as a Windows service that logs in to an HR API, subscribes to employee and
 * employee-credential event messages, and applies those changes to mobile-access operations.
 * OnStart reads and checks the app settings, authenticates, subscribes, fills the static dispatch
 * table keyed by subscription type, starts a session-renewal timer and opens a self-hosted Web API
 * on localhost port 9001. ProcessMessage reads each incoming message's subscription type and hands
 * the raw JSON to the matching receiver. Employee events go through CRUDOperation, which fetches
 * the cardholder, calls the mobile-access operations, records any issued credential and writes a
 * status text field back with SaveEmployee. OnStop undoes the setup: it stops the timer and
 * polling, unsubscribes and logs out.
 */
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using DALBEREN.Data.Interface;
using Brarario.WcfServices.Interfaces;
using Siemens.EvraVik.API.Model.Identity;
using Siemens.EvraVik.HR.API.Client.Common;
using Siemens.EvraVik.HR.API.Client.Common.Interfaces;
using Siemens.EvraVik.HR.API.Client.Model;
using Siemens.EvraVik.HR.API.Client.Model.Interfaces;
using Siemens.EvraVik.HR.API.Communication;
using Siemens.EvraVik.HR.API.Communication.ClientApiRequestService;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.Infrastructure.Log;
using Siemens.EvraVik.HR.API.Model.Security.Interfaces;
using System.Timers;
using TelmeVan;
using HID_SiPass_LocalMA;
using System.Web.Http;
using System.Web.Http.SelfHost;

namespace GartaTec
{
  
    
    public partial class SiPassAdapter : ServiceBase    
    {
        /// <summary>
        /// log4net logger named after the declaring type; in this class it is written to only in
        /// startSubscribing, and all other logging goes through _loggerNormal.
        /// </summary>
        private static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Resolved in the constructor; reads cardholders and credential profiles, saves employees
        /// back and renews the session.
        /// </summary>
        private IEvraVikCommunicationService _objsiPassCommunicationService;
        /// <summary>
        /// CRUDOperation sets this after its own StartPolling call on an insert, so later inserts
        /// skip that call.
        /// </summary>
        public bool isPolling = false;

        private readonly ISubscriberModel _objSubscriberModel;

        private ILoginModel _objLoginModel;

        private IClientApiReqestService _objApiReqService;

        /// <summary>
        /// Set from the login result in OnStart and from whether the renewed token is non-empty in
        /// RenewAuthentication.
        /// </summary>
        private static bool IsServerOnline = false;

        /// <summary>
        /// ValidateConfigFields sets this to false when any mandatory setting is missing.
        /// </summary>
        public static bool loginStatus = false;

        private IDomainService domainService;
        private IUtility _objUtil;
        private ILogger _loggerNormal;
        /// <summary>
        /// Passed as the renewal flag to StartStopMessageCommunication in startSubscribing.
        /// </summary>
        private bool isSessionRenewed;
        /// <summary>
        /// Session-renewal timer; InitNotification replaces it and OnStop stops it.
        /// </summary>
        private System.Timers.Timer _timer;
        /// <summary>
        /// Maps a subscription type to the receiver that parses the raw message JSON. It is filled
        /// by InitializeMessageProcessData, and because it is static, every instance shares it.
        /// ProcessMessage ignores any type that has no entry.
        /// </summary>
        public static Dictionary<SubscriptionTypes, Action<string>> DicProcessData = new Dictionary<SubscriptionTypes, Action<string>>();
        /// <summary>
        /// ClientID, ClientSecret and ServerEnvironment are filled from app settings by
        /// ValidateConfigFields.
        /// </summary>
        public static string ClientID { get; internal set; }

        /// <summary>
        /// Username, Password and ServerName are filled by ValidateConfigFields; OnStart passes
        /// Username and Password to Authenticate.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        public string ServerName { get; set; }
        public static string PartNumber { get; set; }

        public static string ClientSecret { get; internal set; }

        public static string ServerEnvironment { get; internal set; }

        /// <summary>
        /// Performs the insert, update, delete and credential-issue calls on the mobile-access
        /// side, and starts and stops its polling.
        /// </summary>
        private MobileAccessOperations mobileAccessOperations = new MobileAccessOperations();
        /// <summary>
        /// ValidateConfigFields initializes this client from settings and generates its bearer
        /// token.
        /// </summary>
        public MobileAccessClient mobileAccessClient = new MobileAccessClient();

             
        /// <summary>
        /// Registers the two receivers that ProcessMessage dispatches to. startSubscribing calls it
        /// once both subscriptions have been requested.
        /// </summary>
        private void InitializeMessageProcessData()
        {
            // Dictionary.Add throws on a duplicate key, so a second call fails here, before the
            // timer is set up, and fails the start.
            DicProcessData.Add(SubscriptionTypes.Employee, FieldsChangeEventReceiver);
            DicProcessData.Add(SubscriptionTypes.EmployeeCredential, EmpCredentialEventReceiver);
            // Polling starts on every service start, independent of isPolling; OnStop stops it.
            mobileAccessOperations.StartPolling();
        }


        /// <summary>
        /// Processes the message.
        /// </summary>
        /// <param name="info">Instance of HrEventArgs.</param>
        public void ProcessMessage(HrEventArgs info)
        {
            // The text is parsed twice: here as a generic transaction message only to read
            // SubscribedType, then again by the receiver into its own message type. Any exception,
            // whether from parsing or from a receiver, is caught and logged at debug level, so the
            // caller never sees it. A null argument returns quietly.
            try
            {
                if (info == null)
                {
                    return;
                }
                HrApiTransactionMessage rootMessage = JsonConvert.DeserializeObject<HrApiTransactionMessage>(info.Text);
                // Messages of a subscription type with no registered receiver are dropped without
                // a log entry.
                if (DicProcessData.ContainsKey(rootMessage.SubscribedType))
                {
                    DicProcessData[rootMessage.SubscribedType](info.Text);
                }
               
            }
            catch (Exception ex)
            {
                _loggerNormal.Debug("Error occured. Message: " + ex.Message, "ProcessMessage", 46);
            }
        }

        /// <summary>
        /// Parses an employee field-change event and passes its event type and details to
        /// CRUDOperation; the returned action string is discarded. Errors are caught and logged at
        /// error level here, so they never reach ProcessMessage's debug log.
        /// </summary>
        private void FieldsChangeEventReceiver(string info)
        {
            try
            {
                HrApiEmployeeFieldsEventMessage advance = DeserializeObject<HrApiEmployeeFieldsEventMessage>(info);

                CRUDOperation(advance.EmployeeFieldsEventInfo.type, advance.EmployeeFieldsEventInfo);
            }

            catch (Exception e)
            {
                _loggerNormal.Error("Error occured. Message: " + e.Message, "FieldsChangeEventReceiver", 121);
            }
        }
        /// <summary>
        /// Thin generic wrapper over JsonConvert, used by both receivers.
        /// </summary>
        private static T DeserializeObject<T>(string info)
        {
            return JsonConvert.DeserializeObject<T>(info);
        }

        /// <summary>
        /// Has no try/catch, so any failure here propagates to ProcessMessage and is logged there.
        /// Only Delete events are acted on, detected by comparing GetActionType's resource string
        /// with str_Delete. On a successful mobile-access delete, the cardholder's status field
        /// becomes REVOKED, its dropdown value is cleared, and the record is saved.
        /// </summary>
        private void EmpCredentialEventReceiver(string info) 
        {
            HrApiEmployeeCredentialEventMessage empInfo = DeserializeObject<HrApiEmployeeCredentialEventMessage>(info);
            _loggerNormal.Info("Received Employee Credential Event", "EmpCredentialEventReceiver", 81);
            HrAdvEmployeeCredentialEventInfo employeeCredEvent = empInfo.EmployeeCredentialEventInfo;
            // old.CardNumber is read before the event type is checked, so every credential event
            // needs old populated; a null old throws before anything else happens.
            _loggerNormal.Debug("Received Employee Credential Event: Card Number" + employeeCredEvent.old.CardNumber, "EmpCredentialEventReceiver", 83);
            if (GetActionType(employeeCredEvent.type) == Properties.Resources.str_Delete)
            { 
                int empId = employeeCredEvent.employeeId;
                // The card number goes through ToString and then Convert.ToInt32, so a non-numeric
                // value or one beyond Int32 range throws here and no deletion happens.
                string activeCredId = TelmeVan.DataLayer.GetActiveCredIDFromCardNumber(Convert.ToInt32(employeeCredEvent.old.CardNumber.ToString()),empId);
              if (mobileAccessOperations.DeleteCredential(activeCredId))
                {
                    var empData=_objsiPassCommunicationService.GetCardholderById(empId);
                    // CustomTextBoxControl1__CF holds the status text and
                    // CustomDropdownControl1__CF the part number; indexing [0] throws when the
                    // cardholder lacks the field.
                    var empCustomData = empData.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                    empCustomData[0].FieldValue = "REVOKED";
                    var newAssignedProfile = empData.CustomFields.ToList().Where(s => s.FieldName == "CustomDropdownControl1__CF").ToList();
                    newAssignedProfile[0].FieldValue = null;
                    _objsiPassCommunicationService.SaveEmployee(empData);
                }
            }
        }
        /// <summary>
        /// CRUD operations on Mobile Access Advance service for configured attributes
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="objAdvInfo"></param>
        public string CRUDOperation(HrEventType actionType, HrAdvObjectEventInfo objAdvInfo)
        {
            // Returns str_Insert or str_Update only when that branch passes its email and
            // part-number checks, str_Delete for deletes, an empty string for unrecognized types
            // and null otherwise. The success flags of the mobile-access calls only shape the
            // status field and are not part of the result.
            Cardholder dataenrty = null;
            string actionBasedOnChnaged = null;
            string partNumber;
            bool isSuccess = false;


            switch (actionType)
            {

                case HrEventType.Insert:
                    // Insert works on the cardholder freshly read by the event's Id, not on the
                    // event's field values.
                    dataenrty = _objsiPassCommunicationService.GetCardholderById((objAdvInfo.Id));
                    //To fetch PartNumber while initial registration.
                    partNumber = dataenrty.CustomFields?.Where(s => s.FieldName == "CustomDropdownControl1__CF").Select(p => p.FieldValue).ToList()[0]?.ToString();
                    // Without custom fields or a part number, the cardholder is saved unchanged at
                    // the end of the case, and the result stays null.
                    if (dataenrty.CustomFields != null && (!string.IsNullOrEmpty(partNumber)))
                    {
                        if(!string.IsNullOrEmpty(dataenrty.PersonalDetails.ContactDetails.Email))
                        { 
                        actionBasedOnChnaged = Properties.Resources.str_Insert;
                        _loggerNormal.Info("Adding new user", "CRUDOperation", 136);
                        // The returned dictionary carries string values under "isSuccess" and
                        // "cardNumber". If "isSuccess" is missing, TryGetValue yields null and
                        // Convert.ToBoolean(null) gives false; a value other than true/false text
                        // throws.
                        Dictionary<string, string> enrollmentAndCardNumber = mobileAccessOperations.InsertEmployee(dataenrty, partNumber);
                        enrollmentAndCardNumber.TryGetValue("isSuccess", out string isSuccessstr);
                        isSuccess = Convert.ToBoolean(isSuccessstr);
                        // StartPolling runs on the first insert of this instance; isPolling then
                        // suppresses it for later inserts.
                        if (!isPolling) {
                            mobileAccessOperations.StartPolling();
                            isPolling = true;
                        }
                            if (isSuccess)
                            {
                                try {
                                    //To assign Credential to the cardholder
                                    var credentialList = _objsiPassCommunicationService.GetAllCredentialProfile();
                                    Siemens.EvraVik.API.Model.Identity.CardholderCredential credentialAssign = new Siemens.EvraVik.API.Model.Identity.CardholderCredential();

                                    enrollmentAndCardNumber.TryGetValue("cardNumber", out string cardNumberValue);
                                    credentialAssign.CardNumber = cardNumberValue;
                                    credentialAssign.ProfileName = partNumber;
                                    // The profile is matched by Name equal to the part number.
                                    // When several profiles match, the last one wins; when none
                                    // matches, ProfileId, CardTechnologyCode and PinMode keep
                                    // their defaults.
                                    foreach (var cr in credentialList)
                                    {
                                        if (cr.Name == credentialAssign.ProfileName)
                                        {
                                            credentialAssign.ProfileId = Convert.ToInt32(cr.Token);
                                            credentialAssign.CardTechnologyCode = cr.CardTechnologyCode;
                                            credentialAssign.PinMode = cr.PINModeValue.Type.GetHashCode();
                                        }
                                    }
                                    // The credential is valid from today until the same day 100
                                    // years on, with Pin "0" and PIN-error disabling off.
                                    credentialAssign.StartDate = System.DateTime.Today;
                                    credentialAssign.EndDate = System.DateTime.Today.AddYears(100);
                                    credentialAssign.PinErrorDisabled = false;
                                    credentialAssign.Pin = "0";
                                    // Credentials is copied to a list, the new credential is
                                    // appended and the list is assigned back, so existing
                                    // credentials are kept. A null Credentials throws here and
                                    // lands in the catch below.
                                    var list = dataenrty.Credentials.ToList();
                                    list.Add(credentialAssign);
                                    dataenrty.Credentials = list;
                                    var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                    // For example, part number P1 gives the status text "ISSUING -
                                    // P1"; the record is saved at the end of the case.
                                    updateCustomFieldStatusData[0].FieldValue = "ISSUING - " + partNumber;
                                }
                                catch(Exception ex)
                                {
                                    // By this point the mobile-access insert has already reported
                                    // success; only the cardholder's status field records FAILED.
                                    _loggerNormal.Error("Could not assign credential to cardholder." + ex.Message, "CRUDOperation", 187);
                                    var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                    updateCustomFieldStatusData[0].FieldValue = "FAILED";
                                }
                            }
                            else
                            {
                                _loggerNormal.Error("Could not create employee. Insert employee in MA failed.", "CRUDOperation", 195);
                                var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                updateCustomFieldStatusData[0].FieldValue = "FAILED";
                            }
                        }
                        else
                        {
                            // A missing email leaves the result null and marks the status FAILED,
                            // with no mobile-access call.
                            _loggerNormal.Error("Could not create employee. The Email address is missing while creating the cardholder.", "CRUDOperation", 203);
                            if (dataenrty.CustomFields == null)
                            {
                                dataenrty.CustomFields = new List<Siemens.EvraVik.API.Model.Identity.CustomFields>
                            {
                                new Siemens.EvraVik.API.Model.Identity.CustomFields
                                {
                                    FieldName = "CustomTextBoxControl1__CF",
                                }
                            };
                            }
                            var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                            updateCustomFieldStatusData[0].FieldValue = "FAILED";
                        }
                    }
                    // The save runs for every Insert event, including the ones whose checks
                    // skipped all processing.
                    _objsiPassCommunicationService.SaveEmployee(dataenrty);
                    break;
                case HrEventType.Update:
                    dataenrty = _objsiPassCommunicationService.GetCardholderById((objAdvInfo.Id));
                    //To fetch PartNumber when credential are ready to issue.
                    partNumber = dataenrty.CustomFields?.Where(s => s.FieldName == "CustomDropdownControl1__CF").Select(p => p.FieldValue).ToList()[0]?.ToString();
                    // custCheck holds the status text before this event is handled; the steps
                    // below use it to avoid overwriting a REVOKED or FAILED state and to skip a
                    // repeat FAILED save.
                    var custCheck = dataenrty.CustomFields?.Where(s => s.FieldName == "CustomTextBoxControl1__CF").Select(p => p.FieldValue).ToList()[0]?.ToString();
                    if (!string.IsNullOrEmpty(dataenrty.PersonalDetails.ContactDetails.Email) && dataenrty.CustomFields != null && !string.IsNullOrEmpty(partNumber))
                    {
                            actionBasedOnChnaged = Properties.Resources.str_Update;

                            string cardNumberValue;
                            // The position of EmailAddress in fieldNames, or 0 when it is absent;
                            // the index is only read when the name is present. For example,
                            // fieldNames ["FirstName","EmailAddress"] gives 1.
                            var indexEmail = (objAdvInfo.fieldNames).Contains("EmailAddress") == true ? Array.IndexOf(objAdvInfo.fieldNames, "EmailAddress") : 0;
                            // A credential is issued when the dropdown changed, or when the email
                            // was just filled in, meaning its old value was empty.
                            if ((objAdvInfo.fieldNames).Contains("CredentialDropdown") ||
                                ((objAdvInfo.fieldNames).Contains("EmailAddress") && string.IsNullOrEmpty(objAdvInfo.oldValues[indexEmail]))
                                )
                            {
                                string CredentailDropDown;
                                if ((objAdvInfo.fieldNames).Contains("CredentialDropdown"))
                                {
                                    int indexCredDropDown = 0;
                                    // Finds the first CredentialDropdown position; the new value
                                    // at the same index in the parallel newValues array names the
                                    // profile.
                                    for (int i = 0; i < objAdvInfo.fieldNames.Length; i++)
                                    {
                                        if (objAdvInfo.fieldNames[i] == "CredentialDropdown")
                                        {
                                            indexCredDropDown = i;
                                            break;
                                        }
                                    }
                                    CredentailDropDown = objAdvInfo.newValues[indexCredDropDown];
                                }
                                else
                                {
                                    // For an email-only change, the profile is the part number
                                    // already stored on the cardholder.
                                    CredentailDropDown = partNumber;
                                }
                                // Issues a credential for the chosen profile; the result
                                // dictionary has the same "isSuccess"/"cardNumber" shape as
                                // InsertEmployee's.
                                Dictionary<string, string> enrollmentAndCardNumber = mobileAccessOperations.IssueSecondCredential(dataenrty, objAdvInfo.Id, CredentailDropDown);
                                enrollmentAndCardNumber.TryGetValue("isSuccess", out string isSuccessstr);
                                isSuccess = Convert.ToBoolean(isSuccessstr);
                                if (isSuccess)
                                {
                                    try
                                    {
                                        //To assign Credential to the cardholder
                                        var credentialList = _objsiPassCommunicationService.GetAllCredentialProfile();
                                        Siemens.EvraVik.API.Model.Identity.CardholderCredential credentialAssign = new Siemens.EvraVik.API.Model.Identity.CardholderCredential();

                                        
                                        enrollmentAndCardNumber.TryGetValue("cardNumber", out cardNumberValue);
                                        credentialAssign.CardNumber = cardNumberValue;
                                        // ProfileName comes from the event's dropdown value, while
                                        // the status text below uses partNumber read from the
                                        // stored record.
                                        credentialAssign.ProfileName = CredentailDropDown;
                                        foreach (var cr in credentialList)                                        
                                        {
                                            if (cr.Name == credentialAssign.ProfileName)
                                            {
                                                credentialAssign.ProfileId = Convert.ToInt32(cr.Token);
                                                credentialAssign.CardTechnologyCode = cr.CardTechnologyCode;
                                                credentialAssign.PinMode = cr.PINModeValue.Type.GetHashCode();
                                            }
                                        }
                                        credentialAssign.StartDate = System.DateTime.Today;
                                        credentialAssign.EndDate = System.DateTime.Today.AddYears(100);
                                        credentialAssign.PinErrorDisabled = false;
                                        credentialAssign.Pin = "0";
                                        var list = dataenrty.Credentials.ToList();
                                        list.Add(credentialAssign);
                                        dataenrty.Credentials = list;
                                        var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                        updateCustomFieldStatusData[0].FieldValue = "ISSUING - " + partNumber;
                                        // Unlike Insert, each outcome inside this branch saves the
                                        // cardholder at once.
                                        _objsiPassCommunicationService.SaveEmployee(dataenrty);
                                    }
                                    catch(Exception ex)
                                    {
                                        _loggerNormal.Error("Could not assign credential to cardholder." + ex.Message, "CRUDOperation", 302);
                                        var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                        updateCustomFieldStatusData[0].FieldValue = "FAILED";
                                        _objsiPassCommunicationService.SaveEmployee(dataenrty);
                                    }
                                }
                            }
                            // The stored user id for this employee is required by UpdateEmployee
                            // below. Whether or not a credential was issued above, the update path
                            // continues here.
                            string userID = DataLayer.GetUserIDFromEmpID(objAdvInfo.Id);
                            // An unknown user marks the record FAILED and saves it, unless its
                            // status is already REVOKED or FAILED. In those two states,
                            // UpdateEmployee still runs with the empty id.
                            if (string.IsNullOrEmpty(userID) && custCheck != "REVOKED" && custCheck != "FAILED")
                            {
                                _loggerNormal.Error("Updates user failed, could not find there in DB.", "CRUDOperation", 323);
                                var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                                updateCustomFieldStatusData[0].FieldValue = "FAILED";
                                _objsiPassCommunicationService.SaveEmployee(dataenrty);
                                break;
                            }
                            // The update uses the cardholder as fetched at the start of this case;
                            // its result is stored in isSuccess and not acted on further.
                            isSuccess = mobileAccessOperations.UpdateEmployee(dataenrty, userID);
                            // Leaves the switch, so the fallback below runs only when the email or
                            // part-number check failed.
                            break;
                    }
                    // A failed check marks the record FAILED and saves it, including one that was
                    // REVOKED. A record already FAILED is left unsaved. When CustomFields is null,
                    // the ToList call below throws, and FieldsChangeEventReceiver logs that
                    // exception.
                    if (custCheck != "FAILED")
                    {
                        _loggerNormal.Error("Could not update employee. Either the Email is missing or Part number is not selected while updating the cardholder.", "CRUDOperation", 336);
                        var updateCustomFieldStatusData = dataenrty.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList();
                        updateCustomFieldStatusData[0].FieldValue = "FAILED";
                        _objsiPassCommunicationService.SaveEmployee(dataenrty);
                    }
                    break;
                case HrEventType.Delete:
                    actionBasedOnChnaged = Properties.Resources.str_Delete;
                    // Delete works from the event's Id alone, with no cardholder lookup or save.
                    isSuccess = mobileAccessOperations.DeleteEmployee((objAdvInfo.Id));
                    break;
                case HrEventType.View:
                    //No Action Required
                    break;
                default:
                  actionBasedOnChnaged=  string.Empty;
                    //If Action Is Not Supported- Do Nothing
                    break;
            }
            return actionBasedOnChnaged;
       }
        /// <summary>
        /// Extracts the updated field details from the advanced event object
        /// </summary>
        /// <param name="info">Advance Event Info</param>
        private Cardholder ExtractUpdatedFieldDetails(HrAdvObjectEventInfo info, Cardholder cardholder)
        {
            // Walks the parallel fieldNames, newValues and oldValues arrays by index. Each of
            // FirstName, LastName, EmailAddress and EmployeeNumber copies its new value onto the
            // cardholder, and any other name leaves it unchanged. A matched field with a null new
            // value throws at ToString, and value arrays shorter than fieldNames throw on
            // indexing.
            for (int i = 0; i < info.fieldNames.Length; i++)
            {
                var newVal = info.newValues[i] != null ? info.newValues[i].ToString() : null;
                var oldVal = info.oldValues[i] != null ? info.oldValues[i].ToString() : null;

                cardholder.FirstName = info.fieldNames[i].Equals("FirstName") ? info.newValues[i].ToString() : cardholder.FirstName;
                cardholder.LastName = info.fieldNames[i].Equals("LastName") ? info.newValues[i].ToString() : cardholder.LastName;
                cardholder.PersonalDetails.ContactDetails.Email = info.fieldNames[i].Equals("EmailAddress") ? info.newValues[i].ToString() : cardholder.PersonalDetails.ContactDetails.Email;
                cardholder.EmployeeNumber = info.fieldNames[i].Equals("EmployeeNumber") ? info.newValues[i].ToString() : cardholder.EmployeeNumber;
            }

            return cardholder;
        }
        /// <summary>
        /// Gets the action name for the event type.
        /// </summary>
        /// <param name="actionType"></param>
        private static string GetActionType(HrEventType actionType)
        {
            // Maps an event type to its resource action string; View gives null and any other type
            // an empty string. EmpCredentialEventReceiver uses it to detect deletes.
            string actionBasedOnChanged = null;
            switch (actionType)
            {
                case HrEventType.Insert:
                    actionBasedOnChanged = Properties.Resources.str_Insert;
                    break;
                case HrEventType.Update:
                    actionBasedOnChanged = Properties.Resources.str_Update;
                    break;
                case HrEventType.Delete:
                    actionBasedOnChanged = Properties.Resources.str_Delete;
                    break;
                case HrEventType.View:
                    break;

                default:
                    actionBasedOnChanged = string.Empty;
                    //If Action Is Not Supported- Do Nothing
                    break;
            }
            return actionBasedOnChanged;
        }

        public SiPassAdapter()
        {
            // Runs once before OnStart, so a failure here stops the service before any settings
            // are read. log4net is configured from the app config before any logger is used. The
            // subscriber model is initialized, and the login model shares the same domain service
            // as the utility and API request objects.
            InitializeComponent();
            XmlConfigurator.Configure();
            _loggerNormal = Siemens.EvraVik.Infrastructure.Log.LogManager.GetLogger(typeof(SiPassAdapter));
            _loggerNormal.Info("INFO-Trying to start service", MethodBase.GetCurrentMethod().Name, 55);
            domainService = new DomainService();
            _objSubscriberModel = new SubscriberModel();
            _objLoginModel = new LoginModel(domainService);
            _objUtil = domainService.UtilityObject;
            _objSubscriberModel.Intialize();
            // The communication service comes from the container, resolved with an empty name.
            _objsiPassCommunicationService = InstanceFactory.ContainerResolve<IEvraVikCommunicationService>("");
            _objApiReqService = domainService.ApiReqestService;
        }

        public void startSubscribing()
        {
            try
            {
                // Each subscription is followed by starting message communication when it
                // succeeded, and stopping it otherwise. A failed subscription therefore does not
                // throw; only an exception ends the start.
                bool subscribeStatus = _objSubscriberModel.SubscribeMessage(SubscriptionTypes.Employee);
                log.Info("Subscribe Message for Employee Events status :" + subscribeStatus.ToString());
                _loggerNormal.Debug("Subscribe Message for Employee Events status :" + subscribeStatus.ToString(), "startSubscribing", 75);
                subscribeStatus = subscribeStatus ? _objSubscriberModel.StartStopMessageCommunication(true, isSessionRenewed) : _objSubscriberModel.StartStopMessageCommunication(false, isSessionRenewed);

                // The second subscription's result overwrites the first; the statuses only feed
                // logging and the true/false choice.
                subscribeStatus = _objSubscriberModel.SubscribeMessage(SubscriptionTypes.EmployeeCredential);
                _loggerNormal.Debug("Subscribe Message for Employee Events status :" + subscribeStatus.ToString(), "startSubscribing", 80);
                subscribeStatus = subscribeStatus ? _objSubscriberModel.StartStopMessageCommunication(true, isSessionRenewed) : _objSubscriberModel.StartStopMessageCommunication(false, isSessionRenewed);
                // Receivers are registered and the renewal timer is started only once both
                // subscription steps have run.
                InitializeMessageProcessData();
                InitNotification();
            }
            catch (Exception ex)
            {
                // The start fails: OnStart logs the reason and ends the process.
                throw;
            }
        }
        protected override void OnStart(string[] args)
        {
            try
            {
                // Must run first: it fills Username and Password and sets the login base address
                // that Authenticate relies on.
                ValidateConfigFields();

                IsServerOnline = _objLoginModel.Authenticate(Username, Password);

                if (!IsServerOnline)
                {
                    // A failed login throws a bare exception, so the catch below logs only the
                    // default exception text.
                    throw new Exception();
                }
                //SubscribeMessage, for Employee messages updates.
                startSubscribing();

                HttpSelfHostConfiguration config = new HttpSelfHostConfiguration(@"http://localhost:9001");

                config.Routes.MapHttpRoute(
                    name: "API",
                    routeTemplate: "{controller}/{action}/{Id}",
                    defaults: new { id = RouteParameter.Optional });

                HttpSelfHostServer server = new HttpSelfHostServer(config);
                // Blocks until the listener is open, so a port already in use fails the start
                // through the catch.
                server.OpenAsync().Wait();
                _loggerNormal.Info("SiPass HID MA Adapter Service started successfully.", "OnStart", 119);
            }
            catch (Exception ex)
            {
                _loggerNormal.Error("SiPass HID MA Adapter Service could not start: reason" + ex.Message, "OnStart", 123);
                // A failed start ends the process with a failure code; the reason is in the
                // preceding log line.
                Environment.ExitCode = 1;
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// Stops and closes any earlier timer, so repeated calls leave a single active timer.
        /// </summary>
        private void InitNotification()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Close();
            }
            // The interval is 250000 ms, that is 250 seconds. AutoReset is true, so the timer
            // fires every 250 seconds until stopped.
            _timer = new System.Timers.Timer(250000);
            _timer.Elapsed += TimerElapsed;
            _timer.Start();
            _timer.AutoReset = true;
        }
        /// <summary>
        /// Runs on a timer thread. The renewal result is ignored, and the log line is written after
        /// the attempt whether or not it succeeded.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            RenewAuthentication();
            _loggerNormal.Info("Renewing session with SiPass", "TimerElapsed", 143);
        }

        public bool RenewAuthentication()
        {
            try
            {

                // Renewal restarts message communication with the renewed flag set. The online
                // flag and the return value both come from whether the new token is non-empty.
                IAuthentication authData = _objsiPassCommunicationService.Renew();

                _objSubscriberModel.StartStopMessageCommunication(true, true);
                IsServerOnline = string.IsNullOrEmpty(authData.Token) ? false : true;
                return string.IsNullOrEmpty(authData.Token) ? false : true;

            }
            catch (ApiException ex)
            {
                // Only ApiException is handled here; it marks the server offline and returns
                // false. Other exceptions propagate to the caller.
                _loggerNormal.Error("RenewAuthentication Failed. Details: "
                     + ex.Message, "RenewAuthentication", 160);
                IsServerOnline = false;
                return false;
            }

        }
        /// <summary>
        /// Reads six mandatory app settings, collects the names of any that are missing, and then
        /// prepares the login and mobile-access clients.
        /// </summary>
        public void ValidateConfigFields()
        {
            List<string> missingFields = new List<string>();

            //appconfig contents validation
         
            Username = ConfigurationManager.AppSettings["username"];
            // IsNullOrEmpty already implies IsNullOrWhiteSpace, so this condition reduces to null
            // or empty; a value of only spaces counts as present. The same holds for every check
            // below.
            if (string.IsNullOrEmpty(Username) && string.IsNullOrWhiteSpace(Username))
            {
                missingFields.Add("username ");
            }

            Password = ConfigurationManager.AppSettings["password"];
            if (string.IsNullOrEmpty(Password) && string.IsNullOrWhiteSpace(Password))
            {
                missingFields.Add("password ");
            }

            ServerName = ConfigurationManager.AppSettings["serverName"];
            if (string.IsNullOrEmpty(ServerName) && string.IsNullOrWhiteSpace(ServerName))
            {
                missingFields.Add("serverName");
            }

            ClientID = ConfigurationManager.AppSettings["clientId"];
            if (string.IsNullOrEmpty(ClientID) && string.IsNullOrWhiteSpace(ClientID))
            {
                missingFields.Add("ClientID ");
            }

            ClientSecret = ConfigurationManager.AppSettings["clientSecret"];
            if (string.IsNullOrEmpty(ClientSecret) && string.IsNullOrWhiteSpace(ClientSecret))
            {
                missingFields.Add("ClientSecret ");
            }
            
            ServerEnvironment=ConfigurationManager.AppSettings["environment"];
            if (string.IsNullOrEmpty(ServerEnvironment) && string.IsNullOrWhiteSpace(ServerEnvironment))
            {
                missingFields.Add("environment");
            }
            
            // For example, missing username and environment append "username environment" to the
            // message. The message goes only to the log, and the thrown exception carries none of
            // it.
            if (missingFields.Count > 0)
            {
                var message = "Please enter all the mandatory settings in the configuration file in order to login into HID-SiPass Integration Service";
                message += "Missing parameters are: ";
                foreach (var missingField in missingFields)
                {
                    message += missingField;
                }
                loginStatus = false;
                _loggerNormal.Error(message, "ValidateConfigFields",213);
                throw new Exception();
            }

            // HrApiHostUrl, ApiVersion and ApplicationId are read through the utility object and
            // are not part of the checks above.
            _objLoginModel.SetBaseAddress(_objUtil.GetConfigVal("HrApiHostUrl"));
            mobileAccessClient.Initialize(_objUtil.GetConfigVal("environment"), _objUtil.GetConfigVal("clientId"), _objUtil.GetConfigVal("clientSecret"), _objUtil.GetConfigVal("ApiVersion"),_objUtil.GetConfigVal("ApplicationId"));
            // The bearer token is obtained during startup, so a failure here fails OnStart.
            mobileAccessClient.GenerateBearerToken();
        }

        protected override void OnStop()
        {
            // Session renewal and polling end with the session; OnStart sets both up again.
            _timer?.Stop();
            // The timer is stopped before message communication is stopped, so a renewal cannot
            // switch communication back on during teardown.
            mobileAccessOperations.StopPolling();
            _objSubscriberModel.StartStopMessageCommunication(false, false);
            _objSubscriberModel.UnSubscribeMessage(SubscriptionTypes.Employee);
            _objSubscriberModel.UnSubscribeMessage(SubscriptionTypes.EmployeeCredential);

            ProcessLogout();
        }

        /// <summary>
        /// Sends a DELETE to the relative authentication path and returns whether the status code
        /// was a success. The "stopped" line is logged for any response. An exception is logged
        /// instead, and false is returned.
        /// </summary>
        public bool ProcessLogout()
        {
            bool logOutStatus = false;
            try
            {
                string workUrl = @"api/V1/hr/authentication";
                logOutStatus = _objApiReqService.DeleteWebRequest(workUrl).IsSuccessStatusCode;

                string logOutMessage = string.Format(CultureInfo.CurrentCulture, "Operator Logged Out {0}", logOutStatus?"Successfully":"Failed");
                _loggerNormal.Info(logOutMessage, "ProcessLogout",248);
                _loggerNormal.Info("SiPass HID MA Adapter Service stopped successfully.", "ProcessLogout", 249);
            }
            catch (Exception ex)
            {
                _loggerNormal.Error(ex.Message, "ProcessLogout", 259);
            }
            return logOutStatus;
        }
       
    }
}
