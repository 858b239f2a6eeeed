// Stands in for the server product's library Siemens.EvraVik.ProfileInterface, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace Siemens.EvraVik.ProfileInterface
{
    public class AccessDataFormat { }
    public class ProfileDetails { }
    public class SecurityKey { }
    public class SmartCardDesfireProfile { }
    public class SmartCardProfileCollection { }
    public class SmartCardProfileData { }
    public class TypeValueObject { }
    public enum ValueTypes { }
}
