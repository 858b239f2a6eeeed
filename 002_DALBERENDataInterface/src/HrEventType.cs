namespace DALBEREN.Data.Interface {

/// <summary>
/// UnKnown is last, value 3, so the default value 0 is Insert.
/// </summary>
public enum HrEventType {
		EventType_Insert,
		EventType_Modify,
		EventType_Delete,
		EventType_UnKnown
}
}
