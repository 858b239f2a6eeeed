/*
 * Declares the WCF contract for the custom command menu, which is written to and read back from
 * the database as one object, with server errors returned as ErrorInfo faults.
 */
using System.ServiceModel;
using Si.Common;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// The known type lets the serializer carry a concrete CustomCommandMenu where the contract
    /// only names the ICustomCommandMenu interface.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(CustomCommandMenu))]
    [WebServiceSingleway(RelativePath = "/SiPass/CustomCommand")]
    public interface ICustomCommandService
    {
        /// <summary>
        /// The integer pInsertOrUpdate is sent along with the menu, and a long value is returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        long SerializeIntoDatabase(ICustomCommandMenu pXML, int pInsertOrUpdate);

        /// <summary>
        /// Takes no arguments, so there is no key for choosing among several stored menus.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        ICustomCommandMenu DeSerializeFromDatabase();
    }
}
