/*
 * WCF message contract that sends a drawing as a stream body, with its DrawingId carried in a SOAP
 * header.
 */
using System.IO;
using System.ServiceModel;
using Brarario.Common;

namespace Brarario.WcfServices.Interfaces
{
    [System.ServiceModel.MessageContract]
    public class PutDrawingMessage
    {
        [MessageHeader] 
        public DrawingId di;
        [MessageBodyMember]
        public System.IO.Stream drawing;
    }
}
