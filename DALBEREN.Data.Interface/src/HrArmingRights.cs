/*
 * Arming rights: Unknown is -1, EntireArea is 0, and Room1 to Room8 take the values 1 to 8.
 */
namespace DALBEREN.Data.Interface {

public enum HrArmingRights {
	ArmingRights_Unknown = -1,
	ArmingRights_EntireArea = 0,
	ArmingRights_Room1,
	ArmingRights_Room2,
	ArmingRights_Room3,
	ArmingRights_Room4,
	ArmingRights_Room5,
	ArmingRights_Room6,
	ArmingRights_Room7,
	ArmingRights_Room8
}
}
