namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;

    using Si.Common;
    using Si.Entities;
    using Si.Entities.Custom;
    using Brarario.WcfServices.Interfaces.Attributes;
	using WsSiPass;

    /// <summary>
    /// Request-reply contract for venue bookings. Reading, updating and deleting a booking require
    /// the owner's user name and hashed password, but Create does not. Callers must hash the
    /// password before the call, because the contract expects a hash. Delete reports failure as
    /// false and may also raise an ErrorInfo fault. The summary call and the count-only call take
    /// the same QueryParam, so a caller can page through results with the same filter.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = @"/SiPass/VenueBooking")]
    public interface IVenueBookingService
    {
        /// <summary>
        /// Retrieves venue booking data from the backend service given a venue identifier. Leaders
        /// are returned as well.
        /// </summary>
        /// <param name="venueBookingId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueBooking GetVenueBooking(int venueBookingId, string ownerUserName, string ownerHashedPassword);

        /// <summary>
        /// Creates a new VenueBooking from the VenueBooking Entity
        /// </summary>
        /// <param name="pVenueBooking">VenueBooking to be created</param>
        /// <returns>VenueBooking created in the back-end service</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueBooking Create(VenueBooking pVenueBooking);

        /// <summary>
        /// Update an existing VenueBooking
        /// </summary>
        /// <param name="pVenueBooking">VenueBooking to be updated</param>
        /// <returns>VenueBooking Updated in the back-end service</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueBooking Update(VenueBooking pVenueBooking, string ownerUserName, string ownerHashedPassword);

        /// <summary>
        /// Deleting an existing Venue Request
        /// </summary>
        /// <param name="venueBookingId">VenueBooking to be deleted</param>
        /// <returns>True if successful, False if there was a problem.</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool Delete(int venueBookingId, string ownerUserName, string ownerHashedPassword);

        /// <summary>
        /// Returns a summary table for venue bookings.
        /// </summary>
        /// <param name="pQueryParams"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetVenueBookingsSummaryData(QueryParam pQueryParams);
        
        /// <summary>
        /// Returns count only.
        /// </summary>
        /// <param name="pQueryParams"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Summary GetVenueBookingsSummaryDataCount(QueryParam pQueryParams);
    }
}
