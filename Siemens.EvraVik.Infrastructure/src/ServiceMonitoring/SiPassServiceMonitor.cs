/*
 * Watches a Windows service on a worker thread and raises SiPassServiceStopped when that service
 * reaches the Stopped state. Start launches the polling thread. The loop runs while _isStarted is
 * set, and Stop, Dispose and the loop itself clear that flag to end polling. The service name and
 * the check interval come from appSettings, defaulting to "SiPassServer" and 3 seconds.
 */
using Siemens.EvraVik.Infrastructure.Log;
using System;
using System.Configuration;
using System.Linq;
using System.ServiceProcess;
using System.Threading;

namespace Siemens.EvraVik.Infrastructure.ServiceMonitoring
{
    public class SiPassServiceMonitor : IDisposable
    {
        private readonly ILogger _logger = LogManager.GetLogger(typeof(SiPassServiceMonitor));
        /// <summary>
        /// Shared between the caller's thread and the polling thread; clearing it ends the loop
        /// after its current sleep.
        /// </summary>
        private bool _isStarted = false;
        public event EventHandler SiPassServiceStopped;
        private Thread _thServiceCheck;

        public void Start()
        {
            // Repeated Start calls while running return here, so only one polling thread is
            // created per started period.
            if (_isStarted)
                return;
            _isStarted = true;
            _thServiceCheck = new Thread(CheckSiPassServiceStatus);
            _thServiceCheck.Start();
        }

        public void Stop()
        {
            try
            {
                _isStarted = false;
                if (_thServiceCheck != null && _thServiceCheck.IsAlive)
                    _thServiceCheck.Abort();
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
        }

        private void CheckSiPassServiceStatus()
        {
            string serviceName = ConfigurationManager.AppSettings["SiPassService"] ?? "SiPassServer";
            int checkInterval;
            // A missing or non-numeric setting falls back to 3, so each round waits 3 × 1000 =
            // 3000 ms.
            if (!int.TryParse(ConfigurationManager.AppSettings["SiPassServiceCheckIntervals"], out checkInterval))
                checkInterval = 3;
            while (this._isStarted)
            {
                // The sleep comes before the check, so the first status read happens one full
                // interval after Start.
                Thread.Sleep(checkInterval * 1000);
                ServiceController serviceController = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.Equals(serviceName));
                // If no installed service has exactly this name (case-sensitive match), polling
                // ends without raising the event.
                if (serviceController == null)
                    return;
                if (serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    _logger.Info("SiPass Service stopped.");
                    // Handlers run on the polling thread. Clearing the flag afterwards ends the
                    // loop, so the event fires at most once per Start.
                    SiPassServiceStopped?.Invoke(this, new EventArgs());
                    _isStarted = false;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _isStarted = false;
                // Only drops the reference; a running loop stops when it next reads the cleared
                // flag.
                _thServiceCheck = null;
                // Removing all handlers means a check still in progress invokes no subscribers.
                SiPassServiceStopped = null;
            }
        }
    }
}
