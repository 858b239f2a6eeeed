/*
 * Exercises the WCF base classes of the referenced interfaces library through small subclasses
 * that expose their protected members. Prober reads a contract's WebService attribute to build
 * URLs, bindings and behaviours; ConnectionTestService runs work through Invoke and packs objects
 * into bytes; Holder captures the duplex callback channel of the operation that creates it. The
 * duplex test hosts a net.tcp endpoint on a free loopback port and has Holder call Client back.
 * Everything runs in-process; only Made.Count and the prober's behaviour cache are shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Brarario.WcfServices.Interfaces;
using Brarario.WcfServices.Interfaces.Attributes;
using Brarario.WcfServices.Interfaces.CallbackImpls;
using Siemens.EvraVik.Exceptions;
using Xunit;
using ErrorInfo = Brarario.WcfServices.WsSiPass.ErrorInfo;

namespace Tests
{
    // The WCF helpers of Brarario.WcfServices.Interfaces, through the classes a server derives from them.
    public class WcfHelperTests
    {
        /// <summary>
        /// Subclass of the prober base whose only job is to make its protected URL, binding and
        /// behaviour builders callable from tests.
        /// </summary>
        public class Prober : BaseWebServiceProber
        {
            public Prober(int pCallbackPort) { WebserviceCallbackPort = pCallbackPort; }
            /// <summary>
            /// Returns null when the contract carries no WebService attribute.
            /// </summary>
            public static WebServiceAttribute Of(Type pContract) => (WebServiceAttribute)Attribute.GetCustomAttribute(pContract, typeof(WebServiceAttribute));
            // Mono's WSDualHttpBinding builds no channels and its WSHttpBinding(configName) is not implemented:
            // here the attribute's binding is net.tcp, configured by name the same way.
            public static WebServiceAttribute OnTcp(Type pContract) { var a = Of(pContract); a.BaseBinding = typeof(NetTcpBinding); a.BindingName = "testNetTcpBinding"; return a; }
            public string Url(WebServiceAttribute pAttribute) => GetServiceUrl(pAttribute, "localhost");
            public Binding Binding(WebServiceAttribute pAttribute) => GetBinding(pAttribute);
            /// <summary>
            /// Behaviours are looked up by the attribute's BehaviorConfiguration name, not by the
            /// contract.
            /// </summary>
            public Dictionary<Type, object> Behaviors(WebServiceAttribute pAttribute) => GetBehaviors(pAttribute.BehaviorConfiguration);
        }

        // Made inside an operation, it holds the caller's callback channel.
        public class Holder : BaseCallbackImpl<IBroadcastServiceCallback>
        {
            /// <summary>
            /// Set by either override, so a test can tell that the base noticed the channel ending.
            /// </summary>
            public readonly ManualResetEventSlim Gone = new ManualResetEventSlim();
            public bool HasChannel => _callback != null;
            public ICommunicationObject Channel => (ICommunicationObject)_callback;
            protected override void OnStartAsync() => _callback.OnEventAvailable(1, new[] { ChannelId });
            protected override void OnChannelClosed() => Gone.Set();
            protected override void OnChannelFaulted() => Gone.Set();
        }

        // Counts the instances the formatter makes.
        [Serializable]
        public class Made
        {
            /// <summary>
            /// Raised by OnDeserialized, so it grows only when the formatter actually builds an
            /// instance.
            /// </summary>
            public static int Count;
            [System.Runtime.Serialization.OnDeserialized]
            private void Counted(System.Runtime.Serialization.StreamingContext pContext) => Count++;
        }

        /// <summary>
        /// A single instance, so the object the test passes to ServiceHost is the one that fills
        /// Holders; concurrent calls are allowed, hence the lock.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class ConnectionTestService : BaseService, IConnectionTestCallbackService
        {
            public readonly List<Holder> Holders = new List<Holder>();
            /// <summary>
            /// The Holder is built inside Invoke during the operation, where the caller's callback
            /// channel is reachable.
            /// </summary>
            public void TestCallback() => Invoke(() => { var h = new Holder(); lock (Holders) Holders.Add(h); h.Start(); });
            // What the server's operations hand to the base class, opened up for the test.
            public T Run<T>(Func<T> pWork) => Invoke(pWork);
            public byte[] Pack(object pObj) => ToArray(pObj);
            public T Unpack<T>(byte[] pBuffer) where T : class => FromArray<T>(pBuffer);
        }

        /// <summary>
        /// Callbacks are not posted to the test thread's synchronization context, which is blocked
        /// in Got.Wait.
        /// </summary>
        [CallbackBehavior(UseSynchronizationContext = false)]
        public class Client : IBroadcastServiceCallback
        {
            public readonly List<string> Received = new List<string>();
            public readonly ManualResetEventSlim Got = new ManualResetEventSlim();
            public void OnEventAvailable(int msgId, string[] message) { Received.AddRange(message); Got.Set(); }
            public void OnMessageAvailable(int msgId, Brarario.WcfServices.Interfaces.EventMsgs.EventMsg msgEvent) { }
            public void OnMessagesAvailable(int msgId, Brarario.WcfServices.Interfaces.EventMsgs.EventMsg[] msgEvent) { }
        }

        /// <summary>
        /// Port 0 lets the system choose; the listener is stopped before returning, so the port is
        /// free but not reserved.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            try { return ((IPEndPoint)l.LocalEndpoint).Port; } finally { l.Stop(); }
        }

        [Fact]
        public void DuplexCallHeldByBaseCallbackImplCallsTheClientBack()
        {
            var prober = new Prober(FreePort());
            var attribute = Prober.OnTcp(typeof(IConnectionTestCallbackService));
            // GetServiceUrl yields an http URL; only the scheme changes, keeping host, port and
            // path.
            var url = new UriBuilder(prober.Url(attribute)) { Scheme = "net.tcp" }.Uri;
            var service = new ConnectionTestService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IConnectionTestCallbackService), prober.Binding(attribute), url);
            host.Open();
            try
            {
                var client = new Client();
                // The client's InstanceContext gives the service a channel to call back on.
                var factory = new DuplexChannelFactory<IConnectionTestCallbackService>(new InstanceContext(client), prober.Binding(attribute), new EndpointAddress(url));
                factory.CreateChannel().TestCallback();
                Assert.True(client.Got.Wait(10000));
                Assert.Equal(new[] { nameof(Holder) }, client.Received);

                // Mono never closes or faults the server's end when the client leaves: close it from the server.
                var holder = service.Holders.Single();
                Assert.True(holder.HasChannel);
                // Closing from the server side runs OnChannelClosed, which sets Gone, and the base
                // then drops the held callback.
                holder.Channel.Close();
                Assert.True(holder.Gone.IsSet);
                Assert.False(holder.HasChannel);
                factory.Close();
            }
            finally { host.Abort(); }
            // Outside an operation there is no channel to hold.
            Assert.Throws<NullReferenceException>(() => new Holder());
        }

        [Fact]
        public void ProberBuildsUrlsBindingsAndCachedBehavioursFromTheAttributesAndConfig()
        {
            // With port 8742 the duplex Broadcast URL uses it, while Alarm keeps its https port.
            var prober = new Prober(8742);
            Assert.Equal("http://localhost:8742/SiPass/Duplex/Broadcast", prober.Url(Prober.Of(typeof(IBroadcastService))));
            Assert.Equal("https://localhost:8741/SiPass/Alarm", prober.Url(Prober.Of(typeof(IAlarmService))));
            var win = Prober.Of(typeof(IAuthenticationWinService));
            // Compares binding name, behaviour configuration and identity in one tuple.
            Assert.Equal(("WinIdentityBinding", "WinIdentityBehavior", "host/localhost:8741"), (win.BindingName, win.BehaviorConfiguration, win.Identity));
            var binding = (NetTcpBinding)prober.Binding(Prober.OnTcp(typeof(IAlarmService)));
            // These values come from the testNetTcpBinding config section chosen by OnTcp.
            Assert.Equal((1048576L, SecurityMode.None), (binding.MaxReceivedMessageSize, binding.Security.Mode));

            var behaviors = prober.Behaviors(Prober.Of(typeof(IAlarmService)));
            Assert.True(((ServiceDebugBehavior)behaviors[typeof(ServiceDebugBehavior)]).IncludeExceptionDetailInFaults);
            Assert.True(((CallbackDebugBehavior)behaviors[typeof(CallbackDebugBehavior)]).IncludeExceptionDetailInFaults);
            // A second lookup returns the very same dictionary, so behaviours are built once and
            // cached.
            Assert.Same(behaviors, prober.Behaviors(Prober.Of(typeof(IBroadcastService))));
        }

        [Fact]
        public void BaseServiceTurnsDeadlocksIntoErrorInfoFaultsAndRoundTripsObjectsThroughBytes()
        {
            var service = new ConnectionTestService();
            // Invoke turns a deadlock into a fault whose code is SqlCommunication and whose
            // description is the exception's message.
            var fault = Assert.Throws<FaultException<ErrorInfo>>(() => service.Run<int>(() => throw new SqlDeadlockException()));
            Assert.Equal(ErrorCodeEnum.SqlCommunication, fault.Detail.code);
            Assert.Equal(new SqlDeadlockException().Message, fault.Detail.description);
            var own = new FaultException<ErrorInfo>(new ErrorInfo(ErrorCodeEnum.SqlCommunication, "kept"));
            // A fault already of this type is rethrown as the same object; other exceptions pass
            // through unchanged, and return values come back as is.
            Assert.Same(own, Assert.Throws<FaultException<ErrorInfo>>(() => service.Run<int>(() => throw own)));
            Assert.Throws<InvalidOperationException>(() => service.Run<int>(() => throw new InvalidOperationException()));
            Assert.Equal(7, service.Run(() => 7));

            var bytes = service.Pack(new List<string> { "a", "b" });
            Assert.Equal(new[] { "a", "b" }, service.Unpack<List<string>>(bytes));
            // Bytes holding a different type unpack to null instead of throwing.
            Assert.Null(service.Unpack<string>(bytes));
            Assert.Equal(1, service.Unpack<Dictionary<string, int>>(service.Pack(new Dictionary<string, int> { { "a", 1 } }))["a"]);
            // A type that the expected one can't hold is not even made.
            Assert.Null(service.Unpack<List<string>>(service.Pack(new Made())));
            // Zero shows the mismatching object was rejected before deserialization built it.
            Assert.Equal(0, Made.Count);
            // Null in gives null out both ways.
            Assert.Null(service.Pack(null));
            Assert.Null(service.Unpack<string>(null));
        }

        [Fact]
        public void EveryServiceContractOfThePartLoads()
        {
            // Only interfaces declaring ServiceContract themselves (inherit false) in the assembly
            // that holds BaseService.
            var contracts = typeof(BaseService).Assembly.GetTypes().Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
            // GetContract throws on an invalid contract; the failures are collected with their
            // names, so one run reports all of them.
            var failures = contracts.Select(t => { try { ContractDescription.GetContract(t); return null; } catch (Exception e) { return t.Name + ": " + e.Message; } }).Where(f => f != null).ToList();
            Assert.Empty(failures);
            // Guards against the scan passing because it found too few contracts.
            Assert.True(contracts.Count > 70);
        }
    }
}
