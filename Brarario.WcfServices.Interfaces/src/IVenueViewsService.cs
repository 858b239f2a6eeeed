namespace Brarario.WcfServices.Interfaces
{
	using EntityModelFoundation;
    using Si.Common;
    using Si.Entities;
    using Si.Entities.Custom;
    using Brarario.WcfServices.Interfaces.Attributes;
	using System.ServiceModel;
	using WsSiPass;

    /// <summary>
    /// Request-reply contract for venues and their calendar views. The known types are needed
    /// because the Summary results can carry EntitySummary objects and universal ids and revisions,
    /// which WCF could not otherwise deserialize. Update finds the venue by the object id carried
    /// inside the Venue, so that id has to be set. Deletes are addressed by integer id and return
    /// nothing, so any failure arrives only as an ErrorInfo fault. The two IsAccess checks report
    /// whether an access level or group is already tied to a venue, and callers can run them before
    /// removing or reassigning that item.
    /// </summary>
    [ServiceContract]
	[ServiceKnownType(typeof(EntitySummary))]
	[ServiceKnownType(typeof(UniversalPersistentId))]
	[ServiceKnownType(typeof(UniversalRevision))]
	[WebServiceSingleway(RelativePath = @"/SiPass/VenueViewsService")]
    public interface IVenueViewsService
    {
        /// <summary>
        /// Creates a new Venue based on a Venue object instance.
        /// </summary>
        /// <param name="venue">Venue info to be created.</param>
        /// <returns>A Venue which was created in the backend service.</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Venue Create(Venue venue);

        /// <summary>
        /// Updates a Venue based on values find in the Venue object. This object contains the
        /// Venue Object Id thus allowing it to be uniquely identified in the system.
        /// </summary>
        /// <param name="venue"></param>
        /// <returns>The updated Venue</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Venue Update(Venue venue);

        /// <summary>
        /// Delete a Venue by using the unique identifier assigned to teh Venue Object Id
        /// </summary>
        /// <param name="id">Venue object Id</param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteVenue(int id);

        /// <summary>
        /// Retrieve a Venue Object using its unique identifier (Venue Object Id)
        /// </summary>
        /// <param name="id">Venue Object Id</param>
        /// <returns>A Venue found in the back end service that matches the unique identifer.</returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        Venue GetVenue(int id);

	    /// <summary>
	    /// Returns the Venues in the system.
	    /// </summary>
	    /// <param name="pQueryParams"></param>
	    /// <returns></returns>
	    [OperationContract]
	    [FaultContract(typeof(ErrorInfo))]
	    Summary GetVenuesSummaryData(QueryParam pQueryParams);

        /// <summary>
        /// Calendar View service method: Creates a VenueCalendarView and 
        /// </summary>
        /// <param name="pVenueCalendarView"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueCalendarView CreateVenueCalendarView(VenueCalendarView pVenueCalendarView);

        /// <summary>
        /// Calendar View services method: UpdateVenueCalendarView
        /// </summary>
        /// <param name="pVenueCalendarView"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueCalendarView UpdateVenueCalendarView(VenueCalendarView pVenueCalendarView);

        /// <summary>
        /// Calendar View service method: DeleteVenueCalendarView
        /// </summary>
        /// <param name="pVenueCalendarViewId"></param>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteVenueCalendarView(int pVenueCalendarViewId);

        /// <summary>
        /// Calendar View service method: GetVenueCalendarViews
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        System.Collections.Generic.IList<VenueCalendarView> GetVenueCalendarViews();

        /// <summary>
        /// Calendar View service method: GetVenueCalendarView
        /// </summary>
        /// <param name="pVenueCalendarView"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        VenueCalendarView GetVenueCalendarView(int pVenueCalendarView);

        /// <summary>
        /// Determine if an access level is already assigned to a venue
        /// </summary>
        /// <param name="pItemId">access level id</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        bool IsAccessLevelAssignedToVenues(int pItemId);

        /// <summary>
        /// Determine if an access group is already assigned to a venue
        /// </summary>
        /// <param name="pItemId">access group id</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof (ErrorInfo))]
        bool IsAccessGroupAssignedToVenues(int pItemId);
    }
}
