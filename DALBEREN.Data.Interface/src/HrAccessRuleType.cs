/*
 * Access rule kinds numbered implicitly from 0 (Unknown, which is also the default) to 12.
 * Inserting a member anywhere but at the end renumbers every member after it.
 */
namespace DALBEREN.Data.Interface {

public enum HrAccessRuleType {
		AccessRuleType_Unknown,
		AccessRuleType_AccessGroup,
		AccessRuleType_AccessLevel,
		AccessRuleType_VenueBooking,
		AccessRuleType_AccessPoint,
		AccessRuleType_AccessPointGroup,
		AccessRuleType_FloorPoint,
		AccessRuleType_FloorPointGroup,
		AccessRuleType_IntrusionArea,
		AccessRuleType_IntrusionAreaGroup,
		AccessRuleType_OfflineAccessGroupType,
		AccessRuleType_VirtualPoint,
		AccessRuleType_VirtualPointGroup
}
}
