// Stands in for the mobile-access cloud service (bearer token, users, invitations, mobile credentials)
// and for the phone that redeems an invitation code or lets it expire. State is kept in memory;
// requests are handled one at a time on one listener thread.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace MobileAccessStandIn
{
    public class MaUser { public int Id; public string GivenName, FamilyName, Email, ExternalId; }
    public class MaInvitation { public int Id, UserId, CredentialId, ContainerId; public string Code, Status; }
    public class MaCredential { public int Id, UserId, CardNumber; public string PartNumber, Status; }

    /// <summary>
    /// Calls (base http://localhost:PORT/):
    ///   POST token (form grant_type=client_credentials, client_id, client_secret) -> {access_token}
    ///   with "Authorization: Bearer": POST users, GET/PUT/DELETE users/{id}, POST users/{id}/invitation,
    ///   DELETE credentials/{id}
    ///   the phone's part, no token: POST invitations/{code or id}/redeem, POST invitations/{code or id}/expire
    /// </summary>
    public class MobileAccessService
    {
        readonly HttpListener listener = new HttpListener();
        readonly string clientId, clientSecret, apiVersion;
        readonly HashSet<string> tokens = new HashSet<string>();
        int nextId = 1000, nextCardNumber = 100000;

        public int Port { get; }
        public int TokensIssued => tokens.Count;
        /// <summary>The id the next user, credential, invitation or phone gets.</summary>
        public int NextId => nextId;
        public List<MaUser> Users { get; } = new List<MaUser>();
        public List<MaInvitation> Invitations { get; } = new List<MaInvitation>();
        public List<MaCredential> Credentials { get; } = new List<MaCredential>();

        public MobileAccessService(int port, string clientId, string clientSecret, string apiVersion = "2.0")
        {
            Port = port;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.apiVersion = apiVersion;
        }

        public void Start()
        {
            listener.Prefixes.Add("http://localhost:" + Port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                JToken result = null;
                int status;
                try { status = Handle(ctx.Request, ref result); }
                catch (JsonException) { status = 400; }
                catch (Exception) { status = 500; }
                var bytes = Encoding.UTF8.GetBytes(result?.ToString(Formatting.None) ?? "");
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        int Handle(HttpListenerRequest req, ref JToken result)
        {
            string[] p = req.Url.AbsolutePath.Trim('/').Split('/');
            string m = req.HttpMethod, text = new StreamReader(req.InputStream).ReadToEnd();

            if (m == "POST" && p.Length == 1 && p[0] == "token")
            {
                var form = text.Split('&').Select(kv => kv.Split('=')).Where(a => a.Length == 2)
                    .ToDictionary(a => a[0], a => Uri.UnescapeDataString(a[1].Replace('+', ' ')));
                form.TryGetValue("grant_type", out string grant);
                form.TryGetValue("client_id", out string id);
                form.TryGetValue("client_secret", out string secret);
                if (grant != "client_credentials") return 400;
                if (id != clientId || secret != clientSecret) return 401;
                string token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                result = new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 };
                return 200;
            }

            if (m == "POST" && p.Length == 3 && p[0] == "invitations")
            {
                var inv = Invitations.FirstOrDefault(i => i.Code == p[1] || i.Id.ToString() == p[1]);
                if (inv == null) return 404;
                if (inv.Status != "PENDING") return 409;
                if (p[2] == "redeem")
                {
                    inv.Status = "ACKNOWLEDGED";
                    inv.ContainerId = nextId++;
                    Credentials.First(c => c.Id == inv.CredentialId).Status = "ISSUED";
                }
                else if (p[2] == "expire") inv.Status = "EXPIRED";
                else return 404;
                result = InvitationJson(inv);
                return 200;
            }

            string auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !tokens.Contains(auth.Substring(7))) return 401;
            string version = req.Headers["Api-Version"];
            if (version != null && version != apiVersion) return 400;

            if (p[0] == "credentials" && p.Length == 2 && m == "DELETE")
            {
                var cred = Credentials.FirstOrDefault(c => c.Id.ToString() == p[1]);
                if (cred == null) return 404;
                cred.Status = "REVOKED";
                result = CredentialJson(cred);
                return 200;
            }
            if (p[0] != "users") return 404;

            JObject body = text.Length > 0 ? JObject.Parse(text) : new JObject();
            if (p.Length == 1 && m == "POST")
            {
                string part = (string)body["partNumber"];
                if (string.IsNullOrEmpty(part)) return 400;
                var user = new MaUser { Id = nextId++ };
                int status = SetDetails(user, body);
                if (status != 200) return status;
                Users.Add(user);
                Invite(user, part);
                result = UserJson(user);
                return 201;
            }

            var u = p.Length > 1 ? Users.FirstOrDefault(x => x.Id.ToString() == p[1]) : null;
            if (u == null) return 404;
            if (p.Length == 3 && p[2] == "invitation" && m == "POST")
            {
                string part = (string)body["partNumber"];
                if (string.IsNullOrEmpty(part)) return 400;
                var inv = Invite(u, part);
                result = new JObject
                {
                    [Key("UserInvitation")] = new JArray(InvitationJson(inv)),
                    [Key("Credential")] = new JArray(CredentialJson(Credentials.First(c => c.Id == inv.CredentialId)))
                };
                return 201;
            }
            if (p.Length != 2) return 404;
            switch (m)
            {
                case "GET":
                    result = UserJson(u);
                    return 200;
                case "PUT":
                    int status = SetDetails(u, body);
                    if (status == 200) result = UserJson(u);
                    return status;
                case "DELETE":
                    Users.Remove(u);
                    Invitations.RemoveAll(i => i.UserId == u.Id);
                    Credentials.RemoveAll(c => c.UserId == u.Id);
                    return 204;
            }
            return 405;
        }

        /// <summary>Takes name, e-mail and external id; an e-mail already enrolled by another user gives 409.</summary>
        int SetDetails(MaUser user, JObject body)
        {
            string email = (string)body["email"];
            if (string.IsNullOrEmpty(email)) return 400;
            if (Users.Any(x => x != user && string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase))) return 409;
            user.Email = email;
            user.GivenName = (string)body["name"]?["givenName"];
            user.FamilyName = (string)body["name"]?["familyName"];
            user.ExternalId = (string)body["externalId"];
            return 200;
        }

        /// <summary>A PENDING invitation with a new credential of the part number and a new card number.</summary>
        MaInvitation Invite(MaUser user, string partNumber)
        {
            var cred = new MaCredential { Id = nextId++, UserId = user.Id, PartNumber = partNumber, CardNumber = nextCardNumber++, Status = "ISSUE_INITIATED" };
            string code = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
            var inv = new MaInvitation
            {
                Id = nextId++, UserId = user.Id, CredentialId = cred.Id, Status = "PENDING",
                Code = string.Join("-", Enumerable.Range(0, 4).Select(i => code.Substring(i * 4, 4)))
            };
            Credentials.Add(cred);
            Invitations.Add(inv);
            return inv;
        }

        string Key(string kind) => "urn:hid:scim:api:ma:" + apiVersion + ":" + kind;

        JObject CredentialJson(MaCredential c) =>
            new JObject { ["id"] = c.Id, ["partNumber"] = c.PartNumber, ["cardNumber"] = c.CardNumber, ["status"] = c.Status };

        JObject InvitationJson(MaInvitation i) =>
            new JObject { ["id"] = i.Id, ["invitationCode"] = i.Code, ["status"] = i.Status, ["credentialId"] = i.CredentialId };

        /// <summary>
        /// The user with its invitations and credentials; each redeemed invitation's phone is a
        /// credential container holding that invitation's credential.
        /// </summary>
        JObject UserJson(MaUser u)
        {
            var invitations = Invitations.Where(i => i.UserId == u.Id).ToList();
            return new JObject
            {
                ["id"] = u.Id,
                ["externalId"] = u.ExternalId,
                ["email"] = u.Email,
                ["status"] = invitations.Any(i => i.Status == "ACKNOWLEDGED") ? "ACTIVE" : "INVITED",
                ["name"] = new JObject { ["givenName"] = u.GivenName, ["familyName"] = u.FamilyName },
                [Key("UserInvitation")] = new JArray(invitations.Select(InvitationJson)),
                [Key("Credential")] = new JArray(Credentials.Where(c => c.UserId == u.Id).Select(CredentialJson)),
                [Key("CredentialContainer")] = new JArray(invitations.Where(i => i.ContainerId != 0).Select(i => new JObject
                {
                    ["id"] = i.ContainerId,
                    [Key("Credential")] = new JArray(Credentials.Where(c => c.Id == i.CredentialId).Select(CredentialJson))
                }))
            };
        }
    }
}
