using System.ServiceModel;
using Si.Common;
using Si.Entities;
using Si.Entities.Custom;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Get, Update and Delete take the owner's name and hashed password on each call instead of
    /// relying on a session; Create and the summary query do not.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/RecurringVenueBooking")]
    public interface IRecurringVenueBookingService
    {
        /// <summary>
        /// Read operation.
        /// </summary>
        /// <param name="rvbId">RecurringVenueBooking id</param> 
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        RecurringVenueBooking Get(int rvbId, string ownerUserName, string ownerHashedPassword);

        /// <summary>
        /// Summary operation.
        /// </summary>
        /// <param name="qp">Query parameters.</param>        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetRecurringVenueBookingSummaryData(QueryParam qp);

        /// <summary>
        /// Create operation.
        /// </summary>
        /// <param name="rvb">RecurringVenueBooking instance.</param> 
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        RecurringVenueBooking Create(RecurringVenueBooking rvb);

        /// <summary>
        /// Update operation.
        /// </summary>
        /// <param name="rvb">RecurringVenueBooking instance.</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        RecurringVenueBooking Update(RecurringVenueBooking rvb, string ownerUserName, string ownerHashedPassword);

        /// <summary>
        /// Delete operation.
        /// </summary>
        /// <param name="rvbId">RecurringVenueBooking Id.</param>        
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void Delete(int rvbId, string ownerUserName, string ownerHashedPassword);
    }
}
