/*
 * Attributes for request-reply contracts, served over https on the main port with a WSHttpBinding
 * from the customWsHttpBinding configuration. A variant keeps those settings but swaps in
 * Windows-identity binding and behavior names and a fixed identity string.
 */
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces.Attributes {
    public class WebServiceSinglewayAttribute : WebServiceAttribute {
        private static readonly string DEFAULT_SINGLEWAY_BINDING = "customWsHttpBinding";
        public WebServiceSinglewayAttribute() {
            UseHttp = false;
            BaseBinding = typeof(WSHttpBinding);
            BindingName = DEFAULT_SINGLEWAY_BINDING;
        }
    }

    public class WinSecurityWebServiceSinglewayAttribute : WebServiceSinglewayAttribute {
        private static readonly string DEFAULT_IDENTITY = "host/localhost:8741";
        private static readonly string DEFAULT_WINSECURITY_BEHAVIOR = "WinIdentityBehavior";
        private static readonly string DEFAULT_WINSECURITY_SINGLEWAY_BINDING = "WinIdentityBinding";
        public WinSecurityWebServiceSinglewayAttribute() {
            // The base attribute leaves Identity null, so a value exists only where a constructor
            // sets it.
            Identity = DEFAULT_IDENTITY;
            BehaviorConfiguration = DEFAULT_WINSECURITY_BEHAVIOR;
            BindingName = DEFAULT_WINSECURITY_SINGLEWAY_BINDING;
        }
    }
}
