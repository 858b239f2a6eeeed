/*
 * Creates, updates and deletes mobile access users and credentials through the client libraries,
 * then copies each successful remote result into local tables through DataLayer. Each instance
 * operation refreshes the bearer token on the shared client, calls a User, InvitationCode or
 * MobileCredential helper, and sorts the returned string into success or failure with
 * handleHttpErrors before parsing any JSON. A timer started by StartPolling runs the static
 * OnTimedEvent, which builds its own client and reconciles locally pending invitations with the
 * remote user records. The callback shares only the static logger and ApiVersion with the
 * instance, and the constructor assigns that logger, so polling relies on an instance having been
 * built first.
 */
using TelmeVan;
using HID_SiPass_LocalMA;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GartaTec.Model;
using Siemens.EvraVik.API.Model.Identity;
using Siemens.EvraVik.HR.API.Communication;
using Siemens.EvraVik.HR.API.Communication.Interfaces;
using Siemens.EvraVik.Infrastructure.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Timers;

namespace GartaTec
{
    public class MobileAccessOperations
    {

        /// <summary>
        /// Shared by every instance operation. The constructor initializes it, and each operation
        /// generates a fresh bearer token on it before use.
        /// </summary>
        MobileAccessClient mobileAccessClient = new MobileAccessClient();
        /// <summary>
        /// Set to true by a successful DeleteEmployee. No code here sets it back to false.
        /// </summary>
        public bool flagdeleteHID = false;
        bool isPolling = true;
        System.Timers.Timer timer;

        /// <summary>
        /// Read once per type and passed to both client initializations. Every JSON extension key
        /// here is built by placing this value between "urn:hid:scim:api:ma:" and a suffix such as
        /// ":UserInvitation", so the setting must match the version the service returns.
        /// </summary>
        static readonly string ApiVersion = ConfigurationManager.AppSettings["ApiVersion"];


        /// <summary>
        /// Static because the timer callback is static. Each construction assigns it again.
        /// </summary>
        static ILogger _logger;

        public MobileAccessOperations()
        {
            mobileAccessClient.Initialize(ConfigurationManager.AppSettings["environment"], ConfigurationManager.AppSettings["clientId"],
               ConfigurationManager.AppSettings["clientSecret"], ApiVersion, ConfigurationManager.AppSettings["ApplicationId"]);
            _logger = LogManager.GetLogger(typeof(MobileAccessOperations));
        }

        /// <summary>
        /// Always returns an "isSuccess" entry holding "True" or "False". Only on success does it
        /// add "cardNumber" and "partNumber". pNum is passed to CreateUser as its last argument.
        /// Exceptions are logged and rethrown to the caller.
        /// </summary>
        public Dictionary<string, string> InsertEmployee(Cardholder cardholder, string pNum)
        {
            try
            {
                mobileAccessClient.GenerateBearerToken();
                User user = new User(mobileAccessClient);
                Dictionary<string, string> d = new Dictionary<string, string>();
                string response = user.CreateUser(cardholder.FirstName, cardholder.LastName, cardholder.PersonalDetails.ContactDetails.Email, cardholder.EmployeeNumber, pNum);

                bool isSuccess = handleHttpErrors(response);
                d.Add("isSuccess", isSuccess.ToString());

                if (isSuccess)
                {
                    dynamic jsonUser = JsonConvert.DeserializeObject(response);
                    _logger.Info("New user successfully created in HID MA", "InsertEmployee", 51);

                    // These values are the remote user id and status, and they become the first
                    // local employee row, keyed by the cardholder Token converted to int.
                    int id = Convert.ToInt32(jsonUser.id);
                    string status = Convert.ToString(jsonUser.status);
                    var name = JObject.Parse(Convert.ToString(jsonUser.name));

                    //InsertUser in HID Database
                    DataLayer.InsertEmployee(id, Convert.ToInt32(cardholder.Token), status);

                    //read invitation code
                    JArray invitation = jsonUser["urn:hid:scim:api:ma:" + ApiVersion + ":UserInvitation"];

                    // Only element 0 of the invitation and credential arrays is read. If an array
                    // is empty, the exception reaches the catch block after the remote user and
                    // the local employee row already exist.
                    int intivationId = Convert.ToInt32(invitation[0]["id"]);
                    string invitationStatus = invitation[0]["status"].ToString();

                    //retrieve credential
                    JArray credential = jsonUser["urn:hid:scim:api:ma:" + ApiVersion + ":Credential"];

                    int credentialId = Convert.ToInt32(credential[0]["id"]);
                    string credentialStatus = credential[0]["status"].ToString();
                    // Kept as a string for the dictionary but converted to int for the credential
                    // row, so a card number outside int range throws at that step.
                    string cardNumber = credential[0]["cardNumber"].ToString();
                    d.Add("cardNumber", cardNumber);
                    string partNumber = credential[0]["partNumber"].ToString();
                    d.Add("partNumber", partNumber);

                    //Insert credential in HID DB
                    DataLayer.InsertCredential(credentialId, id, Convert.ToInt32(cardholder.Token), credentialStatus, Convert.ToInt32(cardNumber));

                    //Insert invitation in HID DB
                    DataLayer.InsertInvitation(intivationId, id, invitationStatus, credentialId);
                    _logger.Debug("Insert successful", "InsertEmployee", 70);
                }

                else
                {
                    _logger.Debug("Error Occurred while inserting employee. Details: " + response, "InsertEmployee", 74);
                }

                return d;
            }
            catch (Exception e)
            {
                _logger.Debug("Error while inserting employee" + e.Message, "InsertEmployee", 81);
                throw e;
            }
        }

        /// <summary>
        /// When no local user row exists for empId, this falls through to InsertEmployee with
        /// partNumber as pNum, so a first-time user gets a full account. Otherwise only a new
        /// invitation code is issued for the existing remote user. The returned dictionary has the
        /// same shape as InsertEmployee's.
        /// </summary>
        public Dictionary<string, string> IssueSecondCredential(Cardholder cardholder, int empId, string partNumber)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            try
            {
                string userId = DataLayer.GetUserIDFromEmpID(empId);
                _logger.Info("Inserting Second Credential for the user", "IssueSecondCredential", 92);
                if (string.IsNullOrEmpty(userId))
                {
                    return InsertEmployee(cardholder, partNumber);
                }
                else
                {
                    mobileAccessClient.GenerateBearerToken();
                    User user = new User(mobileAccessClient);

                    InvitationCode invitationCode = new InvitationCode(mobileAccessClient);
                    // The response carries both the new invitation and its credential under the
                    // versioned extension keys. Element 0 of each is taken.
                    string invitationResponse = invitationCode.IssueInvitationCodeMobileId(userId, partNumber);

                    bool isSuccess = handleHttpErrors(invitationResponse);
                    d.Add("isSuccess", isSuccess.ToString());

                    if (isSuccess)
                    {
                        dynamic invitation = JObject.Parse(invitationResponse);
                        dynamic invitationResponseJson = invitation["urn:hid:scim:api:ma:" + ApiVersion + ":UserInvitation"][0];
                        // The credential is read into the typed Credential model here, while
                        // InsertEmployee reads the same fields straight from the JSON.
                        Credential credential = JsonConvert.DeserializeObject<Credential>(invitation["urn:hid:scim:api:ma:" + ApiVersion + ":Credential"][0].ToString());

                        int invitationId = Convert.ToInt32(invitationResponseJson["id"]);

                        //insert second credential in HID DB
                        string cardNumber = credential.CardNumber.ToString();
                        d.Add("cardNumber", cardNumber);
                        string pNumber = credential.PartNumber;
                        d.Add("partNumber", pNumber);

                        // empId fills the same parameter that InsertEmployee fills with the
                        // cardholder Token.
                        DataLayer.InsertCredential(credential.Id, Convert.ToInt32(userId), empId, credential.Status.ToString(), credential.CardNumber);

                        //insert invitation in HID DB
                        DataLayer.InsertInvitation(invitationId, Convert.ToInt32(userId), invitationResponseJson["status"].ToString(), credential.Id);
                    }
                    // On failure the dictionary holds only "isSuccess" = "False", and this branch
                    // logs nothing.
                    return d;
                }
            }
            catch (Exception e)
            {
                _logger.Debug("Error while issuing second credential" + e.Message, "IssueSecondCredential", 158);
                throw e;
            }
            return d;
        }


        /// <summary>
        /// userId is the remote user id. The local employee row is updated with the status returned
        /// by the service only when the response passes handleHttpErrors.
        /// </summary>
        public bool UpdateEmployee(Cardholder cardholder, string userId)
        {
            try
            {
                mobileAccessClient.GenerateBearerToken();
                User user = new User(mobileAccessClient);
                string response = user.UpdateUser(cardholder.FirstName, cardholder.LastName, cardholder.PersonalDetails.ContactDetails.Email, cardholder.EmployeeNumber, userId);
                bool isSuccess = handleHttpErrors(response);
                if (isSuccess)
                {
                    dynamic userDetails = JObject.Parse(response);
                    string status = Convert.ToString(userDetails.status);
                    DataLayer.UpdateEmployee(userId, status);

                    _logger.Debug("Update successful", "UpdateEmployee", 156);
                }

                else
                {
                    _logger.Debug("Error Occurred while updating employee. Details: " + response, "UpdateEmployee", 160);
                }
                return isSuccess;
            }
            catch (Exception e)
            {
                _logger.Debug("Error while updating employee" + e.Message, "UpdateEmployee", 166);
                throw e;
            }
        }

        /// <summary>
        /// There is no try block here, so client and DataLayer exceptions go straight to the
        /// caller. The local credential is marked REVOKED before the response is classified, so the
        /// row changes even when the method returns false.
        /// </summary>
        public bool DeleteCredential(string credId)
        {
            _logger.Info("Deleting Credential in Mobile Access", "DeleteCredential", 174);
            mobileAccessClient.GenerateBearerToken();
            MobileCredential mc = new MobileCredential(mobileAccessClient);
            string res = mc.DeleteMobileCredential(credId);

            DataLayer.UpdateCredential(credId, CredentialStatus.REVOKED.ToString());

            return handleHttpErrors(res);
        }

        /// <summary>
        /// Success is decided by an exact match on the text "Delete Successful", not by
        /// handleHttpErrors. The local employee row is removed only in that case.
        /// </summary>
        public bool DeleteEmployee(int empId)
        {
            try
            {
                _logger.Info("Deleting Employee in MA", "DeleteEmployee", 189);
                mobileAccessClient.GenerateBearerToken();
                User user = new User(mobileAccessClient);
                string userId = DataLayer.GetUserIDFromEmpID(empId);
                string response = user.DeleteUser(userId);
                if (response.Equals("Delete Successful"))
                {
                    DataLayer.DeleteEmployee(userId);
                    _logger.Debug("Delete successful", "DeleteEmployee", 203);
                    flagdeleteHID = true;
                }
                else
                {
                    _logger.Debug("Error Occurred while deleting employee. Details: " + response, "DeleteEmployee", 209);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                _logger.Debug("Error while deleting employee" + e.Message, "DeleteEmployee", 216);
                throw e;
            }
        }


        /// <summary>
        /// Sorts a response by exact, case-sensitive string match. The listed error messages return
        /// false. Any other text, including a JSON body, returns true, so a new error message the
        /// service adds would count as success. A duplicate email enrollment counts as a failure.
        /// </summary>
        public bool handleHttpErrors(string response)
        {
            switch (response)
            {
                case "Bad Request. Please check again":
                case "Unauthorized. Please check again":
                case "You cannot operate on these resources. Please check the mobile ID":
                case "The requested Company User cannot be found.  Please recheck the Company User.":
                case "User with given email Id is already enrolled.":
                case "Internal server error":
                case "Unknown Error":
                    return false;
                default:
                    return true;
            }
        }

        public void StartPolling()
        {
            _logger.Info("Polling for status started", "StartPolling", 240);
            // Replacing the timer stops the old one first, so two polling loops never run side
            // by side and StopPolling stops the only one.
            timer?.Close();
            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            // The setting is in minutes. For example, 5 gives 5 × 60 × 1000 = 300000 ms. A missing
            // setting converts to 0, and an interval of 0 makes the Interval setter throw.
            int pollTime = Convert.ToInt32(ConfigurationManager.AppSettings["pollingTime"]);
            timer.Interval = pollTime * 60 * 1000;
            // The first tick fires after one full interval, not right away. The timer repeats, and
            // its ticks run on thread-pool threads.
            timer.Enabled = true;
        }

        /// <summary>
        /// Safe to call before StartPolling, because the null-conditional close skips a timer that
        /// was never created.
        /// </summary>
        public void StopPolling()
        {
            isPolling = false;
            timer?.Close();
            _logger.Info("Polling for status stopped", "StopPolling", 254);
        }

        /// <summary>
        /// Every exception is caught and logged, so a failing tick never stops the timer, and the
        /// next tick tries again.
        /// </summary>
        private static void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {
                _logger.Info("On timed event received", "OnTimedEvent", 262);
                // Resolved again on each tick and used for every cardholder read and save in that
                // tick.
                IEvraVikCommunicationService sibus = InstanceFactory.ContainerResolve<IEvraVikCommunicationService>(String.Empty);
                List<SUser> users = DataLayer.GetPendingUsers();

                _logger.Debug("Total number of pending users: " + users.Count.ToString(), "OnTimedEvent", 265);

                MobileAccessClient client = new MobileAccessClient();
                client.Initialize(ConfigurationManager.AppSettings["environment"], ConfigurationManager.AppSettings["clientId"],
                    ConfigurationManager.AppSettings["clientSecret"], ApiVersion, ConfigurationManager.AppSettings["ApplicationId"]);
                // One token is generated per tick and used for every GetUser call in the loop.
                client.GenerateBearerToken();

                User user1 = new User(client);

                // Collects the credentials that reached ISSUED during this tick for one batch
                // write after the loop. Add throws on a duplicate credential Id, and the per-user
                // catch handles that.
                Dictionary<int, string> credentialIDwithStatus = new Dictionary<int, string>();
                _HID_SiPassDb2DataSetTableAdapters.InvitationTableAdapter ita = new _HID_SiPassDb2DataSetTableAdapters.InvitationTableAdapter();

                // Each user has their own try block, so a failed lookup, parse or save is logged
                // and skips only the rest of that user's invitations. The remaining users are
                // still processed, and the batch credential update after the loop still runs.
                foreach (var user in users)
                {
                    try
                    {
                        string userDetails = user1.GetUser(user.UserId.ToString());
                        dynamic userJSON = JObject.Parse(userDetails);

                        _logger.Debug("Checking for acknowledged invitation codes ", "OnTimedEvent", 279);

                        // The invitation count is read from the user JSON again on each pass. A
                        // user without that key throws and is logged by the per-user catch.
                        for (int j = 0; j < userJSON["urn:hid:scim:api:ma:" + ApiVersion + ":UserInvitation"].Count; j++)
                        {
                            //Get invitation and credential details from json
                            dynamic invitation = userJSON["urn:hid:scim:api:ma:" + ApiVersion + ":UserInvitation"][j];

                            // Reloads the whole invitation table for each remote invitation and
                            // filters it in memory by Id. With no matching local row, the result
                            // is null and the next check skips it.
                            _HID_SiPassDb2DataSet.InvitationRow invitationRow = ita.GetData().Where(x => x.Id == Convert.ToInt32(invitation.id)).FirstOrDefault();

                            // Only locally PENDING rows are acted on. Once a row is saved as
                            // ACKNOWLEDGED or EXPIRED, later ticks leave it alone.
                            if (invitationRow?.Status == InvitationStatus.PENDING.ToString())
                            {
                                //update status if invitation code is acknowledged
                                if (invitation.status.ToString() == InvitationStatus.ACKNOWLEDGED.ToString())
                                {
                                    // Changed in memory only. The row is saved just in the ISSUED
                                    // branch below, so if the credential is missing or not yet
                                    // ISSUED, the row stays PENDING in the table and is checked
                                    // again next tick.
                                    invitationRow.Status = InvitationStatus.ACKNOWLEDGED.ToString();
                                    int credId = invitationRow.CredId;

                                    // A CredId of 0 means no credential is linked, so there is
                                    // nothing to match.
                                    if (credId != 0)
                                    {
                                        // Searches every credential container for the invitation's
                                        // credential. The break keeps the first match. If no
                                        // container holds it, credential ends as null.
                                        dynamic credentialContainer = JsonConvert.DeserializeObject<List<CredentialContainer>>(userJSON["urn:hid:scim:api:ma:" + ApiVersion + ":CredentialContainer"].ToString());
                                        Credential credential = null;
                                        foreach (CredentialContainer item in credentialContainer)
                                        {
                                            credential = item.Credentials.Where(userCred => userCred.Id == credId).FirstOrDefault();
                                            if (credential != null && credential.Id == credId)
                                                break;
                                        }

                                        if (credential != null && credential.Status == CredentialStatus.ISSUED)
                                        {
                                            //Add ID and Status to the Dictionary
                                            credentialIDwithStatus.Add(credential.Id, credential.Status.ToString());

                                            Cardholder ch = sibus.GetCardholderById(user.EmpId);
                                            // Writes the status and part number into the text
                                            // custom field. For example, a credential with status
                                            // ISSUED and part number P gives "ISSUED -P". If the
                                            // cardholder has no such field, indexing [0] throws
                                            // and the user is skipped.
                                            ch.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList()[0].FieldValue = credential.Status.ToString() + " -" + credential.PartNumber;
                                            sibus.SaveEmployee(ch);
                                            // Saved only once the cardholder is, so a failed save is
                                            // tried again on the next tick.
                                            ita.Update(invitationRow);


                                        }
                                    }
                                }
                                else if (invitation.status.ToString() == InvitationStatus.EXPIRED.ToString())
                                {
                                    _logger.Debug("Expired Credential User inside else if , userDetails:" + userDetails, "OnTimedEvent", 317);
                                    int credId = invitationRow.CredId;
                                    // Read before the local credential is deleted below, because
                                    // the deletion would remove the row this lookup uses.
                                    int cardNumber = DataLayer.GetCardNumberFromCredId(credId);

                                    invitationRow.Status = InvitationStatus.EXPIRED.ToString();

                                    Cardholder ch = sibus.GetCardholderById(user.EmpId);
                                    List<CardholderCredential> cardholderCredentials = ch.Credentials.ToList();
                                    CardholderCredential cardholderCredential = new CardholderCredential();
                                    cardholderCredential.ProfileName = ch.CustomFields.ToList().Where(s => s.FieldName == "CustomDropdownControl1__CF").ToList()[0].FieldValue.ToString();
                                    // Removes every cardholder credential whose CardNumber text
                                    // equals the local card number written in decimal.
                                    cardholderCredentials.RemoveAll(x => x.CardNumber == ((Convert.ToString(cardNumber))));
                                    ch.Credentials = cardholderCredentials;
                                    // Marks the cardholder as expired and clears the profile
                                    // dropdown before saving.
                                    ch.CustomFields.ToList().Where(s => s.FieldName == "CustomTextBoxControl1__CF").ToList()[0].FieldValue = "EXPIRED CREDENTIAL";
                                    ch.CustomFields.ToList().Where(s => s.FieldName == "CustomDropdownControl1__CF").ToList()[0].FieldValue = null;
                                    sibus.SaveEmployee(ch);
                                    // Saved and deleted only once the cardholder is, so a failed
                                    // save is tried again on the next tick.
                                    ita.Update(invitationRow);
                                    // Removes the local credential only after the invitation row
                                    // is saved as EXPIRED, so a failure before this point leaves
                                    // the row PENDING for the next tick.
                                    DataLayer.DeleteCredential(credId);
                                    _logger.Debug("Expired Credential Use after updatecredentail success", "OnTimedEvent", 326);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure and moves on to the next user. Invitations this user
                        // already finished keep their saved state.
                        _logger.Error("Polling Error for user " + user.UserId + ": " + ex.Message, "OnTimedEvent", 353);
                    }
                }


                // Runs once per tick with only the credentials gathered in the ISSUED branch. The
                // dictionary is empty when none were found, and the write still happens even if
                // some users failed.
                DataLayer.UpdateMultipleMobileIds(credentialIDwithStatus);
            }
            catch (Exception e1)
            {
                // Catches failures outside the per-user loop, such as resolving the service,
                // reading pending users, getting a token or the batch update.
                _logger.Error("Polling Error: " + e1.Message, "OnTimedEvent", 357);
            }
        }
    }
}
