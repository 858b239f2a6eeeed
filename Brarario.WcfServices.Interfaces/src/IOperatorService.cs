/*
 * Declares the WCF contract for an operator's password change, preferences and
 * forced-password-change check.
 */
using System;
using System.ServiceModel;

using Brarario.WcfServices.Interfaces.Attributes;
using Si.Common;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/Operator")]
    public interface IOperatorService
    {
        /// <summary>
        /// The outcome comes back as a Tuple pairing a ChangePasswordErrorCodeEnum with an Int32.
        /// </summary>
        [OperationContract]
        Tuple<ChangePasswordErrorCodeEnum, Int32> ChangePassword(string username, string oldPassword, string password);

        [OperationContract]
        OperatorPreferences GetPreferences();

        [OperationContract]
        Boolean CanForceUserToChangePassword();
    }
}
