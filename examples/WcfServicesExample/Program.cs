/*
 * Checks that every service contract in the interfaces assembly loads. It then runs a duplex
 * broadcast service and one client in the same process over net.tcp. The client subscribes, the
 * server pushes tab-separated broadcast lines that the client parses into event messages, and one
 * message is dispatched back through the service. A semaphore counts callbacks, so the main thread
 * waits for each pushed item before sending the next, up to five seconds per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using Brarario.WcfServices.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using Brarario.WcfServices.Interfaces.CallbackImpls;
using Brarario.WcfServices.Interfaces.EventMsgs;

namespace WcfServicesExample
{
    // The server's side: a broadcast service that keeps each subscriber's callback channel and sends it
    // event messages, or the server's broadcast lines as fields for the client to parse.
    public class Subscriber : BaseCallbackImpl<IBroadcastServiceCallback>
    {
        public void Send(int pId, EventMsg[] pMsgs) => _callback?.OnMessagesAvailable(pId, pMsgs);
        public void Send(int pId, string[] pFields) => _callback?.OnEventAvailable(pId, pFields);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BroadcastService : BaseService, IBroadcastService
    {
        /// <summary>
        /// Keyed by client id. Every access is made under a lock, because ConcurrencyMode.Multiple
        /// lets calls run at once on the single instance.
        /// </summary>
        private readonly Dictionary<int, Subscriber> mSubscribers = new Dictionary<int, Subscriber>();
        public bool Subscribe(ref int clientId, string computerName, bool isCaptureCardAvailable)
        {
            // The new id is the subscriber count plus one and is written back through ref, so the
            // first subscriber gets 1.
            lock (mSubscribers) mSubscribers[clientId = mSubscribers.Count + 1] = Invoke(() => new Subscriber());
            return true;
        }
        /// <summary>
        /// Dictionary.Remove returns false for an id that is not subscribed, and that false is what
        /// the second UnSubscribe in Main prints.
        /// </summary>
        public bool UnSubscribe(int clientId) => Invoke(() => { lock (mSubscribers) return mSubscribers.Remove(clientId); });
        /// <summary>
        /// Every subscriber, the sender included, gets the message tagged with the sender's id,
        /// whereas Broadcast tags each subscriber's copy with that subscriber's own id.
        /// </summary>
        public void DispatchMsg(int clientId, EventMsg msgEvent) => Invoke(() => { lock (mSubscribers) foreach (var s in mSubscribers) s.Value.Send(clientId, new[] { msgEvent }); });
        public void StartMessageBroadcast(int clientId) { }
        public void Broadcast(string pLine) => Invoke(() => { lock (mSubscribers) foreach (var s in mSubscribers) s.Value.Send(s.Key, pLine.Split('\t')); });
    }

    public class Prober : BaseWebServiceProber
    {
        public Prober(int pCallbackPort) { WebserviceCallbackPort = pCallbackPort; }
        public string Url(Type pContract) => GetServiceUrl((WebServiceAttribute)Attribute.GetCustomAttribute(pContract, typeof(WebServiceAttribute)), "localhost");
    }

    [CallbackBehavior(UseSynchronizationContext = false)]
    public class Client : IBroadcastServiceCallback
    {
        /// <summary>
        /// Starts at zero and is released once per callback, so each Wait in Main returns once one
        /// pushed item has been handled.
        /// </summary>
        public readonly SemaphoreSlim Got = new SemaphoreSlim(0);
        public void OnMessagesAvailable(int msgId, EventMsg[] msgEvent) { foreach (var m in msgEvent) Print(msgId, m); Got.Release(); }
        public void OnMessageAvailable(int msgId, EventMsg msgEvent) { Print(msgId, msgEvent); Got.Release(); }
        public void OnEventAvailable(int msgId, string[] message)
        {
            var line = string.Join("\t", message);
            // The fields are joined back with tabs and passed with their length. A null result
            // prints nothing, and a FormatException is reported; either way the semaphore is still
            // released below.
            try { foreach (var m in BroadcastMessageParser.ConvertMessageToEventMsg(line, (uint)line.Length) ?? new EventMsg[0]) Print(msgId, m); }
            catch (FormatException e) { Console.WriteLine($"  client {msgId} cannot parse it: {e.GetType().Name}"); }
            Got.Release();
        }
        private static void Print(int pId, EventMsg pMsg)
        {
            // The alarm info comes from whichever of three message types carries it. The point id
            // comes from that alarm info or from either of the two point-change types. Parts that
            // are not found are left out of the printed line.
            var a = (pMsg as AlarmDisplayAlarmWarningEventMsg)?.AlarmInfo ?? (pMsg as SitePlanStateChangedEventMsg)?.Alarm ?? (pMsg as AlarmRemoveAlarmWarningEventMsg)?.AlarmInfo;
            var p = a?.PointIdInfo ?? (pMsg as AlarmPointChangedEventMsg)?.PointId ?? (pMsg as SitePlanPointChangedEventMsg)?.PointId;
            Console.WriteLine($"  client {pId} got {pMsg.GetType().Name}" + (p == null ? "" : $": point {p.Type}/{p.DbType}/{p.Id}")
                + (a == null ? "" : $", actual state {a.AlarmStates.ActualState}, count {a.AlarmStates.AlarmCount}, {a.AlarmStates.Date} {a.AlarmStates.Time}, priority {a.PriorityId}")
                + (pMsg is ServerChangedEventMsg sc ? $": {sc.ActionType} \"{sc.Message}\"" : ""));
        }
    }

    public static class Program
    {
        // Usage: WcfServicesExample.exe [callbackPort]  (default 8742, the prober's callback port)
        public static void Main(string[] args)
        {
            var contracts = typeof(BaseService).Assembly.GetTypes().Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
            // GetContract throws for an interface that is not a valid contract, so reaching the
            // next line means all of them loaded.
            contracts.ForEach(t => ContractDescription.GetContract(t));
            Console.WriteLine($"{contracts.Count} service contracts of Brarario.WcfServices.Interfaces load.");

            // The prober's address for the duplex broadcast service; Mono's WSDualHttpBinding builds no channels, so net.tcp.
            var url = new UriBuilder(new Prober(args.Length > 0 ? int.Parse(args[0]) : 8742).Url(typeof(IBroadcastService))) { Scheme = "net.tcp" }.Uri;
            var service = new BroadcastService();
            // Passing a service object to ServiceHost requires InstanceContextMode.Single, which
            // the service's attribute sets. Main can then call Broadcast directly on the same
            // object.
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IBroadcastService), new NetTcpBinding(SecurityMode.None), url);
            host.Open();
            var client = new Client();
            var factory = new DuplexChannelFactory<IBroadcastService>(new InstanceContext(client), new NetTcpBinding(SecurityMode.None), new EndpointAddress(url));
            var channel = factory.CreateChannel();
            int id = 0;
            channel.Subscribe(ref id, Environment.MachineName, false);
            Console.WriteLine($"Subscribed at {url} as client {id}");

            // Broadcast lines (tab-separated): alarm Add, alarm Delete, a too-short alarm line, a point change, a non-hex type.
            foreach (var line in new[] { "1\t2\t1\t0\t42\t1\t0\t2\t3\t20240115\t12:34:56\t5", "1\t3\t1\t0\t42\t0\t0\t0\t0\t20240115\t12:40:00\t5", "1\t2\t1\t0\t42", "8\t1\t17\t0", "G\t2\t1" })
            {
                Console.WriteLine("Broadcast line: " + line.Replace('\t', ' '));
                service.Broadcast(line);
                // A Wait that times out returns false, which is ignored here, so the loop moves on
                // after five seconds.
                client.Got.Wait(5000);
            }
            channel.DispatchMsg(id, new ServerChangedEventMsg { ActionType = MsgActionType.MsgActionType_Change, Message = "hello" });
            client.Got.Wait(5000);
            // The first call removes the subscriber and returns true; the second finds nothing and
            // returns false.
            Console.WriteLine($"Unsubscribed: {channel.UnSubscribe(id)}; again: {channel.UnSubscribe(id)}");
            factory.Close();
            host.Close();
        }
    }
}
