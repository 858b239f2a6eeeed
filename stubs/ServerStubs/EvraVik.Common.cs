// Stands in for the server product's library EvraVik.Common, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.

namespace EvraVik.Common.Controller
{
    public class ApplicationController
    {
        private static readonly ApplicationController sInstance = new ApplicationController();
        public static ApplicationController GetInstance() { return sInstance; }
    }
}
