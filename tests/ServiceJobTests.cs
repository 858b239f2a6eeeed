/*
 * Drives the running adapter service end to end: each test changes cardholders through the
 * fixture, then polls with Eventually until three things agree: the status the service writes
 * back, the users, invitations and credentials held by the fixture's cloud, and rows in the
 * service's database tables. All tests share one ServiceFixture through the "Service" collection,
 * so the service process, its hub session and the cloud's growing lists carry over from test to
 * test. Each test therefore uses its own e-mail addresses and finds items by them or by the
 * cardholder id. Timeouts are long because enrolment follows hub events, while issuing and expiry
 * wait for the service's poll.
 */
using System;
using System.Linq;
using System.Net.Http;
using DALBEREN.Data.Interface;
using Xunit;
using static Tests.ServiceFixture;

namespace Tests
{
    // The service's jobs, run by mono-service against the stand-ins (ServiceFixture).
    [Collection("Service")]
    public class ServiceJobTests
    {
        /// <summary>
        /// Injected by xUnit for the whole collection, so its state outlives each test instance and
        /// every test sees what earlier tests created.
        /// </summary>
        private readonly ServiceFixture f;

        public ServiceJobTests(ServiceFixture fixture)
        {
            f = fixture;
        }


        /// <summary>
        /// Redeems the newest invitation of a cardholder's cloud user, matching the user by
        /// ExternalId against the cardholder's EmployeeNumber. Last picks the latest invitation
        /// when a changed part number produced a second one. Single throws if the cardholder was
        /// never enrolled.
        /// </summary>
        private void Redeem(int cardholder)
        {
            var user = f.Cloud.Users.Single(u => u.ExternalId == f.Cardholder(cardholder).EmployeeNumber);
            var invitation = f.Cloud.Invitations.Last(i => i.UserId == user.Id);
            // EnsureSuccessStatusCode makes a refused redeem fail the test here, instead of at a
            // later polling timeout.
            new HttpClient().PostAsync("http://localhost:8745/invitations/" + invitation.Code + "/redeem", new StringContent("")).Result.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Checks what the fixture's already started service did at start-up; nothing is started
        /// here.
        /// </summary>
        [Fact]
        public void StartFetchesTheTokenLogsInSubscribesConnectsAndOpensPort9001()
        {
            Assert.Contains("SiPass HID MA Adapter Service started successfully.", f.Service.Log);
            Assert.True(f.Cloud.TokensIssued > 0);
            var session = f.ServiceSession;
            // Both sides are sorted, so the order in which the service subscribed does not matter;
            // exactly these two types must be present, no more.
            Assert.Equal(new[] { SubscriptionTypes.EmployeeEvents, SubscriptionTypes.EmployeeCredentialEvents }, session.Subscriptions.OrderBy(t => t).ToArray());
            // The hub client must belong to the service's own session and still be open.
            Assert.Contains(f.Hr.HubClients, c => c.Session == session && !c.Closed);
            Assert.Contains("HubConnectionState: Connected", f.Service.Log);
            // Any HTTP answer from this port passes, whatever its status code; GetAsync fails only
            // if nothing answers there.
            var answer = new HttpClient().GetAsync("http://localhost:9001/").Result;
            Assert.NotNull(answer.StatusCode.ToString());
        }

        [Fact]
        public void AMissingSettingIsLoggedByNameAndTheProcessEnds()
        {
            // A separate process with an edited config, so the shared service keeps running
            // untouched.
            var run = new ServiceProcess();
            // Replace matches the exact config line; if that text differs, nothing is removed and
            // the log assertions fail.
            run.Start(config => config.Replace("<add key=\"clientId\" value=\"gartatec-adapter\" />", ""));
            // True means the process ended on its own after reporting the missing setting.
            Assert.True(run.WaitForExit());
            Assert.Contains("Missing parameters are: ClientID", run.Log);
            Assert.DoesNotContain("started successfully", run.Log);
        }

        [Fact]
        public void AnInsertedCardholderIsEnrolledAndIssuing()
        {
            int id = f.CreateCardholder("insert@example.com", "P100");
            // The insert event should lead to a cloud user, an invitation and a credential, and to
            // the status text "ISSUING - " followed by the part number.
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "status ISSUING");

            var user = f.Cloud.Users.Single(u => u.Email == "insert@example.com");
            var invitation = f.Cloud.Invitations.Single(i => i.UserId == user.Id);
            var credential = f.Cloud.Credentials.Single(c => c.Id == invitation.CredentialId);
            Assert.Equal("PENDING", invitation.Status);
            Assert.Equal("P100", credential.PartNumber);
            var onCardholder = f.Cardholder(id).Credentials.Single();
            Assert.Equal(credential.CardNumber.ToString(), onCardholder.CardNumber);
            Assert.Equal(7, onCardholder.ProfileId);
            // Each cloud id is mirrored in the database: Employee maps the cardholder to the user
            // id, MobileId keeps the card number, and Invitation links the credential id with its
            // status.
            Assert.Single(f.Rows("SELECT Id FROM dbo.Employee WHERE EmpId = @id", id), r => (int)r[0] == user.Id);
            Assert.Single(f.Rows("SELECT CardNumber FROM dbo.MobileId WHERE Id = @id", credential.Id), r => (int)r[0] == credential.CardNumber);
            Assert.Single(f.Rows("SELECT CredId, Status FROM dbo.Invitation WHERE Id = @id", invitation.Id), r => (int)r[0] == credential.Id && (string)r[1] == "PENDING");

            // A stale row under the id the cloud gives the next credential (user id + 1) is replaced, card number included.
            f.Rows("INSERT INTO dbo.MobileId (Id, UserId, Status) VALUES (@id, 1, 'REVOKED')", f.Cloud.NextId + 1);
            // The stale row is inserted before this cardholder exists, so the service meets it
            // when storing the new credential.
            int stale = f.CreateCardholder("stale@example.com", "P100");
            Eventually(() => f.Status(stale) == "ISSUING - P100", 90, "status ISSUING over a stale row");
            var replaced = f.Cloud.Credentials.Single(c => c.CardNumber.ToString() == f.Cardholder(stale).Credentials.Single().CardNumber);
            // Card number and status ISSUE_INITIATED together show the stale REVOKED row was
            // overwritten rather than kept.
            Assert.Single(f.Rows("SELECT CardNumber, Status FROM dbo.MobileId WHERE Id = @id", replaced.Id), r => (int)r[0] == replaced.CardNumber && (string)r[1] == "ISSUE_INITIATED");
        }

        [Fact]
        public void NoEmailOrACloudRefusalMarksTheCardholderFailed()
        {
            // Null e-mail: the service can't enrol this cardholder.
            int noEmail = f.CreateCardholder(null, "P100");
            f.CreateCardholder("twice@example.com", "P100");
            int refused = f.CreateCardholder("TWICE@example.com", "P100", "Bob");
            Eventually(() => f.Status(noEmail) == "FAILED" && f.Status(refused) == "FAILED", 90, "status FAILED");
            Assert.Single(f.Cloud.Users, u => u.Email.Equals("twice@example.com", StringComparison.OrdinalIgnoreCase));
            // A refused cardholder gets no credential written back.
            Assert.Empty(f.Cardholder(refused).Credentials);
        }

        [Fact]
        public void AChangedDropdownIssuesASecondCredentialAndOtherChangesUpdateTheUser()
        {
            int id = f.CreateCardholder("update@example.com", "P100");
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "first credential");
            // Changing the dropdown to P200 requests a second credential while the first stays,
            // hence the count of two.
            f.Save(id, c => c.CustomFields.First(x => x.FieldName == "CustomDropdownControl1__CF").FieldValue = "P200");
            Eventually(() => f.Cardholder(id).Credentials.Count() == 2, 90, "second credential");

            var user = f.Cloud.Users.Single(u => u.Email == "update@example.com");
            var second = f.Cloud.Credentials.Single(c => c.UserId == user.Id && c.PartNumber == "P200");
            Assert.Equal(8, f.Cardholder(id).Credentials.Single(c => c.CardNumber == second.CardNumber.ToString()).ProfileId);
            Assert.Single(f.Rows("SELECT UserId FROM dbo.MobileId WHERE CardNumber = @id", second.CardNumber), r => (int)r[0] == user.Id);
            // One invitation row per credential for the same user.
            Assert.Equal(2, f.Rows("SELECT Id FROM dbo.Invitation WHERE UserId = @id", user.Id).Count);

            f.Save(id, c => c.FirstName = "Annabel");
            Eventually(() => user.GivenName == "Annabel", 90, "cloud user updated");
        }

        [Fact]
        public void AnEmailSetForTheFirstTimeEnrolsTheCardholder()
        {
            int id = f.CreateCardholder(null, "P100");
            // First reaches FAILED with no e-mail; the later save with an e-mail must then enrol,
            // not update.
            Eventually(() => f.Status(id) == "FAILED", 90, "FAILED without e-mail");
            f.Save(id, c => c.PersonalDetails.ContactDetails.Email = "late@example.com");
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "enrolled once the e-mail is set");
            Assert.Single(f.Cloud.Users, u => u.Email == "late@example.com");
        }

        [Fact]
        public void AnUpdateWithNoStoredUserOrNoPartNumberMarksTheCardholderFailed()
        {
            int id = f.CreateCardholder("nouser@example.com", "P100");
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "enrolled");
            // Deleting the Employee row removes the stored cardholder-to-user mapping that the
            // update path needs.
            f.Rows("DELETE FROM dbo.Employee WHERE EmpId = @id", id);
            f.Save(id, c => c.FirstName = "Zoe");
            Eventually(() => f.Status(id) == "FAILED", 90, "FAILED without a stored user");

            // Created without a part number; the save follows at once without waiting for a
            // status.
            int noPart = f.CreateCardholder("nopart@example.com", null);
            f.Save(noPart, c => c.LastName = "Moss");
            Eventually(() => f.Status(noPart) == "FAILED", 90, "FAILED without a part number");
            // The failure happens before any cloud user is made.
            Assert.DoesNotContain(f.Cloud.Users, u => u.Email == "nopart@example.com");
        }

        [Fact]
        public void ADeletedCardholderDeletesTheCloudUserAndTheEmployeeRow()
        {
            int id = f.CreateCardholder("delete@example.com", "P100");
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "enrolled");
            f.Send(HttpMethod.Delete, "Cardholders?id=" + id);
            Eventually(() => !f.Cloud.Users.Any(u => u.Email == "delete@example.com"), 90, "cloud user deleted");
            // The short timeout expects the Employee row to go at about the same time as the cloud
            // user.
            Eventually(() => f.Rows("SELECT Id FROM dbo.Employee WHERE EmpId = @id", id).Count == 0, 10, "Employee row deleted");
        }

        [Fact]
        public void ARemovedCredentialIsRevoked()
        {
            int id = f.CreateCardholder("revoke@example.com", "P100");
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "enrolled");
            // Issuing waits for a redeemed invitation, which the service sees only at its next
            // poll, hence the 200 timeout.
            Redeem(id);
            Eventually(() => f.Status(id) == "ISSUED -P100", 200, "issued at a poll");
            // The cloud credential is found through the card number written on the cardholder.
            var credential = f.Cloud.Credentials.Single(c => c.CardNumber.ToString() == f.Cardholder(id).Credentials.Single().CardNumber);

            // Saving the cardholder with an empty credential array is what triggers revocation.
            f.Save(id, c => c.Credentials = new Siemens.EvraVik.API.Model.Identity.CardholderCredential[0]);
            Eventually(() => f.Status(id) == "REVOKED", 90, "status REVOKED");
            // Revoking also clears the dropdown, so a later save does not request the part again.
            Assert.Null(Field(f.Cardholder(id), "CustomDropdownControl1__CF"));
            Assert.Equal("REVOKED", credential.Status);
            Assert.Single(f.Rows("SELECT Status FROM dbo.MobileId WHERE Id = @id", credential.Id), r => (string)r[0] == "REVOKED");
        }

        [Fact]
        public void PollingIssuesRedeemedAndRemovesExpiredCredentials()
        {
            int redeemed = f.CreateCardholder("redeem@example.com", "P100");
            int expired = f.CreateCardholder("expire@example.com", "P200");
            Eventually(() => f.Status(redeemed) == "ISSUING - P100" && f.Status(expired) == "ISSUING - P200", 90, "enrolled");
            Redeem(redeemed);
            var user = f.Cloud.Users.Single(u => u.Email == "expire@example.com");
            var invitation = f.Cloud.Invitations.Single(i => i.UserId == user.Id);
            // Expiry is addressed by invitation Id, whereas Redeem uses the invitation Code.
            new HttpClient().PostAsync("http://localhost:8745/invitations/" + invitation.Id + "/expire", new StringContent("")).Result.EnsureSuccessStatusCode();

            // One poll must handle the redeemed and the expired invitation.
            Eventually(() => f.Status(redeemed) == "ISSUED -P100" && f.Status(expired) == "EXPIRED CREDENTIAL", 200, "both handled at a poll");
            var issued = f.Cloud.Credentials.Single(c => c.CardNumber.ToString() == f.Cardholder(redeemed).Credentials.Single().CardNumber);
            Assert.Single(f.Rows("SELECT Status FROM dbo.MobileId WHERE Id = @id", issued.Id), r => (string)r[0] == "ISSUED");
            // An expired credential is removed everywhere except the Invitation row, which is kept
            // and marked EXPIRED.
            Assert.Empty(f.Cardholder(expired).Credentials);
            Assert.Null(Field(f.Cardholder(expired), "CustomDropdownControl1__CF"));
            Assert.Empty(f.Rows("SELECT Id FROM dbo.MobileId WHERE Id = @id", invitation.CredentialId));
            Assert.Single(f.Rows("SELECT Status FROM dbo.Invitation WHERE Id = @id", invitation.Id), r => (string)r[0] == "EXPIRED");
        }

        [Fact]
        public void TheRenewedSessionKeepsDeliveringEvents()
        {
            var session = f.ServiceSession;
            // Waits on the service's own timer to renew the same session object the fixture
            // recorded at start-up.
            Eventually(() => session.Renewals > 0, 300, "session renewed by the timer");
            Eventually(() => f.Hr.HubClients.Any(c => c.Session == session && !c.Closed), 90, "hub reconnected");
            int id = f.CreateCardholder("renewed@example.com", "P100");
            // A new cardholder reaching ISSUING proves hub events still arrive on the renewed
            // session.
            Eventually(() => f.Status(id) == "ISSUING - P100", 90, "event delivered after the renewal");
        }

        [Fact]
        public void StopDisconnectsUnsubscribesAndLogsOut()
        {
            var session = f.ServiceSession;
            // Logging out must remove the session from the HR side, drop its subscriptions and
            // close its hub client.
            f.Service.Stop();
            Assert.True(f.Service.HasExited);
            Assert.DoesNotContain(session, f.Hr.Sessions);
            Assert.Empty(session.Subscriptions);
            Assert.DoesNotContain(f.Hr.HubClients, c => c.Session == session);
            Assert.Contains("Operator Logged Out Successfully", f.Service.Log);
            // Restarts the shared service so later tests in the collection find it running.
            f.StartService();
            Assert.Contains("started successfully", f.Service.Log);
        }
    }
}
