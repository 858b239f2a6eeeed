/*
 * Numbers subscription event streams 1 to 9; the later names are aliases sharing those numbers,
 * not new streams.
 */
namespace DALBEREN.Data.Interface
{
	public enum SubscriptionTypes
	{
		EmployeeEvents = 1,
		EmployeeAccessPolicyEvents = 2,
		EmployeeWorkgroupsEvents = 3,
		EmployeeCredentialEvents = 4,
		WorkgroupEvents = 5,
		WorkgroupAccessPolicyEvents = 6,
		VenueEvents = 7,
		VenueAccessPolicyEvents = 8,
		HearBeatEvents = 9,
		// Names the HR API client and its messages use for the same streams.
		Employee = EmployeeEvents,
		/// <summary>
		/// Since several names share one value, Enum.ToString may return any of them, e.g. 1 as
		/// Employee or HrTransactionMessage.
		/// </summary>
		EmployeeAllFields = EmployeeEvents,
		HrTransactionMessage = EmployeeEvents,
		EmployeeCredential = EmployeeCredentialEvents,
		EmployeeCardNumbers = EmployeeCredentialEvents,
		HrCredentialMessage = EmployeeCredentialEvents,
		EmployeeAccessRules = EmployeeAccessPolicyEvents,
		EmployeeWorkgroups = EmployeeWorkgroupsEvents
	}
}
