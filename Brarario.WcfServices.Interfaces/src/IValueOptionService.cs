namespace Brarario.WcfServices.Interfaces
{
    using System.Collections.Generic;
	using System.ServiceModel;
    using Si.Entities.SiShell;
    using Brarario.WcfServices.Interfaces.Attributes;
	using WsSiPass;

    /// <summary>
    /// Request-reply contract that reads column metadata for the simple list with the given id.
    /// Failures come back as ErrorInfo faults.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = @"/SiPass/ValueOptionService")]
    public interface IValueOptionService
    {
        /// <summary>
        /// Retrieves a list of the columns found in the table that is associated with the simple list
        /// </summary>
        /// <returns>IEnumerable<Column></returns>
        [OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		IEnumerable<FieldMetaData> RetrieveSimpleListColumn(int id);
    }
}
