/*
 * Abstract base for attributes that describe how a service contract is exposed: relative address,
 * binding type and configuration name, behavior name, scheme and port choice, and identity, with
 * subclasses filling in defaults.
 */
using System;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces.Attributes {
    public abstract class WebServiceAttribute : Attribute {
        private static readonly string DEFAULT_BEHAVIOR = "customBehavior";

        public string RelativePath {get;set;}

        public Type BaseBinding {get;set;}

        public string BindingName {get;set;}

        public string BehaviorConfiguration { get; set; }
        public bool UseHttp { get; set; }

        public bool UseCallback { get; set; }

        public string Identity { get; set; }

        protected WebServiceAttribute() {
            // Every subclass starts with the customBehavior configuration unless its own
            // constructor replaces it.
            BehaviorConfiguration = DEFAULT_BEHAVIOR;
        }

        public override string ToString() {
            return string.Format("RelativePath:{0}, BaseBinding:{1}, BindingName:{2}, Behavior:{3}, callback:{4}, Identity:{5}",
                                    RelativePath, BaseBinding, BindingName, BehaviorConfiguration,UseCallback,Identity);
        }
    }
}
