/*
 * Builds what a WCF endpoint needs from a WebServiceAttribute: the address, a binding made from
 * the attribute's binding type and configuration name, and behavior instances read from the
 * system.serviceModel/behaviors section. Behaviors are built once per configuration name and then
 * served from a per-instance cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using Common.Configuration;
using Common.Logging;

namespace Brarario.WcfServices.Interfaces.Attributes {
    public abstract class BaseWebServiceProber {

        protected static readonly ILog cLog = LogManager.GetLogger(typeof(BaseWebServiceProber));

        protected int WebservicePort { get; set; }
        protected int WebserviceCallbackPort { get; set; }

        protected AppSettingsConfigurationMgr ConfigManager = new AppSettingsConfigurationMgr();

        private Dictionary<string, Dictionary<Type, object>> _behaviorCache = new Dictionary<string, Dictionary<Type, object>>();

        /// <summary>
        /// Single-way services default to port 8741 and callback services to 8742, and
        /// GetServiceUrl chooses between them by UseCallback.
        /// </summary>
        protected BaseWebServiceProber() {
            this.WebservicePort = 8741;
            this.WebserviceCallbackPort = 8742;
        }

        protected string GetServiceUrl(WebServiceAttribute attribute, string site) {
            string scheme = attribute.UseHttp ? Uri.UriSchemeHttp : Uri.UriSchemeHttps;
            int port = attribute.UseCallback ? WebserviceCallbackPort : WebservicePort;
            // RelativePath follows the port directly, so it needs a leading slash; for example
            // single-way, site srv1 and path /EvraVik/AccessGroup give https on host srv1, port
            // 8741, with that path.
            string url = string.Format("{0}://{1}:{2}{3}", scheme, site, port, attribute.RelativePath);

            cLog.Debug(string.Format("service url={0}", url));
            return url;
        }

        protected Binding GetBinding(WebServiceAttribute attribute) {
            // Uses the binding type's constructor that takes a configuration name; the as cast
            // yields null if the created object is not a Binding.
            return Activator.CreateInstance(attribute.BaseBinding, attribute.BindingName) as Binding;
        }

        protected Dictionary<Type, object> GetBehaviors(string name){
            if (!_behaviorCache.ContainsKey(name)) {
                BehaviorsSection behaviorsSection = ConfigManager.GetSection<BehaviorsSection>("system.serviceModel/behaviors");

                List< BehaviorExtensionElement > behaviors = new List<BehaviorExtensionElement>();
                if (behaviorsSection.ServiceBehaviors.ContainsKey(name)) {
                    behaviorsSection.ServiceBehaviors[name].All(e => {
                        behaviors.Add(e);
                        return true;
                    });
                }

                if (behaviorsSection.EndpointBehaviors.ContainsKey(name)) {
                    behaviorsSection.EndpointBehaviors[name].All(e => {
                        behaviors.Add(e);
                        return true;
                    });
                }

                // A name found in neither section caches an empty dictionary; ToDictionary throws
                // if two elements share a behavior type, and then nothing is cached for that name.
                _behaviorCache.Add(name,behaviors.ToDictionary(e => e.BehaviorType, e => createBehavior(e)));
            }
            return _behaviorCache[name];
        }

        private object createBehavior(BehaviorExtensionElement element ) {
            // CreateBehavior is not public on BehaviorExtensionElement, so it is invoked by
            // reflection with no arguments.
            return element.GetType().GetMethod("CreateBehavior", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(element,new object[0]);
        }
    }
}
