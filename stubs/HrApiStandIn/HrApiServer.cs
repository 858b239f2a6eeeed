// Stands in for the access-control server's HR API host and its message hub: the REST part
// (api/V1/hr/...: login, renew, logout, message subscriptions, cardholders, credential profiles),
// keeping sessions and cardholders in memory and turning every cardholder change it sees into
// the HR event messages that MessageHub.cs pushes to the subscribed sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Brarario.WcfServices.Interfaces;
using DALBEREN.Data.Interface;
using Newtonsoft.Json;
using Siemens.EvraVik.API.Model.Identity;
using Siemens.EvraVik.HR.API.Model.UIMonitoring;

namespace HrApiStandIn
{
    public class Session
    {
        public string Token;
        public string FullToken;
        public string UserName;
        public List<SubscriptionTypes> Subscriptions = new List<SubscriptionTypes>();
        public int Renewals;
    }

    public partial class HrApiServer
    {
        private readonly object sync = new object();
        private readonly HttpListener listener = new HttpListener();
        private readonly string userName, password;
        private readonly Dictionary<int, Cardholder> cardholders = new Dictionary<int, Cardholder>();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        private int lastToken, sessionCount;

        public HrApiServer(int port, string userName, string password)
        {
            Port = port;
            this.userName = userName;
            this.password = password;
        }

        public int Port { get; private set; }
        public List<CredentialProfile> CredentialProfiles { get; } = new List<CredentialProfile>();
        /// <summary>The custom fields every cardholder carries (null until set).</summary>
        public List<string> CustomFieldNames { get; } = new List<string> { "CustomDropdownControl1__CF", "CustomTextBoxControl1__CF" };
        public List<Cardholder> Cardholders { get { lock (sync) return cardholders.Values.ToList(); } }
        public List<Session> Sessions { get { lock (sync) return sessions.Values.ToList(); } }

        public void Start()
        {
            listener.Prefixes.Add("http://localhost:" + Port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    new Thread(() => Handle(context)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            lock (sync) hubClients.Values.ToList().ForEach(Close);
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                string path = string.Join("/", request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                Session session;
                lock (sync) sessions.TryGetValue((request.Headers["Authorization"] ?? "").Split(':')[0], out session);
                int hub = ("/" + path + "/").IndexOf("/signalr/", StringComparison.OrdinalIgnoreCase);
                if (hub >= 0)
                {
                    HandleHub(context, path.Substring(0, hub + 7), path.Substring(Math.Min(path.Length, hub + 8)), session);
                    return;
                }
                string resource = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
                string method = request.HttpMethod, body = new StreamReader(request.InputStream).ReadToEnd();
                string id = request.QueryString["id"];
                if (resource == "authentication" && method == "POST")
                {
                    var credential = JsonConvert.DeserializeAnonymousType(body, new { UserName = "", Password = "" });
                    if (credential?.UserName != userName || credential.Password != password)
                    {
                        Error(response, 401, "Invalid user name or password");
                        return;
                    }
                    lock (sync)
                    {
                        session = new Session { Token = Guid.NewGuid().ToString(), UserName = userName };
                        session.FullToken = session.Token + ":" + (++sessionCount).ToString("x5") + ":" + Port;
                        sessions[session.Token] = session;
                    }
                    Reply(response, 200, new { Token = session.FullToken });
                    return;
                }
                if (session == null)
                {
                    Error(response, 401, "No session for this token");
                    return;
                }
                switch (method + " " + resource)
                {
                    case "GET authentication":
                        Interlocked.Increment(ref session.Renewals);
                        Reply(response, 200, new { Token = session.FullToken });
                        return;
                    case "DELETE authentication":
                        lock (sync)
                        {
                            sessions.Remove(session.Token);
                            hubClients.Values.Where(c => c.Session == session).ToList().ForEach(Close);
                        }
                        Reply(response, 200, null);
                        return;
                    case "GET messagesubscription":
                    case "DELETE messagesubscription":
                        if (!Enum.TryParse(id ?? request.QueryString["messageType"], true, out SubscriptionTypes type))
                        {
                            Error(response, 400, "Unknown message type");
                            return;
                        }
                        lock (sync)
                        {
                            session.Subscriptions.Remove(type);
                            if (method == "GET") session.Subscriptions.Add(type);
                        }
                        Reply(response, 200, method == "GET" ? new HrApiMessageUrl { Url = request.Url.GetLeftPart(UriPartial.Authority) + "/" } : null);
                        return;
                    case "GET credentialprofiles":
                        Reply(response, 200, CredentialProfiles);
                        return;
                    case "POST cardholders":
                        var created = Normalize(JsonConvert.DeserializeObject<Cardholder>(body));
                        lock (sync)
                        {
                            created.Token = (++lastToken).ToString();
                            cardholders[lastToken] = created;
                            Changed(session, lastToken, HrEventType.Insert, null, created);
                        }
                        Reply(response, 200, created);
                        return;
                }
                if (resource != "cardholders")
                {
                    Error(response, 404, "Unknown resource");
                    return;
                }
                lock (sync)
                {
                    if (!int.TryParse(id, out int token) || !cardholders.TryGetValue(token, out Cardholder old))
                    {
                        Error(response, 404, "Cardholder not found");
                        return;
                    }
                    switch (method)
                    {
                        case "GET":
                            Reply(response, 200, old);
                            return;
                        case "PUT":
                            var saved = Normalize(JsonConvert.DeserializeObject<Cardholder>(body));
                            saved.Token = id;
                            cardholders[token] = saved;
                            Changed(session, token, HrEventType.Update, old, saved);
                            Reply(response, 200, null);
                            return;
                        case "DELETE":
                            cardholders.Remove(token);
                            Changed(session, token, HrEventType.Delete, old, null);
                            Reply(response, 200, null);
                            return;
                    }
                }
                Error(response, 405, "Method not allowed");
            }
            catch (Exception ex)
            {
                try { Error(response, 500, ex.Message); } catch { }
            }
        }

        private Cardholder Normalize(Cardholder cardholder)
        {
            cardholder.PersonalDetails = cardholder.PersonalDetails ?? new PersonalDetails();
            cardholder.PersonalDetails.ContactDetails = cardholder.PersonalDetails.ContactDetails ?? new ContactDetails();
            cardholder.Credentials = cardholder.Credentials?.ToList() ?? new List<CardholderCredential>();
            var fields = cardholder.CustomFields?.ToList() ?? new List<CustomFields>();
            fields.AddRange(CustomFieldNames.Where(n => !fields.Any(f => f.FieldName == n)).Select(n => new CustomFields { FieldName = n }));
            cardholder.CustomFields = fields;
            return cardholder;
        }

        /// <summary>Field name as the events carry it, and its value.</summary>
        private static Dictionary<string, string> Fields(Cardholder c)
        {
            var fields = new Dictionary<string, string>();
            if (c == null) return fields;
            fields["FirstName"] = c.FirstName;
            fields["LastName"] = c.LastName;
            fields["EmailAddress"] = c.PersonalDetails.ContactDetails.Email;
            fields["EmployeeNumber"] = c.EmployeeNumber;
            foreach (var f in c.CustomFields)
                fields[f.FieldName == "CustomDropdownControl1__CF" ? "CredentialDropdown" : f.FieldName] = f.FieldValue;
            return fields;
        }

        /// <summary>
        /// Publishes the events for one change (old or current is null on insert or delete) to the
        /// other sessions: a session is not told of the changes it made itself.
        /// </summary>
        private void Changed(Session origin, int id, HrEventType type, Cardholder old, Cardholder current)
        {
            var before = Fields(old);
            var after = Fields(current);
            string Value(Dictionary<string, string> d, string k) => d.TryGetValue(k, out string v) ? v : null;
            var names = before.Keys.Union(after.Keys).Where(k => (Value(before, k) ?? "") != (Value(after, k) ?? "")).ToArray();
            if (type != HrEventType.Update || names.Length > 0)
                Publish(origin, SubscriptionTypes.EmployeeAllFields, new HrApiEmployeeFieldsEventMessage(new HrAdvObjectEventInfo
                {
                    Id = id,
                    type = type,
                    fieldNames = names,
                    oldValues = names.Select(k => Value(before, k)).ToArray(),
                    newValues = names.Select(k => Value(after, k)).ToArray()
                }));
            if (current == null) return;
            var oldCredentials = old?.Credentials ?? new CardholderCredential[0];
            foreach (var c in current.Credentials.Where(c => !oldCredentials.Any(o => o.CardNumber == c.CardNumber)))
                Publish(origin, SubscriptionTypes.EmployeeCardNumbers, new HrApiEmployeeCredentialEventMessage(new HrAdvEmployeeCredentialEventInfo
                    { employeeId = id, type = HrEventType.Insert, current = ToEvent(c) }));
            foreach (var c in oldCredentials.Where(c => !current.Credentials.Any(n => n.CardNumber == c.CardNumber)))
                Publish(origin, SubscriptionTypes.EmployeeCardNumbers, new HrApiEmployeeCredentialEventMessage(new HrAdvEmployeeCredentialEventInfo
                    { employeeId = id, type = HrEventType.Delete, old = ToEvent(c) }));
        }

        private static HrAdvEmployeeCredential ToEvent(CardholderCredential c)
        {
            int.TryParse(c.Pin, out int pin);
            return new HrAdvEmployeeCredential
            {
                credentialProfileId = c.ProfileId,
                CardNumber = c.CardNumber,
                pin = pin,
                StartDate = c.StartDate,
                EndDate = c.EndDate,
                PinErrorDisabled = c.PinErrorDisabled
            };
        }

        private static void Error(HttpListenerResponse response, int status, string message)
        {
            Reply(response, status, new { StatusCode = status.ToString(), ErrorCode = "1", Message = message });
        }

        private static void Reply(HttpListenerResponse response, int status, object value)
        {
            var bytes = value == null ? new byte[0] : Encoding.UTF8.GetBytes(value as string ?? JsonConvert.SerializeObject(value));
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
