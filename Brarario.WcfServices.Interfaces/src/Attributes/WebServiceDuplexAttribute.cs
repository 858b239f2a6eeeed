/*
 * Marks a duplex contract, served over plain http on the callback port with a WSDualHttpBinding
 * built from the customWsDualHttpBinding configuration.
 */
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces.Attributes {
    public class WebServiceDuplexAttribute : WebServiceAttribute {
        private static readonly string DEFAULT_DUPLEX_BINDING = "customWsDualHttpBinding";
        public WebServiceDuplexAttribute() {
            UseHttp = true;
            UseCallback = true;
            BaseBinding = typeof(WSDualHttpBinding);
            BindingName = DEFAULT_DUPLEX_BINDING;
        }
    }
}
