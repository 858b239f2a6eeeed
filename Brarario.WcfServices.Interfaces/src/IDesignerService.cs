/*
 * Declares the WCF contract that hands the form designer its form tree as one SiForm, with errors
 * returned as ErrorInfo faults.
 */
using System.ServiceModel;
using EntityModelFoundation;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using SiPass.Entities;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Each control class and each property type class that can appear inside a returned SiForm
    /// must be listed as a known type, or the data contract serializer cannot deserialize that
    /// instance. A new control or property class therefore needs its own entry here.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SiForm))]
    [ServiceKnownType(typeof(SiDropdown))]
    [ServiceKnownType(typeof(SiEditBox))]
    [ServiceKnownType(typeof(SiGridExBox))]
    [ServiceKnownType(typeof(SiGroupBox))]
    [ServiceKnownType(typeof(SiImageBox))]
    [ServiceKnownType(typeof(SiButton))]
    [ServiceKnownType(typeof(SiDateControl))]
    [ServiceKnownType(typeof(SiCheckbox))]
    [ServiceKnownType(typeof(SiStaticBox))]
    [ServiceKnownType(typeof(DatePropertyType))]
    [ServiceKnownType(typeof(StringPropertyType))]
    [ServiceKnownType(typeof(BinaryPropertyType))]
    [ServiceKnownType(typeof(BoolPropertyType))]
    [ServiceKnownType(typeof(CommandPropertyType))]
    [ServiceKnownType(typeof(NumericPropertyType))]
    [ServiceKnownType(typeof(UniversalPersistentId))]
    [ServiceKnownType(typeof(UniversalRevision))]
    [ServiceKnownType(typeof(SiAttachmentBox))]
    [WebServiceSingleway(RelativePath = "/SiPass/Designer")]
    public interface IDesignerService
    {
        /// <summary>
        /// Returns a single SiForm and takes no arguments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        SiForm LoadForms();
    }
}
