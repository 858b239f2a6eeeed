// Stand-in for Microsoft.Owin's OwinContext (the OWIN host's per-request context): only the
// remote address, read from the OWIN environment dictionary.
using System.Collections.Generic;

namespace Microsoft.Owin
{
    public class OwinContext
    {
        public OwinContext(IDictionary<string, object> environment)
        {
            Request = new OwinRequest(environment);
        }

        public OwinRequest Request { get; }
    }

    public class OwinRequest
    {
        private readonly IDictionary<string, object> environment;

        public OwinRequest(IDictionary<string, object> environment)
        {
            this.environment = environment;
        }

        public string RemoteIpAddress =>
            environment.TryGetValue("server.RemoteIpAddress", out object value) ? (string)value : null;
    }
}
