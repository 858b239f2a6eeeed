/*
 * One-way callback through which HrApiTransactionMessage data changes reach duplex clients.
 */
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    public interface IHrApiMessageCallback : IDuplexCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnDataChange(HrApiTransactionMessage info);
    }
}
