// Stands in for the server product's library Common, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Threading;

namespace Common
{
    internal class NamespaceMarker { }
}

namespace Common.Configuration
{
    public class AppSettingsConfigurationMgr
    {
        /// <summary>The named section of the application's configuration file.</summary>
        public T GetSection<T>(string pName) { return (T)ConfigurationManager.GetSection(pName); }
    }
}

namespace Common.Exceptions
{
    internal class NamespaceMarker { }
}

namespace Common.IO
{
    public class DesfireStream { }
    public interface ICardStream { }
    public class MifareStream { }
    public class StreamWrapper { }
    public class ZippedFileHolder { }
}

namespace Common.Threading
{
    public interface IThreadPool { void QueueUserWorkItem(WaitCallback pWork, object pState = null); }
    /// <summary>Runs queued work on the .NET thread pool, at most maxThreads items at a time.</summary>
    public class CustomThreadPoolImpl : IThreadPool
    {
        private readonly Queue<Action> _queue = new Queue<Action>();
        private readonly int _max;
        private int _running;

        public CustomThreadPoolImpl(EvraVik.Common.Controller.ApplicationController pController, string pName, int pMaxThreads) { _max = pMaxThreads; }

        public void QueueUserWorkItem(WaitCallback pWork, object pState = null)
        {
            lock (_queue)
            {
                _queue.Enqueue(() => pWork(pState));
                if (_running >= _max) return;
                _running++;
            }
            ThreadPool.QueueUserWorkItem(_ => Drain());
        }

        private void Drain()
        {
            while (true)
            {
                Action work;
                lock (_queue)
                {
                    if (_queue.Count == 0) { _running--; return; }
                    work = _queue.Dequeue();
                }
                work();
            }
        }
    }
}
