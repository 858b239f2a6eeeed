// Stand-in for Unity's configuration library (Microsoft.Practices.Unity.Configuration): reads the
// "unity" section of the application's config and registers its type mappings.
//   <section name="unity" type="Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Stubs" />
//   <unity><alias alias="IFoo" type="Ns.IFoo, Asm" /><container>
//     <register type="IFoo" mapTo="Ns.Foo, Asm" name="optional"><lifetime type="singleton" /></register>
//   </container></unity>
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        public XElement Xml { get; private set; }

        protected override void DeserializeSection(XmlReader reader)
        {
            Xml = XElement.Load(reader);
        }
    }

    public static class UnityContainerExtensions
    {
        public static IUnityContainer LoadConfiguration(this IUnityContainer container)
        {
            var section = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            if (section == null)
            {
                throw new ConfigurationErrorsException("The configuration section 'unity' is missing.");
            }
            var aliases = section.Xml.Elements("alias").ToDictionary(a => (string)a.Attribute("alias"), a => (string)a.Attribute("type"));
            Func<string, Type> type = name => Type.GetType(aliases.TryGetValue(name, out string full) ? full : name, true);
            foreach (var register in section.Xml.Elements("container").Elements("register"))
            {
                var mapTo = (string)register.Attribute("mapTo");
                // Only the lifetime type "singleton" is honoured, and any other gives Unity's
                // default transient registration. Every container element is read, while Unity's
                // own loader takes only the unnamed container and accepts further lifetime
                // aliases.
                var lifetime = (string)register.Element("lifetime")?.Attribute("type");
                container.RegisterType(type((string)register.Attribute("type")), mapTo == null ? null : type(mapTo), (string)register.Attribute("name"),
                    lifetime == "singleton" ? new ContainerControlledLifetimeManager() : null);
            }
            return container;
        }
    }
}
