using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Base of the duplex callback contracts. It declares no operations: each callback interface
    /// adds its own, one-way so the server never waits on a client.
    /// </summary>
    [ServiceContract]
    public interface IDuplexCallback
    {
    }
}
