using System.ServiceProcess;

namespace GartaTec
{
    internal static class Program
    {
        /// <summary>
        /// Runs the adapter as a service (mono-service or the service control manager).
        /// </summary>
        private static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new SiPassAdapter() });
        }
    }
}
