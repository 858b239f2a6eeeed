using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
	using System.ServiceModel;
    using Siemens.EvraVik.SpcInterface;
   
    // This is the direction from Server to Client
	public partial interface ISpcIntrusionCallback : IOnceCallback, IDuplexCallback
	{
	}

}
