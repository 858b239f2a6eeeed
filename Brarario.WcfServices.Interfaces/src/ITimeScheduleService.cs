namespace Brarario.WcfServices.Interfaces
{
	using System.Collections.Generic;
	using Brarario.WcfServices.Interfaces.Attributes;
	using EntityModelFoundation;
	using Si.Entities.Interfaces;
	using Si.Entities;
	using Si.Entities.Legacy;
	using Si.Entities.Custom;
	using System.ServiceModel;
	using WsSiPass;

	/// <summary>
	/// Request-reply contract for time schedules. Its methods pass interfaces such as ITimeSchedule
	/// and IEntitySummary, so WCF can only send the concrete types listed here. A new
	/// implementation or summary type must be added to the list, or serialization fails at run
	/// time. The generic IList of EntitySummary is listed because GetTimeSchedules returns exactly
	/// that shape. Create, Update and Delete each return the schedule as the server holds it after
	/// the operation, so callers should replace their local copy with the returned object instead
	/// of keeping the instance they sent. Reference saves and deletes return nothing and signal
	/// failure only through ErrorInfo faults.
	/// </summary>
	[ServiceContract]
	[ServiceKnownType(typeof(EntitySummary<TimeSchedule>))]
	[ServiceKnownType(typeof(EntitySummary))]
	[ServiceKnownType(typeof(TimeSchedule))]
	[ServiceKnownType(typeof(DynamicEntity))]
	[ServiceKnownType(typeof(UniversalPersistentId))]
	[ServiceKnownType(typeof(UniversalRevision))]
	[ServiceKnownType(typeof(EntityReference<TimeSchedule>))]
	[ServiceKnownType(typeof(SiLegacyTimeSchedulePersistentId))]
	[ServiceKnownType(typeof(SiLegacyTimeSchedulePeriodPersistentId))]
	[ServiceKnownType(typeof(SimpleEntitySummary))]
	[ServiceKnownType(typeof(SiLegacyRevision))]
	[ServiceKnownType(typeof(IList<EntitySummary<ITimeSchedule>>))]
	[WebServiceSingleway(RelativePath = @"/SiPass/TimeSchedule")]
	public interface ITimeScheduleService
	{
		/// <summary>
		/// Retrieves a list of TimeSchedules the fields in each list will contain only
		/// the basic pieces of data required to represent that Tiemschedule in the
		/// SiPass Client. Handle to the TimeSchedule (this really doesnt need to be sent
		/// but for now, placeholder), Name, Default status, and a list that represents
		/// whether or not the Alarm Priorities are enabled.
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		IList<EntitySummary<ITimeSchedule>> GetTimeSchedules();

		/// <summary>
		/// Fetch method for time schedule entity.
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		IEntitySummary[] FetchTimeSchedules();

		/// <summary>
		/// Create an instance of ITimeSchedule
		/// </summary>
		/// <param name="pTimeSchedule"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ITimeSchedule Create(ITimeSchedule pTimeSchedule);

		/// <summary>
		/// Update an ITimeSchedule
		/// </summary>
		/// <param name="pTimeSchedule"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ITimeSchedule Update(ITimeSchedule pTimeSchedule);

		/// <summary>
		/// Delete an ITimeSchedule
		/// </summary>
		/// <param name="pTimeSchedule"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ITimeSchedule Delete(ITimeSchedule pTimeSchedule);

		/// <summary>
		/// Retrieve a Time Schedule object from the backend service given a Time Schedule
		/// Object Id.
		/// </summary>
		/// <param name="pTimeScheduleId"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		ITimeSchedule GetTimeSchedule(int pTimeScheduleId);

		/// <summary>
		/// Deletes a Time Schedule Object Reference
		/// </summary>
		/// <param name="pTimeScheduleRef"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void DeleteTimeScheduleReference(LegacyTimeScheduleReference pTimeScheduleRef);

		/// <summary>
		/// Save a Time Schedule Reference object. At the current time it is only allowed to save TimeSchedulePeriod references but the
		/// front end really doesnt care about the difference.
		/// </summary>
		/// <param name="pTimeScheduleRef"></param>
		/// <returns></returns>
		[OperationContract]
		[FaultContract(typeof(ErrorInfo))]
		void SaveTimeScheduleReference(LegacyTimeScheduleReference pTimeScheduleRef);
	}
}
