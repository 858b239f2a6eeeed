/*
 * Base for server-side objects that push data to a WCF duplex client. It captures the caller's
 * callback channel at construction and drops it when the channel faults or closes. It also runs
 * start-up work on a shared thread pool and turns results into binary-formatted byte arrays.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Common.Logging;
using Common.Threading;
using EvraVik.Common.Controller;

namespace Brarario.WcfServices.Interfaces.CallbackImpls {
    public abstract class BaseCallbackImpl<TCallback> where TCallback : class {
        protected readonly ILog cLog;

        /// <summary>
        /// Static fields in a generic class exist once per TCallback type, so each callback
        /// contract gets its own pool and formatter.
        /// </summary>
        protected static readonly IThreadPool sThreadPool = new CustomThreadPoolImpl(ApplicationController.GetInstance(), "WcfCallbackServiceThreadPool", 10);
        private static readonly BinaryFormatter _Formatter = new BinaryFormatter();

        protected TCallback _callback;

        /// <summary>
        /// Must run inside a service operation, because the callback channel is taken from the
        /// current OperationContext.
        /// </summary>
        protected BaseCallbackImpl() {
            cLog = LogManager.GetLogger(GetType());
            _callback = OperationContext.Current.GetCallbackChannel<TCallback>();

            if (_callback == null) {
                throw new InvalidOperationException("failed to get callback channel");
            }

            ChannelId = GetType().Name;
            ICommunicationObject obj = _callback as ICommunicationObject;
            if (obj != null) {
                // Both handlers set _callback to null before their hooks run, so subclasses must
                // check it for null before each call.
                obj.Faulted += (s, args) => {
                    _callback = null;
                    OnChannelFaulted();
                    cLog.Error(string.Format("channel '{0}' becomes Faulted", ChannelId));
                };
                obj.Closed += (s, args) => {
                    _callback = null;
                    OnChannelClosed();
                    cLog.Info(string.Format("channel '{0}' has been Closed", ChannelId));
                };
            }
        }

        /// <summary>   Starts this object to do async work 
        /// </summary>   
        public void Start() {
            // Start returns at once; OnStartAsync runs later on a pool thread, not on the caller's
            // thread.
            sThreadPool.QueueUserWorkItem(_ => {
                OnStartAsync();
            });
        }

        /// <summary>   Called asynchronously on every start. 
        /// </summary>   
        protected virtual void OnStartAsync() {
        }

        protected string ChannelId { get; set; }

        protected byte[] Serialize(object result) {
            byte[] resultArray = null;
            // A null result gives null rather than an empty array.
            if (result != null) {
                using (MemoryStream memoryStream = new MemoryStream()) {
                    _Formatter.Serialize(memoryStream, result);
                    resultArray = memoryStream.ToArray();
                }
            }
            return resultArray;
        }

        protected virtual void OnChannelFaulted() { }

        protected virtual void OnChannelClosed() { }
    }
}
