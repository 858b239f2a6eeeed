// Stands in for the server product's library Siemens.EvraVik.Exceptions, which no package registry serves:
// only the types (and members) that Brarario.WcfServices.Interfaces names.
using System;

namespace Siemens.EvraVik.Exceptions
{
    public enum ErrorCodeEnum { SqlCommunication }
    [Serializable] public class SqlDeadlockException : Exception { }
}
