// Stands in for the access-control server's HR API host and its message hub: the server side of
// the SignalR 2 persistent-connection protocol for the hub "HrApiTransactionMessageHub", as far as
// the .NET client needs it (negotiate, connect/reconnect on serverSentEvents or longPolling, poll,
// start, ping, abort; no WebSockets, no client-to-server calls). Each HR event is pushed as
// acceptMessage(string) with the event message's JSON to the session's open hub connections.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Brarario.WcfServices.Interfaces;
using DALBEREN.Data.Interface;
using Newtonsoft.Json;

namespace HrApiStandIn
{
    public class HubClient
    {
        public string ConnectionToken, ConnectionId, Transport;
        public Session Session;
        public bool Closed;
        public readonly List<string> Pending = new List<string>();
        public int MessageId;
    }

    public partial class HrApiServer
    {
        public const string HubName = "HrApiTransactionMessageHub";
        private readonly Dictionary<string, HubClient> hubClients = new Dictionary<string, HubClient>();

        /// <summary>Hub connections with an open transport.</summary>
        public List<HubClient> HubClients { get { lock (sync) return hubClients.Values.Where(c => c.Transport != null).ToList(); } }

        private void Publish(Session origin, SubscriptionTypes type, HrApiTransactionMessage message)
        {
            string invocation = JsonConvert.SerializeObject(new { H = HubName, M = "acceptMessage", A = new[] { JsonConvert.SerializeObject(message) } });
            lock (sync)
            {
                foreach (var client in hubClients.Values.Where(c => c.Transport != null && c.Session != origin && c.Session.Subscriptions.Contains(type)))
                    client.Pending.Add(invocation);
                Monitor.PulseAll(sync);
            }
        }

        private void Close(HubClient client)
        {
            client.Closed = true;
            hubClients.Remove(client.ConnectionToken);
            Monitor.PulseAll(sync);
        }

        private void HandleHub(HttpListenerContext context, string hubPath, string command, Session session)
        {
            var request = context.Request;
            var response = context.Response;
            if (command == "ping")
            {
                Reply(response, 200, new { Response = "pong" });
                return;
            }
            HubClient client;
            lock (sync) hubClients.TryGetValue(request.QueryString["connectionToken"] ?? "", out client);
            if (session == null || command != "negotiate" && client?.Session != session)
            {
                Error(response, session == null ? 401 : 403, "Unknown session or hub connection");
                return;
            }
            switch (command)
            {
                case "negotiate":
                    client = new HubClient { ConnectionToken = Guid.NewGuid().ToString(), ConnectionId = Guid.NewGuid().ToString(), Session = session };
                    lock (sync) hubClients[client.ConnectionToken] = client;
                    Reply(response, 200, new
                    {
                        Url = "/" + hubPath,
                        client.ConnectionToken,
                        client.ConnectionId,
                        KeepAliveTimeout = 20.0,
                        DisconnectTimeout = 30.0,
                        ConnectionTimeout = 110.0,
                        TryWebSockets = false,
                        ProtocolVersion = "1.5",
                        TransportConnectTimeout = 5.0,
                        LongPollDelay = 0.0
                    });
                    return;
                case "start":
                    Reply(response, 200, new { Response = "started" });
                    return;
                case "abort":
                    lock (sync) Close(client);
                    Reply(response, 200, null);
                    return;
                case "connect":
                case "reconnect":
                case "poll":
                    lock (sync) client.Transport = request.QueryString["transport"];
                    if (client.Transport == "serverSentEvents")
                        Stream(response, client, command == "connect");
                    else
                        lock (sync) Reply(response, 200, Frame(client, command == "connect"));
                    return;
            }
            Error(response, 404, "Unknown hub command");
        }

        /// <summary>Waits (lock held) until messages are pending, the connection closes or time runs out;
        /// then takes the pending messages as one frame (the init frame on connect).</summary>
        private string Frame(HubClient client, bool init)
        {
            // On longPolling each poll returns after at most 10 seconds, with an empty frame if
            // nothing is pending, even though negotiate advertises a ConnectionTimeout of 110.
            // SignalR 2 itself holds a long poll open for up to that ConnectionTimeout.
            while (!init && !client.Closed && client.Pending.Count == 0 && Monitor.Wait(sync, 10000)) { }
            string frame = "{\"C\":\"" + ++client.MessageId + "\"" + (init ? ",\"S\":1" : "") + ",\"M\":[" + string.Join(",", client.Pending) + "]}";
            client.Pending.Clear();
            return frame;
        }

        private void Stream(HttpListenerResponse response, HubClient client, bool init)
        {
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            void Write(string data)
            {
                var bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.OutputStream.Flush();
            }
            try
            {
                Write("initialized");
                if (init) lock (sync) Write(Frame(client, true));
                while (true)
                {
                    string frame;
                    lock (sync)
                    {
                        frame = Frame(client, false);
                        if (client.Closed) break;
                    }
                    Write(frame.EndsWith("[]}") ? "{}" : frame);
                }
                response.Close();
            }
            catch
            {
                lock (sync) Close(client);
            }
        }
    }
}
